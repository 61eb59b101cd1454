/*
 * Covers the cover-order and token side of the order entry form, plus a few small UI handlers. For
 * a cover order, txtTrgrPrice_Leave validates the security and stores contractId. It then calls
 * SendLimitPriceCalculationRequest, which records SeqNoForEquCoverOpen and sends a fixed-layout
 * request to the order server. The response handler accepts only the reply carrying that sequence
 * number and the same client and contract, then passes it to LimitPriceCalculation to fill the
 * price box, aligned to the tick size. Random-token replies are matched against OrderSequenceNo
 * and set tokenRecieved and RandomTokenGen. Other members toggle transfer controls, send bank/DP
 * detail requests and prefill the form from a graph snapshot.
 */
using System;
using System.Windows.Forms;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread.CellType;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using System.Net.Sockets;
using System.Xml.Serialization;
using System.Data;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    #region fomrOrderEntry Methods and Events

    public partial class frmOrderEntry : Form
    {
        /// <summary>
        /// Prepares the form for modifying a cover open position from a snapshot. It locks the
        /// identity fields, restricts product to COVER and book to SL or RL, sets price handling by
        /// book, and marks the order held by the MDI parent's order entry form as a modification.
        /// </summary>
        internal void PopulateDataCoverOpenPositions(OrderSnapshot ordSnap)
        {
            try
            {
                /// For Client ID, instrument, security, quantity, client type and customer ID
                /// the user is not allowed to change the values.
                txtClientId.Enabled = false;
                txtSecId.Enabled = false;
                // The customer ID stays editable only for user type 'W'; for every other user type
                // it is locked like the other identity fields.
                if (clsBALCommon.gobjclsLogin.UserType != 'W')
                {
                    txtCustID.Enabled = false;
                }
                cboInstrument.Enabled = false;
                txtQty.Enabled = false;
                cboProCli.Enabled = false;

                // The data source is cleared before Items is touched, because WinForms does not
                // allow the Items collection of a data-bound combo box to be modified.
                cboProduct.DataSource = null;
                cboProduct.Items.Clear();
                cboProduct.Items.Add("COVER");
                cboProduct.Text = "COVER";
                cboBook.DataSource = null;
                cboBook.Items.Clear();
                cboBook.Items.Add("SL");
                cboBook.Items.Add("RL");
                
                // The snapshot's book decides price handling. RL forces the market price text
                // "MKT" and locks the box. SL with a leftover "MKT" clears it so a limit price
                // must be typed. Any other case keeps the current price and leaves it editable.
                cboBook.Text = ordSnap.book;
                if ("RL".Equals(cboBook.Text))
                {
                    txtPrice.Text = "MKT";
                    txtPrice.Enabled = false;

                }
                else if ("SL".Equals(cboBook.Text) && "MKT".Equals(txtPrice.Text))
                {
                    txtPrice.Text = string.Empty;
                    txtPrice.Enabled = true;
                }
                else
                {
                    txtPrice.Enabled = true;
                }
                cboOrdType.Enabled = false;
                cboBuySell.Enabled = false;
                cboProduct.Enabled = false;
                cboProCli.Enabled = false;

                txtPrice.Focus();
                // Setting ModOrder here means later submission through the shared order object is
                // treated as a change to an existing order, not a new one.
                clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.orderMode = clsOrderEntry.EnumOrderMode.ModOrder;
            }
            catch (Exception ex)
            {

                // Exceptions are logged and shown rather than rethrown, so the form stays open
                // with whatever settings were already applied before the failure.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL, "frmOrderEntryDrv",
                    "PopulateDataCoverOpenPositions", ex, "",
                    clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red,
                    "", clsConstantsEnums.EnumRequestType.MsgBox);
            }

        }


        /// <summary>
        /// Builds and sends the cover-order limit calculation request. It sends only when the
        /// trigger text is non-empty and not "0" and a client ID is present; otherwise it shows the
        /// matching error.
        /// </summary>
        private void SendLimitPriceCalculationRequest(string securityId)
        {
            try
            {
                if ((txtTrgrPrice.Text != string.Empty) && (txtTrgrPrice.Text != "0") && (txtClientId.Text != string.Empty))
                {
                    InteractiveStructure.COVER_ORDERS_LIMIT_CAL_REQ Mer = new InteractiveStructure.COVER_ORDERS_LIMIT_CAL_REQ();

                    // A zero-filled buffer of the struct's marshalled size is turned into the
                    // struct, so every fixed-size field starts as zero bytes before individual
                    // fields are set.
                    byte[] bytemsg1 = new Byte[Marshal.SizeOf(Mer)];

                    Mer = StructureFactory<InteractiveStructure.COVER_ORDERS_LIMIT_CAL_REQ>.GetStructure(bytemsg1);

                    Mer.IntReqHeader.InternalTransCode = -2014;
                    // The sequence number is kept in SeqNoForEquCoverOpen. The response handler
                    // drops any reply whose header sequence differs, so only the answer to the
                    // latest request is applied.
                    SeqNoForEquCoverOpen = (int)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                    Mer.IntReqHeader.SeqNo = SeqNoForEquCoverOpen;
                    Mer.IntReqHeader.MsgLength = (short)Marshal.SizeOf(Mer); ;
                    // Text fields are padded to their fixed widths before conversion: 6 characters
                    // for exchange and instrument, 12 for client and security. For example, "NSE"
                    // becomes "NSE" followed by three spaces.
                    Mer.IntReqHeader.ExcgId = cboExchange.Text.PadRight(6).ToCharArray();
                    Mer.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                    Mer.IntReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                    Mer.Instrument = cboInstrument.Text.PadRight(6).ToCharArray();



                    Mer.ClientId = txtClientId.Text.PadRight(12).ToCharArray();
                    Mer.SecurityId = securityId.PadRight(12).ToCharArray();

                    // Only the first letter of the side is sent: 'S' for SELL, 'B' for BUY. Any
                    // other side text leaves the field as the zero bytes from the buffer.
                    if (cboBuySell.Text.ToUpper() == "SELL")
                    {
                        Mer.Side2Leg = "SELL".ToCharArray(0, 1);
                        
                    }
                    else if (cboBuySell.Text.ToUpper() == "BUY")
                    {
                        Mer.Side2Leg = "BUY".ToCharArray(0, 1);
                    }
                   
                    Mer.TriggerPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrgrPrice.Text);

                    // Twiddle runs only after every field is set and before RawSerialize. The
                    // response handlers call Twiddle in the matching position, right after
                    // converting received bytes.
                    Mer.Twiddle();
                    bytemsg1 = clsBALCommon.RawSerialize(Mer);
                    clsMain.gobjFrmMdi.SendDataToOrs(bytemsg1);
                }
                else
                {
                    // Errors are reported in this order: an empty trigger price (focus moves to
                    // it), then an empty client ID, and otherwise the trigger text must have been
                    // "0".
                    if (txtTrgrPrice.Text == string.Empty)
                    {
                        lblErrMsg.Text = "Please enter a valid Trigger Price !!!";
                        txtTrgrPrice.Focus();
                        return;
                    }
                    else if (txtClientId.Text == string.Empty)
                    {
                        lblErrMsg.Text = "Client Id cannot be blank";
                        return;
                    }
                    else
                    {
                        lblErrMsg.Text = "Trigger Price cannot be 0 !!!";
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL, "frmOrderEntery", "SendLimitPriceCalculationRequest", ex, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.MsgBox);
            }
        }

        /// <summary>
        /// Handles the limit calculation reply, which can arrive on a socket thread. The
        /// synchronous Invoke re-runs this method on the UI thread, and the return stops the body
        /// from also running on the calling thread.
        /// </summary>
        void mobjSocketLayer_TC_INT_MARGIN_RESP_Recieved(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new DelegateCrosThreading(mobjSocketLayer_TC_INT_MARGIN_RESP_Recieved), new object[] { data });
                    return;
                }

                InteractiveStructure.COVER_ORDERS_LIMIT_CAL_RESP MarLow = new InteractiveStructure.COVER_ORDERS_LIMIT_CAL_RESP();
                MarLow = (InteractiveStructure.COVER_ORDERS_LIMIT_CAL_RESP)clsBALCommon.ConvertByteTOStructure(data, MarLow.GetType());
                MarLow.Twiddle();
                // A reply with the pending sequence number stops tmrResp and clears the error. On
                // success, the client and security echoed back must still equal txtClientId and
                // contractId, so a reply for an earlier client or contract fills no price.
                if (SeqNoForEquCoverOpen == MarLow.IntRespHeader.SeqNo)
                {
                    tmrResp.Enabled = false;
                    tmrResp.Stop();
                    lblErrMsg.Text = "";
                    if (MarLow.IntRespHeader.ErrorId == 0)
                    {
                        if (clsBALCommon.gobjclsFunction.getString(MarLow.ClientId) == txtClientId.Text && clsBALCommon.gobjclsFunction.getString(MarLow.SecurityId) == contractId)
                        {
                            LimitPriceCalculation(clsBALCommon.gobjclsFunction.getString(MarLow.Instrument), MarLow.SLTPLmtPct, MarLow.SLTPLmtAbs);
                        }
                    }
                    else
                    {
                        // A non-zero ErrorId shows the risk error text carried in the reply
                        // instead of computing a price.
                        lblErrMsg.Text = clsBALCommon.gobjclsFunction.getString(MarLow.RmsErrorMsg);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL, "frmOrderEntery",
                    "mobjSocketLayer_AT_MARGINPLUS_ORDER_ENTRY_RESP_Received", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red,
                    string.Empty, clsConstantsEnums.EnumRequestType.MsgBox);
            }
        }


        /// <summary>
        /// Computes the cover-order limit price from the trigger price and LmtPct, then aligns it
        /// to the security's tick size. The result is written into txtPrice with two decimals.
        /// </summary>
        private void LimitPriceCalculation(string Instrument, double LmtPct, double LmtAbs)
        {
            double limitPrice = 0;
            double limitPriceRound;
            double tickSize = 0;
            string temp = string.Empty;
            double triggerPrice = 0;
            try
            {
                // The tick size comes from the security master row for contractId. If no row
                // matches, indexing [0] throws and the catch below logs it, leaving txtPrice
                // unchanged.
                temp = clsVariables.gdtSEMMaster.Select("SEM_SMST_SECURITY_ID= '" + contractId + "'")[0]["SEM_TICK_SIZE"].ToString();
                double.TryParse(temp.ToString(), out tickSize);

                // The stored tick is kept only for futures or options instruments that are neither
                // index nor stock; every other case divides it by 100. For example, a stored 5
                // becomes 0.05.
                if (clsBALCommon.gobjclsVariable.coll_FUTURES[Instrument.Trim()] || clsBALCommon.gobjclsVariable.coll_OPTIONS[Instrument.Trim()])
                {
                    if (!clsBALCommon.gobjclsVariable.coll_INDEXES[Instrument.Trim()] && !clsBALCommon.gobjclsVariable.coll_STOCKS[Instrument.Trim()])
                    {
                        double.TryParse(temp.ToString(), out tickSize);
                    }
                    else
                    {
                        tickSize = tickSize / 100;
                    }
                }
                else
                {
                    tickSize = tickSize / 100;
                }

                triggerPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrgrPrice.Text);

                // Option instruments get no computed price; the price box keeps whatever it held.
                if (!clsBALCommon.gobjclsVariable.coll_OPTIONS[Instrument])
                {
                    // SELL sets the limit below the trigger by LmtPct percent and rounds down to
                    // the tick. Example with tick 0.05 and 1 percent: 101.23 - 1.0123 = 100.2177,
                    // 100.2177 / 0.05 = 2004.354, floor gives 2004, so the price is 100.20.
                    if (cboBuySell.Text.ToUpper() == "SELL")
                    {
                        limitPrice = triggerPrice - (triggerPrice * LmtPct / 100);
                        // The remainder is taken in decimal, because a double remainder of values
                        // like 98.00 and 0.05 rarely comes out as exactly zero. Prices already on
                        // a tick are left as computed.
                        double.TryParse(limitPrice.ToString(), out limitPriceRound);
                        if (Convert.ToDecimal(limitPriceRound) % Convert.ToDecimal(tickSize) != 0)
                        {
                            limitPrice = Math.Floor(limitPrice / tickSize) * tickSize;
                            clsBALCommon.gobjclsFunction.Moneyformat(limitPrice.ToString(), 2);
                        }
                        // A computed value of 0 (trigger 0, or 100 percent on a sell) falls back
                        // to one tick, so the box never shows a zero limit price.
                        if (limitPriceRound == 0)
                        {
                            limitPrice = tickSize;
                        }

                        txtPrice.Text = clsBALCommon.gobjclsFunction.Moneyformat(limitPrice.ToString(), 2);
                    }
                    else
                    {
                        // BUY, and any side that is not SELL, sets the limit above the trigger and
                        // rounds up. Example with tick 0.05 and 1 percent: 101.23 + 1.0123 =
                        // 102.2423, / 0.05 = 2044.846, ceiling gives 2045, so the price is 102.25.
                        limitPrice = triggerPrice + (triggerPrice * LmtPct / 100);
                        double.TryParse(limitPrice.ToString(), out limitPriceRound);
                        if (Convert.ToDecimal(limitPriceRound) % Convert.ToDecimal(tickSize) != 0)
                        {
                            limitPrice = Math.Ceiling(limitPrice / tickSize) * tickSize;
                            clsBALCommon.gobjclsFunction.Moneyformat(limitPrice.ToString(), 2);
                        }

                        if (limitPriceRound == 0)
                        {
                            limitPrice = tickSize;
                        }
                        txtPrice.Text = clsBALCommon.gobjclsFunction.Moneyformat(limitPrice.ToString(), 2);
                    }
                }
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL, "frmOrderEntery",
                    "LimitPriceCalculation", ex, "",
                    clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red,
                    "", clsConstantsEnums.EnumRequestType.MsgBox);
            }

        }


        /// <summary>
        /// Attaches ITS_Token_Received to the token response event when the socket exists. Each
        /// call adds another subscription, so calling it twice makes the handler run twice per
        /// response; pair every call with UnSubscribeEventsforToken.
        /// </summary>
        private void SubscribeEventsforToken()
        {
            try
            {
                if (mobjMatrixSock != null)
                {
                    mobjMatrixSock.RaiseMFDTokenGenResp += new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL, "frmOrderEntry", "SubscribeEventsforToken", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.MsgBox);
            }
        }

        private void UnSubscribeEventsforToken()
        {
            try
            {
                if (mobjMatrixSock != null)
                {
                    // Removing through a new delegate instance works because delegates compare
                    // equal by target and method. It detaches one earlier subscription of this
                    // handler and does nothing if none is attached.
                    mobjMatrixSock.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                }
            }
            catch (Exception ex)
            {
               clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL, "frmOrderEntry", "UnSubscribeEventsforToken", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.MsgBox);
            }
        }


        /// <summary>
        /// Handles the random-token reply. BeginInvoke queues the call on the UI thread without
        /// making the socket thread wait for it.
        /// </summary>
        public void ITS_Token_Received(byte[] data)
        {
            string strClient = string.Empty;
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new ORSResp(ITS_Token_Received), new object[] { data });
                    return;
                }
                InteractiveStructure.RANDOM_TOKEN_GEN_RESP objOcrResp = new InteractiveStructure.RANDOM_TOKEN_GEN_RESP();
                objOcrResp = (InteractiveStructure.RANDOM_TOKEN_GEN_RESP)clsVariables.RawDeserialize(data, 0, objOcrResp.GetType());
                objOcrResp.Twiddle();
                // Only the reply carrying OrderSequenceNo is processed. tokenRecieved is set in
                // every branch of such a reply, including the error branches, so anything waiting
                // on it stops waiting. RandomTokenGen changes only when ErrorId is 0 and the
                // client matches.
                if (objOcrResp.RespHeader.SeqNo == OrderSequenceNo)
                {
                    if (objOcrResp.RespHeader.ErrorId == 0)
                    {
                        // The client to compare against is the global gstrClientId for the
                        // operator user type, and the form's client box for any other user type.
                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                            strClient = clsVariables.gstrClientId;
                        }
                        else
                        {
                            strClient = txtClientId.Text.Trim();
                        }

                        if (new String(objOcrResp.ClientId).Trim() == strClient)
                        {
                            lblErrMsg.Text = "";
                            tokenRecieved = true;
                            RandomTokenGen = objOcrResp.Token;
                        }
                        else
                        {
                            lblErrMsg.Text = "Problem in token generation.Contact system admin.";
                            lblErrMsg.Visible = true;
                            tokenRecieved = true;
                        }
                    }
                    else
                    {
                        lblErrMsg.Text = "There is some problem in token generation. Contact System Admin.";
                        lblErrMsg.Visible = true;
                        tokenRecieved = true;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL, "frmOrderEntry", "ITS_Token_Received", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.MsgBox);
            }
        }

        /// <summary>
        /// Runs only when a global modify-buy or modify-sell flag is set and the product is COVER.
        /// contractId is cleared first, so after a failed validation the response handler's
        /// security comparison cannot match.
        /// </summary>
        private void txtTrgrPrice_Leave(Object sender, EventArgs e)
        {
            if (clsVariables.gbModCanBuy || clsVariables.gbModCanSELL)
            {
                if (cboProduct.Text.Trim() != "COVER")
                    return;

                DataRow drSecurity = null;
                bool secValid = false;
                string errMessage = string.Empty;

                contractId = string.Empty;

                try
                {
                    // ValidateSecurity returns the security master row plus a validity flag and
                    // message. On failure the message is shown and focus goes back to the security
                    // box.
                    drSecurity = clsBALCommon.gobjclsValidation.ValidateSecurity(txtClientId.Text, cboExchange.Text.Trim(), txtSecId.Text.Trim(), cboInstrument.Text.Trim(), "", "", 0, 0, out secValid, out errMessage);

                    if (!secValid)
                    {
                        lblErrMsg.Text = errMessage;
                        txtSecId.Focus();
                        return;
                    }

                    contractId = drSecurity["SEM_SMST_SECURITY_ID"].ToString();

                    lblErrMsg.Text = "";

                    // The request is sent only with both instrument and client present; otherwise
                    // the missing field is reported, instrument first.
                    if (cboInstrument.Text != string.Empty && txtClientId.Text != string.Empty)
                    {
                        SendLimitPriceCalculationRequest(contractId);
                    }
                    else if (cboInstrument.Text == string.Empty)
                    {
                        lblErrMsg.Text = "Enter Valid Instrument Id ";
                    }
                    else if (txtClientId.Text == string.Empty)
                    {
                        lblErrMsg.Text = "Enter Valid Client Id";
                    }
                }
                catch (Exception ex)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL, "frmOrderEntry",
                   "txtTriggerPrice_Leave", ex, "",
                   clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red,
                   "", clsConstantsEnums.EnumRequestType.MsgBox);
                }
            }
        }

        /// <summary>
        /// Any trigger edit clears the error. If Hold was enabled, it disables Hold, switches the
        /// password controls for two organisation values, and makes Buy the Enter-key default
        /// again.
        /// </summary>
        private void txtTrgrPrice_TextChanged(Object sender, EventArgs e)
        {
            lblErrMsg.Text = "";
            if (btnHold.Enabled == true)
            {
                btnHold.Enabled = false;
                if ((clsVariables.gstrOrganisation == "AXIS") || (clsVariables.gstrOrganisation == "SBI"))
                {
                    clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, false, true);
                }
                this.AcceptButton = btnBuy;
            }
        }


        /// <summary>
        /// Same reset as for the trigger price, applied when the good-till date changes.
        /// </summary>
        private void dateTimePickerGTD_ValueChanged(object sender, EventArgs e)
        {
            lblErrMsg.Text = "";
            if (btnHold.Enabled == true)
            {
                btnHold.Enabled = false;
                if ((clsVariables.gstrOrganisation == "AXIS") || (clsVariables.gstrOrganisation == "SBI"))
                {
                    clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, false, true);
                }
                this.AcceptButton = btnBuy;
            }
        }

        private void txtCustID_TextChanged(Object sender, EventArgs e)
        {
            lblErrMsg.Text = "";
        }

        /// <summary>
        /// The UPI ID controls follow the selected mode and show only for "UPI Transfer".
        /// </summary>
        private void cboTransferMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboTransferMode.Text == "UPI Transfer")
            {
                lblUpiId.Enabled = true;
                lblUpiId.Visible = true;
                txtUpiId.Enabled = true;
                txtUpiId.Visible = true;
                cboTransferMode.Enabled = true;
                cboTransferMode.Visible = true;
                lblTransferMode.Enabled = true;
                lblTransferMode.Visible = true;
            }
            else
            {
                lblUpiId.Enabled = false;
                lblUpiId.Visible = false;
                txtUpiId.Enabled = false;
                txtUpiId.Visible = false;
            }

            // For a sell of CASH, ENCASH or PLEDGE-SELL products, all transfer controls are hidden
            // and the method returns before the privilege check below can show them.
            if (cboBuySell.Text.ToUpper() == "Sell".ToUpper())
            {
                if ((cboProduct.Text == "CASH" || cboProduct.Text == "ENCASH" || cboProduct.Text == "PLEDGE-SELL"))
                {
                    lblTransferMode.Enabled = false;
                    lblTransferMode.Visible = false;
                    cboTransferMode.Enabled = false;
                    cboTransferMode.Visible = false;
                    txtUpiId.Enabled = false;
                    txtUpiId.Visible = false;
                    lblUpiId.Enabled = false;
                    lblUpiId.Visible = false;
                    return;
                }
            }
            // This runs after the mode toggle above, so when gbUpiPriv is set, the final state is
            // all four transfer controls visible and enabled.
            if (clsVariables.gbUpiPriv == true)
            {
                lblTransferMode.Enabled = true;
                lblTransferMode.Visible = true;
                cboTransferMode.Enabled = true;
                cboTransferMode.Visible = true;
                txtUpiId.Enabled = true;
                txtUpiId.Visible = true;
                lblUpiId.Enabled = true;
                lblUpiId.Visible = true;
            }
        }

        /// <summary>
        /// Sends two client detail requests to the order server, reusing one struct, and may add a
        /// UPI request. The done flags are cleared first, so they reflect only answers to this
        /// round.
        /// </summary>
        public void Populate_BankDp_Details_tcp()
        {
            // Off the UI thread, this hands off through Invoke to PopulateClientBankDPDetails and
            // returns without sending anything itself.
            if (this.InvokeRequired)
            {
                this.Invoke(new PopulateBankDpDetails(PopulateClientBankDPDetails));
                return;
            }

            string Client = txtClientId.Text.Trim();

            try
            {

                if (Client.Length == 0)
                {
                    lblErrMsg.Text = " Client can not be blank";
                    txtClientId.Focus();
                }



                string strExchagne = string.Empty;
                string inst_type = string.Empty;

                InteractiveStructure.INT_OWS_CLIENT_BANK_DP_REQ objMsgStock;
                objMsgStock = new InteractiveStructure.INT_OWS_CLIENT_BANK_DP_REQ();

                clsVariables.gblnOWSCliBankDone = false;
                clsVariables.gblnOWSCliDPDone = false;
                clsVariables.gblnOWSCliUPIDone = false;


                objMsgStock.IntReqHeader.MsgLength = (short)Marshal.SizeOf(objMsgStock);
                objMsgStock.IntReqHeader.InternalTransCode = -2300;
                objMsgStock.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                objMsgStock.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();

                // The segment is "E" for EQUITY and a single space for every other instrument,
                // because the empty string is padded to one character.
                inst_type = (cboInstrument.Text == "EQUITY") ? "E" : string.Empty;
                strExchagne = cboExchange.Text;

                objMsgStock.IntReqHeader.SeqNo = 50065;

                objMsgStock.IntReqHeader.ExcgId = strExchagne.PadRight(6).ToCharArray();
                objMsgStock.IntReqHeader.Segment = inst_type.PadRight(1).ToCharArray();
                objMsgStock.ClientId = Client.Trim().PadRight(12).ToCharArray();

                objMsgStock.Twiddle();
                byte[] sendByteBank = clsBALCommon.RawSerialize(objMsgStock);
                clsMain.gobjFrmMdi.SendDataToOrs(sendByteBank);
                strExchagne = string.Empty;
                inst_type = string.Empty;


                // The header fields are reassigned for the second request, which uses its own
                // sequence number.
                objMsgStock.IntReqHeader.MsgLength = (short)Marshal.SizeOf(objMsgStock);
                objMsgStock.IntReqHeader.InternalTransCode = -2303;
                objMsgStock.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                objMsgStock.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();

                if (cboInstrument.Text == "EQUITY")
                {
                    inst_type = "E";
                }
                // In the second request the exchange is "NSE" only when NSE is selected; any other
                // exchange is sent as six spaces.
                if ("NSE" == cboExchange.Text)
                {
                    strExchagne = "NSE";
                }

                objMsgStock.IntReqHeader.SeqNo = 50066;

                objMsgStock.IntReqHeader.ExcgId = strExchagne.PadRight(6).ToCharArray();
                objMsgStock.IntReqHeader.Segment = inst_type.PadRight(1).ToCharArray();
                objMsgStock.ClientId = Client.Trim().PadRight(12).ToCharArray();

                objMsgStock.Twiddle();

                sendByteBank = clsBALCommon.RawSerialize(objMsgStock);
                clsMain.gobjFrmMdi.SendDataToOrs(sendByteBank);

                // The UPI request is sent only when gbUpiPaymentMethod2 is set. It uses the second
                // request's exchange and segment values.
                clsVariables.gblnOWSCliUPIDone = false;
                if (clsVariables.gbUpiPaymentMethod2)
                {
                    clsMain.gobjFrmMdi.SendDataToOrs(clsFunctions.GetRequestForUPI(Client, inst_type, strExchagne));
                }
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL, "frmOrderEntry", "Populate_BankDp_Details_tcp", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.White, string.Empty, clsConstantsEnums.EnumRequestType.MsgBox);
            }

        }

        /// <summary>
        /// Stops the response timer, the same way the limit response handler does once its reply
        /// arrives.
        /// </summary>
        public void StopTimer()
        {
            tmrResp.Enabled = false;
            tmrResp.Stop();
        }

        /// <summary>
        /// Prefills the form from a graph snapshot. Null fields leave the current control values
        /// untouched. checkForRetainClient runs before the client box is set from the global
        /// gstrClientId, and focus then moves to the quantity box.
        /// </summary>
        public void PopulateOrderData(GraphSnapShot mobjOrderSnapshot)
        {
            try
            {
                if (mobjOrderSnapshot.Side != null)
                {
                    cboBuySell.Text = mobjOrderSnapshot.Side;
                }
                if (mobjOrderSnapshot.InstrumentType != null)
                {
                    cboInstrument.Text = mobjOrderSnapshot.InstrumentType;
                }

                if (mobjOrderSnapshot.ExchID != null)
                {
                    cboExchange.Text = mobjOrderSnapshot.ExchID;
                }

                if (mobjOrderSnapshot.SecurityName != null)
                {
                    txtSecId.Text = mobjOrderSnapshot.SecurityName;
                }
                checkForRetainClient();
                txtClientId.Text = clsVariables.gstrClientId;
                txtQty.Focus();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL, "PopulateOrderData", "For Graph", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.MsgBox);
            }
        }
        #endregion
    }
}
