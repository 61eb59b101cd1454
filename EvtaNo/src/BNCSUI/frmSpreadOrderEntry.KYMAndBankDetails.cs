/*
 * Handles the know-your-margin, settlement-type and bank/DP parts of the two-leg spread order
 * entry form. The KYM button validates both legs against the security master, sets the global
 * margin-request flag and runs the Buy click handler. It then locks the leg fields, and
 * EnableDisableAfterKYMResp unlocks them afterwards. The two socket handlers close the form once a
 * response carries the sequence number held in SeqNoForSpreadOrder. Bank and DP lookups are sent
 * to ORS as raw structures after three shared "done" flags are cleared. The populated bank list is
 * then shown or hidden through EnableDisableBankFields and the transfer-mode selector.
 */
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System;
using System.Data;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.MiraVex;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
namespace EvtaNo.BNCSUI
{
    public partial class frmSpreadOrderEntry : System.Windows.Forms.Form
    {
        /// <summary>
        /// Applies only when the global user-type string equals the operator constant and
        /// gblnOperatorClient is set. It forces the order to CLI for the global client id and locks
        /// the client controls and the Retain box, so the order can only go against that client.
        /// </summary>
        public void setClientForOWSClient()
        {
            // Both conditions are required; an operator session without gblnOperatorClient leaves
            // every field as it was.
            if (RaldeVia.MiraVex.clsVariables.gstrUserType == RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString() && RaldeVia.MiraVex.clsVariables.gblnOperatorClient)
            {
                cboProCli.Text = "CLI";
                txtClientId.Text = RaldeVia.MiraVex.clsVariables.gstrClientId;
                lblProCli.Enabled = false;
                lblClientId.Enabled = false;
                cboProCli.Enabled = false;
                txtClientId.Enabled = false;
                chkRetain.Enabled = false;
                // The customer id fields stay editable only for login user type 'W'.
                if (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType != 'W')
                {
                    lblCustId.Enabled = false;
                    txtCustID.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Validates both legs, stores their security rows in mobjSpreadOrder.TokenID1/TokenID2,
        /// and checks that the legs are different contracts on one asset token. It then sets
        /// SpreadOrdEntryMarginRequest and invokes the Buy button's click handler. Any failed check
        /// writes lblErrMsg and returns before the flag is set.
        /// </summary>
        private void btnKYM_Click(object sender, EventArgs e)
        {
            try
            {
                string strSecID1, strSecID2, strDate;
                DataRow dRow1, dRow2;
                double dblPrice;
                string strUnderlying1, strUnderlying2;
                bool blnValid;
                string strMessage = string.Empty;

                strDate = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getConcatenateDate(this.txtExpDt.Text, this.txtExpDt1.Text);

                this.lblErrMsg.Text = "";

                // PRO orders are rejected before any security lookup.
                if (this.cboProCli.Text == "PRO")
                {
                    this.lblErrMsg.Text = "Know your margin is not allowed for PRO";
                    return;
                }

                // TryParse leaves dblPrice at 0 when the text is empty or not numeric, for example
                // "" becomes 0, and 0 is what the lookup receives.
                double.TryParse(this.txtStkPrc.Text, out dblPrice);


                //Get token no of leg1
                dRow1 = RaldeVia.MiraVex.clsBALCommon.gobjclsValidation.ValidateDrvSecurity(string.Empty, this.cboExchange.Text, txtSecId.Text, cboInstrument.Text, txtExpDt.Text, cboOptType.Text, dblPrice, out blnValid, out strMessage);

                // TokenID1 is only assigned on success; on failure the message is prefixed
                // "Security 1: " and focus goes back to the leg-1 security field.
                if (blnValid == true)
                {
                    mobjSpreadOrder.TokenID1 = dRow1;
                    strSecID1 = dRow1["SEM_SMST_SECURITY_ID"].ToString();
                    strUnderlying1 = dRow1["SEM_ASSET_TOKEN"].ToString();
                }
                else
                {
                    this.lblErrMsg.Text = "Security 1: " + strMessage;
                    this.txtSecId.SelectAll();
                    this.txtSecId.Focus();
                    return;
                }


                //Get token no of leg2
                double.TryParse(this.txtStkPrc1.Text, out dblPrice);
                // Reuses dblPrice, blnValid and strMessage; they were overwritten just above with
                // leg-2 input, so nothing from leg 1 leaks into this check.
                dRow2 = RaldeVia.MiraVex.clsBALCommon.gobjclsValidation.ValidateDrvSecurity(string.Empty, this.cboExchange.Text, txtSecId1.Text, cboInstrument1.Text, txtExpDt1.Text, cboOptType1.Text, dblPrice, out blnValid, out strMessage);

                if (blnValid == true)
                {
                    mobjSpreadOrder.TokenID2 = dRow2;
                    strSecID2 = dRow2["SEM_SMST_SECURITY_ID"].ToString();
                    strUnderlying2 = dRow2["SEM_ASSET_TOKEN"].ToString();
                }
                else
                {
                    this.lblErrMsg.Text = "Security 2: " + strMessage;
                    this.txtSecId1.SelectAll();
                    this.txtSecId1.Focus();
                    return;
                }

                // Security ids are compared as strings; two rows both carrying the same
                // SEM_SMST_SECURITY_ID mean the same contract was entered twice.
                if (strSecID1 == strSecID2)
                {
                    this.lblErrMsg.Text = "Underlying for all contracts has to be same with different expiry date";
                    return;
                }



                // The legs must share SEM_ASSET_TOKEN; e.g. tokens "101" and "205" stop here with
                // an error.
                if (strUnderlying1 != strUnderlying2)
                {
                    this.lblErrMsg.Text = "Underlying assets for both the Legs are different";
                    return;
                }

                // Set before PerformClick so the flag is already true while the Buy handler runs.
                RaldeVia.MiraVex.clsVariables.SpreadOrdEntryMarginRequest = true;


                // PerformClick runs the Buy click handler synchronously on this UI thread, in the
                // middle of this method.
                this.btnBuy.PerformClick();

                // Leg controls stay locked until EnableDisableAfterKYMResp runs, so the entered
                // legs cannot change while the margin reply is outstanding.
                this.cboBuySell.Enabled = false;
                this.cboOC.Enabled = false;
                this.cboUV.Enabled = false;
                this.cboInstrument.Enabled = false;
                this.txtSecId.Enabled = false;
                this.txtStkPrc.Enabled = false;
                this.cboOptType.Enabled = false;
                this.txtQty.Enabled = false;
                this.cboBuySell1.Enabled = false;
                this.cboOC1.Enabled = false;
                this.cboUV1.Enabled = false;
                this.cboInstrument1.Enabled = false;
                this.txtSecId1.Enabled = false;
                this.txtStkPrc1.Enabled = false;
                this.cboOptType1.Enabled = false;
            }
            catch (Exception ex)
            {
                // Exceptions are logged at low criticality and swallowed, so controls disabled
                // before the failure stay disabled.
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.enuINFO, "frmSpreadOrderEntry-btnKYM_Click", "Exception", ex, "", clsConstantsEnums.EnumCriticality.enuLow, clsConstantsEnums.EnumRespOutputColor.NORMAL, "", clsConstantsEnums.EnumRequestType.enuSpreadEntryResponse);
            }
        }

        /// <summary>
        /// Re-enables the order fields after a margin reply. With neither modify-buy nor
        /// modify-sell allowed, both legs open up except leg-1 quantity. Otherwise leg fields open
        /// only for order type "2L", which also includes leg-1 quantity; any other type reopens
        /// just the shared controls below.
        /// </summary>
        public void EnableDisableAfterKYMResp()
        {
            try
            {
                if (RaldeVia.MiraVex.clsVariables.gbModCanBuy == false && RaldeVia.MiraVex.clsVariables.gbModCanSELL == false)
                {
                    cboBuySell.Enabled = true;
                    // For the operator user type, open/close and cboUV of leg 1 stay disabled,
                    // while the leg-2 counterparts are always enabled.
                    if (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType == RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        cboOC.Enabled = false;
                        cboUV.Enabled = false;
                    }
                    else
                    {
                        cboOC.Enabled = true;
                        cboUV.Enabled = true;
                    }
                    cboInstrument.Enabled = true;
                    txtSecId.Enabled = true;
                    txtExpDt.Enabled = true;
                    // Strike price and option type open only when coll_OPTIONS yields true for the
                    // selected instrument text.
                    if ((RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstrument.Text]))
                    {
                        txtStkPrc.Enabled = true;
                        cboOptType.Enabled = true;
                    }
                    cboBuySell1.Enabled = true;
                    cboOC1.Enabled = true;
                    cboUV1.Enabled = true;
                    cboInstrument1.Enabled = true;
                    txtSecId1.Enabled = true;
                    txtExpDt1.Enabled = true;
                    if ((RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstrument1.Text]))
                    {
                        txtStkPrc1.Enabled = true;
                        cboOptType1.Enabled = true;
                    }
                    txtQty1.Enabled = true;
                }
                else if (cboOrdType.Text == "2L")
                {
                    cboBuySell.Enabled = true;
                    if (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType == RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        cboOC.Enabled = false;
                        cboUV.Enabled = false;
                    }
                    else
                    {
                        cboOC.Enabled = true;
                        cboUV.Enabled = true;
                    }
                    cboInstrument.Enabled = true;
                    txtSecId.Enabled = true;
                    txtExpDt.Enabled = true;
                    if ((RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstrument.Text]))
                    {
                        txtStkPrc.Enabled = true;
                        cboOptType.Enabled = true;
                    }
                    txtQty.Enabled = true;
                    cboBuySell1.Enabled = true;
                    cboOC1.Enabled = true;
                    cboUV1.Enabled = true;
                    cboInstrument1.Enabled = true;
                    txtSecId1.Enabled = true;
                    txtExpDt1.Enabled = true;
                    if ((RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstrument1.Text]))
                    {
                        txtStkPrc1.Enabled = true;
                        cboOptType1.Enabled = true;
                    }
                    txtQty1.Enabled = true;
                }



                // Shared controls are re-enabled whichever branch above ran, including none.
                cboExchange.Enabled = true;
                cboOrdType.Enabled = true;
                this.chkAON.Enabled = true;
                // Non-operator users get the PRO/CLI selector back; the client id reopens only for
                // "CLI" or "FI", so for "PRO" it keeps its current state.
                if (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType != RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    cboProCli.Enabled = true;
                    if (cboProCli.Text == "CLI")
                    {
                        txtClientId.Enabled = true;
                    }
                    if (cboProCli.Text == "FI")
                    {
                        txtClientId.Enabled = true;
                    }
                }
                // Remark stays locked for user type 'W'.
                if (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType != 'W')
                {
                    txtRemark.Enabled = true;
                }
                // Re-enabling btnKYM lets the user request another margin check for the edited
                // legs.
                btnBuy.Enabled = true;
                btnCancel.Enabled = true;
                btnKYM.Enabled = true;
            }

            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.enuINFO, "frmSpreadOrderEntry-EnableDisableAfterKYMResp", "Exception", ex, "", clsConstantsEnums.EnumCriticality.enuLow, clsConstantsEnums.EnumRespOutputColor.NORMAL, "", clsConstantsEnums.EnumRequestType.enuSpreadEntryResponse);
            }
        }

        /// <summary>
        /// On product change, drops the hold state and, when gstrAFI is false, sets KYM visibility
        /// and the settlement-type controls for the entered client.
        /// </summary>
        private void cboProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Clearing hold makes Buy the form's AcceptButton again, so Enter triggers Buy.
                if (btnHold.Enabled)
                {
                    btnHold.Enabled = false;
                    this.AcceptButton = btnBuy;
                }
                string strStatus = string.Empty;
                string strClientType = string.Empty;

                if (RaldeVia.MiraVex.clsVariables.gstrAFI == false)
                {
                    // CASH hides KYM; MARGIN, INTRADAY, ENCASH and E-MARGIN show it; any other
                    // product leaves visibility unchanged.
                    if (this.cboProduct.Text == "CASH")
                    {
                        this.btnKYM.Visible = false;
                    }
                    else if (this.cboProduct.Text == "MARGIN")
                    {
                        this.btnKYM.Visible = true;
                    }
                    else if (this.cboProduct.Text == "INTRADAY")
                    {
                        this.btnKYM.Visible = true;
                    }
                    else if (this.cboProduct.Text == "ENCASH")
                    {
                        this.btnKYM.Visible = true;
                    }
                    else if (this.cboProduct.Text == "E-MARGIN")
                    {
                        this.btnKYM.Visible = true;
                    }
                    // Settlement handling runs only when a client id has been typed.
                    if (this.txtClientId.Text != null && this.txtClientId.Text != string.Empty)
                    {
                        // Operators use the cached OWS client type; other users look it up by the
                        // trimmed client id.
                        if (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType == RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                            strClientType = RaldeVia.MiraVex.clsVariables.gstrOWSClientType;
                        }
                        else
                        {
                            strClientType = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetClientType(this.txtClientId.Text.Trim());
                        }
                        // Only "NR" clients call ShowClientSettlementType, which fills cboSettType
                        // by ref and returns a status. For other clients strStatus stays empty, so
                        // the result depends on items already in cboSettType. For example, a
                        // non-NR client with an empty combo falls to the last branch, blanks the
                        // error label and hides the combo.
                        if (strClientType == "NR")
                        {
                            strStatus = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ShowClientSettlementType(ref cboSettType, this.txtClientId.Text.Trim(), cboOrdType.Text.Trim(), cboProduct.Text.Trim(), cboInstrument.Text.Trim(), cboExchange.Text.Trim());
                        }
                        // An empty status plus at least one item means settlement types can be
                        // chosen.
                        if (strStatus == string.Empty && cboSettType.Items.Count > 0)
                        {
                            cboSettType.Visible = true;
                            lblSettType.Visible = true;
                            cboSettType.Enabled = true;
                        }
                        else if (strStatus == "NONNRI")
                        {
                            cboSettType.Visible = false;
                            lblSettType.Visible = false;
                            cboSettType.Enabled = false;

                        }
                        else
                        {
                            // Any other status text is shown as the error message and the
                            // settlement controls are hidden.
                            lblErrMsg.Text = "";
                            lblErrMsg.Text = strStatus;
                            lblErrMsg.Visible = true;
                            cboSettType.Visible = false;
                            lblSettType.Visible = false;

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.enuINFO, "frmSpreadOrderEntry-cboProduct_SelectedIndexChanged", "Exception", ex, "", clsConstantsEnums.EnumCriticality.enuLow, clsConstantsEnums.EnumRespOutputColor.NORMAL, "", clsConstantsEnums.EnumRequestType.enuSpreadEntryResponse);
            }
        }
        /// <summary>
        /// Handles a spread order-entry reply. Calls from another thread are re-posted to the UI
        /// thread through Invoke with the same data. Only a reply whose header SeqNo equals
        /// SeqNoForSpreadOrder stops tmrResp and unloads the form; all others are ignored.
        /// </summary>
        private void mobjMatrixSock_TC_INT_CURR_NSE_SPD_OE_RESP_Recieved(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjMatrixSock_TC_INT_CURR_NSE_SPD_OE_RESP_Recieved), new Object[] { data });
                }
                else
                {
                    RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_RESPONSE_SPREAD_2L objResp = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_RESPONSE_SPREAD_2L();
                    // Twiddle runs after parsing and before SeqNo is read, so the comparison below
                    // uses the converted header.
                    objResp = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_RESPONSE_SPREAD_2L>.GetStructure(data); objResp.Twiddle();
                    if (RaldeVia.MiraVex.clsVariables.SeqNoForSpreadOrder == objResp.IntRespHeader.SeqNo)
                    {
                        tmrResp.Stop();
                        lblErrMsg.Text = string.Empty;
                        UnloadForm();
                    }
                }
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.enuINFO, "frmSpreadOrderEntry", "mobjMatrixSock_TC_INT_CURR_NSE_SPD_OE_RESP_Recieved", ex, "", clsConstantsEnums.EnumCriticality.enuLow, clsConstantsEnums.EnumRespOutputColor.NORMAL, "", clsConstantsEnums.EnumRequestType.enuSpreadEntryResponse);
            }
        }
        /// <summary>
        /// Same flow as the order-entry handler above, for the modify reply; it parses the same
        /// OE_RESPONSE_SPREAD_2L layout and matches on the same global sequence number.
        /// </summary>
        private void mobjMatrixSock_TC_INT_CURR_NSE_SPD_OM_RESP_Recieved(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjMatrixSock_TC_INT_CURR_NSE_SPD_OM_RESP_Recieved), new Object[] { data });
                }
                else
                {
                    RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_RESPONSE_SPREAD_2L objResp = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_RESPONSE_SPREAD_2L();
                    objResp = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_RESPONSE_SPREAD_2L>.GetStructure(data); objResp.Twiddle();
                    if (RaldeVia.MiraVex.clsVariables.SeqNoForSpreadOrder == objResp.IntRespHeader.SeqNo)
                    {
                        tmrResp.Stop();
                        lblErrMsg.Text = string.Empty;
                        UnloadForm();
                    }
                }
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.enuINFO, "frmSpreadOrderEntry", "mobjMatrixSock_TC_INT_CURR_NSE_SPD_OM_RESP_Recieved", ex, "", clsConstantsEnums.EnumCriticality.enuLow, clsConstantsEnums.EnumRespOutputColor.NORMAL, "", clsConstantsEnums.EnumRequestType.enuSpreadEntryResponse);
            }
        }

        /// <summary>
        /// Sends the client's bank request (code -2300, SeqNo 50065), then the DP request (code
        /// -2303, SeqNo 50066), and optionally a UPI request, all through the MDI form's ORS
        /// sender. A call from another thread is re-posted to the UI thread and this call returns
        /// at once.
        /// </summary>
        public void Populate_BankDp_Details_tcp()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new PopulateBankDpDetails(Populate_BankDp_Details_tcp));
                return;
            }
            string ClientID = txtClientId.Text.Trim();
            try
            {
                // A blank client only sets the message and focus; execution continues and the
                // requests below are still built and sent.
                if (ClientID.Length == 0)
                {
                    lblErrMsg.Text = " Client can not be blank";
                    txtClientId.Focus();
                }
                string excgId = string.Empty;
                string instrmnt = string.Empty;
                InteractiveStructure.INT_OWS_CLIENT_BANK_DP_REQ objReqOat = new InteractiveStructure.INT_OWS_CLIENT_BANK_DP_REQ();
                DataTable resultDTable = new DataTable();
                // All three done flags are cleared before any request goes out.
                RaldeVia.MiraVex.clsVariables.gblnOWSCliBankDone = false;
                RaldeVia.MiraVex.clsVariables.gblnOWSCliDPDone = false;
                RaldeVia.MiraVex.clsVariables.gblnOWSCliUPIDone = false;

                // MsgLength is the marshaled size of the whole request structure, cast to short.
                objReqOat.IntReqHeader.MsgLength = (short)Marshal.SizeOf(objReqOat);
                objReqOat.IntReqHeader.InternalTransCode = -2300;
                objReqOat.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserId);
                objReqOat.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // Segment is "E" only for EQUITY, otherwise a single space after PadRight(1). The
                // exchange id is padded to six characters, e.g. "NSE" becomes "NSE" plus three
                // spaces.
                instrmnt = (cboInstrument.Text == "EQUITY") ? "E" : string.Empty;
                excgId = cboExchange.Text;
                objReqOat.IntReqHeader.SeqNo = 50065;
                objReqOat.IntReqHeader.ExcgId = excgId.PadRight(6).ToCharArray();
                objReqOat.IntReqHeader.Segment = instrmnt.PadRight(1).ToCharArray();

                // The client id is right-padded to 12 characters, e.g. "AB12" gains 8 spaces;
                // PadRight does not shorten longer ids.
                objReqOat.ClientId = ClientID.Trim().PadRight(12).ToCharArray();
                // Twiddle is applied before RawSerialize turns the structure into the bytes sent.
                objReqOat.Twiddle();

                byte[] byteStructureType4 = RaldeVia.MiraVex.clsBALCommon.RawSerialize(objReqOat);
                clsMain.gobjFrmMdi.SendDataToOrs(byteStructureType4);

                /* 
                 * Getting DP Details 
                 */
                excgId = string.Empty;
                // The DP request reuses the same structure but rebuilds its fields. Its exchange
                // id is "NSE" only when NSE is selected, otherwise six spaces.
                instrmnt = string.Empty;
                objReqOat.IntReqHeader.MsgLength = (short)Marshal.SizeOf(objReqOat);
                objReqOat.IntReqHeader.InternalTransCode = -2303;
                objReqOat.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserId);
                objReqOat.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                if (cboInstrument.Text == "EQUITY")
                {
                    instrmnt = "E";
                }
                if (("NSE" == cboExchange.Text))
                {
                    excgId = "NSE";
                }
                objReqOat.IntReqHeader.SeqNo = 50066;

                objReqOat.IntReqHeader.ExcgId = excgId.PadRight(6).ToCharArray();
                objReqOat.IntReqHeader.Segment = instrmnt.PadRight(1).ToCharArray();
                objReqOat.ClientId = ClientID.Trim().PadRight(12).ToCharArray();
                objReqOat.Twiddle();

                byteStructureType4 = RaldeVia.MiraVex.clsBALCommon.RawSerialize(objReqOat);
                clsMain.gobjFrmMdi.SendDataToOrs(byteStructureType4);

                // The UPI request is sent only when gbUpiPaymentMethod2 is set, and uses the
                // segment and exchange values built for the DP request.
                RaldeVia.MiraVex.clsVariables.gblnOWSCliUPIDone = false;

                if (RaldeVia.MiraVex.clsVariables.gbUpiPaymentMethod2)
                    clsMain.gobjFrmMdi.SendDataToOrs(RaldeVia.MiraVex.clsFunctions.GetRequestForUPI(ClientID, instrmnt, excgId));
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.enuINFO, "frmSpreadOrderEntry", "Populate_BankDp_Details_tcp", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.enuCritical, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.NONE, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.enuSpreadEntryResponse);
            }
        }
        /// <summary>
        /// Fills cboBankName from the client id on the UI thread. The second list argument is a
        /// throwaway ComboBox, so whatever is written to it is discarded.
        /// </summary>
        public void PopulateClientBankDPDetails()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new PopulateBankDpDetails(PopulateClientBankDPDetails));
                return;
            }
            try
            {
                ComboBox cboDummy = new ComboBox();
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Populate_BankDp_Details(ref cboBankName, ref cboDummy, txtClientId.Text);
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.enuINFO, "frmSpreadOrderEntry", "PopulateClientBankDPDetails", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.enuCritical, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.NONE, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.enuSpreadEntryResponse);
            }
        }
        /// <summary>
        /// Shows or hides, and enables or disables, the hold button and bank name/details controls
        /// together. Transfer mode and UPI id follow only when gbUpiPriv is set, and lblUpiId is
        /// left to the transfer-mode handler.
        /// </summary>
        public void EnableDisableBankFields(bool enable)
        {
            try
            {
                btnHold.Enabled = enable;
                btnHold.Visible = enable;
                lblBankName.Visible = enable;
                cboBankName.Enabled = enable;
                cboBankName.Visible = enable;
                lblBankDetails.Visible = enable;
                cboBankDetails.Enabled = enable;
                cboBankDetails.Visible = enable;
                if (RaldeVia.MiraVex.clsVariables.gbUpiPriv)
                {
                    lblTransferMode.Enabled = enable;
                    lblTransferMode.Visible = enable;
                    cboTransferMode.Visible = enable;
                    cboTransferMode.Enabled = enable;

                    txtUpiId.Enabled = enable;
                    txtUpiId.Visible = enable;
                }
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.enuINFO, "frmSpreadOrderEntry", "EnableDisableBankFields", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.enuCritical, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.NONE, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.enuSpreadEntryResponse);
            }
        }

        /// <summary>
        /// UPI id controls appear only for "UPI Transfer"; the id text is cleared on every
        /// selection change, so an old id never carries over to a new mode.
        /// </summary>
        private void cboTransferMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboTransferMode.Text == "UPI Transfer")
            {
                lblUpiId.Enabled = true;
                lblUpiId.Visible = true;
                txtUpiId.Enabled = true;
                txtUpiId.Visible = true;
            }
            else
            {
                lblUpiId.Enabled = false;
                lblUpiId.Visible = false;
                txtUpiId.Enabled = false;
                txtUpiId.Visible = false;
            }
            txtUpiId.Text = string.Empty;
        }
    }
}
