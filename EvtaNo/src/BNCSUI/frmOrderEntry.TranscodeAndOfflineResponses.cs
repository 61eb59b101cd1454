/*
 * Drives the order-entry form's order path: it turns control states back on after a KYM response,
 * picks the internal transcode and order origin for a new or modified order, and handles the
 * socket replies for the remote modify check and for offline entry and modify confirmations.
 * getOrderTranscode and the TC_INT_EQU_ORDERS_RESP handler share validateRemoteModifyResp and
 * checkRemoteModifyResp. The method clears the flag before it sends the modify check, and then
 * waits until the handler stores the reply and sets the flag. The offline replies post a system
 * message and unload the form. Settlement-type display and square-off preloading fill and lock
 * fields before an order is sent.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using static RaldeVia.MiraVex.clsConstantsEnums;

namespace EvtaNo.BNCSUI
{
    public partial class frmOrderEntry : Form
    {
        #region Class level declaration
        /// <summary>
        /// Filled through the ref argument of ShowClientSettlementType in ShowSettlementType, which
        /// shows it only when that call returns an empty message and leaves items in it.
        /// LoadSquareoff writes its Text directly.
        /// </summary>
        private System.Windows.Forms.ComboBox cboSettType;
        #endregion

        #region Function
        /// <summary>
        /// Only turns controls on; cboProduct is the only control it can set to false. A first
        /// block runs only when the form is not a square-off. It enables almost every input for a
        /// new order (both gbMod flags false) and a smaller set, chosen by exchange, for a modify.
        /// A second block runs even for square-off and enables order type and price again. The Buy,
        /// Cancel and KYM buttons are always enabled at the end, so a square-off form keeps its
        /// fields locked but can still submit.
        /// </summary>
        public void EnableDisableAfterKYMResp()
        {
            try
            {
                // isSquareOff is set at the end of LoadSquareoff, so a square-off form skips this
                // whole block and gets only the second block and the buttons.
                if (isSquareOff == false)
                {
                    // Neither modify flag is set, so this is a fresh entry and nearly every field
                    // is opened.
                    if (clsVariables.gbModCanBuy == false && clsVariables.gbModCanSELL == false)
                    {
                        this.cboBuySell.Enabled = true;
                        this.cboInstrument.Enabled = true;
                        this.cboExchange.Enabled = true;
                        this.cboBook.Enabled = true;
                        this.lblOINo.Enabled = true;
                        this.txtOINo.Enabled = true;
                        this.txtSecId.Enabled = true;
                        // While BSESession is 5 on BSE, price stays as it was; every other
                        // exchange or session opens it.
                        if (!(this.cboExchange.Text == "BSE" && clsBALCommon.gobjclsLogin.BSESession == 5))
                        {
                            this.txtPrice.Enabled = true;
                        }
                        this.txtQty.Enabled = true;
                        // OPERATOR_SPEEDEX_USER users never get Pro/Cli unlocked here; the same
                        // user type also keeps txtClientId locked below.
                        if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                            this.cboProCli.Enabled = true;
                        }
                        // Taken together, the two NSE branches cover every Pro/Cli value. For
                        // "PRO" this test fails and the else-if ("PRO" != "OWN") passes; for "OWN"
                        // this test passes. Either way the client and customer fields are opened
                        // under the same user-type checks.
                        if (this.cboExchange.Text == "NSE" && this.cboProCli.Text != "PRO")
                        {
                            if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                            {
                                this.txtClientId.Enabled = true;
                            }
                            // User type 'W' never gets the customer ID or the remark field.
                            if (clsBALCommon.gobjclsLogin.UserType != 'W')
                            {
                                this.txtCustID.Enabled = true;
                                this.lblCustId.Enabled = true;
                            }
                        }
                        else if (this.cboExchange.Text == "NSE" && this.cboProCli.Text != "OWN")
                        {
                            if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                            {
                                this.txtClientId.Enabled = true;
                            }
                            if (clsBALCommon.gobjclsLogin.UserType != 'W')
                            {
                                this.txtCustID.Enabled = true;
                                this.lblCustId.Enabled = true;
                            }
                        }
                        // Order type stays locked for the AU and NT books.
                        if (!(this.cboBook.Text == "AU" || this.cboBook.Text == "NT"))
                        {
                            this.cboOrdType.Enabled = true;
                        }
                        // Terms open for the AU book, or for the SL book on NSE only; an SL order
                        // on BSE keeps terms locked.
                        if (this.cboBook.Text == "AU" || (this.cboBook.Text == "SL" && this.cboExchange.Text == "NSE"))
                        {
                            this.cboTerms.Enabled = true;
                        }

                        // Disclosed quantity is opened for every book except AU.
                        if (this.cboBook.Text != "AU")
                        {
                            this.txtDQQty.Enabled = true;
                        }
                        // The MF quantity field is only meaningful for MF or FOK terms, so it
                        // stays locked for other terms.
                        if (this.cboTerms.Text == "MF" || this.cboTerms.Text == "FOK")
                        {
                            this.txtMFQty.Enabled = true;
                        }
                        if (clsBALCommon.gobjclsLogin.UserType != 'W')
                        {
                            this.txtRemark.Enabled = true;
                        }
                        this.txtTrgrPrice.Enabled = true;
                        this.chkBuyBack.Enabled = true;
                        // The BSE block-deal box is enabled only if something else already made it
                        // visible.
                        if (chkBSEBlDealOrd.Visible)
                        {
                            this.chkBSEBlDealOrd.Enabled = true;
                        }
                        this.chkRetain.Enabled = true;
                    }
                    else
                    {
                        // Modify mode on BSE opens only price-related and quantity fields and
                        // never book or terms; other exchanges also open book, terms and MF
                        // quantity.
                        if (this.cboExchange.Text == "BSE")
                        {                            
                            // As on entry, the AU book keeps order type and disclosed quantity
                            // locked on BSE.
                            if (this.cboBook.Text != "AU")
                            {
                                this.cboOrdType.Enabled = true;
                                this.txtDQQty.Enabled = true;
                            }
                            // The same BSESession value 5 rule as on entry keeps price locked
                            // here.
                            if (clsBALCommon.gobjclsLogin.BSESession != 5)
                            {
                                this.txtPrice.Enabled = true;
                            }
                            this.txtQty.Enabled = true;
                            this.txtTrgrPrice.Enabled = true;
                        }
                        else
                        {
                            this.cboBook.Enabled = true;
                            this.cboOrdType.Enabled = true;
                            this.cboTerms.Enabled = true;
                            this.txtDQQty.Enabled = true;
                            this.txtMFQty.Enabled = true;
                            this.txtPrice.Enabled = true;
                            this.txtQty.Enabled = true;
                            if (clsBALCommon.gobjclsLogin.UserType != 'W')
                            {
                                this.txtRemark.Enabled = true;
                            }
                            this.txtTrgrPrice.Enabled = true;
                        }
                        this.chkRetain.Enabled = true;
                    }
                    // In modify mode the product is always editable. On entry gstrAFI decides it:
                    // true locks it, false opens it.
                    if (clsVariables.gbModCanBuy == true || clsVariables.gbModCanSELL == true)
                    {
                        this.cboProduct.Enabled = true;
                    }
                    else
                    {
                        if (clsVariables.gstrAFI == false)
                        {
                            this.cboProduct.Enabled = true;
                        }
                        else
                        {
                            this.cboProduct.Enabled = false;
                        }
                    }
                }
                // Runs for square-off forms too. It reapplies the order-type and price rules by
                // mode. For a non-BSE modify it also opens the book, the only field this block
                // opens that square-off did not.
                if (clsVariables.gbModCanBuy == false && clsVariables.gbModCanSELL == false)
                {
                    if (!(cboBook.Text == "AU" || this.cboBook.Text == "NT"))
                    {
                        this.cboOrdType.Enabled = true;
                    }
                    if (!(this.cboExchange.Text == "BSE" && clsBALCommon.gobjclsLogin.BSESession == 5))
                    {
                        this.txtPrice.Enabled = true;
                    }
                }
                else
                {
                    if (this.cboExchange.Text == "BSE")
                    {
                        if (this.cboBook.Text != "AU")
                        {
                            cboOrdType.Enabled = true;
                            txtDQQty.Enabled = true;
                        }
                        if (clsBALCommon.gobjclsLogin.BSESession != 5)
                        {
                            this.txtPrice.Enabled = true;
                        }
                    }
                    else
                    {
                        this.txtPrice.Enabled = true;
                        this.cboOrdType.Enabled = true;
                        this.cboBook.Enabled = true;
                    }
                }
                // These are enabled whatever branch ran, including square-off.
                this.btnBuy.Enabled = true;
                this.btnCancel.Enabled = true;
                this.btnKYM.Enabled = true;                
            }
            catch (Exception ex)
            {
                // Controls enabled before the exception stay enabled; the rest keep their previous
                // state.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.APPLICATION, "frmOrderEntry", "EnableDisableAfterKYMResp", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", EnumRequestType.APPLICATION_STARTUP);
            }
        }
        /// <summary>
        /// Returns the transcode to send and sets orderOrigin ('N', 'O' or 'P') and
        /// transcodeValidated, which the caller should check before sending. The defaults set here
        /// (ORD_NEW_REQ, 'N', false) are what every early exit returns. A modify can block the UI
        /// thread for up to 20 s while it waits for the remote check.
        /// </summary>
        private EnumInternalTranscode getOrderTranscode(bool isModify, out char orderOrigin, out bool transcodeValidated)
        {
            EnumInternalTranscode currentTranscode = EnumInternalTranscode.ORD_NEW_REQ;
            orderOrigin = 'N';
            transcodeValidated = false;
            try
            {
                bool Online = false;
                // Online becomes true for the SPEEDEX operator or when RemoteClientStatus is set.
                // Failing that, a GtDt order-book modify uses IsOnline == "0" and any other case
                // uses gbOnlineOrders being false. Example: a non-remote dealer with
                // gbOnlineOrders true, outside the GtDt book, stays false and takes the local-book
                // path below.
                Online = (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER) || clsBALCommon.gobjclsVariable.RemoteClientStatus;
                if (Online == false)
                {
                    if (clsVariables.IsGtDtOrdBookModify)
                    {
                        if (clsVariables.IsOnline == "0")
                            Online = true;
                    }
                    else
                    {
                        if (!clsBALCommon.gobjclsVariable.gbOnlineOrders)
                            Online = true;
                    }
                }

                // A modify goes either through the remote check (Online true) or straight into the
                // local book (Online false). A new order is decided only by session label and
                // pre-open status.
                if (isModify)
                {
                    if (Online == true)
                    {
                        // This request is used only to ask ORS about the existing order; the
                        // transcode finally returned is the OME_JRM one chosen after the reply.
                        DRV_ORDERS_REQ objRemodifyOrdReq = new DRV_ORDERS_REQ();
                        // The header's exchange field is a six-character char array, so the
                        // exchange name is space-padded to fill it.
                        objRemodifyOrdReq.IntReqHeader.ExcgId = mobjOrder.Exchange.PadRight(6).ToCharArray();
                        // Without online orders the request is marked offline, and the user must
                        // confirm it. Answering No returns the defaults with Cancel re-enabled and
                        // sends nothing.
                        if (clsBALCommon.gobjclsVariable.gbOnlineOrders == true)
                            objRemodifyOrdReq.IntReqHeader.InternalTransCode = (short)EnumInternalTranscode.ORD_ONLINE_MOD_RMT_REQ;
                        else
                        {
                            objRemodifyOrdReq.IntReqHeader.InternalTransCode = (short)EnumInternalTranscode.ORD_OFFLINE_MOD_RMT_REQ;                           
                            if (MessageBox.Show("Your order will be considered as offline order request and will be sent to exchange on the next trading day. Do you want to proceed?", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.YesNo) == DialogResult.No)
                            {
                                btnCancel.Enabled = true;
                                transcodeValidated = false;
                                orderOrigin = 'N';
                                return currentTranscode;
                            }
                        }

                        // For a GtDt book modify the session label overrides the choice above. Any
                        // label except Close and PreOpenEnd goes online. PreOpenEnd goes online
                        // only when gsPreOpenStatus is I, R or M. Close, or PreOpenEnd with
                        // another status, goes offline. Example: label "Close" with status "I"
                        // fails the PreOpenEnd test, so it is offline.
                        if (clsVariables.IsGtDtOrdBookModify)
                        {
                            if (lblSession.Text != "Close" && lblSession.Text != "PreOpenEnd")
                            {
                                objRemodifyOrdReq.IntReqHeader.InternalTransCode = (short)EnumInternalTranscode.ORD_ONLINE_MOD_RMT_REQ;
                            }
                            else
                            {
                               if(clsBALCommon.gobjclsVariable.gsPreOpenStatus =="I" || clsBALCommon.gobjclsVariable.gsPreOpenStatus =="R" || clsBALCommon.gobjclsVariable.gsPreOpenStatus =="M")
                                {
                                    if (lblSession.Text == "PreOpenEnd")
                                    {
                                        objRemodifyOrdReq.IntReqHeader.InternalTransCode = (short)EnumInternalTranscode.ORD_ONLINE_MOD_RMT_REQ;
                                    }
                                    else
                                    {
                                        objRemodifyOrdReq.IntReqHeader.InternalTransCode = (short)EnumInternalTranscode.ORD_OFFLINE_MOD_RMT_REQ;
                                    }                                                                        
                                }
                               else
                                {
                                    objRemodifyOrdReq.IntReqHeader.InternalTransCode = (short)EnumInternalTranscode.ORD_OFFLINE_MOD_RMT_REQ;
                                }                                
                            }
                        }

                        // MsgLength is the marshalled size of the whole request struct, read after
                        // the other fields are set but before Twiddle.
                        objRemodifyOrdReq.IntReqHeader.SeqNo = mobjOrder.SeqNumber;
                        objRemodifyOrdReq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(objRemodifyOrdReq);
                        objRemodifyOrdReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                        objRemodifyOrdReq.IntReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                        objRemodifyOrdReq.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                        objRemodifyOrdReq.f_OrderNo = mobjOrder.OrderNo;
                        // The serial number sent is one below the order's, e.g. SerialNo 3 goes
                        // out as 2.
                        objRemodifyOrdReq.i_OrdSerialNo = (short)(mobjOrder.SerialNo - 1);
                        // Twiddle runs after every field is set and before RawSerialize, so the
                        // serialized bytes include its changes.
                        objRemodifyOrdReq.Twiddle();
                        byte[] bytesToSend = clsBALCommon.RawSerialize(objRemodifyOrdReq);
                        // Cleared before the send so that a stale true from an earlier check
                        // cannot end the wait below early. The reply handler marshals to the UI
                        // thread with Invoke, so on that thread it can only run inside the
                        // DoEvents calls.
                        validateRemoteModifyResp = false;

                        clsMain.gobjFrmMdi.SendDataToOrs(bytesToSend);
                        // This spins on DoEvents until the response handler sets the flag, for
                        // at most 20 s or until the form closes. Other UI events, clicks
                        // included, are handled while it runs.
                        System.DateTime modifyWaitEnd = System.DateTime.Now.AddMilliseconds(20000);
                        while (validateRemoteModifyResp == false && System.DateTime.Now < modifyWaitEnd && !this.IsDisposed)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(1);
                        }
                        // If the reply never came or the form was disposed, nothing is validated
                        // and the defaults are returned.
                        if (validateRemoteModifyResp == false)
                        {
                            if (!this.IsDisposed) lblErrMsg.Text = "No reply to the modify check. Try again.";
                            btnCancel.Enabled = true;
                            transcodeValidated = false;
                            orderOrigin = 'N';
                            return currentTranscode;
                        }
                        // ErrorId 2 and 5 end the modify with the defaults. Any ErrorId other than
                        // 0, 2 or 5 also falls through with transcodeValidated false and
                        // ORD_NEW_REQ, because the local-book block below only runs when Online is
                        // false.
                        if (checkRemoteModifyResp.IntRespHeader.ErrorId == 2)
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Problem With The Database.Contact System Administrator", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            btnCancel.Enabled = true;
                            transcodeValidated = false;
                            orderOrigin = 'N';
                            return currentTranscode;
                        }
                        else if (checkRemoteModifyResp.IntRespHeader.ErrorId == 5)
                        {
                            lblErrMsg.Text = "Record Not Found!!";
                            btnCancel.Enabled = true;
                            transcodeValidated = false;
                            orderOrigin = 'N';
                            return currentTranscode;
                        }
                        else if (checkRemoteModifyResp.IntRespHeader.ErrorId == 0)
                        {
                            // A zero ErrorId means the order was found, so the journal transcode
                            // is chosen. Origin 'O' marks the offline form, 'N' the online one.
                            transcodeValidated = true;
                            if (clsBALCommon.gobjclsVariable.gbOnlineOrders == true)
                            {
                                currentTranscode = EnumInternalTranscode.ORD_ONLINE_MOD_OME_JRM;
                                orderOrigin = 'N';
                            }
                            else
                            {
                                currentTranscode = EnumInternalTranscode.ORD_OFFLINE_MOD_OME_JRM;
                                orderOrigin = 'O';
                            }
                            // The GtDt override mirrors the one applied to the request. The origin
                            // comes from the label alone: "Close" and any label other than "Open"
                            // give 'O'. Example: PreOpenEnd with status "R" gives origin 'O' but
                            // ORD_ONLINE_MOD_OME_JRM.
                            if (clsVariables.IsGtDtOrdBookModify)
                            {
                                if (lblSession.Text == "Close")
                                {
                                    //Close session so mark as offline order entry
                                    orderOrigin = 'O';
                                }
                                else if (lblSession.Text == "Open")
                                {
                                    //Open session mark as online order entry
                                    orderOrigin = 'N';
                                }
                                else
                                {
                                    orderOrigin = 'O';
                                }

                                if (lblSession.Text != "Close" && lblSession.Text != "PreOpenEnd")
                                {
                                    currentTranscode = EnumInternalTranscode.ORD_ONLINE_MOD_OME_JRM;
                                }
                                else
                                {
                                    if (clsBALCommon.gobjclsVariable.gsPreOpenStatus == "I" || clsBALCommon.gobjclsVariable.gsPreOpenStatus == "R" || clsBALCommon.gobjclsVariable.gsPreOpenStatus == "M")
                                    {
                                        if (lblSession.Text == "PreOpenEnd")
                                        {
                                            currentTranscode = EnumInternalTranscode.ORD_ONLINE_MOD_OME_JRM;
                                        }                                        
                                        else
                                        {
                                            currentTranscode = EnumInternalTranscode.ORD_OFFLINE_MOD_OME_JRM;
                                        }
                                    }
                                    else
                                    {
                                        currentTranscode = EnumInternalTranscode.ORD_OFFLINE_MOD_OME_JRM;
                                    }
                                }
                            }
                        }
                    }
                    // A local-book modify makes the same choice as a successful remote check, with
                    // no round trip and no offline prompt, and it is always validated.
                    if (Online == false) //Entry in local book for Dealer and Trader
                    {
                        if (clsBALCommon.gobjclsVariable.gbOnlineOrders == true)
                        {
                            currentTranscode = EnumInternalTranscode.ORD_ONLINE_MOD_OME_JRM;
                            orderOrigin = 'N';
                        }
                        else
                        {
                            currentTranscode = EnumInternalTranscode.ORD_OFFLINE_MOD_OME_JRM;
                            orderOrigin = 'O';
                        }
                        if (clsVariables.IsGtDtOrdBookModify)
                        {
                            if (lblSession.Text == "Close")
                            {
                                //Close session so mark as offline order entry
                                orderOrigin = 'O';
                            }
                            else if (lblSession.Text == "Open")
                            {
                                //Open session mark as online order entry
                                orderOrigin = 'N';
                            }
                            else
                            {
                                orderOrigin = 'O';
                            }

                            if (lblSession.Text != "Close" && lblSession.Text != "PreOpenEnd")
                            {
                                currentTranscode = EnumInternalTranscode.ORD_ONLINE_MOD_OME_JRM;
                            }
                            else
                            {
                                if (clsBALCommon.gobjclsVariable.gsPreOpenStatus == "I" || clsBALCommon.gobjclsVariable.gsPreOpenStatus == "R" || clsBALCommon.gobjclsVariable.gsPreOpenStatus == "M")
                                {
                                    if (lblSession.Text == "PreOpenEnd")
                                    {
                                        currentTranscode = EnumInternalTranscode.ORD_ONLINE_MOD_OME_JRM;
                                    }
                                    else
                                    {
                                        currentTranscode = EnumInternalTranscode.ORD_OFFLINE_MOD_OME_JRM;
                                    }
                                }
                                else
                                { 
                                currentTranscode = EnumInternalTranscode.ORD_OFFLINE_MOD_OME_JRM;
                                }
                            }
                        }
                        transcodeValidated = true;
                    }
                }
                else
                {
                    // For a new order, PreOpen sends immediately unless gsPreOpenStatus is "N",
                    // which puts it on hold with origin 'O'.
                    if (lblSession.Text == "PreOpen")
                    {
                        if (clsBALCommon.gobjclsVariable.gsPreOpenStatus != "N")
                        {
                            currentTranscode = EnumInternalTranscode.ORD_NEW_REQ;//No delay order entry done here
                            orderOrigin = 'N';
                        }
                        else
                        {
                            currentTranscode = EnumInternalTranscode.ORD_NEW_OME_HLD;//Order entry will be placed onhold
                            orderOrigin = 'O';
                        }
                    }
                    else if (lblSession.Text == "Close")
                    {
                        // Every new order in the Close session is put on hold with origin 'O'.
                        currentTranscode = EnumInternalTranscode.ORD_NEW_OME_HLD;//Order entry will be placed onhold
                        orderOrigin = 'O';
                    }
                    else if (lblSession.Text == "PreOpenEnd")
                    {
                        // PreOpenEnd sends immediately only for pre-open status I, R or M; any
                        // other status holds the order.
                        if (clsBALCommon.gobjclsVariable.gsPreOpenStatus == "I" || clsBALCommon.gobjclsVariable.gsPreOpenStatus == "R" || clsBALCommon.gobjclsVariable.gsPreOpenStatus == "M")
                        {
                            currentTranscode = EnumInternalTranscode.ORD_NEW_REQ;//No delay order entry done here
                            orderOrigin = 'N';
                        }
                        else
                        {
                            currentTranscode = EnumInternalTranscode.ORD_NEW_OME_HLD;//Order entry will be placed onhold
                            orderOrigin = 'O';
                        }
                    }
                    else
                    {
                        // Any other label sends immediately. Only "Open" gives origin 'N'; every
                        // other label, an empty one included, gives 'P'.
                        currentTranscode = EnumInternalTranscode.ORD_NEW_REQ;//No delay order entry done here
                        if (lblSession.Text == "Open")
                        {
                            orderOrigin = 'N';
                        }
                        else
                        {
                            orderOrigin = 'P';
                        }
                    }
                    // New orders need no server check, so they are always marked validated.
                    transcodeValidated = true;
                }
                // Logs the final transcode, origin and session label, one line per successful
                // decision.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "frmOrderEntry", " getOrderTanscode: " + currentTranscode + " ordOrigin: " + orderOrigin + " Session: " + lblSession.Text);
            }
            catch (Exception ex)
            {
                // After an exception the current transcode is returned, and the out values keep
                // whatever had been assigned before the throw.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "frmOrderEntry", "getOrderTranscode", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", EnumRequestType.APPLICATION_STARTUP);
            }
            return currentTranscode;
        }
        #endregion

        /// <summary>
        /// Receives the reply to the remote modify check. If called off the UI thread it re-enters
        /// itself through Invoke and returns, so the parsing and the flag update always happen on
        /// the UI thread.
        /// </summary>
        private void mobjSocketLayer_TC_INT_EQU_ORDERS_RESP_Received(byte[] data)
        {
            if (InvokeRequired)
            {
                Invoke(new ORSResp(mobjSocketLayer_TC_INT_EQU_ORDERS_RESP_Received), new object[] { data });
                return;
            }
            try
            {
                // The reply is stored before the flag is set because getOrderTranscode reads
                // checkRemoteModifyResp as soon as it sees the flag.
                checkRemoteModifyResp = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<DRV_ORDERS_RESP>.GetStructure(data);
                checkRemoteModifyResp.Twiddle();               
                // If GetStructure or Twiddle throws, the flag stays false and the waiting modify
                // times out after 20 s.
                validateRemoteModifyResp = true;

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.APPLICATION, "frmOrderEntry", "mobjSocketLayer_TC_INT_EQU_ORDERS_RESP_Received", ex, "", EnumCriticality.High, EnumRespOutputColor.Red, "", EnumRequestType.APPLICATION_STARTUP);
            }
        }

        /// <summary>
        /// Handles the reply to an offline order entry: it runs on the UI thread, ignores replies
        /// whose segment is 'M', and otherwise reports the internal order number and closes the
        /// form.
        /// </summary>
        private void mobjSocketLayer_TC_INT_EQU_OFFLINE_ORDER_ENTRY_RSP_Received(byte[] data)
        {
            if (InvokeRequired)
            {
                Invoke(new ORSResp(mobjSocketLayer_TC_INT_EQU_OFFLINE_ORDER_ENTRY_RSP_Received), new object[] { data });
                return;
            }
            try
            {   
                INT_ERRORRESPONCESEND obDRVConfirm_Cancel_Resp = new INT_ERRORRESPONCESEND();
                obDRVConfirm_Cancel_Resp = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<INT_ERRORRESPONCESEND>.GetStructure(data);
                obDRVConfirm_Cancel_Resp.Twiddle();

                // An 'M' segment reply returns before tmrResp is stopped, so the form stays open
                // and the timer keeps running.
                if (obDRVConfirm_Cancel_Resp.IntRespHeader.Segment == 'M')
                {
                    return;
                }

                // Substring takes the internal order number from the start of ErrorMessage, at most
                // 14 characters; a shorter message is used whole.
                clsBALCommon.gobjclsSystemMessages.SendSystemMessage("OFFMARKET ORDER ENTRY ON " + clsBALCommon.gobjclsFunction.getString(obDRVConfirm_Cancel_Resp.IntRespHeader.ExcgId) + ". Internal Order No : " + obDRVConfirm_Cancel_Resp.ErrorMessage.Substring(0, Math.Min(14, obDRVConfirm_Cancel_Resp.ErrorMessage.Length)) + " for Client: " + this.txtClientId.Text);

                // The message above reads txtClientId before unloadForm runs; the timer is stopped
                // before the form is unloaded.
                tmrResp.Enabled = false;
                //Close Order entry panel
                unloadForm();
            }
            catch (Exception e)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.APPLICATION, "frmOrderEntry", "mobjSocketLayer_TC_INT_EQU_OFFLINE_ORDER_ENTRY_RSP_Received", e, "", EnumCriticality.High, EnumRespOutputColor.Red, "", EnumRequestType.APPLICATION_STARTUP);
            }
        }

        /// <summary>
        /// Same flow as the offline-entry handler for a modify reply, except tmrResp is stopped
        /// before the message is posted.
        /// </summary>
        private void mobjSocketLayer_TC_INT_EQU_OFFLINE_ORDER_MODIFY_RSP_Received(byte[] data)
        {
            if (InvokeRequired)
            {
                Invoke(new ORSResp(mobjSocketLayer_TC_INT_EQU_OFFLINE_ORDER_MODIFY_RSP_Received), new object[] { data });
                return;
            }
            try
            {
                INT_ERRORRESPONCESEND objInt_ErrorResponceSend = new INT_ERRORRESPONCESEND();

                objInt_ErrorResponceSend = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<INT_ERRORRESPONCESEND>.GetStructure(data);
                objInt_ErrorResponceSend.Twiddle();

                // As with entry replies, segment 'M' is ignored and leaves the timer and form as
                // they are.
                if (objInt_ErrorResponceSend.IntRespHeader.Segment == 'M')
                {
                    return;
                }
                tmrResp.Enabled = false;
                clsBALCommon.gobjclsSystemMessages.SendSystemMessage("OFFMARKET ORDER MODIFICATION ON " + clsBALCommon.gobjclsFunction.getString(objInt_ErrorResponceSend.IntRespHeader.ExcgId) + ". Internal Order No : " + objInt_ErrorResponceSend.ErrorMessage.Substring(0, Math.Min(14, objInt_ErrorResponceSend.ErrorMessage.Length)) + " for Client: " + this.txtClientId.Text);

                // The system message has already been sent with txtClientId's text, so the form
                // can be unloaded safely.
                unloadForm();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.APPLICATION, "frmOrderEntry", "mobjSocketLayer_TC_INT_EQU_OFFLINE_ORDER_MODIFY_RSP_Received", ex, "", EnumCriticality.High, EnumRespOutputColor.Red, "", EnumRequestType.APPLICATION_STARTUP);
            }
        }

        #region delegates
        /// <summary>
        /// Sends a client-validation request for the selected exchange, segment "E" and the trimmed
        /// client ID. It then pumps UI messages until gbClientValidateResReceived becomes true; the
        /// loop has no timeout and no sleep. The flag is not cleared here, so it must already be
        /// false when this is called if the method is to wait. The message argument is unused, and
        /// the result is always empty.
        /// </summary>
        private string SendClientValidateRequest(string message)
        {
            clsMain.gobjFrmMdi.SendDataToOrs(clsBALCommon.gobjclsFunction.SendClientValidateReq(cboExchange.Text.Trim(), "E".Trim(), txtClientId.Text.Trim()));
            while (!(clsBALCommon.gobjclsVariable.gbClientValidateResReceived))
            {
                Application.DoEvents();
            }
            return string.Empty;
        }
        #endregion

        #region Order Entry Methods
        /// <summary>
        /// Does nothing when the client ID is empty. Otherwise the shared function fills
        /// cboSettType by reference from client, side, product, instrument and exchange, and the
        /// returned message picks one of three layouts.
        /// </summary>
        private void ShowSettlementType()
        {
            string errMes = string.Empty;
            try
            {
                if (txtClientId.Text != null && txtClientId.Text != string.Empty)
                {
                    errMes = clsBALCommon.gobjclsFunction.ShowClientSettlementType(ref cboSettType, this.txtClientId.Text.Trim(), this.cboBuySell.Text.Trim(), this.cboProduct.Text.Trim(), this.cboInstrument.Text.Trim(), this.cboExchange.Text.Trim());
                    // Needs both an empty message and at least one item. An empty message with no
                    // items falls to the last branch, which shows an empty error label and hides
                    // the combo.
                    if (errMes == String.Empty && cboSettType.Items.Count > 0)
                    {
                        cboSettType.Visible = true;
                        lblSettType.Visible = true;
                        cboSettType.Enabled = true;
                    }
                    else if (errMes == "NONNRI")
                    {
                        cboSettType.Visible = false;
                        lblSettType.Visible = false;
                        cboSettType.Enabled = false;
                    }
                    else
                    {
                        // Any other message is shown in lblErrMsg. The combo is hidden but its
                        // Enabled state is not changed.
                        this.lblErrMsg.Text = "";
                        this.lblErrMsg.Text = errMes;
                        this.lblErrMsg.Visible = true;
                        cboSettType.Visible = false;
                        lblSettType.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.APPLICATION, "frmOrderEntry", "ShowSettlementType", ex, "", EnumCriticality.High, EnumRespOutputColor.Red, "", EnumRequestType.APPLICATION_STARTUP);
            }
        }

        //for squareoff
        public void LoadSquareoff(string clientId, string SecurityId, string exchangeId, string lstrProductId, string ldQty, string lsSett)
        {
            // Preloads a square-off order. It fills client, security, quantity and product, sets
            // price to "MKT", locks fields and finally sets isSquareOff. The exchangeId argument
            // is never read. If any step throws, the remaining steps, isSquareOff included, are
            // skipped.
            try
            {
                this.txtClientId.Text = clientId;
                this.txtSecId.Text = SecurityId;
                this.txtExchCliId.Enabled = false;
                this.txtQty.Text = ldQty;
                // The quantity to square off is stored without its sign, e.g. "-50" becomes 50. A
                // non-numeric quantity throws here and is caught below.
                ldqtyToBeSquaredOff = Math.Abs(Convert.ToDouble(txtQty.Text));
                this.txtPrice.Text = "MKT";
                this.txtQty.Focus();
                this.chkRetain.Enabled = false;
                this.chkRetain.Visible = false;
                this.cboProduct.Text = lstrProductId;
                this.cboProduct.Enabled = false;
                // The buy/sell combo is not set here, so its current text decides: Buy hides both
                // customer label and box, Sell hides only the box. Both rules skip user type 'W',
                // and any other text hides nothing.
                if (cboBuySell.Text.ToUpper() == "Buy".ToUpper())
                {
                    if (clsBALCommon.gobjclsLogin.UserType != 'W')
                    {
                        lblCustId.Visible = false;
                        txtCustID.Visible = false;
                    }
                }
                else if (cboBuySell.Text.ToUpper() == "Sell".ToUpper())
                {
                    if (clsBALCommon.gobjclsLogin.UserType != 'W')
                    {
                        txtCustID.Visible = false;
                    }
                }
                // The settlement type is written as text, whether or not it is among the combo's
                // items.
                this.cboSettType.Text = lsSett;
                // Quantity is locked explicitly after EnableDisableFields(false). isSquareOff is
                // set last, so a later EnableDisableAfterKYMResp skips its first block.
                EnableDisableFields(false);
                txtQty.Enabled = false;
                this.isSquareOff = true;
            }
            catch (Exception ex)
            {
                // An exception here leaves the form partly filled and isSquareOff unchanged.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.APPLICATION, "frmOrderEntry", "LoadSquareoff", ex, "", EnumCriticality.High, EnumRespOutputColor.Red, "", EnumRequestType.APPLICATION_STARTUP);
            }
        } 
        #endregion
    }
}
