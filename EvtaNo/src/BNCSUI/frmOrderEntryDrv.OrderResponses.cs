/*
 * Socket responses for the derivative order entry form are handled here. Each handler first
 * re-invokes itself on the UI thread, then parses the raw bytes with StructureFactory and calls
 * Twiddle before reading any field. Entry and modify acknowledgements are matched against
 * clsVariables.SeqNoForDrv, and a match stops tmrResp, clears the error labels and closes the form
 * through unloadForm. Error responses show the reason, and when the reason carries a funds amount
 * they open a bank-hold path filled with bank and DP details. LTP responses can open
 * frmPriceWarning through OpenPriceWarning, which compares the order price with the last traded
 * price.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;

namespace EvtaNo.BNCSUI
{
    public partial class frmOrderEntryDrv : Form
    {
        /// <summary>
        /// Handles the offline modify response. The whole error-response message is parsed here,
        /// but only its header and ErrorMessage are used.
        /// </summary>
        private void mobjSocketLayer_TC_INT_CDX_OFFLINE_ORDER_MODIFY_RSP_Received(byte[] data)
        {
            // The socket layer may raise this on a non-UI thread. Invoke runs the same method
            // again on the UI thread with the same bytes, and the return stops the background call
            // from touching any control.
            if (this.InvokeRequired)
            {
                this.Invoke(new ORSResp(mobjSocketLayer_TC_INT_CDX_OFFLINE_ORDER_MODIFY_RSP_Received), new object[] { data });
                return;
            }

            try
            {
                INT_ERRORRESPONCESEND iresp = new INT_ERRORRESPONCESEND();
                iresp=StructureFactory<INT_ERRORRESPONCESEND>.GetStructure (data );
                iresp.Twiddle();

                // A response whose header Segment is 'M' is ignored completely, so tmrResp keeps
                // running and the form stays open.
                if (iresp.IntRespHeader.Segment == 'M')
                {
                    return;
                }

                // The response has been accepted, so the response timer is switched off before the
                // message is sent and the form is closed.
                tmrResp.Enabled = false;

                // The first 14 characters of ErrorMessage are reported as the internal order
                // number. A shorter message is used whole.
                clsBALCommon.gobjclsSystemMessages.SendSystemMessage("OFFMARKET ORDER MODIFICATION ON " + clsBALCommon.gobjclsFunction.getString(iresp.IntRespHeader.ExcgId) + ". Internal Order No : " + iresp.ErrorMessage.Substring(0, Math.Min(14, iresp.ErrorMessage.Length)) + " for Client: " + txtClientId.Text);
                // unloadForm runs only after the system message, so the message can still read
                // txtClientId.Text from the live form.
                unloadForm();
            }
            catch (Exception ex)
            {
                // A failure in parsing or messaging is logged and swallowed, and the form then
                // stays open with its timer in whatever state it reached.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Mode, "frmOrderEntryDrv", "mobjSocketLayer_TC_INT_CDX_OFFLINE_ORDER_MODIFY_RSP_Received", ex);
            }
        }

        /// <summary>
        /// Stores the parsed response in the shared field checkRemoteModifyResp and raises
        /// validateRemoteModifyResp. Nothing here acts on the result, so code that reads
        /// checkRemoteModifyResp should check the flag first.
        /// </summary>
        private void mobjSocketLayer_TC_INT_DRV_ORDERS_RESP_Received(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ORSResp(mobjSocketLayer_TC_INT_DRV_ORDERS_RESP_Received), new object[] { data });
                return;
            }
            try
            {
                checkRemoteModifyResp = new DRV_ORDERS_RESP();
                checkRemoteModifyResp = StructureFactory<DRV_ORDERS_RESP>.GetStructure(data);
                checkRemoteModifyResp.Twiddle();
                // The flag is set only after Twiddle returns. If parsing throws, the flag keeps
                // its previous value and the field may hold a fresh empty structure.
                validateRemoteModifyResp = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Mode, "frmOrderEntryDrv", "mobjSocketLayer_TC_INT_DRV_ORDERS_RESP_Received", ex);
            }
        }


        /// <summary>
        /// Writes the same two fields as the DRV handler with the same structure type, so whichever
        /// of the two responses arrives last is the one kept.
        /// </summary>
        private void mobjSocketLayer_TC_INT_CDX_ORDERS_RESP_Received(byte[] data)
        {
            if (InvokeRequired)
            {
                Invoke(new ORSResp(mobjSocketLayer_TC_INT_CDX_ORDERS_RESP_Received), new object[] { data });
                return;
            }
            try
            {
                checkRemoteModifyResp = new DRV_ORDERS_RESP();
                checkRemoteModifyResp = StructureFactory<DRV_ORDERS_RESP>.GetStructure(data);
                checkRemoteModifyResp.Twiddle();
                validateRemoteModifyResp = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Mode, "frmOrderEntryDrv", "mobjSocketLayer_TC_INT_CDX_ORDERS_RESP_Received", ex);
            }
        }

        /// <summary>
        /// Handles the modify acknowledgement. Its only effect is to close the form when the
        /// acknowledgement belongs to this form's pending request.
        /// </summary>
        private void mobjMatrixSock_TC_INT_CMD_ORDER_MODIFY_RSP_Recieved(byte[] data)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new ORSResp(mobjMatrixSock_TC_INT_CMD_ORDER_MODIFY_RSP_Recieved), new object[] { data });
                    return;
                }

                // When oldORS is 1 the bytes are read with the OE_RESPONSE_OLD layout; any other
                // value uses OE_RESPONSE. Both branches then make the same SeqNo check.
                if (clsVariables.oldORS == 1)
                {
                    OE_RESPONSE_OLD oe_resp_old;

                    oe_resp_old = new OE_RESPONSE_OLD();
                    oe_resp_old = StructureFactory<OE_RESPONSE_OLD>.GetStructure (data );
                    oe_resp_old.Twiddle();

                    // Only a header SeqNo equal to SeqNoForDrv matches this form's request.
                    // Responses for other requests are ignored, so they cannot close this window.
                    if (clsVariables.SeqNoForDrv == oe_resp_old.IntRespHeader.SeqNo)
                    {
                        tmrResp.Stop();
                        lblErrMsg.Text = string.Empty;
                        lblPriceFreezeErrMsg.Text = string.Empty;
                        unloadForm();
                    }
                }
                else
                {
                    OE_RESPONSE oe_resp;

                    oe_resp = new OE_RESPONSE();
                    oe_resp = StructureFactory<OE_RESPONSE>.GetStructure(data);
                    oe_resp.Twiddle();

                    if (clsVariables.SeqNoForDrv == oe_resp.IntRespHeader.SeqNo)
                    {
                        tmrResp.Stop();
                        lblErrMsg.Text = string.Empty;
                        lblPriceFreezeErrMsg.Text = string.Empty;
                        unloadForm();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Mode, "frmOrderEntry", "frmOrderEntry_mobjMatrixSock_TC_INT_DRV_ORDER_MODIFY_RSP_Recieved", ex);
            }
        }

        /// <summary>
        /// Handles an error response. All of the reset steps below run for every error response,
        /// including those whose SeqNo belongs to another request.
        /// </summary>
        private void mobjMatrixSock_TC_INT_ERROR_RSP_Received(byte[] data)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new ORSResp(mobjMatrixSock_TC_INT_ERROR_RSP_Received), new object[] { data });
                    return;
                }

                INT_ERRORRESPONCESEND iresp;
                iresp = new INT_ERRORRESPONCESEND();
                iresp = StructureFactory<INT_ERRORRESPONCESEND>.GetStructure(data);
                iresp.Twiddle();
                // FundsOrQuantity is cleared first, so a response without an amount never leaves
                // an old amount in place.
                FundsOrQuantity = 0;
                tmrResp.Stop();
                btnCancel.Enabled = true;
                btnKYM.Enabled = true;
                lblErrMsg.Text = string.Empty;
                lblPriceFreezeErrMsg.Text = string.Empty;

                // Only the request this form is waiting for changes the message, the hold controls
                // and the field enablement.
                if (clsVariables.SeqNoForDrv == iresp.IntRespHeader.SeqNo)
                {
                    // A message of exactly two '|' parts, with a first part longer than one
                    // character, is read as reason plus amount. For example, "Margin short.
                    // |2500.5" sets FundsOrQuantity to 2500.5 and the label to "Margin short.
                    // Additional Funds / Collaterals of Rs. 2500.5 is required.". No space is
                    // added between the two parts.
                    string[] strTempArr = iresp.ErrorMessage.Split('|');
                    if (strTempArr.Length == 2 && strTempArr[0].ToString().Length > 1)
                    {
                        FundsOrQuantity = clsBALCommon.gobjclsFunction.ConvertToDouble(strTempArr[1].ToString());
                        lblErrMsg.Text = strTempArr[0].ToString() + "Additional Funds / Collaterals of Rs. " + FundsOrQuantity + " is required.";

                        // The same funds text is also sent as a system message, so it is recorded
                        // outside this form.
                        clsBALCommon.gobjclsSystemMessages.SendSystemMessage("Order Not Sent Reason:" + lblErrMsg.Text);

                        // This path is for operator users whose client type is NR, CC, FC, IC or
                        // NC. All other users and client types take the else branch.
                        if ((clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER) &&
                            (clsVariables.gstrOWSClientType == "NR" || clsVariables.gstrOWSClientType == "CC" || clsVariables.gstrOWSClientType == "FC" ||
                                        clsVariables.gstrOWSClientType == "IC" || clsVariables.gstrOWSClientType == "NC"))
                        {
                            // The hold controls appear only when gbBankHold is set. Otherwise the
                            // error label is the only funds feedback on this path.
                            if (clsVariables.gbBankHold == true)
                            {
                                // With gbUpiPriv the transfer mode label and combo are also shown.
                                // Otherwise this matches the else branch below.
                                if (clsVariables.gbUpiPriv == true)
                                {
                                    // isHoldAlreadyPlaced is reset so that a new hold can be
                                    // placed for this shortfall.
                                    isHoldAlreadyPlaced = false;
                                    btnHold.Visible = true;
                                    btnHold.Enabled = true;
                                    lblTransferMode.Enabled = true;
                                    lblTransferMode.Visible = true;
                                    cboTransferMode.Visible = true;
                                    cboTransferMode.Enabled = true;
                                    // A new ComboBox, never added to the form, fills the second
                                    // ref argument of Populate_BankDp_Details, which fills
                                    // cboBankName for the client.
                                    ComboBox Bank = new ComboBox();
                                    clsBALCommon.gobjclsFunction.Populate_BankDp_Details(ref cboBankName, ref Bank, txtClientId.Text);
                                        lblBankName.Visible = true;
                                        cboBankName.Visible = true;
                                        lblBankxDetals.Visible = true;
                                        cboBankDetails.Visible = true;
                                        // Making btnHold the AcceptButton means Enter on the form
                                        // triggers the hold rather than the previous default
                                        // button.
                                        AcceptButton = btnHold;
                                        btnHold.Focus();
                                }
                                else
                                {
                                    isHoldAlreadyPlaced = false;
                                    btnHold.Visible = true;
                                    btnHold.Enabled = true;
                                    ComboBox Bank = new ComboBox();
                                    clsBALCommon.gobjclsFunction.Populate_BankDp_Details(ref cboBankName, ref Bank, txtClientId.Text);
                                        lblBankName.Visible = true;
                                        cboBankName.Visible = true;
                                        lblBankxDetals.Visible = true;
                                        cboBankDetails.Visible = true;
                                        AcceptButton = btnHold;
                                        btnHold.Focus();
                                }

                                // For two specific organisation values the password label and
                                // field are also enabled through enable_disablePassword.
                                if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                                    clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, true, true);
                            }
                        }
                        else
                        {
                            // On this path the bank and DP controls are both shown and enabled.
                            // Their data is then loaded either from the database or by a request.
                            if (clsVariables.gbBankHold == true)
                            {
                                isHoldAlreadyPlaced = false;
                                btnHold.Visible = true;
                                btnHold.Enabled = true;
                                    lblBankName.Visible = true;
                                    cboBankName.Visible = true;
                                    lblBankxDetals.Visible = true;
                                    cboBankDetails.Visible = true;
                                    lblBankName.Enabled = true;
                                    cboBankName.Enabled = true;
                                    lblBankxDetals.Enabled = true;
                                    cboBankDetails.Enabled = true;
                                    if (clsVariables.gbUpiPriv == true)
                                    {
                                        lblTransferMode.Enabled = true;
                                        lblTransferMode.Visible = true;
                                        cboTransferMode.Visible = true;
                                        cboTransferMode.Enabled = true;
                                    }
                                    btnHold.Focus();
                                DataTable Bank = new DataTable();
                                DataTable Dp = new DataTable();
                                // The client id is trimmed and its single quotes are doubled
                                // before it is placed inside the quoted SQL literals below.
                                string clientId = txtClientId.Text.Trim().Replace("'", "''");
                                Bank = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EBD_BM_BANK_CODE, EBD_DEFAULT_AC FROM ENTITY_BANK_DETAILS WHERE EBD_EM_ENTITY_ID = '" + clientId + "'");
                                Dp = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EDD_DP_CODE, EDD_DEFAULT_AC FROM ENTITY_DP_DETAILS WHERE EDD_EM_ENTITY_ID = '" + clientId + "'");
                                // If either query returns a table with no rows, the details are
                                // requested through Populate_BankDp_Details_tcp. A null table does
                                // not count as empty, so it leads to PopulateClientBankDPDetails.
                                if ((Bank != null && Bank.Rows.Count == 0) || (Dp != null && Dp.Rows.Count == 0))
                                {
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Mode, "frmOrderEntryDrv:mobjMatrixSock_TC_INT_ERROR_RSP_Received", "Sending ORS request for client id: " + txtClientId.Text.Trim());
                                    Populate_BankDp_Details_tcp();
                                }
                                else
                                {
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Mode, "frmOrderEntryDrv:mobjMatrixSock_TC_INT_ERROR_RSP_Received", "Getting data from DB for client id: " + txtClientId.Text.Trim());
                                    PopulateClientBankDPDetails();
                                }
                            }
                            // Writes the same funds text as before, so the label stays set after
                            // the bank and DP loading.
                            lblErrMsg.Text = strTempArr[0].ToString() + "Additional Funds / Collaterals of Rs. " + FundsOrQuantity + " is required.";
                            btnHold.Focus();
                        }
                    }
                    else
                    {
                        // Any other message shape is shown trimmed as it arrived. btnBuy is
                        // re-enabled only on this path, not on the funds path.
                        lblErrMsg.Text = iresp.ErrorMessage.Trim();
                        btnBuy.Enabled = true;
                    }

                    // Outside MOD mode all inputs are re-enabled. In MOD mode EnableDisable(true)
                    // runs and then EnableDisableFields(false) locks the fields again.
                    if (mobjOrder.orderMode != clsOrderEntry.EnumOrderMode.MOD)
                    {
                        EnableDisable(true);
                    }
                    else
                    {
                        EnableDisable(true);
                        EnableDisableFields(false);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Mode, "frmOrderEntry", "frmOrderEntry_mobjMatrixSock_TC_INT_ERROR_RSP_Received", ex);
            }
        }

        /// <summary>
        /// Handles the LTP reply. It acts only when a price warning is configured for the current
        /// instrument and exchange.
        /// </summary>
        private void mobjMatrixSock_TC_INT_LTP_NETPOSITION_RESP(byte[] data)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new ORSResp(mobjMatrixSock_TC_INT_LTP_NETPOSITION_RESP), new object[] { data });
                    return;
                }

                (bool priceWarn, double priceWarningValue) = clsFunctions.GetPriceWarnDetails(cboInstrument.Text, cboExchange.Text);

                // GetPriceWarnDetails returns whether a warning is configured and the threshold to
                // pass on as userWarnVal.
                if (priceWarn == true)
                {
                    // PriceWarningResp is set as soon as a warning is configured, before the bytes
                    // are parsed and whatever the SeqNo.
                    clsVariables.PriceWarningResp = true;
                    MULTI_SEC_LTP_RESP mulLtpResp = new MULTI_SEC_LTP_RESP();
                    mulLtpResp = StructureFactory<MULTI_SEC_LTP_RESP>.GetStructure (data);
                    mulLtpResp.Twiddle();

                    // Only responses whose header SeqNo is 1000 open the warning. Other LTP
                    // replies only set the flag above.
                    if (mulLtpResp.IntRespHeader.SeqNo == 1000)
                    {
                        // SecLtp is left at its default of 0, so OpenPriceWarning takes the
                        // security, market type and LTP from mulLtpResp.
                        OpenPriceWarning(clsConstantsEnums.EnumForms.FRM_OE, txtPrice.Text, txtSecId.Text, cboExchange.Text, priceWarningValue, mulLtpResp);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Mode, "frmOrderEntry", "frmOrderEntry_mobjMatrixSock_TC_INT_LTP_NETPOSITION_RESP", ex);
            }
        }

        /// <summary>
        /// Handles the entry acknowledgement with the same layout choice and SeqNo match as the
        /// modify handler above.
        /// </summary>
        private void mobjMatrixSock_TC_INT_DRV_ORDER_ENTRY_RSP_Recieved(byte[] data)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new ORSResp(mobjMatrixSock_TC_INT_DRV_ORDER_ENTRY_RSP_Recieved), new object[] { data });
                    return;
                }

                if (clsVariables.oldORS == 1)
                {
                    OE_RESPONSE_OLD oe_resp_old;

                    oe_resp_old = new OE_RESPONSE_OLD();
                    oe_resp_old = StructureFactory<OE_RESPONSE_OLD>.GetStructure(data);
                    oe_resp_old.Twiddle();

                    // A matching SeqNo means this form's order was answered, so the timer stops,
                    // both error labels clear and the form unloads.
                    if (clsVariables.SeqNoForDrv == oe_resp_old.IntRespHeader.SeqNo)
                    {
                        tmrResp.Stop();
                        lblErrMsg.Text = string.Empty;
                        lblPriceFreezeErrMsg.Text = string.Empty;
                        unloadForm();
                    }
                }
                else
                {
                    OE_RESPONSE oe_resp;
                    oe_resp = new OE_RESPONSE();
                    oe_resp = StructureFactory<OE_RESPONSE>.GetStructure(data);
                    oe_resp.Twiddle();

                    if (clsVariables.SeqNoForDrv == oe_resp.IntRespHeader.SeqNo)
                    {
                        tmrResp.Stop();
                        lblErrMsg.Text = string.Empty;
                        lblPriceFreezeErrMsg.Text = string.Empty;
                        unloadForm();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Mode, "frmOrderEntry", "frmOrderEntry_mobjMatrixSock_TC_INT_DRV_ORDER_ENTRY_RSP_Recieved", ex);
            }
        }

        /// <summary>
        /// Handles the CMD entry acknowledgement. It behaves the same as the DRV entry handler
        /// above and closes the form only on a matching SeqNo.
        /// </summary>
        private void mobjMatrixSock_TC_INT_CMD_ORDER_ENTRY_RSP_Recieved(byte[] data)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new ORSResp(mobjMatrixSock_TC_INT_CMD_ORDER_ENTRY_RSP_Recieved), new object[] { data });
                    return;
                }

                if (clsVariables.oldORS == 1)
                {
                    OE_RESPONSE_OLD oe_resp_old;

                    oe_resp_old = new OE_RESPONSE_OLD();
                    oe_resp_old = StructureFactory<OE_RESPONSE_OLD>.GetStructure(data);
                    oe_resp_old.Twiddle();

                    // A reply for any other request leaves the form and tmrResp as they are.
                    if (clsVariables.SeqNoForDrv == oe_resp_old.IntRespHeader.SeqNo)
                    {
                        tmrResp.Stop();
                        lblErrMsg.Text = string.Empty;
                        lblPriceFreezeErrMsg.Text = string.Empty;
                        unloadForm();
                    }
                }
                else
                {
                    OE_RESPONSE oe_resp;

                    oe_resp = new OE_RESPONSE();
                    oe_resp =StructureFactory<OE_RESPONSE>.GetStructure(data);
                    oe_resp.Twiddle();

                    if (clsVariables.SeqNoForDrv == oe_resp.IntRespHeader.SeqNo)
                    {
                        tmrResp.Stop();
                        lblErrMsg.Text = string.Empty;
                        lblPriceFreezeErrMsg.Text = string.Empty;
                        unloadForm();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Mode, "frmOrderEntry", "frmOrderEntry_mobjMatrixSock_TC_INT_DRV_ORDER_ENTRY_RSP_Recieved", ex);
            }
        }
        /// <summary>
        /// Clears the strike price and expiry text, then sets which contract fields can be edited
        /// from the instrument type. The futures lookup is checked first, so an instrument true in
        /// both is treated as a future. When both lookups are false, only the text is cleared and
        /// the enabled states stay as they were.
        /// </summary>
        private void ChkInst()
        {
            txtStkPrc.Text = "";
            txtExpDt.Text = "";
            if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInstrument.Text])
            {
                txtStkPrc.Enabled = false;
                cboOptType.Enabled = false;
                txtExpDt.Enabled = true;
            }
            else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstrument.Text])
            {
                txtStkPrc.Enabled = true;
                cboOptType.Enabled = true;
                txtExpDt.Enabled = true;
            }
        }
        /// <summary>
        /// Shows frmPriceWarning unless the order price is already within the threshold. A non-zero
        /// SecLtp makes the method use the form's own security id, book and that LTP; a zero SecLtp
        /// makes it use the first entry of ltpResp. The default value new MULTI_SEC_LTP_RESP()
        /// means the type is a struct.
        /// </summary>
        private void OpenPriceWarning(clsConstantsEnums.EnumForms anyForm, string orderPrc, string secid, string exch, double userWarnVal,
            MULTI_SEC_LTP_RESP ltpResp = new MULTI_SEC_LTP_RESP(), double SecLtp = 0)
        {
            try
            {

                string security, mktTyp;

                if (SecLtp!=0)
                {
                    security = txtSecId.Text;
                    mktTyp = cboBook.Text;
                }
                else
                {
                    // With no SecLtp, the first SecResponseInfo entry supplies the security id and
                    // market type as character arrays, which are turned into strings.
                    security = new string (ltpResp.SecResponseInfo[0].SecurityId);
                    mktTyp = new string(ltpResp.SecResponseInfo[0].MktType);

                }


                // Nothing is shown unless the security in the response, once trimmed, equals the
                // security id passed in.
                if (secid == security.Trim())
                {
                    // A new warning form is created when the stored field is null or the stored
                    // form is not disposed. If the stored form is already disposed, nothing is
                    // shown.
                    if ((clsMain.gobjFrmMdi.gobjfrmPriceWarning == null) || (!clsMain.gobjFrmMdi.gobjfrmPriceWarning.IsDisposed))
                    {
                        clsMain.gobjFrmMdi.gobjfrmPriceWarning = new EvtaNo.BNCSUI.frmPriceWarning();
                        clsMain.gobjFrmMdi.gobjfrmPriceWarning.Owner = this;
                        clsMain.gobjFrmMdi.gobjfrmPriceWarning.ShowInTaskbar = false;
                        clsMain.gobjFrmMdi.gobjfrmPriceWarning.TopLevel = true;

                        clsMain.gobjFrmMdi.gobjfrmPriceWarning.enumForm = anyForm;
                        clsMain.gobjFrmMdi.gobjfrmPriceWarning.Exch = exch;
                        clsMain.gobjFrmMdi.gobjfrmPriceWarning.orderPrice = orderPrc;
                        if (SecLtp == 0)
                        {
                            clsMain.gobjFrmMdi.gobjfrmPriceWarning.LastTradedPrice = ltpResp.SecResponseInfo[0].LastTradedPrice;
                        }
                        else
                        {
                            clsMain.gobjFrmMdi.gobjfrmPriceWarning.LastTradedPrice = SecLtp;
                        }
                        double priceDiff;

                        // If orderPrc does not parse, orderPriceLocal stays 0 and the difference
                        // below is measured from a price of 0.
                        double.TryParse(orderPrc, out double orderPriceLocal);

                        // With a threshold of 0 the check is skipped and the dialog is always
                        // shown.
                        if (userWarnVal != 0)
                        {
                            // Computes the percentage distance from the LTP. For example, an order
                            // price of 105 against an LTP of 100 gives 5.
                            priceDiff = (orderPriceLocal - clsMain.gobjFrmMdi.gobjfrmPriceWarning.LastTradedPrice) /
                                     clsMain.gobjFrmMdi.gobjfrmPriceWarning.LastTradedPrice * 100;

                            // With a threshold of 3, a Buy at 102 against 100 gives 2, which is
                            // below 3, so no warning appears; a Buy at 105 gives 5 and the dialog
                            // is shown. For a Sell the mirror test applies: a difference above -3
                            // means no warning.
                            if (((cboBuySell.Text == "Buy") && (priceDiff < Math.Abs(userWarnVal))) ||
                                ((cboBuySell.Text == "Sell") && (priceDiff > -Math.Abs(userWarnVal))))
                            {
                                // Within the threshold the unused form is closed, disposed and
                                // cleared, and gbOrderDontSend is reset so the order can go ahead.
                                clsMain.gobjFrmMdi.gobjfrmPriceWarning.Close();
                                clsMain.gobjFrmMdi.gobjfrmPriceWarning.Dispose();
                                clsMain.gobjFrmMdi.gobjfrmPriceWarning = null;
                                clsVariables.gbOrderDontSend = false;
                                return;
                            }
                        }

                        clsMain.gobjFrmMdi.gobjfrmPriceWarning.Security = security.Trim();
                        clsMain.gobjFrmMdi.gobjfrmPriceWarning.MktTyp = mktTyp.Trim();

                        // ShowDialog with this form as owner blocks order entry until the warning
                        // is dismissed.
                        clsMain.gobjFrmMdi.gobjfrmPriceWarning.ShowDialog(this);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Mode, "frmOrderEntry", "frmOrderEntry_OpenPriceWarning", ex);
            }
        }

    }
}
