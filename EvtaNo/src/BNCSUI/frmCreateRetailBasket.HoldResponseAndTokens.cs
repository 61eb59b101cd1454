/*
 * Runs the retail basket form's side of the online hold exchange with the ITS servlet and the
 * socket token reply, plus several grid, tab and combo box handlers. ProcessHoldRelResponse parses
 * a pipe-separated reply and updates state shared with the rest of the form: isHoldAlreadyPlaced,
 * isResFromITS, isReqFrom, the shortfall fields and the tmrCreateBasket timer. On success it can
 * go straight on to SendBasketOrderPlacementRequest or start another hold through
 * actionOnHoldClick. SubscribeEventsforToken and UnSubscribeEventsforToken attach and detach
 * ITS_Token_Received on the socket. That handler moves itself onto the UI thread and stores the
 * token only for the current sequence number and client. The remaining handlers change which
 * fields, buttons and drop-down entries are offered as the user switches market type, instrument
 * radio, tab or grid selection.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;

using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmCreateRetailBasket : Form
    {
        public void EnableDisable(bool trueFalse)
        {
        }

        /// <summary>
        /// Expects at least three '|' fields: a first field that is checked for an HTML page, a
        /// status in the second (upper-cased, so "s" counts as "S"), and a message in the third.
        /// Split with a count of 3 keeps any further pipes inside the message. For example,
        /// "A|S|OK" yields status "S" and message "OK", while "A|F|E1|Low funds" yields message
        /// "E1|Low funds". Each path that ends a request stops tmrCreateBasket and clears
        /// isResFromITS.
        /// </summary>
        public void ProcessHoldRelResponse(string lresponse)
        {
            this.lblErrorMsg.Text = "";
            string message = string.Empty;
            string[] messageParts = null;
            char[] separator = new char[]
			{
				'|'
			};
            // The raw reply is logged before any parsing, so replies that fail the checks below
            // are still recorded.
            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWS, "ProcessHoldRelResponse: ", "Response from ITS: " + lresponse, null, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.WS);
            try
            {
                // An empty reply goes to the final else branch. A null reply passes this test,
                // throws at Split and ends up in the catch below.
                if (lresponse != string.Empty)
                {
                    string[] responseParts = lresponse.Split(separator, 3);
                    // With fewer than three fields the status and message cannot be read, so the
                    // hold is treated as not placed, the timer is stopped with its interval set
                    // back to 30000 ms, and only Close is re-enabled.
                    if (responseParts.Length <= 2)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Response is not Proper from ITS Servlet.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.btnClose.Enabled = true;
                        this.isResFromITS = false;
                        this.tmrCreateBasket.Enabled = false;
                        this.tmrCreateBasket.Interval = 30000;
                        this.isHoldAlreadyPlaced = false;
                        return;
                    }
                    // The Length > 5 test keeps Substring(0, 6) in range. A first field that
                    // begins with "<html>" means an HTML page arrived instead of the servlet's
                    // reply.
                    if (responseParts[0].Length > 5 && responseParts[0].ToString().Trim().Substring(0, 6).ToLower() == "<html>")
                    {
                        this.isResFromITS = false;
                        this.tmrCreateBasket.Enabled = false;
                        this.tmrCreateBasket.Interval = 30000;
                        this.isHoldAlreadyPlaced = false;
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Proxy has denied connection to the ITS web server,Please contact your network (LAN) administrator.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.btnClose.Enabled = true;
                        return;
                    }
                    message = responseParts[2].ToString().Trim();
                    // A success status chooses its follow-up from shortFallType: "F" for funds,
                    // "S" for securities, "B" for both. isReqFrom is set to "P" before the branch
                    // so it applies to every follow-up.
                    if (responseParts[1].ToString().ToUpper() == "S")
                    {
                        this.isReqFrom = "P";
                        // The fund shortfall is cleared and the hold is marked as placed before
                        // the prompt. If the user answers anything other than 1, the method ends
                        // with Submit enabled so the order can still be sent later.
                        if (this.shortFallType == "F")
                        {
                            this.fundShortfall = 0.0;
                            this.isHoldAlreadyPlaced = true;
                            this.btnSubmit.Enabled = true;
                            this.btnClose.Enabled = true;
                            this.isResFromITS = false;
                            this.tmrCreateBasket.Enabled = false;
                            this.tmrCreateBasket.Interval = 30000;
                            if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Online Hold has been successful.Continue sending order?", MessageBoxIcon.Asterisk) == 1)
                            {
                                this.SendBasketOrderPlacementRequest();
                                return;
                            }
                        }
                        else if (this.shortFallType == "S")
                        {
                            this.securityShortfall = string.Empty;
                            this.isHoldAlreadyPlaced = true;
                            this.btnSubmit.Enabled = true;
                            this.btnClose.Enabled = true;
                            this.isResFromITS = false;
                            this.tmrCreateBasket.Enabled = false;
                            this.tmrCreateBasket.Interval = 30000;
                            if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Online Hold has been successful.Continue sending order?", MessageBoxIcon.Asterisk) == 1)
                            {
                                this.SendBasketOrderPlacementRequest();
                                return;
                            }
                        }
                        else if (this.shortFallType == "B")
                        {
                            if (this.fundShortfall != 0.0)
                            {
                                this.fundShortfall = 0.0;
                                this.actionOnHoldClick();
                            }
                            else if (this.securityShortfall != string.Empty)
                            {
                                this.securityShortfall = string.Empty;
                                this.isHoldAlreadyPlaced = true;
                                this.btnSubmit.Enabled = true;
                                this.btnClose.Enabled = true;
                                this.isResFromITS = false;
                                this.tmrCreateBasket.Enabled = false;
                                this.tmrCreateBasket.Interval = 30000;
                                if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Online Hold has been successful.Continue sending order?", MessageBoxIcon.Asterisk) == 1)
                                {
                                    this.SendBasketOrderPlacementRequest();
                                    return;
                                }
                            }
                        }
                    }
                    else
                    {
                        // On a failure status the timer interval is set to 75000 ms, not the 30000
                        // ms used on the other paths, and Submit and Close are re-enabled.
                        this.isHoldAlreadyPlaced = false;
                        this.isResFromITS = false;
                        this.tmrCreateBasket.Enabled = false;
                        this.tmrCreateBasket.Interval = 75000;
                        // A message with a further pipe is split once, and its two parts are shown
                        // joined by " - ". For example, "E1|Low funds" is shown as "E1 - Low
                        // funds".
                        if (message.Contains("|"))
                        {
                            messageParts = message.Split(separator, 2);
                            clsBALCommon.gobjclsFunction.MessageBoxShow(messageParts[0] + " - " + messageParts[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            this.isHoldAlreadyPlaced = false;
                            clsBALCommon.gobjclsFunction.MessageBoxShow(message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        this.btnSubmit.Enabled = true;
                        this.btnClose.Enabled = true;
                        return;
                    }
                }
                else
                {
                    // An empty reply resets the same flags as a failure status and also re-enables
                    // Hold, which no other path here does.
                    this.isHoldAlreadyPlaced = false;
                    this.tmrCreateBasket.Enabled = false;
                    this.tmrCreateBasket.Interval = 75000;
                    this.isResFromITS = false;
                    clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem in interfacing with the ITS Servlet. Contact the System Administrator.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.btnSubmit.Enabled = true;
                    this.btnClose.Enabled = true;
                    this.btnHold.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged, so the buttons and flags keep whatever values they
                // held when the exception was thrown.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWS, "frmCreateRetailBasket", "ProcessHoldRelResponse", ex, "", clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.WS);
            }
        }

        /// <summary>
        /// Attaches ITS_Token_Received to the socket's RaiseMFDTokenGenResp event, and does nothing
        /// when mobjSocket is null. Because the event is a multicast delegate, subscribing twice
        /// would run the handler twice per reply, so each call should be paired with
        /// UnSubscribeEventsforToken.
        /// </summary>
        private void SubscribeEventsforToken()
        {
            try
            {
                if (this.mobjSocket != null)
                {
                    this.mobjSocket.RaiseMFDTokenGenResp += new clsSocketLayer.DataReceivedEventHandler(this.ITS_Token_Received);
                }
            }
            catch (Exception ex)
            {                
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.VSS, "frmOrderEntry", "SubscribeEventsforToken", ex, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.WS);
            }
        }

        private void UnSubscribeEventsforToken()
        {
            try
            {
                if (this.mobjSocket != null)
                {
                    // A newly created delegate can remove the earlier one because delegates
                    // compare equal when their target and method match.
                    this.mobjSocket.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(this.ITS_Token_Received);
                }
            }
            catch (Exception ex)
            {                
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.VSS, "frmOrderEntry", "UnSubscribeEventsforToken", ex, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.WS);
            }
        }

        /// <summary>
        /// Can be raised off the UI thread. It reads the token reply and keeps the token only when
        /// the reply matches this form's request and client.
        /// </summary>
        public void ITS_Token_Received(byte[] data)
        {
            var LMFDUserID = string.Empty;
            try
            {
                // BeginInvoke posts the same call to the UI thread without blocking the caller.
                // The else branch then runs there, where it is allowed to touch the labels.
                if (base.InvokeRequired)
                {
                    base.BeginInvoke(new frmCreateRetailBasket.ORSResp(this.ITS_Token_Received), new object[]
					{
						data
					});
                }
                else
                {
                    InteractiveStructure.RANDOM_TOKEN_GEN_RESP tokenResponse = default(InteractiveStructure.RANDOM_TOKEN_GEN_RESP);
                    // The bytes are mapped from offset 0 onto the reply struct, and Twiddle is
                    // applied before any field is read.
                    tokenResponse = (InteractiveStructure.RANDOM_TOKEN_GEN_RESP)clsVariables.RawDeserialize(data, 0, tokenResponse.GetType());
                    tokenResponse.Twiddle();
                    
                    // Replies whose SeqNo differs from OrderSequenceNo are dropped without any
                    // message, so tokens for other requests never set RandomTokenGen.
                    if (tokenResponse.RespHeader.SeqNo == this.OrderSequenceNo)
                    {
                        if (tokenResponse.RespHeader.ErrorId == 0)
                        {
                            // The expected client depends on the login: users of the
                            // OPERATOR_SPEEDEX_USER type are checked against the global client id,
                            // and all others against the client id typed into the form.
                            if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                            {
                                LMFDUserID = clsVariables.gstrClientId;
                            }
                            else
                            {
                                LMFDUserID = this.txtClientId.Text.Trim();
                            }
                            // The fixed-size ClientId char array is turned into a string and
                            // trimmed before comparing, so a padded value such as "AB12  " matches
                            // "AB12".
                            if (new string(tokenResponse.ClientId).Trim() == LMFDUserID)
                            {
                                this.lblErrorMsg.Text = "";
                                // tokenRecieved and RandomTokenGen are set together and only on
                                // this path. An error or a client mismatch leaves both unchanged.
                                this.tokenRecieved = true;
                                this.RandomTokenGen = tokenResponse.Token;
                            }
                            else
                            {
                                this.lblErrorMsg.Text = "Problem in token generation. Contact system admin.";
                                this.lblErrorMsg.Visible = true;
                            }
                        }
                        else
                        {
                            this.lblErrorMsg.Text = "There is some problem in token generation. Contact System Admin.";
                            this.lblErrorMsg.Visible = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.VSS, "frmOrderEntry", "ITS_Token_Received", ex, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.WS);
            }
        }

        /// <summary>
        /// "NL" offers BUY/SELL with book type and trigger price. "SS" offers BSP/SSP, hides book
        /// type and trigger price, relabels price as "Price Diff" and sets the global
        /// gsIsSpreadBasket. Any other text only resets the price label and leaves gsIsSpreadBasket
        /// as it was.
        /// </summary>
        private void cboMktType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // cboInst is held as an object so it can be passed by ref to the populate helpers,
                // which fill its entries.
                object dropDownEntry = this.cboInst;
                if (this.cboMktType.Text == "NL")
                {
                    this.cboBuySell.Items.Clear();
                    this.cboBuySell.Items.Add("BUY");
                    this.cboBuySell.Items.Add("SELL");
                    if (this.cboBuySell.Items.Count > 0)
                    {
                        this.cboBuySell.Text = "Buy";
                    }
                    this.PopulateInstrumentType();
                    this.cboBookType.Visible = true;
                    this.lblBookType.Visible = true;
                    this.lblPrice.Text = "Price";
                    this.lblTriggerPrice.Visible = true;
                    this.txtTriggerPrice.Visible = true;
                    this.txtTriggerPrice.Text = string.Empty;
                    clsVariables.gsIsSpreadBasket = false;
                }
                else if (this.cboMktType.Text == "SS")
                {
                    this.cboBuySell.Items.Clear();
                    this.cboBuySell.Items.Add("BSP");
                    this.cboBuySell.Items.Add("SSP");
                    if (this.cboBuySell.Items.Count > 0)
                    {
                        this.cboBuySell.Text = "BSP";
                    }
                    this.PopulateInstrumentTypeForSpread();
                    this.cboBookType.Visible = false;
                    this.lblBookType.Visible = false;
                    this.lblPrice.Text = "Price Diff";
                    this.lblTriggerPrice.Visible = false;
                    this.txtTriggerPrice.Visible = false;
                    this.txtTriggerPrice.Text = string.Empty;
                    clsVariables.gsIsSpreadBasket = true;
                }
                else
                {
                    this.lblPrice.Text = "Price";
                }
                // Instruments are reloaded only when both market type and exchange are set. The
                // category passed is the upper-cased text of whichever instrument radio button is
                // checked.
                if (this.cboMktType.Text != string.Empty && this.cboExch.Text != string.Empty)
                {
                    if (this.rdoEquity.Checked)
                    {
                        clsBALCommon.gobjclsFunction.PopulateInstrumentForExchAndInst(ref dropDownEntry, this.rdoEquity.Text.ToUpper(), this.cboExch.Text);
                    }
                    else if (this.rdoDerivative.Checked)
                    {
                        clsBALCommon.gobjclsFunction.PopulateInstrumentForExchAndInstDrvCurrency(ref dropDownEntry, this.rdoDerivative.Text.ToUpper(), this.cboExch.Text);
                    }
                    else if (this.rdoCurrency.Checked)
                    {
                        clsBALCommon.gobjclsFunction.PopulateInstrumentForExchAndInstDrvCurrency(ref dropDownEntry, this.rdoCurrency.Text.ToUpper(), this.cboExch.Text);
                    }
                }
                // Order types are rebuilt on every market type change, including the fallback
                // case.
                this.PopulateOrderType();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WorkStation, string.Empty, " cboMktType_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.BLACK, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.WS);
            }
        }

        /// <summary>
        /// The row counter is reset together with the sheet rows, and the sheet is refilled with
        /// blank rows.
        /// </summary>
        private void ClearRows()
        {
            this.mintGridRowCounter = 0;
            this.fpBasketClientOrder_Sheet1.Rows.Clear();
            this.fpBasketClientOrder_Sheet1.RowCount = 20;
            this.fpBasketClientOrder_Sheet1.Rows.Add(0, 20);
        }

        /// <summary>
        /// Tab 0 shows Submit with row editing enabled, and tab 1 shows Place Order with the
        /// editing buttons disabled. Upload and Download Template stay disabled on both tabs.
        /// </summary>
        private void tbCOB_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.tbCOB.SelectedIndex == 0)
                {
                    this.btnSubmit.Text = "&Submit";
                    this.btnUpload.Enabled = false;
                    this.btnClearRow.Enabled = true;
                    this.btnReset.Enabled = true;
                    this.btnDownloadTemplate.Enabled = false;
                }
                else if (this.tbCOB.SelectedIndex == 1)
                {
                    this.btnSubmit.Text = "&Place Order";
                    this.btnUpload.Enabled = false;
                    this.btnClearRow.Enabled = false;
                    this.btnReset.Enabled = false;
                    this.btnDownloadTemplate.Enabled = false;
                }
                // The basket-id handler is rerun with the same arguments so the selected basket is
                // reloaded for the newly shown tab. This also happens for any other tab index.
                this.cboBasketId_SelectedIndexChanged(sender, e);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WorkStation, string.Empty, " tbCOB_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.BLACK, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.WS);
            }
        }

        /// <summary>
        /// Wrapper so the shared logic can also be called directly, with exceptions logged under
        /// this handler's name.
        /// </summary>
        private void rdoCurrency_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.rdoCurrencyCheckedChanged();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WorkStation, "frmCreateRetailBasket", "rdoCurrency_CheckedChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.WS);
            }
        }

        /// <summary>
        /// Market types are repopulated even when the radio is being unchecked. The
        /// currency-specific setup below runs only when it is checked.
        /// </summary>
        private void rdoCurrencyCheckedChanged()
        {
            try
            {
                this.PopulateMktType();
                object dropDownEntry = this.cboExch;
                if (this.rdoCurrency.Checked)
                {
                    clsBALCommon.gobjclsFunction.PopulateExchangeForInstDrvCurrency(ref dropDownEntry, this.rdoCurrency.Text.ToUpper());
                    // The exchange list is loaded for currency first, and then the user's default
                    // exchange is selected.
                    this.cboExch.Text = clsBALCommon.gobjclsVariable.UserExchange;
                    this.grpExpDate.Enabled = true;
                    this.txtExpDt1.Enabled = true;
                    this.txtExpDt1.Text = string.Empty;
                    // Currency uses only the first expiry date: the second is disabled and
                    // cleared, disclosed quantity is hidden, and quantity is entered in lots.
                    this.txtExpDt2.Enabled = false;
                    this.txtExpDt2.Text = string.Empty;
                    this.txtQuantity.Text = "";
                    this.txtPrice.Text = "";
                    this.lblDiscQty.Visible = false;
                    this.txtDiscQty.Visible = false;
                    this.lblDiscQty.Enabled = false;
                    this.txtDiscQty.Enabled = false;
                    this.lblQuantity.Text = "Lots";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WorkStation, "frmCreateRetailBasket", "rdoCurrencyCheckedChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.WS);
            }
        }

        private void fpBasketClientOrder_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Space toggles the selection of the active row, the same way a click on column 0
                // would through CheckSelectedRowManagement.
                if (e.KeyCode == Keys.Space)
                {
                    this.CheckSelectedRowManagement(this.fpBasketClientOrder_Sheet1.ActiveRowIndex, 0);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WorkStation, "frmCreateRetailBasket", "fpBasketClientOrder_KeyDown", ex, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.WS);
            }
        }

        /// <summary>
        /// A click on header column 0 flips the select-all checkbox and copies the new value to
        /// column 0 of every row. Rows are skipped when column 1 is null (an empty row) or column 0
        /// is locked. For example, with the header true, a row holding a value in column 1 with
        /// column 0 unlocked is set to false, while a locked row keeps its value. Clicks on other
        /// header columns do nothing.
        /// </summary>
        private void fpBasketPlacement_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                bool selectAllEnabled = true;
                if (e.ColumnHeader)
                {
                    if (selectAllEnabled && e.Column == 0)
                    {
                        if (Convert.ToBoolean(this.fpBasketPlacement_Sheet1.ColumnHeader.Cells[0, 0].Value))
                        {
                            this.fpBasketPlacement_Sheet1.ColumnHeader.Cells[0, 0].Value = false;
                            for (int i = 0; i < this.fpBasketPlacement_Sheet1.RowCount; i++)
                            {
                                if (this.fpBasketPlacement_Sheet1.Cells[i, 1].Value != null && !this.fpBasketPlacement_Sheet1.Cells[i, 0].Locked)
                                {
                                    this.fpBasketPlacement_Sheet1.Cells[i, 0].Value = false;
                                }
                            }
                        }
                        else
                        {
                            this.fpBasketPlacement_Sheet1.ColumnHeader.Cells[0, 0].Value = true;
                            for (int j = 0; j < this.fpBasketPlacement_Sheet1.RowCount; j++)
                            {
                                if (this.fpBasketPlacement_Sheet1.Cells[j, 1].Value != null && !this.fpBasketPlacement_Sheet1.Cells[j, 0].Locked)
                                {
                                    this.fpBasketPlacement_Sheet1.Cells[j, 0].Value = true;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Clicks in the sheet body, as opposed to the header, go to
                    // CheckSelectedRowPlacement with the clicked row and column.
                    this.CheckSelectedRowPlacement(e.Row, e.Column);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WorkStation, "frmCreateRetailBasket", "fpBasketPlacement_CellClick", ex, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.WS);
            }
        }

        private void fpBasketPlacement_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                // Space acts like a click on column 0 of the active row.
                this.CheckSelectedRowPlacement(this.fpBasketPlacement_Sheet1.ActiveRowIndex, 0);
            }
        }

        private void frmCreateRetailBasket_MouseMove(object sender, MouseEventArgs e)
        {
            // Any mouse movement over the form clears the error label, so messages such as token
            // errors disappear once the pointer moves.
            this.lblErrorMsg.Text = "";
        }

        private void fpBasketClientOrder_LeaveCell(object sender, LeaveCellEventArgs e)
        {
            // Each cell edit in the client order sheet is validated as the cell is left, using the
            // event's cell position.
            this.ValidateOrderOnModification(e, this.fpBasketClientOrder_Sheet1);
        }
    }
}
