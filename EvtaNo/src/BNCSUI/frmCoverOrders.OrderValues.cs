/*
 * Checks the cover, trailing and bracket order entry form and copies its values into the
 * form-level mobjOrder object, returning true only after every check and lookup succeeds.
 * SetOrderValues first runs presence and price-relation checks in a fixed order. The first failure
 * writes a message to lblErrMsg, usually focuses the related control, and returns false. It then
 * resolves security details, client flags, exchange-specific pro/client fields, disclosed
 * quantity, session, product, market type, sequence number and trailing fields. A false return can
 * leave mobjOrder partly written, and any exception is logged and reported as false.
 */
namespace EvtaNo.BNCSUI
{
    public partial class frmCoverOrders: System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills mobjOrder from the form for the given transcode, order number and serial number.
        /// intTranscode is stored as a short in Transcode. slNo is taken by value, so the increment
        /// near the end changes only the SerialNo written here, not the caller's variable.
        /// </summary>
        private bool SetOrderValues(RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode intTranscode, long orderNO, short slNo)
        {
            // This stays false through every early return and is set to true only on the last
            // successful step.
            bool functionReturnValue = false;
            try
            {
                // Holds the date parsed from txtExpDate in the non-equity branches.
                System.DateTime passwordExpiryDt = default;
                string productVal = null;
                string dictOrdCode = null;
                // The disclosed quantity parsed from txtDisclQty, where blank text means 0. It
                // drives DiscQty for both exchanges.
                double disQty = 0.0;
                // OrderNo is set here and again with the same value before the exchange switch.
                mobjOrder.OrderNo = orderNO;
                // When the global organisation equals this literal and OPERATOR_SPEEDEX_USER is
                // 'W', Remarks gets the "SPD_" prefix plus the local IP address. Every other case
                // gets ";".
                if (RaldeVia.MiraVex.clsVariables.gstrOrganisation == "NORBENO" && RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER == 'W') {
                    mobjOrder.Remarks = "SPD_" + RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetLocalIPAddr();
                }
                else {
                    mobjOrder.Remarks = ";";
                }
                // Only the first failing check is reported, so the order of these blocks decides
                // which message the user sees when several fields are wrong.
                if (txtSecurityId.Text.Length == 0)
                {
                    lblErrMsg.Text = " Security can not be blank";
                    txtSecurityId.Focus();
                    return functionReturnValue;
                }
                
                if (txtQty.Text.Length == 0)
                {
                    lblErrMsg.Text = " Quantity can not be blank";
                    txtQty.SelectAll();
                    txtQty.Focus();
                    return functionReturnValue;
                }
                
                // This compares the raw text, so only the exact string "0" is rejected here. The
                // number itself is parsed later with Convert.ToInt32.
                if (txtQty.Text == "0")
                {
                    lblErrMsg.Text = " Quantity can not be 0";
                    txtQty.SelectAll();
                    txtQty.Focus();
                    return functionReturnValue;
                }
                
                // A "Cover" order needs Leg2 and trigger prices. Every other order type goes
                // through the trailing checks instead: trail trigger, trail leg2 price, trail
                // amount and, for some types, book profit.
                if (cboOrdType.Text.Trim() == "Cover")
                {
                    if (txtLeg2Price.Text.Length == 0)
                    {
                        lblErrMsg.Text = " Leg2Price can not be blank";
                        txtLeg2Price.Focus();
                        return functionReturnValue;
                    }
                    
                    // The trigger checks apply only while the trigger box is visible, so a hidden
                    // trigger field skips them even when it is blank.
                    if (txtTriggerPrice.Visible == true && txtTriggerPrice.Text == "")
                    {
                        lblErrMsg.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmCoverOrders_TrgPrcBlank");
                        txtTriggerPrice.Focus();
                        return functionReturnValue;
                    }
                    
                    if (txtTriggerPrice.Visible && txtTriggerPrice.Text == "0")
                    {
                        lblErrMsg.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmCoverOrders_TrgPrcNotZero");
                        txtTriggerPrice.SelectAll();
                        txtTriggerPrice.Focus();
                        return functionReturnValue;
                    }
                    
                }
                else
                {
                    // Same blank and "0" rules as the cover trigger, applied to the trailing
                    // trigger box and gated on its visibility.
                    if (txtTrlTgPrice.Visible && txtTrlTgPrice.Text == "")
                    {
                        lblErrMsg.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmCoverOrders_TrgPrcBlank");
                        txtTrlTgPrice.Focus();
                        return functionReturnValue;
                    }
                    
                    if (txtTrlTgPrice.Visible && txtTrlTgPrice.Text == "0")
                    {
                        lblErrMsg.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmCoverOrders_TrgPrcNotZero");
                        txtTrlTgPrice.SelectAll();
                        txtTrlTgPrice.Focus();
                        return functionReturnValue;
                    }
                    
                    if (txtTrlLeg2Price.Text.Length == 0)
                    {
                        lblErrMsg.Text = "Price can not be blank";
                        txtTrlLeg2Price.Focus();
                        return functionReturnValue;
                    }
                    
                    // The zero and negative checks together mean the parsed trail amount must be
                    // strictly greater than 0 to pass.
                    if (RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrailAmt.Text) == 0)
                    {
                        lblErrMsg.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmCoverOrders_TrlAmtNotZero");
                        txtTrailAmt.Focus();
                        return functionReturnValue;
                    }
                    
                    if (RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrailAmt.Text) < 0)
                    {
                        lblErrMsg.Text = "Trail Amount cannot be less than zero.";
                        txtTrailAmt.Focus();
                        return functionReturnValue;
                    }
                    
                    // Book profit is required and must be non-zero for these three order type
                    // names. The reference price in txtTrlLeg1Price is required only for
                    // "Bracket".
                    if (cboOrdType.Text == "Bracket" || cboOrdType.Text == "TSL Lmt with Book Profit" || cboOrdType.Text == "TSL Mkt with Book Profit")
                    {
                        if (txtBookProfit.Text.Length == 0)
                        {
                            lblErrMsg.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmCoverOrders_BPPrcNotBlank");
                            txtBookProfit.Focus();
                            return functionReturnValue;
                        }
                        
                        if (RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtBookProfit.Text.Trim()) == 0)
                        {
                            lblErrMsg.Text = "Book Profit cannot be 0.";
                            txtBookProfit.Focus();
                            return functionReturnValue;
                        }
                        
                        if (txtTrlLeg1Price.Text.Length == 0 && cboOrdType.Text == "Bracket")
                        {
                            lblErrMsg.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmCoverOrders_RefPrcNotBlank");
                            txtTrlLeg1Price.Focus();
                            return functionReturnValue;
                        }
                        
                    }
                    
                }
                
                // Client and product presence are checked only after the order-type-specific
                // fields.
                if (txtClientId.Text.Length == 0)
                {
                    lblErrMsg.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmCoverOrders_ClientIdNotBlank");
                    txtClientId.Focus();
                    return functionReturnValue;
                }
                
                if (cboProductID.Text.Length == 0)
                {
                    lblErrMsg.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmCoverOrders_ProductNotBlank");
                    cboProductID.Focus();
                    return functionReturnValue;
                }
                
                // For a cover order the side comes from the leg1 label text. On BUY PRICE with a
                // priced leg1, the trigger must not be below the leg1 price: leg1 100 with trigger
                // 99 is rejected, and trigger 100 passes. A leg1 of "MKT" skips the comparison.
                if (cboOrdType.Text.Trim() == "Cover")
                {
                    if (lblLeg1Price.Text.ToUpper() == "BUY PRICE")
                    {
                        if (txtLeg1Price.Text != "MKT" && RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtTriggerPrice.Text) < RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtLeg1Price.Text))
                        {
                            txtTriggerPrice.Focus();
                            lblErrMsg.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmCoverOrders_TrgPrcHigherSellPrc");
                            return functionReturnValue;
                        }
                        
                    }
                    else if (lblLeg1Price.Text.ToUpper() == "SELL PRICE" && txtLeg1Price.Text != "MKT" && RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtTriggerPrice.Text) > RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtLeg1Price.Text))
                    {
                        txtTriggerPrice.Focus();
                        lblErrMsg.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmCoverOrders_TrgPrcHigherBuyPrc");
                        return functionReturnValue;
                    }
                    
                }
                else if (lblTrlLeg2Price.Text.ToUpper() == "BUY PRICE")
                {
                    // On the buy side the trail trigger must not exceed a priced leg2: leg2 100
                    // with trigger 101 is rejected.
                    if (txtTrlLeg2Price.Text != "MKT" && RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrlTgPrice.Text) > RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrlLeg2Price.Text) && ckbModifyMkt.Checked == false)
                    {
                        txtTriggerPrice.Focus();
                        lblErrMsg.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmCoverOrders_TrgPrcHigherBuyPrc");
                        return functionReturnValue;
                    }
                    
                    // The trigger must be strictly above the last traded price in txtLtp. With
                    // txtLtp at 100, a trigger of 100 is rejected and 100.5 passes.
                    if (RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrlTgPrice.Text) <= RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtLtp.Text) && ckbModifyMkt.Checked == false)
                    {
                        txtTriggerPrice.Focus();
                        lblErrMsg.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmCoverOrders_TrgPrcHigherTrlAtPrc");
                        return functionReturnValue;
                    }
                    
                    // When book profit is entered, txtLtp must be strictly above it. With txtLtp
                    // at 100, a book profit of 100 is rejected and 99 passes.
                    if (txtBookProfit.Text.Trim() != "" && RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtLtp.Text) <= RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtBookProfit.Text) && ckbModifyMkt.Checked == false)
                    {
                        txtBookProfit.Focus();
                        lblErrMsg.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmCoverOrders_TrlPrcHigherBPPrc");
                        return functionReturnValue;
                    }
                    
                }
                else if (lblTrlLeg2Price.Text.ToUpper() == "SELL PRICE")
                {
                    // Sell-side mirror: the trail trigger must not be below a priced leg2. Like
                    // the buy side, this is skipped when ckbModifyMkt is checked.
                    if (txtTrlLeg2Price.Text != "MKT" && RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrlTgPrice.Text) < RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrlLeg2Price.Text) && ckbModifyMkt.Checked == false)
                    {
                        txtTriggerPrice.Focus();
                        lblErrMsg.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmCoverOrders_TrgPrcLowerSellPrc");
                        return functionReturnValue;
                    }
                    
                    // The trigger must be strictly below txtLtp. With txtLtp at 100, a trigger of
                    // 100 is rejected and 99.5 passes.
                    if (RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrlTgPrice.Text) >= RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtLtp.Text) && ckbModifyMkt.Checked == false)
                    {
                        txtTriggerPrice.Focus();
                        lblErrMsg.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmCoverOrders_TrgPrcLowerTrlAtPrc");
                        return functionReturnValue;
                    }
                    
                    // Unlike the buy side, a book profit that parses to 0 is ignored here.
                    // Otherwise txtLtp must be strictly below it, so with txtLtp at 100 a book
                    // profit of 100 is rejected and 101 passes.
                    if (txtBookProfit.Text.Trim() != "" && RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtBookProfit.Text) != 0 && RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtLtp.Text) >= RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtBookProfit.Text) && ckbModifyMkt.Checked == false)
                    {
                        txtBookProfit.Focus();
                        lblErrMsg.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmCoverOrders_TrlPrcLowerBPPrc");
                        return functionReturnValue;
                    }
                    
                }
                
                // This value is overwritten near the end by the number from
                // GetOrderSequenceNumber.
                mobjOrder.SeqNumber = 123;
                mobjOrder.Transcode = (short)intTranscode;
                mobjOrder.Exchange = cboExchId.Text;
                mobjOrder.InternalRefID = 0;
                mobjOrder.Symbol = txtSecurityId.Text.Trim();
                mobjOrder.Instrument = cboInstrument.Text;
                mobjOrder.EntityID = RaldeVia.MiraVex.clsVariables.gstrEntityID;
                mobjOrder.ClientID = txtClientId.Text.Trim();
                mobjOrder.OptType = cboOptType.Text;
                // This parsed strike price is what gets passed to ValidateSecurity. The derivative
                // branches then reset it after the lookup.
                mobjOrder.StrikePrice = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtStkPrc.Text);
                // The instrument picks the segment. "EQUITY" gives "E" and uses the typed security
                // id directly. The four listed instruments give "F", and everything else gives
                // "D". Both non-equity branches validate the security to obtain its id.
                if (cboInstrument.Text == "EQUITY")
                {
                    mobjOrder.Segment = "E";
                    mobjOrder.SecurityID = txtSecurityId.Text.Trim();
                    mobjOrder.GiveUpFlg = "0";
                }
                else if (cboInstrument.Text == "OPTCUR" || cboInstrument.Text == "FUTCUR" || cboInstrument.Text == "FUTIRC" || cboInstrument.Text == "FUTIRT")
                {
                    string strErrMsg = string.Empty;                    
                    bool blnValidate = false;                    
                    if (txtExpDate.Text != "")
                    {
                        // Convert.ToDateTime uses the current culture. Text it cannot parse
                        // throws, which lands in the catch block and returns false.
                        passwordExpiryDt = System.Convert.ToDateTime(txtExpDate.Text);
                        System.DateTime EMIPasswordExpiryDt = passwordExpiryDt.Date;
                        // Builds the expiry as two-digit day, two-digit month and full year,
                        // separated by slashes. This string is what ValidateSecurity receives as
                        // the expiry.
                        string strEXpDateTime = EMIPasswordExpiryDt.Day.ToString("00") + "/" + EMIPasswordExpiryDt.Month.ToString("00") +"/" + EMIPasswordExpiryDt.Year.ToString();
                        mobjOrder.ExpDt = strEXpDateTime;
                    }
                    else
                    {
                        mobjOrder.ExpDt = "";
                    }
                    
                    mobjOrder.Segment = "F";
                    // ValidateSecurity returns the security details and reports success and a
                    // message through the out parameters. Exchange, Symbol, OptType and
                    // StrikePrice must already be set on mobjOrder because they are read from it
                    // here.
                    mobjOrder.SecDtls = RaldeVia.MiraVex.clsBALCommon.gobjclsValidation.ValidateSecurity(txtClientId.Text, mobjOrder.Exchange, mobjOrder.Symbol, cboInstrument.Text, mobjOrder.ExpDt, mobjOrder.OptType, mobjOrder.StrikePrice, (long)mobjOrder.InternalRefID, out blnValidate, out strErrMsg);
                    if (blnValidate == false)
                    {
                        lblErrMsg.Text = strErrMsg;
                        txtSecurityId.Focus();
                        // blnValidate is false at this point, so this is the same as returning
                        // false, with the lookup's message shown.
                        return blnValidate;
                    }
                    
                    // The exchange security id is read from the returned details under this key,
                    // replacing the typed symbol.
                    mobjOrder.SecurityID = mobjOrder.SecDtls["SEM_SMST_SECURITY_ID"].ToString();
                    // coll_FUTURES is indexed by the trimmed instrument name. False keeps a strike
                    // price and option type. True clears both, so a futures order goes out with
                    // strike 0 and no option type.
                    if ((RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.coll_FUTURES[cboInstrument.Text.Trim()]) == false)
                    {
                        double dblStrikePrice = 0;
                        // double.TryParse leaves 0 when the text is not a number, so an
                        // unparseable strike becomes 0 rather than an error.
                        double.TryParse(txtStkPrc.Text, out dblStrikePrice);
                        mobjOrder.StrikePrice = dblStrikePrice;
                        mobjOrder.OptType = cboOptType.Text;
                    }
                    else
                    {
                        mobjOrder.StrikePrice = 0;
                        mobjOrder.OptType = string.Empty;
                    }
                    
                    // Derivative orders carry "P" here, where the equity branch sets "0".
                    mobjOrder.GiveUpFlg = "P";
                }
                else
                {
                    // Mirrors the currency and interest branch above. Only Segment, "D" here,
                    // differs.
                    string strErrMsg = string.Empty;                    
                    bool blnValidate = false;                    
                    if (txtExpDate.Text != "")
                    {
                        passwordExpiryDt = System.Convert.ToDateTime(txtExpDate.Text);
                        System.DateTime EMIPasswordExpiryDt = passwordExpiryDt.Date;
                        string strEXpDateTime = EMIPasswordExpiryDt.Day.ToString("00") + "/" + EMIPasswordExpiryDt.Month.ToString("00") +"/" + EMIPasswordExpiryDt.Year.ToString();
                        mobjOrder.ExpDt = strEXpDateTime;
                    }
                    else
                    {
                        mobjOrder.ExpDt = "";
                    }
                    
                    mobjOrder.Segment = "D";
                    mobjOrder.SecDtls = RaldeVia.MiraVex.clsBALCommon.gobjclsValidation.ValidateSecurity(txtClientId.Text, mobjOrder.Exchange, mobjOrder.Symbol, cboInstrument.Text, mobjOrder.ExpDt, mobjOrder.OptType, mobjOrder.StrikePrice, (long)mobjOrder.InternalRefID, out blnValidate, out strErrMsg);
                    if (blnValidate == false)
                    {
                        lblErrMsg.Text = strErrMsg;
                        txtSecurityId.Focus();
                        return blnValidate;
                    }
                    
                    mobjOrder.SecurityID = mobjOrder.SecDtls["SEM_SMST_SECURITY_ID"].ToString();
                    if ((RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.coll_FUTURES[cboInstrument.Text.Trim()]) == false)
                    {
                        double dblStrikePrice = 0;
                        double.TryParse(txtStkPrc.Text, out dblStrikePrice);
                        mobjOrder.StrikePrice = dblStrikePrice;
                        mobjOrder.OptType = cboOptType.Text;
                    }
                    else
                    {
                        mobjOrder.StrikePrice = 0;
                        mobjOrder.OptType = string.Empty;
                    }
                    
                    mobjOrder.GiveUpFlg = "P";
                }
                
                //check user type & also check retail FI flag for that account
                string strRetailFI_Flg;
                string strExchClientID;
                // Users whose login type differs from OPERATOR_SPEEDEX_USER get the retail FI flag
                // and exchange client id from GetRetailFIFlg. That id is also shown in
                // txtexchclientid, which the exchange switch below reads back.
                if (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType != RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetRetailFIFlg(mobjOrder.ClientID, out strRetailFI_Flg, out strExchClientID);
                    mobjOrder.RetailFiFlg = strRetailFI_Flg;
                    txtexchclientid.Text = strExchClientID;
                    mobjOrder.ExchClientID = strExchClientID;
                    mobjOrder.AccCode = strExchClientID;
                }
                else
                {
                    // For the matching user type the flag is fixed to "L", and the exchange client
                    // id is taken as typed in txtexchclientid.
                    mobjOrder.RetailFiFlg = "L";
                    mobjOrder.ExchClientID = txtexchclientid.Text;
                    mobjOrder.AccCode = txtexchclientid.Text;
                }
                
                mobjOrder.ParticipantType = "S";
                mobjOrder.ParticipantCode = "0";
                mobjOrder.CBrokerCode = "";
                // SerialNo is set to the incoming number here. It is set again at the end,
                // incremented unless the order is in modify mode.
                mobjOrder.OrderNo = orderNO;
                mobjOrder.SerialNo = slNo;
                mobjOrder.UV = '0';
                mobjOrder.OC = 'O';
                mobjOrder.MITFlg = "0";
                mobjOrder.Settler = "";
                mobjOrder.CustID = txtCustId.Text;
                mobjOrder.MKTFlg = "0";
                // The first character of the buy/sell combo text becomes the indicator. Empty text
                // makes Substring throw, which is caught and returns false.
                mobjOrder.BuySellIndicator = System.Convert.ToChar(cboBuySell.Text.Substring(0, 1));
                disQty = 0;
                
                if (txtDisclQty.Text.Trim() == "")
                {
                    disQty = 0;
                }
                else
                {
                    disQty = System.Convert.ToDouble(txtDisclQty.Text);
                }
                
                // Only "NSE" and "BSE" get exchange-specific handling. For any other exchange text
                // this method leaves ProCli unassigned and Settler as the empty string set above.
                switch (cboExchId.Text)
                {
                    case "NSE":
                        mobjOrder.ProCli = cboProClient.Text;
                        // Settler carries the customer id when one is typed.
                        if (txtCustId.Text.Trim() != "")
                        {
                            mobjOrder.Settler = txtCustId.Text;
                        }
                        else
                        {
                            mobjOrder.Settler = "";
                        }
                        
                        // CLI, FI and CLI-PRO take client and account code from the text boxes.
                        // OWN and PRO set ClientID to "0", which the later PRO/OWN switch replaces
                        // again. NCIT sets only Settler, and WHS forces ProCli.
                        switch (cboProClient.Text)
                        {
                            case "CLI":
                                mobjOrder.ClientID = txtClientId.Text.Trim();
                                mobjOrder.ProCli = cboProClient.Text;
                                mobjOrder.AccCode = txtexchclientid.Text;
                                break;
                            case "FI":
                                mobjOrder.ClientID = txtClientId.Text.Trim();
                                mobjOrder.AccCode = txtexchclientid.Text;
                                break;
                            case "CLI-PRO":
                                mobjOrder.ProCli = cboProClient.Text;
                                mobjOrder.ClientID = txtClientId.Text.Trim();
                                mobjOrder.AccCode = txtexchclientid.Text;
                                break;
                            case "NCIT":
                                mobjOrder.Settler = "NCIT";
                                break;
                            case "WHS":
                                mobjOrder.ProCli = "WHS";
                                break;
                            case "OWN":
                                mobjOrder.ProCli = cboProClient.Text;
                                mobjOrder.ClientID = "0";
                                break;
                            case "PRO":
                                mobjOrder.ProCli = cboProClient.Text;
                                mobjOrder.ClientID = "0";
                                break;
                            default:
                                mobjOrder.ProCli = cboProClient.Text;
                                break;
                        }
                        
                        if (cboBookType.Text == "AU")
                        {
                            mobjOrder.AuctionNo = 0;
                        }
                        else
                        {
                            mobjOrder.AuctionNo = 0;
                        }
                        
                        // For an NSE cover order, leg1 is sent as a market price of 0 and leg2
                        // uses the typed Leg2 price as both type text and parsed price.
                        if (cboOrdType.Text.Trim() == "Cover")
                        {
                            mobjOrder.Leg1PriceType = "MKT";
                            mobjOrder.Leg1OrdPrice = 0;
                            mobjOrder.Leg2PriceType = txtLeg2Price.Text;
                            mobjOrder.Leg2OrdPrice = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtLeg2Price.Text);
                        }
                        
                        break;
                    case "BSE":
                        mobjOrder.ProCli = cboProClient.Text;
                        mobjOrder.Settler = "";
                        // Same pro/client split as NSE, without a default case. OWN and PRO first
                        // copy the current client id into AccCode, so the account code keeps the
                        // typed client before ClientID is cleared.
                        switch (cboProClient.Text)
                        {
                            case "CLI":
                                mobjOrder.ClientID = txtClientId.Text.Trim();
                                mobjOrder.AccCode = txtexchclientid.Text;
                                break;
                            case "FI":
                                mobjOrder.ClientID = txtClientId.Text.Trim();
                                mobjOrder.AccCode = txtexchclientid.Text;
                                break;
                            case "CLI-PRO":
                                mobjOrder.AccCode = txtexchclientid.Text;
                                mobjOrder.ClientID = txtClientId.Text.Trim();
                                break;
                            case "NCIT":
                                mobjOrder.Settler = "NCIT";
                                break;
                            case "OWN":
                                mobjOrder.AccCode = mobjOrder.ClientID;
                                mobjOrder.ClientID = "0";
                                break;
                            case "PRO":
                                mobjOrder.AccCode = mobjOrder.ClientID;
                                mobjOrder.ClientID = "0";
                                break;
                        }
                        
                        mobjOrder.MKTFlg = "0";
                        
                        // On BSE the legs are filled whenever leg1 reads "MKT", whatever the order
                        // type.
                        if (txtLeg1Price.Text == "MKT")
                        {
                            mobjOrder.Leg1PriceType = "MKT";
                            mobjOrder.Leg1OrdPrice = 0;
                            mobjOrder.Leg2PriceType = txtLeg2Price.Text;
                            mobjOrder.Leg2OrdPrice = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtLeg2Price.Text);
                        }
                        
                        // The cast truncates, so a disclosed quantity of 150.7 becomes 150.
                        if (disQty == 0)
                        {
                            mobjOrder.DiscQty = 0;
                        }
                        else
                        {
                            mobjOrder.DiscQty = (int)disQty;
                        }
                        
                        break;
                    default:
                        break;
                }
              
                // The disclosed quantity is kept both as the raw text and as the integer DiscQty.
                // The integer is set here for every exchange, not only BSE.
                mobjOrder.DisclosedQty = "";
                mobjOrder.DisclosedQty = txtDisclQty.Text;
                
                if (disQty == 0)
                {
                    mobjOrder.DiscQty = 0;
                }
                else
                {
                    mobjOrder.DiscQty = (int)disQty;
                }
                
                mobjOrder.OrdType = cboOrdType.Text;
                mobjOrder.MktType = cboBookType.Text;
                mobjOrder.BookType = cboBookType.Text;
                // Convert.ToInt32 throws on text that is not a whole number, such as "10.5", which
                // is caught and returns false.
                mobjOrder.TotQty = System.Convert.ToInt32(txtQty.Text);
                
                // Only book type "SL" sets the stop-loss flag and takes the trigger price. If the
                // trigger box is blank, TrgPrice keeps whatever value it already held. All other
                // book types send 0.
                switch (cboBookType.Text)
                {
                    case "SL":
                        if (txtTriggerPrice.Text != "")
                        {
                            mobjOrder.TrgPrice = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtTriggerPrice.Text);
                        }
                        
                        mobjOrder.StopLossFlg = "1";
                        break;
                    case "AU":
                        mobjOrder.TrgPrice = 0;
                        mobjOrder.StopLossFlg = "0";
                        mobjOrder.ParticipantType = "S";
                        break;
                    default:
                        mobjOrder.TrgPrice = 0;
                        mobjOrder.StopLossFlg = "0";
                        break;
                }
                
                
                // This runs after the exchange switch, so PRO and OWN orders always end with this
                // client id. The D2C1 and CA client type lookups below use it.
                switch (cboProClient.Text)
                {
                    case "PRO":
                    case "OWN":
                        mobjOrder.ClientID = "DEF_CLIENT_ID";
                        break;
                }
                
                mobjOrder.MFFlg = "0";
                mobjOrder.MinFillQty = 0;
                mobjOrder.CBrokerCode = "";
                mobjOrder.AONFlg = "0";
                mobjOrder.GoodTillDt = "";
                
                if (mobjOrder.AONFlg == "1")
                {
                    mobjOrder.MinFillQty = mobjOrder.TotQty;
                    mobjOrder.DiscQty = 0;
                    mobjOrder.DiscQtyRem = 0;
                }
                
                // SourceFlg records the login user type. The D2C1 flag is looked up for the final
                // ClientID.
                mobjOrder.SourceFlg = RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType;
                mobjOrder.D2C1Flg = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetD2C1Flag(mobjOrder.ClientID);
                
                if (cboInstrument.Text == "EQUITY")
                {
                    // Only equity orders get a series indicator, looked up by the resolved
                    // security id and exchange.
                    mobjOrder.SecSeriesInd = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetSecuritySeries(mobjOrder.SecurityID, cboExchId.Text);
                }
                
                mobjOrder.CAClientType =(short) RaldeVia.MiraVex.clsBALCommon.gobjclsValidation.GetCAClientType(mobjOrder.ClientID);
                mobjOrder.Session = lblSession.Text;
                
                // The session label sets the session type: PreOpen 'O', Open 'N', PostClose 'P',
                // and any unlisted text 'N'. PreOpenEnd leaves the type unchanged. In PreOpen, BSE
                // discloses the full quantity and other exchanges disclose nothing.
                switch (lblSession.Text)
                {
                    case "PreOpen":
                        mobjOrder.OrdSessType = 'O';
                        if (mobjOrder.Exchange == "BSE")
                        {
                            mobjOrder.DiscQty = System.Convert.ToInt32(txtQty.Text);
                        }
                        else
                        {
                            mobjOrder.DiscQty = 0;
                        }
                        break;
                    case "Open":
                        mobjOrder.OrdSessType = 'N';
                        break;
                    case "PostClose":
                        mobjOrder.OrdSessType = 'P';
                        break;
                    case "PreOpenEnd":
                        break;
                    default:
                        mobjOrder.OrdSessType = 'N';
                        break;
                }
                
                mobjOrder.Product = cboProductID.Text;
                // A product missing from ProductValues leaves productVal null. Convert.ToChar then
                // throws for null or for any value that is not exactly one character, ending in
                // the catch block.
                RaldeVia.MiraVex.clsConstantsEnums.ProductValues.TryGetValue(cboProductID.Text, out productVal);
                mobjOrder.ProdID = System.Convert.ToChar(productVal);
                
                // DiscQtyRem and DQFlg are derived from DiscQty as it stands now. The exchange
                // adjustments further down change DiscQty without recomputing DQFlg.
                mobjOrder.DiscQtyRem = mobjOrder.DiscQty;
                if (mobjOrder.DiscQty != 0)
                {
                    mobjOrder.DQFlg = "1";
                }
                else
                {
                    mobjOrder.DQFlg = "0";
                }
                
                // Market type comes from exchange, book type and segment, replacing the book type
                // copied into MktType earlier. An empty result blocks the order.
                string mktTypeVar = GetMktType(cboExchId.Text, cboBookType.Text, mobjOrder.Segment);
                
                if (mktTypeVar == string.Empty)
                {
                    lblErrMsg.Text = "No record for selected exchange, Contact System Admin";
                    return false;
                }
                else
                {
                    mobjOrder.MktType = mktTypeVar;
                }
                
                mobjOrder.OrdQty = mobjOrder.TotQty;
                // The fetched sequence number is cast to int and kept in the global SeqNoForEq as
                // well as on the order.
                RaldeVia.MiraVex.clsVariables.SeqNoForEq = (int)RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                mobjOrder.SeqNumber = RaldeVia.MiraVex.clsVariables.SeqNoForEq;
                // The time uses a 12-hour clock with an AM/PM designator in the current culture.
                mobjOrder.OrderTime = System.DateTime.Now.ToString("hh:mm:ss tt");
                
                // In PreOpen, BSE discloses the whole quantity and NSE discloses none. Outside
                // PreOpen, a BSE order with no disclosed quantity discloses all of it: quantity
                // 500 with a blank disclosed quantity gives DiscQty and DiscQtyRem of 500. NSE
                // keeps its value.
                if (lblSession.Text == "PreOpen")
                {
                    if (cboExchId.Text == "BSE")
                    {
                        mobjOrder.DiscQty = mobjOrder.TotQty;
                    }
                    else if (cboExchId.Text == "NSE")
                    {
                        mobjOrder.DiscQty = 0;
                    }
                }
                else
                {
                    if (cboExchId.Text == "BSE")
                    {
                        if (mobjOrder.DiscQty == 0)
                        {
                            mobjOrder.DiscQty = mobjOrder.TotQty;
                            mobjOrder.DiscQtyRem = mobjOrder.TotQty;
                        }
                        else
                        {
                            mobjOrder.DiscQty = mobjOrder.DiscQty;
                        }
                    }
                    else if (cboExchId.Text == "NSE")
                    {
                        if (mobjOrder.DiscQty == 0)
                        {
                            mobjOrder.DiscQty = 0;
                        }
                        else
                        {
                            mobjOrder.DiscQty = mobjOrder.DiscQty;
                        }
                    }
                }
                
                // E-MARGIN orders set BasketOrdNo and Reserved. When either global modify flag is
                // set, BasketOrdNo is 0. Otherwise it is the date picker's date written as
                // yyyyMMdd and stored as an eight-digit number.
                if (cboProductID.Text.Trim() == "E-MARGIN")
                {
                    if (RaldeVia.MiraVex.clsVariables.gbModCanBuy || RaldeVia.MiraVex.clsVariables.gbModCanSELL)
                    {
                        mobjOrder.BasketOrdNo = 0;
                        if (cboProductID.Text != string.Empty)
                        {
                            // The ProductValues indexer throws for a product name it lacks, which
                            // is caught and returns false.
                            mobjOrder.Reserved = RaldeVia.MiraVex.clsConstantsEnums.ProductValues[cboProductID.Text.Trim()];
                        }
                    }
                    else
                    {
                        // Convert.ToDateTime throws on unparseable picker text, which ends in the
                        // catch block.
                        mobjOrder.BasketOrdNo = System.Convert.ToDouble(System.Convert.ToDateTime(dtEmargineDate.Text).Date.ToString("yyyyMMdd"));
                        if (cboProductID.Text != string.Empty)
                        {
                            mobjOrder.Reserved = RaldeVia.MiraVex.clsConstantsEnums.ProductValues[cboProductID.Text.Trim()];
                        }
                    }
                }
                
                // The remaining quantity starts at the full order quantity.
                mobjOrder.TotQtyRem = System.Convert.ToInt32(txtQty.Text);
                // An order type missing from dictOrderType leaves dictOrdCode null, and
                // Convert.ToInt16 turns a null string into 0. Non-numeric codes throw.
                RaldeVia.MiraVex.clsConstantsEnums.dictOrderType.TryGetValue(cboOrdType.Text, out dictOrdCode);
                mobjOrder.ATOrderType =System.Convert.ToInt16( dictOrdCode);
                
                // The two market trailing types always send a leg2 price of 0, as does a blank
                // leg2 box. Other types send the parsed price.
                if (txtTrlLeg2Price.Text != "")
                {
                    if (cboOrdType.Text == "Trail SL Mkt" || cboOrdType.Text == "TSL Mkt with Book Profit")
                    {
                        mobjOrder.Leg2Price = 0;
                    }
                    else
                    {
                        mobjOrder.Leg2Price = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrlLeg2Price.Text);
                    }
                }
                else
                {
                    mobjOrder.Leg2Price = 0;
                }
                
                // TrailPrice comes from txtLtp and TrailAmt from the trail trigger box,
                // txtTrlTgPrice. txtTrailAmt is only validated above.
                if (txtLtp.Text != "")
                {
                    mobjOrder.TrailPrice =  RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtLtp.Text);
                }
                else
                {
                    mobjOrder.TrailPrice = 0;
                }
                
                if (txtTrlTgPrice.Text != "")
                {
                    mobjOrder.TrailAmt = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrlTgPrice.Text);
                }
                else
                {
                    mobjOrder.TrailAmt = 0;
                }
                
                if (txtBookProfit.Text != "")
                {
                    mobjOrder.BookProfit = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtBookProfit.Text);
                }
                else
                {
                    mobjOrder.BookProfit = 0;
                }
                
                // In modify mode the trailing reference id is reset to 0.
                if (mobjOrder.TrailingOrderMode == RaldeVia.MiraVex.clsOrderEntry.EnumOrderMode.MOD)
                {
                    mobjOrder.TrailingOrderRefID = System.Convert.ToDouble(0);
                }
                
                // The trail-type checkbox maps to 'Y' when checked and 'N' otherwise.
                if (ckbTrlType.Checked == true)
                {
                    mobjOrder.TrlAtMktFlag = 'Y';
                }
                else
                {
                    mobjOrder.TrlAtMktFlag = 'N';
                }
                
                // Modify mode keeps the incoming serial number. A new order uses the next one, so
                // slNo 3 gives SerialNo 4. Because short arithmetic is unchecked by default, 32767
                // would wrap to -32768.
                if (mobjOrder.TrailingOrderMode == RaldeVia.MiraVex.clsOrderEntry.EnumOrderMode.MOD)
                {
                    mobjOrder.SerialNo = slNo;
                }
                else
                {
                    slNo++;
                    mobjOrder.SerialNo = slNo;
                }
                
                functionReturnValue = true;
                return functionReturnValue;
            }
            catch (System.Exception ex)
            {
                
                // Every exception thrown above, including the parse failures noted earlier, is
                // logged as fatal under this method's name and reported to the caller as false. No
                // message is written to lblErrMsg in this case.
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.CRITICALERROR, "frmCoverOrders-SetOrderValues", "Exception", ex, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.FATAL, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.RESULT);
                return false;
            }
        }
    }
}
