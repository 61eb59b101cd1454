/*
 * Part of the order-entry form that fills and resets its controls and keeps them consistent as the
 * user edits. SetPFcontrol loads an order handed over from bulk or portfolio entry, and
 * SetOrdentryFromBulkControl clears the per-order fields for the next one. UpdateMarketStatus
 * writes the trading session into lblSession. txtSecId_Leave reads that label, and for BSE
 * post-close orders it sends a closing-price request built by SendPostClsePriReq, then blocks
 * until SendPostClosePricReq is set, while tmr_PostCloseBSE keeps offering to unload the screen.
 * The change handlers clear lblErrMsg and turn a Hold button that was enabled back off. The
 * product handler rebuilds the bank, DP, UPI, KYM, settlement, E-margin date and GTD order-type
 * controls.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;


using RaldeVia.DrataVex.MarketWatch;
using FarPoint.Win.Spread;
using System.Runtime.InteropServices;
using System.IO.Compression;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using static RaldeVia.MiraVex.clsConstantsEnums;
using DateTime = System.DateTime; // not clsConstantsEnums.DateTime, the "Datetime" column name
using static RaldeVia.MiraVex.clsVariables;
using static RaldeVia.MiraVex.clsBALCommon;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.DrataVex.BcastLib;
using System.Data.SqlClient;
using System.Security.Policy;

namespace EvtaNo.BNCSUI
{
    public partial class frmOrderEntry : System.Windows.Forms.Form
    {
        #region Public Methods
        public void SetPFcontrol(RaldeVia.MiraVex.clsVariables.StrutForBulkAddOrdentry lobjstruct, clsConstantsEnums.BulkOrderOperationType operation)
        {
            // Any exception, such as an empty procli string reaching Substring(0, 1), is only
            // logged, so the rest of the setup after the failing line is skipped.
            try
            {
                // Only a new insert wipes the form first; a modify keeps whatever the controls
                // already hold, such as an existing limit price.
                if (operation == clsConstantsEnums.BulkOrderOperationType.Insert)
                {
                    ClearControls();
                }
                cboBuySell.Text = lobjstruct.buySell;
                // These controls are locked here, but the IsFromPortfolioOrderEntry check further
                // down unlocks them again, so they stay locked only for orders coming from
                // portfolio entry.
                cboExchange.Enabled = false;
                cboBuySell.Enabled = false;
                txtQty.Enabled = false;

                // A "MKT" order shows MKT in a disabled price box. Otherwise only a modify keeps
                // the price already in the box; any other operation clears it.
                if (lobjstruct.mktprice == "MKT")
                {
                    txtPrice.Text = "MKT";
                    txtPrice.Enabled = false;
                }
                else if (operation != clsConstantsEnums.BulkOrderOperationType.Modify)
                {
                    txtPrice.Text = string.Empty;

                }

                cboInstrument.Enabled = false;
                cboBook.Enabled = false;
                // Quantity is cleared for every operation. A modify puts lobjstruct.qty back a few
                // lines further down.
                txtQty.Text = string.Empty;
                cboOrdType.Enabled = false;

                cboProCli.Text = lobjstruct.procli;
                // The first letter of procli picks the branch: "C" or "F" is a client whose type
                // is looked up, and "W" is kept as given. Anything else is treated as PRO, and the
                // client id is swapped for the account code from GetAccCode.
                if (lobjstruct.procli.Substring(0, 1) == "C" || lobjstruct.procli.Substring(0, 1) == "F")
                {
                    // For a client whose type is FI the combo shows "FI", and for NC it shows
                    // "CLI". For any other type the procli text set just above stays.
                    string strClientType = gobjclsValidation.GetClientType(lobjstruct.clientid);
                    //For FI Client ALLOCATION
                    if (strClientType == "FI") cboProCli.Text = "FI";
                    else if (strClientType == "NC") cboProCli.Text = "CLI";
                }
                else if (lobjstruct.procli.Substring(0, 1) == "W")
                    cboProCli.Text = lobjstruct.procli;
                else
                {
                    cboProCli.Text = "PRO";
                    lobjstruct.clientid = gobjclsValidation.GetAccCode(lobjstruct.clientid);
                }
                txtClientId.Text = lobjstruct.clientid;


                // On modify the settler always fills the customer ID. Otherwise it is filled only
                // when the incoming procli is exactly "FI"; the check reads the struct, not the
                // combo text chosen above.
                if (operation == clsConstantsEnums.BulkOrderOperationType.Modify)
                {
                    txtCustID.Text = lobjstruct.settler;
                }
                else if (lobjstruct.procli == "FI")
                    txtCustID.Text = lobjstruct.settler;
                else
                    txtCustID.Text = string.Empty;

                
                if (operation == clsConstantsEnums.BulkOrderOperationType.Modify)
                {
                    txtQty.Text = lobjstruct.qty;
                    // A disclosed quantity that converts to 0 leaves the box empty rather than
                    // showing "0". For example, "0" becomes empty, while "150" shows as 150.
                    double tempdblQty = gobjclsFunction.ConvertToDouble(lobjstruct.discQty);
                    if (tempdblQty != 0)
                    {
                        txtDQQty.Text = tempdblQty.ToString();
                    }
                    else
                    {
                        txtDQQty.Text = string.Empty;
                    }
                }
                // For a BSE modify this clears the customer ID that the modify branch above had
                // just set from the settler.
                if (operation == clsConstantsEnums.BulkOrderOperationType.Modify)
                {
                    if (lobjstruct.Exchange == "BSE")
                        txtCustID.Text = string.Empty;
                }

                // Outside the portfolio flow every control locked above is re-enabled, including
                // the price box even when it shows MKT. The customer ID stays locked for a login
                // whose UserType is 'W'.
                if (!clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.IsFromPortfolioOrderEntry)
                {
                    cboExchange.Enabled = true;
                    cboBuySell.Enabled = true;
                    txtQty.Enabled = true;
                    txtPrice.Enabled = true;

                    cboInstrument.Enabled = true;
                    cboBook.Enabled = true;

                    cboOrdType.Enabled = true;

                    cboProCli.Enabled = true;

                    if (gobjclsLogin.UserType != 'W')
                        txtCustID.Enabled = true;

                }
                // Whatever the source, the security, pro/client, client id and product fields stay
                // editable, and focus goes to the security id so the user can start there.
                txtSecId.Enabled = true;

                cboProCli.Enabled = true;

                txtClientId.Enabled = true;

                cboProduct.Enabled = true;

                txtSecId.Focus();
            }
            catch (Exception ex)
            {
                gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRM, "frmOrderEntry: SetPFcontrol", "Exception", ex);
            }
        }

        /// <summary>
        /// Clears only security, quantity, price and disclosed quantity, then focuses the book.
        /// Exchange, side, client and product are left as they are, so consecutive bulk orders can
        /// share them.
        /// </summary>
        public void SetOrdentryFromBulkControl()
        {
            try
            {
                txtSecId.Text = string.Empty;
                txtQty.Text = string.Empty;
                txtPrice.Text = string.Empty;
                txtDQQty.Text = string.Empty;

                cboBook.Focus();
            }
            catch (Exception ex)
            {
                gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRM, "frmOrderEntry: SetPFcontrol", "Exception", ex);
            }
        }

        /// <summary>
        /// Sets the session label directly. txtSecId_Leave reads this label to decide whether a
        /// post-close price request is needed.
        /// </summary>
        public void SetSession(string session)
        {
            lblSession.Text = session;
        }

        public void UpdateMarketStatus()
        {
            try
            {
                string strBook;
                // The book text is first mapped to the market string GetMktStatus expects. The
                // segment is looked up by instrument text, so a lookup failure is caught and
                // logged, and the label keeps its old value.
                strBook = gobjclsFunction.ConvertBookStrToMktStr(cboBook.Text);
                lblSession.Text = gobjclsFunction.GetMktStatus(cboExchange.Text, gobjclsVariable.GetSegment[cboInstrument.Text], strBook);
                // For these organisations, SOR shows "Open" when NSE and BSE both report "Open".
                // For example, if NSE is "Open" and BSE is "PostClose", the label keeps the status
                // returned for SOR itself.
                if (gstrOrganisation == "LANNELIA" || gstrOrganisation == "FENSANOR")
                {
                    if (cboExchange.Text == "SOR")
                    {
                        string strNseSesion = gobjclsFunction.GetMktStatus("NSE", gobjclsVariable.GetSegment[cboInstrument.Text], strBook);
                        string strBseSesion = gobjclsFunction.GetMktStatus("BSE", gobjclsVariable.GetSegment[cboInstrument.Text], strBook);
                        if (strNseSesion == "Open" && strBseSesion == "Open")
                            lblSession.Text = "Open";
                    }
                }
            }
            catch (Exception ex)
            {
                gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRM, "frmOrderEntry", "frmOrderEntry_UpdateMarketStatus", ex);
            }
        }


        #endregion

        #region Form Events

        /// <summary>
        /// Registers this form as the application's active form each time it gains activation.
        /// </summary>
        private void frmOrderEntry_Activated(object sender, System.EventArgs e)
        {
            gobjclsVariable.ActiveForm = this;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Builds a closing-price request and sends it to the ORS link through the MDI form. A
        /// conversion or send failure is logged and nothing is retried.
        /// </summary>
        private void SendPostClsePriReq(string Exch, string MktType, string SecId)
        {
            byte[] bData = null;
            try
            {
                POST_CLOSE_PRICE_REQ objPstClPriRq;

                objPstClPriRq = new POST_CLOSE_PRICE_REQ();
                // Text fields are fixed-width char arrays padded on the right with spaces. For
                // example, "BSE" becomes six chars in the header and four in the body. PadRight
                // does not truncate, so a longer input gives a longer array.
                objPstClPriRq.IntReqHeader.ExcgId = Exch.PadRight(6).ToCharArray();
                // The message length is the managed size of the whole request struct, taken before
                // any field conversion.
                objPstClPriRq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(objPstClPriRq);
                objPstClPriRq.IntReqHeader.SeqNo = 0;
                objPstClPriRq.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                objPstClPriRq.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.ACE_Closing_Prices_Request);
                // The user id must be numeric text; otherwise Convert.ToInt32 throws, the
                // exception is logged and no request goes out.
                objPstClPriRq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(gobjclsLogin.UserId);
                objPstClPriRq.IntReqHeader.UserTypeOrLogInfoType = gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                objPstClPriRq.ExchId = Exch.PadRight(4).ToCharArray();
                objPstClPriRq.MktType = MktType.PadRight(5).ToCharArray();
                objPstClPriRq.Securityid = SecId.PadRight(30).ToCharArray();
                // Twiddle is called on the filled struct before RawSerialize turns it into the
                // bytes handed to SendDataToOrs. This keeps the required order: fill, then
                // Twiddle, then serialize, then send.
                objPstClPriRq.Twiddle();
                bData = RawSerialize(objPstClPriRq);
                clsMain.gobjFrmMdi.SendDataToOrs(bData);
            }
            catch (Exception ex)
            {
                gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRM, "frmOrderEntry", "frmOrderEntry_SendPostClsePriReq", ex);
            }
        }
        #endregion

        #region Order Entry Form control events

        private void txtSecId_Leave(object sender, EventArgs e)
        {
            try
            {
                // The closing price is requested only when all of these hold: the session label
                // reads "PostClose", the exchange is BSE, the book is RL, no price has been found
                // yet and a security id was typed.
                if (lblSession.Text == "PostClose" && cboExchange.Text == "BSE" && cboBook.Text == "RL" &&
                    !TcpPOSTCLOSEPRICEFOUND && txtSecId.Text != string.Empty)
                {
                    // The flag is reset and the timer started before the request is sent, so both
                    // the reply and the timeout prompt can occur while the loop below waits.
                    SendPostClosePricReq = false;
                    tmr_PostCloseBSE.Start();
                    SendPostClsePriReq("BSE", "NL", txtSecId.Text);
                    // This loop pumps the message queue with Application.DoEvents so other
                    // handlers, including the timer tick, keep running. The method does not return
                    // until SendPostClosePricReq becomes true.
                    while (!SendPostClosePricReq)
                    {
                        Application.DoEvents();
                    }
                }

            }
            catch (Exception ex)
            {
                gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRM, "frmOrderEntry", "frmOrderEntry_txtSecId_Leave", ex);
            }
        }

        private void tmr_PostCloseBSE_Tick(object sender, EventArgs e)
        {
            try
            {
                // While the timer is running, each tick asks the user again. Only a return value
                // of 1 enables Cancel and stops the timer; any other answer leaves the timer
                // running, so the question comes back on the next tick.
                if (gobjclsFunction.MessageBoxShowReturn("Closing Price Not Available for the Security." + Environment.NewLine + "Do you want to Unload Order Entry Screen? ", System.Windows.Forms.MessageBoxIcon.Asterisk) == 1)
                {
                    btnCancel.Enabled = true;
                    tmr_PostCloseBSE.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRM, "frmOrderEntry", "frmOrderEntry_tmr_PostCloseBSE_Tick", ex);
            }
        }

        /// <summary>
        /// Moves focus to the quantity box and brings the form forward, so that focus shows in the
        /// active window.
        /// </summary>
        public void SetFocusOnQty()
        {
            txtQty.Focus();
            Activate();
        }

        private void txtSecId_TextChanged(object sender, EventArgs e)
        {
            // A new security id resets the series, security-count, demat and T-for-T state tied to
            // the previous security before the common Hold reset.
            gbSeriesAdd = false;
            gbIsSecCountOne = true;
            msDematFlag = 0;
            msIsTforT = false;
            lblErrMsg.Text = "";
            // Editing the order after Hold was enabled disables Hold again, so Hold is never left
            // enabled for changed details. Enter then triggers Buy. For the two named
            // organisations, the password controls are also switched back through
            // enable_disablePassword.
            if (btnHold.Enabled)
            {
                btnHold.Enabled = false;
                if (gstrOrganisation == "AXIS" || gstrOrganisation == "FENSANOR")
                    gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, false, true);
                AcceptButton = btnBuy;
            }

        }

        /// <summary>
        /// Same reset as the security id handler, without touching the security state.
        /// </summary>
        private void txtDQQty_TextChanged(object sender, EventArgs e)
        {
            lblErrMsg.Text = "";
            if (btnHold.Enabled)
            {
                btnHold.Enabled= false;
                if (gstrOrganisation == "AXIS" || gstrOrganisation == "FENSANOR")
                    gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, false, true);
                AcceptButton = btnBuy;
            }
        }

        /// <summary>
        /// Changing the price clears the error text and resets the Hold button, the password
        /// controls and the Enter key in the same way.
        /// </summary>
        private void txtPrice_TextChanged(object sender, EventArgs e)
        {
            lblErrMsg.Text = "";
            if (btnHold.Enabled)
            {
                btnHold.Enabled = false;
                if (gstrOrganisation == "AXIS" || gstrOrganisation == "FENSANOR")
                    gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, false, true);

                AcceptButton = btnBuy;
            }

        }

        /// <summary>
        /// Client id, market protection and exchange client id edits clear only the error text;
        /// they do not affect Hold.
        /// </summary>
        private void txtClientId_TextChanged_1(object sender, EventArgs e)
        {
            lblErrMsg.Text = "";
        }

        private void txtMProt_TextChanged(object sender, System.EventArgs e)
        {
            lblErrMsg.Text = "";
        }

        private void txtExchCliId_TextChanged(object sender, System.EventArgs e)
        {
            lblErrMsg.Text = "";
        }

        /// <summary>
        /// The Hold reset runs first, outside the try block. After that, the product choice drives
        /// which bank, DP and UPI hold controls appear, whether KYM shows, the settlement type and
        /// the E-margin date. The order-type adjustment further down runs even when gstrAFI is set.
        /// </summary>
        private void cboProduct_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            lblErrMsg.Text = "";
            if (btnHold.Enabled)
            {
                btnHold.Enabled = false;
                if (gstrOrganisation == "AXIS" || gstrOrganisation == "FENSANOR")
                    gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, false, true);
                AcceptButton = btnBuy;
            }

            string strClientType = string.Empty;
            try
            {
                if (!gstrAFI)
                {
                    // CASH, ENCASH and PLEDGE-SELL allow a hold for a speedex operator whose OWS
                    // client type is NR, CC, FC, IC or NC. Every other user or client type gets
                    // all hold, bank, DP and (when UPI is allowed) UPI controls hidden.
                    if (cboProduct.Text == "CASH" || cboProduct.Text == "ENCASH" || cboProduct.Text == "PLEDGE-SELL")
                    {
                        if (gobjclsLogin.UserType == gobjclsVariable.OPERATOR_SPEEDEX_USER &&
                            (gstrOWSClientType == "NR" || gstrOWSClientType == "CC" || gstrOWSClientType == "FC" || gstrOWSClientType == "IC" || gstrOWSClientType == "NC"))
                        {

                            // Buy is compared without regard to case. A buy can hold funds only
                            // when bank hold is allowed; any other side can hold stock only when
                            // DP hold is allowed. With neither allowed, the controls keep their
                            // earlier state.
                            if (cboBuySell.Text.ToUpper() == "Buy".ToUpper())
                            {
                                if (gbBankHold)
                                {
                                    // With UPI rights, enableDisableHold gets true, otherwise
                                    // false. In both cases the Hold button is shown but disabled
                                    // and the DP controls are hidden.
                                    if (gbUpiPriv)
                                    {
                                        btnHold.Visible = true;
                                        enableDisableHold(true);
                                        btnHold.Enabled = false;

                                        cboDpDetails.Visible = false;
                                        cboDpName.Visible = false;
                                        lblDpDetails.Visible = false;
                                        lblDpName.Visible = false;
                                    }
                                    else
                                    {
                                        enableDisableHold(false);
                                        btnHold.Visible = true;
                                        btnHold.Enabled = false;
                                        if (gstrOrganisation == "AXIS" || gstrOrganisation == "FENSANOR")
                                            gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, false, true);
                                        cboDpDetails.Visible = false;
                                        cboDpName.Visible = false;
                                        lblDpDetails.Visible = false;
                                        lblDpName.Visible = false;
                                    }
                                }
                            }
                            else
                            {
                                if (gbDpHold)
                                {
                                    // For a sell with UPI rights, enableDisableHold(false) runs
                                    // first. Then the bank controls are hidden and the DP details
                                    // and name are shown and enabled.
                                    if (gbUpiPriv)
                                        enableDisableHold(false);
                                    btnHold.Visible = true;
                                    btnHold.Enabled = false;
                                    if (gstrOrganisation == "AXIS" || gstrOrganisation == "FENSANOR")
                                        gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, false, true);
                                    lblBankxDetals.Visible = false;
                                    cboBankDetails.Visible = false;
                                    lblBankName.Visible = false;
                                    cboBankName.Visible = false;

                                    cboDpDetails.Visible = true;
                                    cboDpName.Visible = true;
                                    lblDpDetails.Visible = true;
                                    lblDpName.Visible = true;
                                    cboDpDetails.Enabled = true;
                                    cboDpName.Enabled = true;
                                    lblDpDetails.Enabled = true;
                                    lblDpName.Enabled = true;
                                }
                                
                            }
                        }
                        else
                        {

                            btnHold.Visible = false;

                            lblBankxDetals.Visible = false;
                            cboBankDetails.Visible = false;
                            lblBankName.Visible = false;
                            cboBankName.Visible = false;

                            lblBankxDetals.Visible = false;
                            cboDpDetails.Visible = false;
                            cboDpName.Visible = false;
                            lblDpDetails.Visible = false;
                            lblDpName.Visible = false;
                            if (gbUpiPriv)
                            {
                                lblTransferMode.Visible = false;
                                lblTransferMode.Enabled = false;
                                cboTransferMode.Visible = false;
                                cboTransferMode.Enabled = false;

                                lblUpiId.Visible = false;
                                txtUpiId.Enabled = false;
                                txtUpiId.Visible = false;
                            }
                            if (gstrOrganisation == "AXIS" || gstrOrganisation == "FENSANOR")
                                gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, false, false);

                        }
                    }
                    else
                    {


                        // Other products show the bank controls to a speedex operator, plus
                        // transfer mode and UPI id when UPI is allowed, and hide DP. Any other
                        // user gets all of these hidden and disabled.
                        if (gobjclsLogin.UserType == gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {

                            btnHold.Visible = true;

                            lblBankxDetals.Visible = true;
                            lblBankxDetals.Enabled = true;
                            cboBankDetails.Visible = true;
                            cboBankDetails.Enabled = true;
                            lblBankName.Visible = true;
                            lblBankName.Enabled = true;
                            cboBankName.Visible = true;
                            cboBankName.Enabled = true;
                            if (gbUpiPriv)
                            {
                                lblTransferMode.Visible = true;
                                lblTransferMode.Enabled = true;
                                cboTransferMode.Visible = true;
                                cboTransferMode.Enabled = true;

                                lblUpiId.Visible = true;
                                lblUpiId.Enabled = true;
                                txtUpiId.Enabled = true;
                                txtUpiId.Visible = true;
                            }
                            cboDpDetails.Visible = false;
                            cboDpName.Visible = false;
                            lblDpDetails.Visible = false;
                            lblDpName.Visible = false;
                        }
                        else
                        {
                            btnHold.Visible = false;
                            lblBankxDetals.Enabled = false;
                            lblBankxDetals.Visible = false;
                            cboBankDetails.Enabled = false;
                            cboBankDetails.Visible = false;
                            lblBankName.Enabled = false;
                            lblBankName.Visible = false;
                            cboBankName.Enabled = false;
                            cboBankName.Visible = false;
                            
                            lblTransferMode.Enabled = false;
                            lblTransferMode.Visible = false;
                            cboTransferMode.Enabled = false;
                            cboTransferMode.Visible = false;

                            lblUpiId.Enabled = false;
                            lblUpiId.Visible = false;
                            txtUpiId.Enabled = false;
                            txtUpiId.Visible = false;

                            cboDpDetails.Visible = false;
                            cboDpName.Visible = false;
                            lblDpDetails.Visible = false;
                            lblDpName.Visible = false;
                        }

                        if (gstrOrganisation == "AXIS" || gstrOrganisation == "FENSANOR")
                            gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, false, false);



                    }



                    // KYM is hidden for CASH and shown for MARGIN, INTRADAY, ENCASH and E-MARGIN.
                    // Any other product, such as PLEDGE-SELL, leaves it as it was.
                    if (cboProduct.Text == "CASH")
                    {
                        btnKYM.Visible = false;
                    }
                    else if (cboProduct.Text == "MARGIN")
                    {
                        btnKYM.Visible = true;
                    }
                    else if (cboProduct.Text == "INTRADAY")
                    {
                        btnKYM.Visible = true;
                    }
                    else if (cboProduct.Text == "ENCASH")
                    {
                        btnKYM.Visible = true;
                    }
                    else if (cboProduct.Text == "E-MARGIN")
                    {
                        btnKYM.Visible = true;
                    }

                    // A speedex operator's client type comes from gstrOWSClientType. Other users
                    // get it from a lookup on the trimmed client id. Only NR shows the settlement
                    // type.
                    if (gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        strClientType = gstrOWSClientType;
                    else
                        strClientType = gobjclsFunction.GetClientType(txtClientId.Text.Trim());
                    if (strClientType == "NR")
                    {
                        ShowSettlementType();

                    }
                    else
                    {
                        cboSettType.Visible = false;
                        lblSettType.Visible = false;
                    }
                    //To show EMargin Date
                    if (cboProduct.Text == "E-MARGIN")
                    {
                        // During a modify (gbModCanBuy or gbModCanSELL) the E-margin date stays
                        // hidden. Otherwise it shows today, and only a sell can change it.
                        if (gbModCanBuy || gbModCanSELL)
                        {
                            lblEmarginDate.Visible = false;
                            dtEmargineDate.Visible = false;
                        }
                        else
                        {
                            lblEmarginDate.Visible = true;
                            dtEmargineDate.Visible = true;
                            if (cboBuySell.Text.ToUpper() == "Sell".ToUpper())
                            {
                                dtEmargineDate.Enabled = true;

                                dtEmargineDate.Text = DateTime.Now.ToString();
                            }
                            else
                            {
                                dtEmargineDate.Text = DateTime.Now.ToString();
                                dtEmargineDate.Enabled = false;
                            }

                        }
                    }
                    else
                    {
                        lblEmarginDate.Visible = false;
                        dtEmargineDate.Visible = false;
                        dtEmargineDate.Enabled = false;
                    }
                }
                // CASH and E-MARGIN outside the SL book offer the GTDt order type. Every other
                // case removes GTDt and hides the GTD date controls.
                if (cboProduct.Text == "CASH" || cboProduct.Text == "E-MARGIN")
                {
                    if (cboBook.Text != "SL")
                    {
                        // GTDt is added and selected only when missing, and the selection then
                        // moves at once to SES on BSE (if listed) or to the first item. If GTDt is
                        // already listed, the current selection is left alone.
                        if (!cboOrdType.Items.Contains("GTDt"))
                        {
                            cboOrdType.Items.Add("GTDt");
                            cboOrdType.SelectedItem = "GTDt";
                            if (cboOrdType.Items.Count != 0)
                            {
                                if (cboExchange.Text == "BSE")
                                {
                                    if (cboOrdType.Items.Contains("SES"))
                                        cboOrdType.Text = "SES";
                                    else
                                        cboOrdType.SelectedIndex = 0;
                                }
                                else
                                {
                                    cboOrdType.SelectedIndex = 0;
                                }
                            }
                        }

                    }
                    else
                    {
                        // In the SL book, GTDt is removed. The selection becomes SES on BSE when
                        // it is listed, otherwise the first item, provided the list is not empty.
                        dateTimePickerGTD.Visible = false;
                        if (cboOrdType.Items.Contains("GTDt"))
                            cboOrdType.Items.Remove("GTDt");
                        lblGTDDate.Visible = false;
                        if (cboOrdType.Items.Count != 0)
                        {
                            if (cboExchange.Text == "BSE")
                            {
                                if (cboOrdType.Items.Contains("SES"))
                                    cboOrdType.Text = "SES";
                                else
                                    cboOrdType.SelectedIndex = 0;
                            }
                            else
                            {
                                cboOrdType.SelectedIndex = 0;
                            }
                        }
                    }
                }
                else
                {
                    dateTimePickerGTD.Visible = false;
                    if (cboOrdType.Items.Contains("GTDt"))
                        cboOrdType.Items.Remove("GTDt");
                    lblGTDDate.Visible = false;
                    if (cboOrdType.Items.Count != 0)
                    {
                        if (cboExchange.Text == "BSE")
                        {
                            if (cboOrdType.Items.Contains("SES"))
                                cboOrdType.Text = "SES";
                            else
                                cboOrdType.SelectedIndex = 0;
                        }
                        else
                        {
                            cboOrdType.SelectedIndex = 0;
                        }
                    }
                }

                // For these organisations this runs after the product rules above. SOR loses GTDt
                // even for CASH, and every other exchange loses DAY/SES.
                if (gstrOrganisation == "LANNELIA" || gstrOrganisation == "FENSANOR")
                {
                    if (cboExchange.Text == "SOR")
                    {
                        if (cboOrdType.Items.Contains("GTDt"))
                            cboOrdType.Items.Remove("GTDt");
                    }
                    else
                    {
                        if (cboOrdType.Items.Contains("DAY/SES"))
                            cboOrdType.Items.Remove("DAY/SES");
                    }
                }
            }
            catch (Exception ex)
            {
                gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRM, "frmOrderEntry", "cboProduct_SelectedIndexChanged", ex);
            }
        }

        /// <summary>
        /// Changing terms or the MF quantity only clears the error text.
        /// </summary>
        private void cboTerms_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            lblErrMsg.Text = "";
        }

        private void txtMFQty_TextChanged(object sender, System.EventArgs e)
        {
            lblErrMsg.Text = "";
        }
        #endregion
    }
}
