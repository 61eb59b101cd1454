/*
 * Backs the derivatives order-entry form. It fills fields from a graph snapshot or a bank/DP
 * lookup, picks the internal transcode and order origin for an add or a modify, reads a price from
 * the open market watch windows, and keeps the bank, transfer-mode and UPI controls in step.
 * getOrderTranscode is the core. For a modify under online logic it sends a check request through
 * the main MDI window and pumps the UI until a reply handler sets validateRemoteModifyResp and
 * fills checkRemoteModifyResp. Otherwise it decides from the user type, the session label text,
 * the pre-open status and whether the instrument's segment is "F". State is shared through the
 * form's controls and the global clsBALCommon and clsVariables objects, and most methods log
 * exceptions instead of rethrowing them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.DrataVex.MarketWatch;

namespace EvtaNo.BNCSUI
{
    public partial class frmOrderEntryDrv : Form
    {
        public void PopulateClientBankDPDetails()
        {
            // this function will check if the invoke is required then will invoke the populate bank dp details for client
            // if not then will call the populate bank dp details method for client
            if (this.InvokeRequired)
            {
                // Invoke blocks until the same method has run on the UI thread, and the return
                // stops the body from running a second time on the calling thread.
                this.Invoke(new PopulateBankDpDetails(PopulateClientBankDPDetails));
                return;
            }

            // Populate_BankDp_Details takes a second combo by ref; only cboBankName is kept, so a
            // throwaway combo is passed for the other slot.
            System.Windows.Forms.ComboBox cbodummy = new System.Windows.Forms.ComboBox();
            clsBALCommon.gobjclsFunction.Populate_BankDp_Details(ref cboBankName, ref cbodummy, txtClientId.Text);
            // Focus moves to the Hold button once the bank list is filled.
            btnHold.Focus();
        }

        /// <summary>
        /// Copies the graph snapshot into the entry controls; any field that is null leaves that
        /// control's current text untouched, so a partial snapshot only overwrites what it carries.
        /// </summary>
        public void PopulateOrderData(GraphSnapShot mobjOrderSnapshot)
        {
            try
            {

                if (mobjOrderSnapshot.InstrumentType != null)
                {
                    cboInstrument.Text = mobjOrderSnapshot.InstrumentType;

                }
                if (mobjOrderSnapshot.Side != null)
                {
                    cboBuySell.Text = mobjOrderSnapshot.Side;
                }
                if (mobjOrderSnapshot.ExchID != null)
                {
                    cboExchange.Text = mobjOrderSnapshot.ExchID;
                }
                if (mobjOrderSnapshot.SecurityName != null)
                {
                    txtSecId.Text = mobjOrderSnapshot.SecurityName;
                }
                if (mobjOrderSnapshot.StrikePrice != null)
                {
                    txtStkPrc.Text = mobjOrderSnapshot.StrikePrice;
                }
                if (mobjOrderSnapshot.OptionType != null)
                {
                    cboOptType.Text = mobjOrderSnapshot.OptionType;
                }
                if (mobjOrderSnapshot.ExpiryDate != null)
                {
                    txtExpDt.Text = mobjOrderSnapshot.ExpiryDate;
                }
                // checkForRetainClient runs first, then the client id is taken from the shared
                // clsVariables.gstrClientId rather than from the snapshot, and focus goes to
                // quantity.
                checkForRetainClient();
                txtClientId.Text = clsVariables.gstrClientId;
                txtQty.Focus();
            }
            catch (Exception ex)
            {
                // A failure is logged only, so controls filled before the exception keep their new
                // values.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG, "PopulateOrderData", "For Graph", ex);
            }
        }

        /// <summary>
        /// Returns the internal transcode for an add or modify and sets orderOrigin ('N', 'O' or
        /// 'P'). transcodeValidated tells the caller whether a decision was reached. The defaults
        /// set first (online entry transcode, 'N', false) are what the caller gets back when the
        /// remote modify check fails or an exception is caught. The flag, not the transcode, shows
        /// whether the result can be used.
        /// </summary>
        private clsConstantsEnums.EnumInternalTranscode getOrderTranscode(bool isModify, out char orderOrigin, out bool transcodeValidated)
        {
            clsConstantsEnums.EnumInternalTranscode transcode = clsConstantsEnums.EnumInternalTranscode.OL_ORD_ENT_TRANSCODE;
            orderOrigin = 'N';
            transcodeValidated = false;
            try
            {
                // Bug 54106 - To use online logic only if Speed-E user or Remote Client(IT Gateway) or Online status set in client config
                bool blnUseOnlineLogic = clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER || clsBALCommon.gobjclsVariable.RemoteClientStatus;

                // When neither Speed-E user nor remote client applies, online logic is still
                // chosen in two cases. For a GTD order-book modify, it is chosen when IsOnline is
                // "0". Otherwise it is chosen when gbOnlineOrders is false.
                if (!blnUseOnlineLogic)
                {
                    if (clsVariables.IsGtDtOrdBookModify)
                    {
                        if (clsVariables.IsOnline == "0")
                        {
                            blnUseOnlineLogic = true;
                        }
                    }
                    else
                    {
                        if (!clsBALCommon.gobjclsVariable.gbOnlineOrders)
                        {
                            blnUseOnlineLogic = true;
                        }
                    }
                }

                // Modify has two separate paths. With online logic a request is sent and the reply
                // decides the result; without it the decision is made locally in the block further
                // down.
                if (isModify)
                {
                    if (blnUseOnlineLogic)
                    {
                        DRV_ORDERS_REQ drvOrdersModify = new DRV_ORDERS_REQ();

                        // Header character fields are fixed-width, so values are padded to the
                        // field size before conversion, e.g. the exchange to 6 characters.
                        drvOrdersModify.IntReqHeader.ExcgId = mobjOrder.Exchange.PadRight(6).ToCharArray();

                        // The request code depends on gbOnlineOrders and the segment: "F"
                        // instruments get the -5xxx values and segment 'F', all others the -6xxx
                        // values and segment 'D'.
                        if (clsBALCommon.gobjclsVariable.gbOnlineOrders)
                        {
                            if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.ToUpper()] == "F")
                            {
                                drvOrdersModify.IntReqHeader.InternalTransCode = -5694;
                                drvOrdersModify.IntReqHeader.Segment = "F".PadRight(1).ToCharArray();
                            }
                            else
                            {
                                drvOrdersModify.IntReqHeader.InternalTransCode = -6694;
                                drvOrdersModify.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                            }
                        }
                        else
                        {
                            if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.ToUpper()] == "F")
                            {
                                drvOrdersModify.IntReqHeader.InternalTransCode = -5883;
                                drvOrdersModify.IntReqHeader.Segment = "F".PadRight(1).ToCharArray();
                            }
                            else
                            {
                                drvOrdersModify.IntReqHeader.InternalTransCode = -6883;
                                drvOrdersModify.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                            }
                        }


                        // For a GTC order, IsOnline overrides the choice above: "1" selects the
                        // same codes as the online-orders case and "0" those of the other case.
                        // Any other value leaves the earlier choice as it is.
                        if (mobjOrder.GTCFlg == "1")
                        {
                            if (clsVariables.IsOnline == "1")
                            {
                                if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.ToUpper()] == "F")
                                {
                                    drvOrdersModify.IntReqHeader.InternalTransCode = -5694;
                                    drvOrdersModify.IntReqHeader.Segment = "F".PadRight(1).ToCharArray();
                                }
                                else
                                {
                                    drvOrdersModify.IntReqHeader.InternalTransCode = -6694;
                                    drvOrdersModify.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                                }
                            }
                            else if (clsVariables.IsOnline == "0")
                            {
                                if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.ToUpper()] == "F")
                                {
                                    drvOrdersModify.IntReqHeader.InternalTransCode = -5883;
                                    drvOrdersModify.IntReqHeader.Segment = "F".PadRight(1).ToCharArray();
                                }
                                else
                                {
                                    drvOrdersModify.IntReqHeader.InternalTransCode = -6883;
                                    drvOrdersModify.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                                }
                            }
                        }
                        // The request carries the order's sequence number, order number and serial
                        // number so the reply refers to this order.
                        drvOrdersModify.IntReqHeader.SeqNo = mobjOrder.SeqNumber;

                        // MsgLength is the marshalled size of the whole request structure, not
                        // only the header, and it is cast to short.
                        drvOrdersModify.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(drvOrdersModify);
                        drvOrdersModify.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                        drvOrdersModify.IntReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                        drvOrdersModify.f_OrderNo = mobjOrder.OrderNo;

                        // The serial number is sent one lower than mobjOrder.SerialNo, e.g. 3
                        // becomes 2.
                        drvOrdersModify.i_OrdSerialNo = (short)(mobjOrder.SerialNo - 1);
                        // Twiddle is called after every field is assigned and right before
                        // serialization, so any new field must be set above this call.
                        drvOrdersModify.Twiddle();

                        byte[] DRVModifyData = clsBALCommon.RawSerialize(drvOrdersModify);
                        // The flag is cleared just before sending, so the wait below lasts until
                        // the reply to this request sets it again elsewhere, for at most 20 s or
                        // until the form closes.
                        validateRemoteModifyResp = false;
                        clsMain.gobjFrmMdi.SendDataToOrs(DRVModifyData);

                        System.DateTime modifyWaitEnd = System.DateTime.Now.AddMilliseconds(20000);
                        // DoEvents keeps the message loop running so the reply handler can set the
                        // flag while this method waits. Sleep(1) keeps the loop from spinning at
                        // full speed. Other UI events can run in the meantime.
                        while (!validateRemoteModifyResp && System.DateTime.Now < modifyWaitEnd && !this.IsDisposed) { Application.DoEvents(); System.Threading.Thread.Sleep(1); }
                        // With no reply, the defaults are returned with transcodeValidated false
                        // and Cancel is re-enabled; the label is written only while the form still
                        // exists.
                        if (!validateRemoteModifyResp)
                        {
                            if (!this.IsDisposed) lblErrMsg.Text = "No reply to the modify check. Try again.";
                            btnCancel.Enabled = true;
                            transcodeValidated = false;
                            orderOrigin = 'N';
                            return transcode;
                        }
                        // ErrorId 2 shows a database warning and returns the defaults unvalidated.
                        if (checkRemoteModifyResp.IntRespHeader.ErrorId == 2)
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Problem With The Database.Contact System Administrator",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            btnCancel.Enabled = true;
                            transcodeValidated = false;
                            orderOrigin = 'N';                            
                            return transcode;
                        }
                        else
                        {
                            // ErrorId 5 reports a missing record in the label and returns
                            // unvalidated.
                            if (checkRemoteModifyResp.IntRespHeader.ErrorId == 5)
                            {
                                lblErrMsg.Text = "Record Not Found!!";
                                
                                btnCancel.Enabled = true;
                                transcodeValidated = false;
                                orderOrigin = 'N';
                                
                                return transcode;
                            }
                            else
                            {
                                // Only ErrorId 0 validates. Any other value falls through with
                                // transcodeValidated false and the default transcode and origin.
                                if (checkRemoteModifyResp.IntRespHeader.ErrorId == 0)
                                {
                                    transcodeValidated = true;
                                    // On success, online orders get the online modify transcode
                                    // with origin 'N'; otherwise the plain modify transcode with
                                    // origin 'O'. In each pair the DERV/DRV variant is used when
                                    // the segment is "F".
                                    if (clsBALCommon.gobjclsVariable.gbOnlineOrders)
                                    {
                                        if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.ToUpper()] == "F")
                                            transcode = clsConstantsEnums.EnumInternalTranscode.DERV_OL_ORD_MOD_TRANSCODE;
                                        else
                                            transcode = clsConstantsEnums.EnumInternalTranscode.OL_ORD_MOD_TRANSCODE;

                                        orderOrigin = 'N';
                                    }
                                    else
                                    {
                                        if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.ToUpper()] == "F")
                                            transcode = clsConstantsEnums.EnumInternalTranscode.DRV_ORD_MOD_TRANSCODE;
                                        else
                                            transcode = clsConstantsEnums.EnumInternalTranscode.ORD_MOD_TRANSCODE;
                                        
                                        orderOrigin = 'O';
                                    }

                                    // For GTC orders IsOnline again decides: "1" forces the online
                                    // modify transcode with 'N', "0" the plain one with 'O', and
                                    // any other value keeps the result above.
                                    if (mobjOrder.GTCFlg == "1")
                                    {
                                        if (clsVariables.IsOnline == "1")
                                        {
                                            if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.ToUpper()] == "F")
                                                transcode = clsConstantsEnums.EnumInternalTranscode.DERV_OL_ORD_MOD_TRANSCODE;
                                            else
                                                transcode = clsConstantsEnums.EnumInternalTranscode.OL_ORD_MOD_TRANSCODE;
                                            orderOrigin = 'N';
                                        }
                                        else if (clsVariables.IsOnline == "0")
                                        {
                                            if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.ToUpper()] == "F")
                                                transcode = clsConstantsEnums.EnumInternalTranscode.DRV_ORD_MOD_TRANSCODE;
                                            else
                                                transcode = clsConstantsEnums.EnumInternalTranscode.ORD_MOD_TRANSCODE;
                                            orderOrigin = 'O';
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Local modify decision, used only when online logic was not chosen; this path
                    // always ends validated.
                    if (!blnUseOnlineLogic)
                    {
                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                            // Origin follows the session label: Close gives 'O', Open gives 'N',
                            // and any other text also gives 'O'.
                            if (lblSession.Text == clsConstantsEnums.EnumMarketStatus.Close.ToString())
                            {
                                orderOrigin = 'O';
                            }
                            else if (lblSession.Text == clsConstantsEnums.EnumMarketStatus.Open.ToString())
                            {
                                orderOrigin = 'N';
                            }
                            else
                            {
                                orderOrigin = 'O';
                            }

                            // Outside Close and PreOpenEnd the online modify transcode is used.
                            // Origin is set separately above, so a session such as PreOpen yields
                            // the online transcode with origin 'O'.
                            if (!(lblSession.Text == clsConstantsEnums.EnumMarketStatus.Close.ToString() || lblSession.Text == clsConstantsEnums.EnumMarketStatus.PreOpenEnd.ToString()))
                            {
                                if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.ToUpper()] == "F")
                                    transcode = clsConstantsEnums.EnumInternalTranscode.DERV_OL_ORD_MOD_TRANSCODE;
                                else
                                    transcode = clsConstantsEnums.EnumInternalTranscode.OL_ORD_MOD_TRANSCODE;
                            }
                            else
                            {
                                // During Close or PreOpenEnd, pre-open status I, R or M with
                                // session PreOpenEnd selects the online transcode. For example,
                                // PreOpenEnd with status "R" gives the online modify transcode
                                // with origin 'O'. Close, or any other status, selects the plain
                                // modify transcode.
                                if (clsBALCommon.gobjclsVariable.gsPreOpenStatus == "I" || clsBALCommon.gobjclsVariable.gsPreOpenStatus == "R" || clsBALCommon.gobjclsVariable.gsPreOpenStatus == "M")
                                {
                                    if (lblSession.Text == clsConstantsEnums.EnumMarketStatus.PreOpenEnd.ToString())
                                    {
                                        if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.ToUpper()] == "F")
                                            transcode = clsConstantsEnums.EnumInternalTranscode.DERV_OL_ORD_MOD_TRANSCODE;
                                        else
                                            transcode = clsConstantsEnums.EnumInternalTranscode.OL_ORD_MOD_TRANSCODE;
                                    }
                                    else
                                    {
                                        if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.ToUpper()] == "F")
                                            transcode = clsConstantsEnums.EnumInternalTranscode.DRV_ORD_MOD_TRANSCODE;
                                        else
                                            transcode = clsConstantsEnums.EnumInternalTranscode.ORD_MOD_TRANSCODE;
                                    }
                                }
                                else
                                {
                                    if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.ToUpper()] == "F")
                                        transcode = clsConstantsEnums.EnumInternalTranscode.DRV_ORD_MOD_TRANSCODE;
                                    else
                                        transcode = clsConstantsEnums.EnumInternalTranscode.ORD_MOD_TRANSCODE;
                                }
                            }

                        }
                        else
                        {
                            if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.ToUpper()] == "F")
                                transcode = clsConstantsEnums.EnumInternalTranscode.DERV_OL_ORD_MOD_TRANSCODE;
                            else
                                transcode = clsConstantsEnums.EnumInternalTranscode.OL_ORD_MOD_TRANSCODE;

                            orderOrigin = 'N';
                        }

                        transcodeValidated = true;
                    }
                }
                else // adding order...
                {
                    // Order entry for Speed-E users and user type 'T' depends on the session;
                    // every other user gets the online entry transcode with origin 'N'.
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER || clsBALCommon.gobjclsLogin.UserType == 'T')
                    {
                        // In PreOpen, any pre-open status other than "N" allows online entry
                        // ('N'); status "N" sends the order as offline ('O').
                        if (lblSession.Text == clsConstantsEnums.EnumMarketStatus.PreOpen.ToString())
                        {
                            if (clsBALCommon.gobjclsVariable.gsPreOpenStatus != "N")
                            {
                                if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.ToUpper()] == "F")
                                    transcode = clsConstantsEnums.EnumInternalTranscode.DERV_OL_ORD_ENT_TRANSCODE;
                                else
                                    transcode = clsConstantsEnums.EnumInternalTranscode.OL_ORD_ENT_TRANSCODE;

                                orderOrigin = 'N';
                            }
                            else
                            {

                                if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.ToUpper()] == "F")
                                    transcode = clsConstantsEnums.EnumInternalTranscode.DRV_ORD_ENT_TRANSCODE;
                                else
                                    transcode = clsConstantsEnums.EnumInternalTranscode.ORD_ENT_TRANSCODE;

                                orderOrigin = 'O';
                            }
                            
                        }
                        else if (lblSession.Text == clsConstantsEnums.EnumMarketStatus.Close.ToString())
                        {
                            // When the session is Close the user is told, and the order always
                            // goes out as an offline entry with origin 'O'.
                            clsBALCommon.gobjclsFunction.MessageBoxShow("The market is closed currently. Your order would be placed as an offline order instead", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            
                            if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.ToUpper()] == "F")
                                transcode = clsConstantsEnums.EnumInternalTranscode.DRV_ORD_ENT_TRANSCODE;
                            else
                                transcode = clsConstantsEnums.EnumInternalTranscode.ORD_ENT_TRANSCODE;
                            
                            orderOrigin = 'O';
                        }
                        else if (lblSession.Text == clsConstantsEnums.EnumMarketStatus.PreOpenEnd.ToString())
                        {
                            // At PreOpenEnd only pre-open status I, R or M allows online entry;
                            // any other status falls back to offline entry.
                            if (clsBALCommon.gobjclsVariable.gsPreOpenStatus == "I" || clsBALCommon.gobjclsVariable.gsPreOpenStatus == "R" || clsBALCommon.gobjclsVariable.gsPreOpenStatus == "M")
                            {
                                if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.ToUpper()] == "F")
                                    transcode = clsConstantsEnums.EnumInternalTranscode.DERV_OL_ORD_ENT_TRANSCODE;
                                else
                                    transcode = clsConstantsEnums.EnumInternalTranscode.OL_ORD_ENT_TRANSCODE;
                                
                                orderOrigin = 'N';
                            }
                            else
                            {
                                if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.ToUpper()] == "F")
                                    transcode = clsConstantsEnums.EnumInternalTranscode.DRV_ORD_ENT_TRANSCODE;
                                else
                                    transcode = clsConstantsEnums.EnumInternalTranscode.ORD_ENT_TRANSCODE;
                                
                                orderOrigin = 'O';
                            }
                        }
                        else
                        {
                            // Any other session text uses the online entry transcode. Origin is
                            // 'N' only when the label reads Open; every other value, e.g. an empty
                            // label, gives 'P'.
                            if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.ToUpper()] == "F")
                                transcode = clsConstantsEnums.EnumInternalTranscode.DERV_OL_ORD_ENT_TRANSCODE;
                            else
                                transcode = clsConstantsEnums.EnumInternalTranscode.OL_ORD_ENT_TRANSCODE;
                            
                            if (lblSession.Text == clsConstantsEnums.EnumMarketStatus.Open.ToString())
                            {
                                orderOrigin = 'N';
                            }
                            else
                            {
                                orderOrigin = 'P';
                            }
                        }

                    }
                    else
                    {
                        // Users other than Speed-E and 'T' skip all session checks.
                        if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.ToUpper()] == "F")
                            transcode = clsConstantsEnums.EnumInternalTranscode.DERV_OL_ORD_ENT_TRANSCODE;
                        else
                            transcode = clsConstantsEnums.EnumInternalTranscode.OL_ORD_ENT_TRANSCODE;

                        orderOrigin = 'N';
                    }

                    // Every add path reaches this line unless an exception occurs first, so an add
                    // is always validated when it returns normally.
                    transcodeValidated = true;
                }
            }
            catch (Exception ex)
            {
                // The values assigned before the exception are what is returned.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG, "frmOrderEntry", "getOrderTranscode", ex);
            }

            return transcode;
        }

        /// <summary>
        /// Looks up the current security in the open market watch windows and returns its last
        /// traded price, or its previous close when that price is 0. It returns 0 when the
        /// instrument is neither future nor option, the key is absent, no window matches, or an
        /// exception is logged.
        /// </summary>
        private double GetLptFromMktwatch()
        {
            double dblMktWatchLTP = 0.0;
            try
            {
                // Futures are matched on security id, name, instrument, expiry and exchange; the
                // options branch below uses strike price and option type instead of the name.
                if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInstrument.Text])
                {
                    DataRow[] dt = clsBALCommon.gobjclsFunction.GetSecurityID(cboExchange.Text, cboInstrument.Text, txtSecId.Text, txtExpDt.Text, 0, string.Empty);
                    // With no matching security row the id is empty, so the key below is unlikely
                    // to be found and 0 is returned.
                    string strSecurityID = dt != null && dt.Length != 0 ? dt[0]["sem_smst_security_id"].ToString() : string.Empty;
                    // The key is exchange + segment + security id, e.g. "EX1" + "F" + "123" gives
                    // "EX1F123". Its value is a row reference in a market watch control.
                    string key = cboExchange.Text + clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] + strSecurityID;
                    if (clsVariables.dictM2MValuesMktWatch.ContainsKey(key))
                    {
                        MarketWatchSnapShot snapShot;

                        // Each open market watch window is asked for the same row reference. The
                        // first window whose row matches the form fields decides the result.
                        foreach (var value in clsBALCommon.gobjclsVariable.gobjMarketWatchCollection)
                        {
                            snapShot = ((frmMarketWatch)value.Value).mwControl1.GetDetailsOfRow(clsVariables.dictM2MValuesMktWatch[key]);

                            if (snapShot.SecurityID == strSecurityID && snapShot.SecurityName == this.txtSecId.Text && snapShot.InstrumentType == this.cboInstrument.Text
                                && snapShot.ExpiryDate == this.txtExpDt.Text && this.cboExchange.Text == snapShot.ExchID)
                            {
                                // When the book is "OL", rows of any other market type are skipped
                                // so the price comes from an OL row.
                                if (cboBook.Text == "OL" && snapShot.MktType != "OL")
                                {
                                    continue;
                                }

                                dblMktWatchLTP = snapShot.LTP;

                                // A zero last traded price is replaced by the previous close. In
                                // both cases the search stops at the first matching row.
                                if (dblMktWatchLTP != 0)
                                {
                                    break;
                                }
                                else
                                {
                                    dblMktWatchLTP = snapShot.PreviousClose;
                                    break;
                                }
                            }
                        }
                    }
                }

                else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstrument.Text.Trim()])
                {
                    // The options lookup passes the strike price converted to double and the
                    // option type. The instrument is trimmed for the options check, while the
                    // segment lookup uses the text as typed.
                    DataRow[] dt = clsBALCommon.gobjclsFunction.GetSecurityID(cboExchange.Text, cboInstrument.Text, txtSecId.Text, txtExpDt.Text, clsBALCommon.gobjclsFunction.ConvertToDouble(txtStkPrc.Text), cboOptType.Text);
                    string strSecurityID = dt != null && dt.Length != 0 ? dt[0]["sem_smst_security_id"].ToString() : string.Empty;
                    string key = cboExchange.Text + clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] + strSecurityID;
                    if (clsVariables.dictM2MValuesMktWatch.ContainsKey(key))
                    {
                        MarketWatchSnapShot snapShot;

                        foreach (var value in clsBALCommon.gobjclsVariable.gobjMarketWatchCollection)
                        {
                            snapShot = ((frmMarketWatch)value.Value).mwControl1.GetDetailsOfRow(clsVariables.dictM2MValuesMktWatch[key]);

                            // Strike price is compared as text, so "100" and "100.00" do not
                            // match.
                            if (snapShot.SecurityID == strSecurityID && snapShot.InstrumentType == this.cboInstrument.Text
                                && snapShot.ExpiryDate == this.txtExpDt.Text && this.cboExchange.Text == snapShot.ExchID
                                && snapShot.OptionType == this.cboOptType.Text && snapShot.StrikePrice == this.txtStkPrc.Text)
                            {
                                if (cboBook.Text == "OL" && snapShot.MktType != "OL")
                                {
                                    continue;
                                }
                                dblMktWatchLTP = snapShot.LTP;

                                if (dblMktWatchLTP != 0)
                                {
                                    break;
                                }
                                else
                                {
                                    dblMktWatchLTP = snapShot.PreviousClose;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG, "frmOrderEntry", "GetLptFromMktwatch", ex);
            }

            // 0.0 means no price was found; a previous close of 0 also shows up as 0.
            return dblMktWatchLTP;
        } //end of function

        /// <summary>
        /// Reloads the transfer modes allowed for the client, settlement type, bank and bank
        /// detail, but only for Buy orders. It keeps the user's earlier choice when more than one
        /// mode is offered.
        /// </summary>
        private void UpdateTransferMode()
        {
            try
            {
                // The side is compared case-insensitively, so "BUY" and "buy" both match.
                if (cboBuySell.Text.ToUpper() == "Buy".ToUpper())
                {
                    // The current text is saved first, because resetting DataSource replaces the
                    // items and the selection.
                    string TransferMode = cboTransferMode.Text;
                    // If no bank detail is selected, SelectedValue is null; the call throws and is
                    // logged, and the mode list stays as it was.
                    cboTransferMode.DataSource = clsFunctions.GetBankTransactionPriv(txtClientId.Text.Trim(), cboSettType.Text.Trim(), cboBankName.Text.Trim(), cboBankDetails.SelectedValue.ToString().Trim());

                    // With two or more modes the saved text is put back. If it is not in the new
                    // list, the combo does not show it as a selection.
                    if (cboTransferMode.Items.Count > 1)
                    {
                        cboTransferMode.Text = TransferMode;
                    }
                    else
                    {
                        // With one mode it is selected directly. An empty list makes this
                        // assignment throw, and the exception is logged.
                        cboTransferMode.SelectedIndex = 0;
                    }

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG, nameof(frmOrderEntryDrv), nameof(UpdateTransferMode), ex);
            }
        }
        /// <summary>
        /// Enables or disables together every control a user could change while a UPI request is
        /// pending: hold, UPI id, transfer mode, bank details, bank name and client id.
        /// </summary>
        private void EnableDisableforUPI(bool value)
        {

            btnHold.Enabled = value;
            txtUpiId.Enabled = value;
            cboTransferMode.Enabled = value;
            cboBankDetails.Enabled = value;
            cboBankName.Enabled = value;
            txtClientId.Enabled = value;

        }

        /// <summary>
        /// Shows each progress message from the API call in the error label.
        /// </summary>
        private void ApiRespProgress_ProgressChanged(object sender, clsConstantsEnums.ApiProgressModel e)
        {
            try
            {
                lblErrMsg.Text = e.Message;
                // Only Success and Failure re-enable the locked controls; any other status leaves
                // them as they are, so they stay disabled while the request is still running.
                switch (e.Status)
                {
                    case clsConstantsEnums.enumUpiStatus.Success:
                        EnableDisableforUPI(true);
                        break;
                    case clsConstantsEnums.enumUpiStatus.Failure:
                        EnableDisableforUPI(true);
                        break;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG, nameof(frmAdhocHoldRelease), nameof(ApiRespProgress_ProgressChanged), ex);
            }
        }
    }

}
