/*
 * Validates a typed order-instruction (OMS) id against its latest 'Dealing' database row and the
 * blotter's quantities, and fills the spread order entry form from defaults, market-watch
 * snapshots and order snapshots. ValidateOINumber checks symbol, side against BSP/SSP and client,
 * then may raise a price warning through OpenPriceWarningForOI and reads
 * clsVariables.gbOrderDontSend once the dialog returns, and finally checks quantity. PopulateData
 * builds the combos and ends with InitializeProCli. GetQuerySnapShot and PopulateOrderData both
 * finish by calling checkForRetainClient, which reads the gsRetain* fields shared with
 * checkForRetainClient_ProCliChanged.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.MarketWatch;
namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// class frmSpreadOrderEntry
    /// </summary>
    public partial class frmSpreadOrderEntry : System.Windows.Forms.Form
    {
        /// <summary>
        /// OpenPriceWarningForOI
        /// </summary>
        /// <param name="anyForm"></param>
        /// <param name="isOIWarning"></param>
        /// <param name="msg"></param>
        private void OpenPriceWarningForOI(clsConstantsEnums.EnumForms anyForm, bool isOIWarning, string msg)
        {
            // A new warning form is created and shown only when none exists or the old one is
            // disposed; if a live instance is already held, nothing is shown and the caller reads
            // gbOrderDontSend as it already stands.
            if (clsMain.gobjFrmMdi.gobjfrmPriceWarning == null || clsMain.gobjFrmMdi.gobjfrmPriceWarning.IsDisposed)
            {
                clsMain.gobjFrmMdi.gobjfrmPriceWarning = new frmPriceWarning();
                // Owning the dialog by this form keeps it above the order entry window while it is
                // open.
                clsMain.gobjFrmMdi.gobjfrmPriceWarning.Owner = this;
                clsMain.gobjFrmMdi.gobjfrmPriceWarning.ShowInTaskbar = false;
                clsMain.gobjFrmMdi.gobjfrmPriceWarning.TopLevel = true;
                clsMain.gobjFrmMdi.gobjfrmPriceWarning.enumForm = anyForm;
                clsMain.gobjFrmMdi.gobjfrmPriceWarning.OIMessage = msg;
                clsMain.gobjFrmMdi.gobjfrmPriceWarning.IsOIWarning = true;
                // ShowDialog is modal, so this call returns only after the user closes the
                // warning; that is why callers can test gbOrderDontSend right after it.
                clsMain.gobjFrmMdi.gobjfrmPriceWarning.ShowDialog(this);
            }
        }

        /// <summary>
        /// ValidateOINumber
        /// </summary>
        /// <param name="oiNumber"></param>
        /// <returns></returns>
        private bool ValidateOINumber(string oiNumber)
        {
            // isValid stays false on every early return and when an exception is caught, so only a
            // run through every check yields true.
            string sExchID = string.Empty;
            string strQuery = string.Empty;
            DataTable dsOrds;
            bool isValid = false;
            try
            {
                // If this product lookup throws for the selected product text, the catch below
                // logs it and the method returns false.
                sExchID = clsConstantsEnums.ProductValues[cboProduct.Text];
                long oiId;
                // Non-numeric or empty text fails TryParse, e.g. "12A" or "", so nothing is
                // queried for it; only the parsed long is put into the SQL text.
                if (!long.TryParse(oiNumber, out oiId))
                {
                    lblErrMsg.Text = "Please enter valid OMS id";
                    return isValid;
                }
                // The query picks the row for this id whose status is 'Dealing' and whose
                // OIB_SL_NO is the highest among its 'Dealing' rows, i.e. the latest Dealing
                // revision of the instruction.
                strQuery = " select oib_int_ordinstruct_id, oib_client_id, oib_symbol, ";
                strQuery = strQuery + " oib_side, oib_price,oib_exchange_id ";
                strQuery = strQuery + ",OIB_QUANTITY,OIB_NSE_OUT_QTY,OIB_BSE_OUT_QTY,OIB_TOT_EXEC_QTY,OIB_PREV_EXEC_QTY,OIB_SOURCE_FLAG,OIB_DEALER_ID,OIB_ORDER_TYPE ";
                strQuery = strQuery + " from    order_instruction OO";
                strQuery = strQuery + " where OO.oib_int_ordinstruct_id =" + oiId + " and OIB_STATUS='Dealing' and OIB_SL_NO=(select max(OIB_SL_NO) from ORDER_INSTRUCTION OS where OS.OIB_INT_ORDINSTRUCT_ID = OO.OIB_INT_ORDINSTRUCT_ID and OS.OIB_STATUS = 'Dealing' and OS.oib_int_ordinstruct_id =" + oiId + ")";
                dsOrds = clsMain.gobjclsFunction.ExecuteReader(strQuery);
                if (oiNumber == string.Empty)
                {
                    lblErrMsg.Text = "Please enter valid OMS id";
                    return isValid;
                }
                // No 'Dealing' row for the id means the instruction cannot be traded from here.
                if (dsOrds.Rows.Count == 0)
                {
                    lblErrMsg.Text = "OMS id not found in the database";
                    return isValid;
                }
                // Convert.ToChar needs a one-character string; a longer source flag throws, which
                // the catch turns into a false result. The value is kept in the form's HandleInst
                // field.
                if (dsOrds.Rows[0]["OIB_SOURCE_FLAG"].ToString() != string.Empty)
                {
                    HandleInst = Convert.ToChar(dsOrds.Rows[0]["OIB_SOURCE_FLAG"].ToString());
                }
                // The database symbol is upper-cased but the text box is compared as typed, so the
                // security id must be in upper case to match.
                if (dsOrds.Rows[0]["OIB_SYMBOL"].ToString().ToUpper() != txtSecId.Text)
                {
                    lblErrMsg.Text = "Security ID that you have entered is different from that of the OMS ID";
                    return isValid;
                }
                // A buy instruction must be entered as BSP and a sell instruction as SSP; a side
                // value other than B or S passes both checks.
                if (dsOrds.Rows[0]["OIB_SIDE"].ToString() == "B" && cboOrdType.Text != "BSP")
                {
                    lblErrMsg.Text = "Order Type that you have entered is different from that of the OMS ID";
                    return isValid;
                }
                if (dsOrds.Rows[0]["OIB_SIDE"].ToString() == "S" && cboOrdType.Text != "SSP")
                {
                    lblErrMsg.Text = "Order Type that you have entered is different from that of the OMS ID";
                    return isValid;
                }
                // The client id must match the instruction's client id exactly as a string.
                if (dsOrds.Rows[0]["OIB_CLIENT_ID"].ToString() != txtClientId.Text)
                {
                    lblErrMsg.Text = "Client id that you have entered is different from that of the OMS id";
                    return isValid;
                }
                double deorderTypePrices;

                // A price that does not parse leaves deorderTypePrices at 0.
                double.TryParse(dsOrds.Rows[0]["OIB_PRICE"].ToString(), out deorderTypePrices);
                // The price check is skipped only when the order type is "9" and the price is 0;
                // e.g. type "9" with price 2.5 is still checked.
                if (dsOrds.Rows[0]["OIB_ORDER_TYPE"].ToString() != "9" || deorderTypePrices != 0)
                {
                    // Price limits against the instruction are enforced only when the user's OI
                    // price warning setting is 1.
                    if (clsMain.gobjclsVariable.UserLimitOIPrcWarn == 1)
                    {
                        double.TryParse(dsOrds.Rows[0]["OIB_PRICE"].ToString(), out deorderTypePrices);
                        // The check needs a positive instruction price and an entered price other
                        // than "MKT".
                        if (deorderTypePrices > 0 && txtPrice1.Text.ToString() != "MKT")
                        {
                            // For a buy instruction an entered price above it breaches the limit;
                            // e.g. instruction 2.5 and entry 3.0 trigger it, while entry 2.5 does
                            // not. Entry text that does not parse reads as 0 and never exceeds a
                            // positive price.
                            if (dsOrds.Rows[0]["OIB_SIDE"].ToString() == "B")
                            {
                                double dePrice;
                                double.TryParse(txtPrice1.Text, out dePrice);
                                if (dePrice > deorderTypePrices)
                                {
                                    // With UserRestrictNBOLimitOI at 0 the breach is a warning the
                                    // user may accept; any other value blocks the order with an
                                    // error message.
                                    if (clsMain.gobjclsVariable.UserRestrictNBOLimitOI == 0)
                                    {
                                        string sMsg = "You are trying to Sell-Buy Contract " + cboInstrument.Text + " " + txtSecId.Text + Environment.NewLine +
                                            clsMain.gobjclsFunction.getConcatenateDate(txtExpDt.Text, txtExpDt1.Text) + " at a PriceDiff Higher" + Environment.NewLine + "than the PriceDiff Specified in the Order Instruction." + Environment.NewLine + Environment.NewLine + "Do You Want to Continue?";
                                        OpenPriceWarningForOI(clsConstantsEnums.EnumForms.frmSpreadOrderEntry, true, sMsg);
                                        // gbOrderDontSend set means the user declined in the
                                        // warning, so validation fails.
                                        if (clsVariables.gbOrderDontSend)
                                        {
                                            return isValid;
                                        }
                                    }
                                    else
                                    {
                                        lblErrMsg.Text = "You are trying to Sell-Buy Contract " + cboInstrument.Text + " " + txtSecId.Text + Environment.NewLine +
                                            clsMain.gobjclsFunction.getConcatenateDate(txtExpDt.Text, txtExpDt1.Text) + " at a PriceDiff Higher" + Environment.NewLine + "than the PriceDiff Specified in the Order Instruction.";
                                        return isValid;
                                    }
                                }
                            }
                            else if (dsOrds.Rows[0]["OIB_SIDE"].ToString() == "S")
                            {
                                double dePrice;
                                double.TryParse(txtPrice1.Text, out dePrice);
                                if (dePrice < deorderTypePrices)
                                {
                                    if (clsMain.gobjclsVariable.UserRestrictNBOLimitOI == 0)
                                    {
                                        string sMsg = "You are trying to Buy-Sell Contract " + cboInstrument.Text + " " + txtSecId.Text + Environment.NewLine +
                                            clsMain.gobjclsFunction.getConcatenateDate(txtExpDt.Text, txtExpDt1.Text) + " at a PriceDiff Lower" + Environment.NewLine + "than the PriceDiff Specified in the Order Instruction." + Environment.NewLine + Environment.NewLine + "Do You Want to Continue?";
                                        OpenPriceWarningForOI(clsConstantsEnums.EnumForms.frmSpreadOrderEntry, true, sMsg);
                                        if (clsVariables.gbOrderDontSend)
                                        {
                                            return isValid;
                                        }
                                    }
                                    else
                                    {
                                        lblErrMsg.Text = "You are trying to Buy-Sell Contract " + cboInstrument.Text + " " + txtSecId.Text + Environment.NewLine +
                                            clsMain.gobjclsFunction.getConcatenateDate(txtExpDt.Text, txtExpDt1.Text) + " at a PriceDiff Lower" + Environment.NewLine + "than the PriceDiff Specified in the Order Instruction.";
                                        return isValid;
                                    }
                                }
                            }
                        }
                    }
                }
                // Blotter quantities are looked up with the value in txtOINo, not with the
                // oiNumber argument.
                BlotterQuantity blotQuantit = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterQuantity(clsMain.gobjclsFunction.ConvertToDouble(txtOINo.Text));
                double dQty = blotQuantit.OriginalQuantity;
                // Cancelled quantity is the sum of NSE and BSE outstanding quantities, and
                // executed quantity adds executed and previous quantities.
                double dCancelQty = blotQuantit.NseOutQuantity + blotQuantit.BseOutQuantity;
                double dExecQty = blotQuantit.ExecutedQuantity + blotQuantit.PreviousQuantity;
                bool isQtyChecked = false;
                // With pending spread orders enabled and a modify of buy or sell allowed, the
                // limit is original − executed − (cancelled − msfilledQty); e.g. 100, 30, 20 and 5
                // give 55, so 55 passes and 56 fails.
                if (clsMain.gobjclsVariable.IsSpreadPendingOrders)
                {
                    if ((clsVariables.gbModCanBuy) || clsVariables.gbModCanSELL)
                    {
                        if (clsMain.gobjclsFunction.ConvertToDouble(txtQty1.Text) <= (dQty - dExecQty - (dCancelQty - msfilledQty)))
                        {
                            isQtyChecked = true;
                        }
                        else
                        {
                            lblErrMsg.Text = "Qty exceeding Outstanding Qty";
                            // Selecting and focusing the quantity lets the user retype it straight
                            // away.
                            txtQty1.SelectAll();
                            txtQty1.Focus();
                            return false;
                        }
                    }
                }
                // Otherwise, and when the modify path did not accept it, new quantity plus
                // executed plus cancelled must not exceed the original; e.g. original 100,
                // executed 30, cancelled 20 allow up to 50.
                if (!isQtyChecked && (clsMain.gobjclsFunction.ConvertToDouble(txtQty1.Text) + dExecQty + dCancelQty) > dQty)
                {
                    lblErrMsg.Text = "Qty exceeding Outstanding Qty";
                    txtQty1.SelectAll();
                    txtQty1.Focus();
                    return false;
                }
                isValid = true;
            }
            catch (Exception e)
            {
                // Any exception is logged with high criticality and the method falls through to
                // return false.
                clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.mobjExcepLog, "ValidateSimultaneousOINumber", "", e, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.White, string.Empty, clsConstantsEnums.EnumRequestType.Response);
            }
            return isValid;
        }

        /// <summary>
        /// Shows the message raised for an invalid order entry in the error label; the validation
        /// kind passed in is not used here.
        /// </summary>
        private void mobjOrder_InvalidOrderEntry(string msg, clsOrderEntry.EnumOrderValidation invalidBy)
        {
            lblErrMsg.Text = msg;
        }

        /// <summary>
        /// Builds the pro/client choices from the NSE privilege entry; for other exchanges the list
        /// is not rebuilt and only its first item is selected.
        /// </summary>
        private void InitializeProCli()
        {
            int i;
            if (cboExchange.Text == "NSE")
            {
                // The loop stops at the first privilege entry for NSE, leaving i at its index.
                for (i = 0; i <= clsVariables.structProdPriv.GetUpperBound(0); i++)
                {
                    if (clsVariables.structProdPriv[i].exch == "NSE")
                    {
                        break;
                    }

                }
                cboProCli.Items.Clear();
                if (clsVariables.gblnNSEDrv || clsVariables.gblnNSECdx)
                {

                    // Items are added in the order CLI, FI, PRO, so index 0 below picks the first
                    // permitted one; e.g. without retail privilege but with FI and PRO, FI is
                    // selected.
                    if (clsVariables.structProdPriv[i].der_retail_prvl || clsVariables.structProdPriv[i].cdx_retail_prvl)
                    {
                        cboProCli.Items.Add("CLI");
                    }
                    if (clsVariables.structProdPriv[i].FIPriv)
                    {
                        cboProCli.Items.Add("FI");
                    }
                    if (clsVariables.structProdPriv[i].ProOwnPriv)
                    {
                        cboProCli.Items.Add("PRO");
                    }
                }
            }
            if (cboProCli.Items.Count > 0)
            {
                cboProCli.SelectedIndex = 0;
            }
        }

        private void ChkProCli()
        {
            // CLI and FI need a client id, so the client fields are cleared and enabled; for 'W'
            // users the fields are left as they are, but the retain checkbox is still shown.
            if (cboProCli.Text == "CLI" || cboProCli.Text == "FI")
            {
                if (clsMain.gobjclsLogin.UserType != 'W')
                {
                    txtCustID.Text = string.Empty;
                    txtClientId.Text = string.Empty;
                    txtClientId.Enabled = true;
                    txtCustID.Enabled = true;
                }
                chkRetain.Visible = true;
            }
            else if (cboProCli.Text == "PRO")
            {
                // PRO orders take no client, so the fields are cleared and disabled except for 'W'
                // users, and retaining a client is hidden. Any other text changes nothing.
                if (clsMain.gobjclsLogin.UserType != 'W')
                {
                    txtCustID.Text = string.Empty;
                    txtClientId.Text = string.Empty;
                    txtClientId.Enabled = false;
                    txtCustID.Enabled = false;
                }
                chkRetain.Visible = false;
            }
        }

        private void SetPosition()
        {
            // The helper centers the form inside the MDI window and returns the coordinates
            // through the _top and _left fields.
            clsMain.gobjclsFunction.SetFormPosition(this.Height, this.Width, clsMain.gobjFrmMdi.Height, clsMain.gobjFrmMdi.Width, clsConstantsEnums.EnumFormPosition.Center, clsMain.gobjclsVariable.activeFrmLeft, out _top, out _left);
            this.Left = _left;
            this.Top = _top;
        }


        /// <summary>
        /// InitializeResources
        /// </summary>
        private void InitializeResources()
        {
            // GetFormSettings takes the form by ref, and this cannot be passed by ref, so a local
            // copy of the reference is passed.
            Form currentForm = this;
            clsUICommon.GetFormSettings(ref currentForm, RaldeVia.MiraVex.clsConstantsEnums.EnumFormWindowType.ToolWindow);
        }

        /// <summary>
        /// EnableHNWClient
        /// </summary>
        private void EnableHNWClient()
        {
            // For a client flagged "Y" the order is fixed to CLI under the login's entity id and
            // the pro/client choice is locked.
            if (clsVariables.gstrHNWClientflg == "Y")
            {
                cboProCli.Enabled = false;
                cboProCli.Text = "CLI";
                txtClientId.Text = clsMain.gobjclsLogin.EntityId;
            }
        }

        /// <summary>
        /// PopulateData
        /// </summary>
        public void PopulateData()
        {
            try
            {
                // The combos are filled before their indexes are set; if any combo is empty,
                // setting SelectedIndex to 0 throws, the catch logs it and InitializeProCli is
                // skipped.
                PopulateExchange();
                PopulateBuySell();
                PopulateOrdTypes();
                PopulateInstrumentType();
                cboOC.SelectedIndex = 0;
                cboUV.SelectedIndex = 0;
                cboOC1.SelectedIndex = 0;
                cboUV1.SelectedIndex = 0;
                // NSE is chosen before InitializeProCli because that method builds the pro/client
                // list only for NSE.
                if (cboExchange.Items.Contains("NSE"))
                {
                    cboExchange.Text = "NSE";
                }
                InitializeProCli();
            }
            catch (System.Exception ex)
            {
                clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.mobjExcepLog, "frmOrderEntryDrv-PopulateData", "Exception", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.White, "", clsConstantsEnums.EnumRequestType.Response);
            }
        }

        /// <summary>
        /// PopulateOrdTypes
        /// </summary>
        private void PopulateOrdTypes()
        {
            try
            {
                // Only the two spread order types are offered, BSP being index 0, so any OrderSide
                // other than SpreadBuy or SpreadSell leaves BSP selected.
                cboOrdType.Items.Clear();
                cboOrdType.Items.Add("BSP");
                cboOrdType.Items.Add("SSP");
                cboOrdType.SelectedIndex = 0;

                if (OrderSide == clsConstantsEnums.EnumOrderSide.SpreadBuy)
                {
                    cboOrdType.Text = "BSP";
                }
                else if (OrderSide == clsConstantsEnums.EnumOrderSide.SpreadSell)
                {
                    cboOrdType.Text = "SSP";
                }

                // MARGIN is the only product, so it is the key ValidateOINumber uses for its
                // product lookup.
                cboProduct.Items.Clear();
                cboProduct.Items.Add("MARGIN");
                cboProduct.SelectedIndex = 0;
            }
            catch (System.Exception ex)
            {
                clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.mobjExcepLog, "frmOrderEntryDrv-PopulateData", "Exception", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.White, "", clsConstantsEnums.EnumRequestType.Response);
            }
        }

        /// <summary>
        /// Skipped while modifying and while no pro/client type is chosen. Without retained clients
        /// the user's default type and client apply; a retained CLI client takes precedence over a
        /// retained FI client.
        /// </summary>
        public void checkForRetainClient()
        {
            if (btnBuy.Text != "Modify" && cboProCli.Text != string.Empty)
            {
                if (gsRetainCLient == string.Empty && gsRetainFICLient == string.Empty)
                {
                    if (clsMain.gobjclsVariable.UserProCli != string.Empty)
                    {
                        if (cboProCli.Items.Contains(clsMain.gobjclsVariable.UserProCli))
                        {
                            cboProCli.Text = clsMain.gobjclsVariable.UserProCli;
                        }
                    }
                    if (clsMain.gobjclsVariable.UserClientId != string.Empty)
                    {
                        // The default client id is filled only if the current type equals the
                        // user's default type, e.g. a CLI default is not put into an FI order.
                        if (cboProCli.Text == clsMain.gobjclsVariable.UserProCli)
                        {
                            txtClientId.Text = clsMain.gobjclsVariable.UserClientId;
                        }
                    }
                    return;
                }
                if (gsRetainCLient != string.Empty)
                {
                    chkRetain.Checked = true;
                    // With an OI number present, other than "0", the client comes from the
                    // instruction, so retain is unchecked and the fields are left alone.
                    if (txtOINo.Text == string.Empty || txtOINo.Text == "0")
                    {
                        txtClientId.Text = gsRetainCLient;
                        txtCustID.Text = gsRetainCust;
                        cboProCli.Text = "CLI";
                    }
                    else
                    {
                        chkRetain.Checked = false;
                    }
                    return;
                }
                if (gsRetainFICLient != string.Empty)
                {
                    chkRetain.Checked = true;
                    if (txtOINo.Text == string.Empty || txtOINo.Text == "0")
                    {
                        txtClientId.Text = gsRetainFICLient;
                        txtCustID.Text = gsRetainFICust;
                        cboProCli.Text = "FI";
                    }
                    else
                    {
                        chkRetain.Checked = false;
                    }
                }
            }

        }

        /// <summary>
        /// Re-applies the retained client for the newly chosen type; PRO or any other value leaves
        /// the checkbox and fields unchanged.
        /// </summary>
        private void checkForRetainClient_ProCliChanged()
        {
            if (cboProCli.Text != string.Empty)
            {
                switch (cboProCli.Text)
                {
                    case "CLI":
                        // No retained CLI client means nothing is retained for this type, so the
                        // checkbox is cleared.
                        if (gsRetainCLient != string.Empty)
                        {
                            chkRetain.Checked = true;
                            if (txtOINo.Text == string.Empty || txtOINo.Text == "0")
                            {
                                txtClientId.Text = gsRetainCLient;
                                txtCustID.Text = gsRetainCust;
                            }
                            else
                            {
                                chkRetain.Checked = false;
                            }
                        }
                        else
                        {
                            chkRetain.Checked = false;
                        }
                        break;
                    case "FI":
                        // Same rule as CLI, using the retained FI client and customer.
                        if (gsRetainFICLient != string.Empty)
                        {
                            chkRetain.Checked = true;
                            if (txtOINo.Text == string.Empty || txtOINo.Text == "0")
                            {
                                txtClientId.Text = gsRetainFICLient;
                                txtCustID.Text = gsRetainFICust;
                            }
                            else
                            {
                                chkRetain.Checked = false;
                            }
                        }
                        else
                        {
                            chkRetain.Checked = false;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Fills the spread form from a market-watch row; for EQUITY only the instrument combos are
        /// set and nothing else is filled.
        /// </summary>
        public void GetQuerySnapShot(MarketWatchSnapShot lobjMarketSnapShot)
        {
            DataTable dtbl = new DataTable();
            bool g;
            int j = 0;

            cboInstrument.Text = lobjMarketSnapShot.InstrumentType;
            cboInstrument1.Text = lobjMarketSnapShot.InstrumentType;
            if (lobjMarketSnapShot.InstrumentType != "EQUITY")
            {
                // For a spread contract row ("SS") both leg expiries come from the first row
                // returned by the spread combined master.
                if (lobjMarketSnapShot.MktType == "SS")
                {
                    g = true;
                    dtbl = clsMain.gobjclsFunction.getExpiryDatesForSpread(lobjMarketSnapShot.SecurityName, lobjMarketSnapShot.InstrumentType, lobjMarketSnapShot.ExpiryDate, g);
                    if (dtbl.Rows.Count == 0)
                    {
                        lblErrMsg.Text = "Please update the Spread Combined Master table";
                        return;
                    }
                    txtExpDt.Text = Convert.ToDateTime(dtbl.Rows[0][0].ToString()).ToString("dd MMM yyyy");
                    txtExpDt1.Text = Convert.ToDateTime(dtbl.Rows[0][1].ToString()).ToString("dd MMM yyyy");
                }
                else
                {
                    // For a single contract row, the first leg is the row's own expiry and the
                    // second is the next later expiry found in the table.
                    g = false;
                    DateTime p = Convert.ToDateTime(lobjMarketSnapShot.ExpiryDate).Date;
                    txtExpDt.Text = p.ToString("dd MMM yyyy");
                    DateTime f = DateTime.Parse(lobjMarketSnapShot.ExpiryDate);

                    dtbl = clsMain.gobjclsFunction.getExpiryDatesForSpread(lobjMarketSnapShot.SecurityName, lobjMarketSnapShot.InstrumentType, lobjMarketSnapShot.ExpiryDate, g);
                    // Expiry dates are copied into a DateTime column so the sort below is by date,
                    // not by text; rows whose date does not parse keep it empty. drNew is only a
                    // scratch row and is never added to the table.
                    dtbl.Columns.Add("Expiry1_Date", typeof(DateTime));
                    foreach (DataRow dr in dtbl.Rows)
                    {
                        DataRow drNew = dtbl.NewRow();
                        DateTime d;

                        if (DateTime.TryParse(dr["Expiry_Date"].ToString(), out d) && dr["Expiry_Date"].ToString() != string.Empty && dr["Expiry_Date"].ToString() != null)
                        {
                            drNew["Expiry1_Date"] = dr["Expiry_Date"];
                            dtbl.Rows[j]["Expiry1_Date"] = drNew["Expiry1_Date"];
                        }
                        j++;
                    }
                    dtbl.DefaultView.Sort = "Expiry1_Date ASC";
                    // ToTable materialises the sorted view, so rows are now in ascending date
                    // order.
                    dtbl = dtbl.DefaultView.ToTable();
                    j = 0;
                    for (j = 0; j <= dtbl.Rows.Count - 1; j++)
                    {
                        // The first row after the snapshot's expiry is the nearest later one; e.g.
                        // a snapshot expiry in January with January, February and March rows picks
                        // February.
                        if (dtbl.Rows[j][0].ToString() != lobjMarketSnapShot.ExpiryDate && DateTime.Parse(dtbl.Rows[j][0].ToString()) > f)
                        {
                            txtExpDt1.Text = Convert.ToDateTime(dtbl.Rows[j]["Expiry1_Date"]).ToString("dd MMM yyyy");
                            break;
                        }
                    }
                    // If the second leg is still blank, no later contract exists, so the order
                    // entry form is unloaded through the MDI and nothing else is filled.
                    if (txtExpDt1.Text == "")
                    {
                        MessageBox.Show("Contracts are not available for the second leg", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        clsMain.gobjFrmMdi.ShowOrderEntry("SS", "", "", EvtaNo.BNCSUI.frmMDI.EnumLoadUnload.Unload, clsConstantsEnums.EnumOrderSide.SpreadBuy);
                        return;
                    }
                }
                cboExchange.Text = lobjMarketSnapShot.ExchID;
                txtSecId.Text = lobjMarketSnapShot.SecurityName;
                txtSecId1.Text = lobjMarketSnapShot.SecurityName;
                // SSP takes the snapshot's buy price and buy quantity, and BSP below takes the
                // sell side; a zero price leaves the current price text in place.
                if (cboOrdType.Text == "SSP")
                {
                    if (lobjMarketSnapShot.MktType == "SS")
                    {
                        if (lobjMarketSnapShot.BuyPrice != 0)
                        {
                            txtPrice1.Text = lobjMarketSnapShot.BuyPrice.ToString();
                        }
                        // UserOrdQty 0 uses the snapshot quantity, falling back to "1" here, while
                        // 1 uses the minimum market lot. The quantity goes into txtQty, not
                        // txtQty1.
                        if (clsMain.gobjclsVariable.UserOrdQty == 0)
                        {
                            if (lobjMarketSnapShot.BuyQuantity != 0)
                            {
                                txtQty.Text = lobjMarketSnapShot.BuyQuantity.ToString();
                            }
                            else
                            {
                                txtQty.Text = "1";
                            }
                        }
                        else if (clsMain.gobjclsVariable.UserOrdQty == 1)
                        {
                            MinMktLotPopulation();
                        }
                    }
                    else
                    {
                        // For an individual security row the price is cleared and the quantity set
                        // to the minimum lot.
                        MinMktLotPopulation();
                        txtPrice1.Text = string.Empty;//Clear Price when Selecting Indiv Sec
                    }
                }
                if (cboOrdType.Text == "BSP")
                {
                    if (lobjMarketSnapShot.MktType == "SS")
                    {
                        if (lobjMarketSnapShot.SellPrice != 0)
                        {
                            txtPrice1.Text = lobjMarketSnapShot.SellPrice.ToString();
                        }
                        if (clsMain.gobjclsVariable.UserOrdQty == 0)
                        {
                            if (lobjMarketSnapShot.SellQuantity != 0)
                            {
                                txtQty.Text = lobjMarketSnapShot.SellQuantity.ToString();
                            }
                            else
                            {
                                // Unlike SSP, a zero sell quantity falls back to the minimum lot
                                // rather than "1".
                                MinMktLotPopulation();
                            }
                        }
                        else if (clsMain.gobjclsVariable.UserOrdQty == 1)
                        {
                            MinMktLotPopulation();
                        }
                    }
                    else
                    {
                        MinMktLotPopulation();
                        txtPrice1.Text = string.Empty;//Clear Price when Selecting Indiv Sec
                    }
                }

                // Retained-client rules run last so the client fields reflect them once the
                // contract is set.
                checkForRetainClient();
                txtQty1.Focus();
            }
        }

        public void PopulateOrderData(MBPSnapshot mobjOrderSnapshot)
        {
            double macroOrdNo;
            string sStatus = string.Empty;

            try
            {
                // Fills the form from an MBP order snapshot using the cumulative quantity and VWAP
                // as quantity and price.
                txtQty1.Text = mobjOrderSnapshot.cumQty;
                txtPrice1.Text = mobjOrderSnapshot.VWAP;
                cboExchange.Text = mobjOrderSnapshot.exchID;
                cboOrdType.Text = mobjOrderSnapshot.orderTyp;
                if (mobjOrderSnapshot.instrument != null)
                {
                    cboInstrument.Text = mobjOrderSnapshot.instrument;
                }
                if (mobjOrderSnapshot.expDt1 != null && mobjOrderSnapshot.expDt1 != string.Empty)
                {
                    // A date that does not convert throws; the catch logs it at low criticality
                    // and the fields after it stay unfilled.
                    txtExpDt.Text = Convert.ToDateTime(mobjOrderSnapshot.expDt1).ToString("dd MMM yyyy");
                }
                if (mobjOrderSnapshot.expDt2 != null && mobjOrderSnapshot.expDt2 != string.Empty)
                {
                    txtExpDt1.Text = Convert.ToDateTime(mobjOrderSnapshot.expDt2).ToString("dd MMM yyyy");
                }
                txtSecId.Text = mobjOrderSnapshot.security;
                if (mobjOrderSnapshot.proCli != null)
                {
                    cboProCli.Text = mobjOrderSnapshot.proCli;
                }

                txtClientId.Text = mobjOrderSnapshot.clientId;
                if (mobjOrderSnapshot.internalRefId != null)
                {
                    macroOrdNo = clsMain.gobjclsFunction.ConvertToDouble(mobjOrderSnapshot.internalRefId);
                    if (macroOrdNo != 0)
                    {
                        if (clsMain.gobjFrmMdi.gobjfrmBlotter != null)
                        {
                            sStatus = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterStatus(macroOrdNo);
                            // An instruction already Reported or SentFulToExch is not reused: its
                            // reference is reset to "0" on the snapshot object itself.
                            if (sStatus == "Reported" || sStatus == "SentFulToExch")
                            {
                                mobjOrderSnapshot.internalRefId = "0";
                            }
                        }
                    }
                    // An id of "0" makes checkForRetainClient treat the order as having no
                    // instruction, so retained clients can apply.
                    txtOINo.Text = mobjOrderSnapshot.internalRefId;
                }
                txtSecId.Text = mobjOrderSnapshot.security;

                checkForRetainClient();
                txtQty1.Focus();
            }
            catch (Exception e)
            {
                clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.mobjExcepLog, "Cum MBP-ORDER  ENTRY", "", e, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.White, "", clsConstantsEnums.EnumRequestType.Response);
            }
        }

        /// <summary>
        /// CalcOutstdExecQtyForOEForm
        /// </summary>
        private double CalcOutstdExecQtyForOEForm()
        {
            // Outstanding quantity is original minus previous, NSE outstanding, BSE outstanding
            // and executed, read from the blotterQty field; e.g. 100 − 10 − 5 − 5 − 30 = 50.
            return blotterQty.OriginalQuantity - blotterQty.PreviousQuantity - blotterQty.NseOutQuantity - blotterQty.BseOutQuantity - blotterQty.ExecutedQuantity;
        }
    }

}
