/*
 * Builds and sends a "know your margin" request for the equity order on this form.
 * SendKnowYourMarginReq first checks the security against the exchange (except for "SOR") and then
 * runs ValidationsBeforeKnowYourMarginReq. Next it fills either the OE_REQUEST_OLD or the
 * OE_REQUEST structure from the form's controls and login data, chosen by clsVariables.oldORS. It
 * calls Twiddle, serializes the structure to bytes, locks the entry controls, starts tmrResp and
 * passes the bytes to the MDI form's SendDataToOrs. Any exception in either method is logged under
 * the method's name and is not rethrown.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia;
using RaldeVia.DrataVex.MarketWatch;
using FarPoint.Win.Spread.CellType;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using InterLib = RaldeVia.BRAVERELComponentLayer.InterLib;

namespace EvtaNo.BNCSUI
{
    public partial class frmOrderEntry : Form
    {
        /// <summary>
        /// Public per-form values whose names match the trailing and at-target fields of
        /// OE_REQUEST; the margin request below writes zeros to those request fields and does not
        /// read these.
        /// </summary>
        public double Leg2Price;
        public double TrailPrice;
        public double TrailAmt;
        public double BookProfit;
        public short ATOrderType;
        public double TrailingOrderRefID;
        #region ---Event Handlers---
        /// <summary>
        /// Returns early, with a message in lblErrMsg and nothing sent, when the security, the
        /// other validations or (for the old layout) the market type lookup fail; only a fully
        /// built request disables the controls and goes out.
        /// </summary>
        public void SendKnowYourMarginReq()
        {
            try
            {
                string strMarket;
                string strErrMsg = string.Empty;
                bool blnSecVal;
                string strMessage;
                DataRow objSecDataRow;
                // Stays null until one of the two layout branches serializes its structure; the
                // send at the end uses whichever branch ran.
                byte[] arrbyteDataToSend = null;
                // The security master lookup is skipped for "SOR", which routes across exchanges
                // and is sent with exchange id "ALL" further down.
                if (cboExchange.Text!="SOR")
                {
                  // The fixed segment "EQUITY" and the zero and empty filters leave the exchange
                  // and security id as the only inputs that vary; blnSecVal carries the outcome
                  // and the returned row is read only when it is true.
                  objSecDataRow = clsBALCommon.gobjclsValidation.ValidateSecurity(string.Empty, cboExchange.Text, txtSecId.Text.ToString(),"EQUITY", string.Empty, string.Empty, 0, 0, out blnSecVal, out strMessage);
                  if (blnSecVal == true)
                  {
                    string SE_EXCH_SECURITY_ID = objSecDataRow["SEM_EXCH_SECURITY_ID"].ToString();                    
                   
                  }
                  else
                  {
                    // Focus goes back to the security box so the user can correct it; validation
                    // of the other fields is not reached.
                    txtSecId.Focus();
                    lblErrMsg.Text = "Invalid security";
                    return;
                  }
                }              
                // Runs after the security check, so an unknown security is reported before any
                // quantity, price or client problem; strErrMsg comes back empty when the validator
                // itself hit an exception.
                if (ValidationsBeforeKnowYourMarginReq(out strErrMsg) == false)
                {
                    lblErrMsg.Text = strErrMsg;
                    return;
                }
                // A value of 1 selects the OE_REQUEST_OLD wire layout; any other value builds
                // OE_REQUEST, which also carries trailing fields, the user's IP address, a basket
                // type and an SOR indicator, and a Reserved area of 18 characters instead of 20.
                if (clsVariables.oldORS == 1)
                {
                    InteractiveStructure.OE_REQUEST_OLD OeReqOld;
                    OeReqOld = new InteractiveStructure.OE_REQUEST_OLD();
                    // The structure starts from a zero-filled buffer of its marshalled size, so
                    // every field not assigned below keeps whatever GetStructure yields from zero
                    // bytes.
                    OeReqOld = InterLib.StructureFactory<InteractiveStructure.OE_REQUEST_OLD>.GetStructure(new byte[Marshal.SizeOf(OeReqOld)]);
                    char SecSeriesInd;
                    SecSeriesInd = clsBALCommon.gobjclsFunction.GetSecuritySeries(txtSecId.Text, cboExchange.Text);
                    // Each request takes a fresh value from GetOrderSequenceNumber, cast to int
                    // for the header.
                    OeReqOld.IntReqHeader.SeqNo = (int)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                    // The header length is the marshalled size of the whole structure, so it
                    // follows the layout chosen in this branch.
                    OeReqOld.IntReqHeader.MsgLength = (short)Marshal.SizeOf(OeReqOld);
                    OeReqOld.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.OE_TRANS_INTERNAL_EQUITY_MARGIN_REQ);
                    if (cboExchange.Text != "SOR")
                    {
                        // PadRight only extends a text, so a 3-letter exchange such as "NSE"
                        // becomes 6 characters, while a text longer than the width would give a
                        // longer array.
                        OeReqOld.IntReqHeader.ExcgId = cboExchange.Text.PadRight(6).ToCharArray();
                    }
                    else
                    {
                        OeReqOld.IntReqHeader.ExcgId = "ALL".PadRight(6).ToCharArray();
                    }
                    // Convert.ToInt32 throws on a non-numeric login user id, which sends control
                    // straight to the catch with nothing sent.
                    OeReqOld.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                    OeReqOld.IntReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                    OeReqOld.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                    OeReqOld.SecurityId = txtSecId.Text.PadRight(12).ToCharArray();
                    OeReqOld.BookType = cboBook.Text.PadRight(2).ToCharArray();
                    OeReqOld.BuyOrSell = cboBuySell.Text.ToString().PadRight(1).ToCharArray();
                    OeReqOld.CBrokerCode = " ".PadRight(7).ToCharArray();
                    OeReqOld.ClientId = txtClientId.Text.PadRight(12).ToCharArray();
                    OeReqOld.DayFlag = "1".PadRight(1).ToCharArray();
                    // An empty disclosed quantity box means 0; any other text must parse as an int
                    // or the catch takes over.
                    if (txtDQQty.Text == "")
                    {
                        OeReqOld.DiscQty = 0;
                    }
                    else
                    {
                        OeReqOld.DiscQty = Convert.ToInt32(txtDQQty.Text);
                    }
                    // The remaining disclosed quantity starts equal to the disclosed quantity,
                    // since nothing of this request has traded.
                    OeReqOld.DiscQtyRemaining = OeReqOld.DiscQty;
                    OeReqOld.DQFlag = "0".PadRight(1).ToCharArray();
                    OeReqOld.EntityId = clsBALCommon.gobjclsLogin.EntityId.PadRight(12).ToCharArray();
                    OeReqOld.GoodTillDate = " ".PadRight(10).ToCharArray();
                    OeReqOld.GoodTillDays = 0;
                    OeReqOld.IOCFlag = "0".PadRight(1).ToCharArray();
                    OeReqOld.GTCFlag = "0".PadRight(1).ToCharArray();
                    // The market type comes from the exchange and book pair; an empty result is
                    // treated as a missing configuration row.
                    strMarket = GetMktType(cboExchange.Text, cboBook.Text);
                    if (strMarket == string.Empty)
                    {
                        // In the old layout this stops the request before any control is disabled,
                        // so the user can change exchange or book and try again.
                        lblErrMsg.Text = "No record for selected exchange, Contact System Admin";
                        return;
                    }
                    OeReqOld.MarketType = strMarket.PadRight(5).ToCharArray();
                    OeReqOld.MFFlag = "0".PadRight(1).ToCharArray();
                    OeReqOld.MinFillQty = 0;
                    if (txtPrice.Text == "MKT")
                    {
                        OeReqOld.MKTFlag = "1".PadRight(1).ToCharArray();
                        OeReqOld.Price = 0;
                    }
                    else
                    {
                        OeReqOld.MKTFlag = "0".PadRight(1).ToCharArray();
                        OeReqOld.Price = Convert.ToDouble(txtPrice.Text);
                    }
                    OeReqOld.OrderNum = 0;
                    OeReqOld.ParticipantCode = "0".PadRight(12).ToCharArray();
                    OeReqOld.ProCLi = cboProCli.Text.PadRight(1).ToCharArray();
                    OeReqOld.QtyFilledToday = 0;
                    OeReqOld.Remarks = txtRemark.Text.PadRight(24).ToCharArray();
                    OeReqOld.SerialNum = 1;
                    // Whitespace-only customer ids count as empty and give 30 spaces; otherwise
                    // the untrimmed text is padded to 30.
                    if (txtCustID.Text.Trim() != "")
                    {
                        OeReqOld.Settlor = txtCustID.Text.PadRight(30).ToCharArray();
                    }
                    else
                    {
                        OeReqOld.Settlor = " ".PadRight(30).ToCharArray();
                    }
                    OeReqOld.ParticipantType = "S".PadRight(1).ToCharArray();
                    OeReqOld.StopLossFlag = "0".PadRight(1).ToCharArray();
                    OeReqOld.ExchTcode = -6853;
                    // Both totals take the same parsed quantity, e.g. "100" gives TotalQty 100 and
                    // TotalQtyRemaining 100; an empty or non-numeric box throws into the catch.
                    OeReqOld.TotalQty = Convert.ToInt32(txtQty.Text);
                    OeReqOld.TotalQtyRemaining = Convert.ToInt32(txtQty.Text);
                    // An empty trigger box means trigger price 0; any other text is parsed as a
                    // double.
                    if (txtTrgrPrice.Text.Length == 0)
                    {
                        OeReqOld.TriggerPrice = 0;
                    }
                    else
                    {
                        OeReqOld.TriggerPrice = Convert.ToDouble(txtTrgrPrice.Text);
                    }
                    OeReqOld.SourceFlag = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray(); //Rev 24
                    OeReqOld.D2C1Flag = clsBALCommon.gobjclsFunction.GetD2C1Flag(txtClientId.Text.Trim()).PadRight(1).ToCharArray(); //Rev 24
                    // A blank order-instruction number sends InternalRefID 0; otherwise the text
                    // is parsed as a double.
                    if (txtOINo.Text.Trim() != "")
                    {
                        OeReqOld.InternalRefID = Convert.ToDouble(txtOINo.Text);
                    }
                    else
                    {
                        OeReqOld.InternalRefID = 0;
                    }

                    // The returned flag is copied as is with no padding, so its length decides the
                    // length of RetailFIFlag.
                    string strAIFFlag= clsBALCommon.gobjclsFunction.GetRetailFIFlg(txtClientId.Text);
                    OeReqOld.RetailFIFlag = strAIFFlag.ToCharArray();
                    OeReqOld.BasketOrderNo = 0;
                    OeReqOld.Reserved = " ".PadRight(20).ToCharArray();
                    string strProduct;
                    // If the product text has no entry, strProduct stays null; Convert.ToChar then
                    // throws, as it also does for a mapped value that is not exactly one
                    // character, and the catch logs it with nothing sent.
                    clsConstantsEnums.ProductValues.TryGetValue(cboProduct.Text, out strProduct);
                    char productId = Convert.ToChar(strProduct);
                    OeReqOld.ProductID = productId.ToString().PadRight(1).ToCharArray(); //Interactive 2
                    OeReqOld.OrderSessionType = 'N'.ToString().PadRight(1).ToCharArray();
                    // The series indicator was looked up at the top of this branch from the
                    // security id and exchange.
                    OeReqOld.SecSeriesInd = SecSeriesInd.ToString().ToCharArray();
                    OeReqOld.AuctionNum = 0;
                    OeReqOld.CAClientType = (short)clsBALCommon.gobjclsValidation.GetCAClientType(txtClientId.Text); //Interactive 2
                    OeReqOld.MktProtectPer = 0;
                    OeReqOld.OpenCloseFlg = "0".ToString().PadRight(1).ToCharArray();//('0'-Not Applicable,'O'-Open,'C'-Close,'S'-Short)
                    OeReqOld.MITFlag = "0".PadRight(1).ToCharArray();
                    OeReqOld.CoverUncoverFlg = "0".ToString().PadRight(1).ToCharArray();
                    // Proprietary ("PRO") and "FI" orders send a blank account code of 12 spaces;
                    // every other type sends the client id as the account code.
                    if (cboProCli.Text == "PRO" || cboProCli.Text == "FI")
                    {
                        OeReqOld.Acccode = " ".PadRight(12).ToCharArray();
                    }
                    else
                    {
                        OeReqOld.Acccode = txtClientId.Text.PadRight(12).ToCharArray();
                    }
                    OeReqOld.AONFlag = "0".PadRight(1).ToCharArray();
                    OeReqOld.GiveUpFlag = "0".PadRight(1).ToCharArray();
                    OeReqOld.BuyBackFlag = "N".PadRight(1).ToCharArray();
                    // The form's HandleInst is sent only when it is not '0' and an
                    // order-instruction number is present; for example HandleInst '5' with an
                    // empty txtOINo still sends "0".
                    if (this.HandleInst == '0')
                    {
                        OeReqOld.HandleInst = "0".ToString().ToCharArray();
                    }
                    else
                    {
                        if (txtOINo.Text.Trim().Length == 0)
                        {
                            OeReqOld.HandleInst = "0".ToString().ToCharArray();
                        }
                        else
                        {
                            OeReqOld.HandleInst = this.HandleInst.ToString().ToCharArray();
                        }
                    }
                    // The settlement type text is trimmed before the lookup and the result is
                    // narrowed to short for the field.
                    OeReqOld.ClientSettlemenType = (short)clsBALCommon.gobjclsFunction.GetSettlementType(cboSettType.Text.Trim());

                    // Twiddle runs after every field is set and just before RawSerialize, so it
                    // works on the final values.
                    OeReqOld.Twiddle();
                    arrbyteDataToSend = clsBALCommon.RawSerialize(OeReqOld);
                }
                else
                {
                    // Same field-by-field build as the old layout, plus the extra OE_REQUEST
                    // fields set near the end of this branch.
                    InteractiveStructure.OE_REQUEST OeReq;
                    OeReq = new InteractiveStructure.OE_REQUEST();
                    OeReq = InterLib.StructureFactory<InteractiveStructure.OE_REQUEST>.GetStructure(new byte[Marshal.SizeOf(OeReq)]);
                    char SecSeriesInd;
                    SecSeriesInd = clsBALCommon.gobjclsFunction.GetSecuritySeries(txtSecId.Text, cboExchange.Text);
                    OeReq.IntReqHeader.SeqNo = (int)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                    OeReq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(OeReq);
                    OeReq.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.OE_TRANS_INTERNAL_EQUITY_MARGIN_REQ);
                    if (cboExchange.Text != "SOR")
                    {
                        OeReq.IntReqHeader.ExcgId = cboExchange.Text.PadRight(6).ToCharArray();
                    }
                    else
                    {
                        OeReq.IntReqHeader.ExcgId = "ALL".PadRight(6).ToCharArray();
                    }
                    OeReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                    OeReq.IntReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                    OeReq.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                    OeReq.SecurityId = txtSecId.Text.PadRight(12).ToCharArray();
                    OeReq.BookType = cboBook.Text.PadRight(2).ToCharArray();
                    OeReq.BuyOrSell = cboBuySell.Text.ToString().PadRight(1).ToCharArray();
                    OeReq.CBrokerCode = " ".PadRight(7).ToCharArray();
                    OeReq.ClientId = txtClientId.Text.PadRight(12).ToCharArray();
                    OeReq.DayFlag = "1".PadRight(1).ToCharArray();
                    if (txtDQQty.Text == "")
                    {
                        OeReq.DiscQty = 0;
                    }
                    else
                    {
                        OeReq.DiscQty = Convert.ToInt32(txtDQQty.Text);
                    }
                    OeReq.DiscQtyRemaining = OeReq.DiscQty;
                    OeReq.DQFlag = "0".PadRight(1).ToCharArray();
                    OeReq.EntityId = clsBALCommon.gobjclsLogin.EntityId.PadRight(12).ToCharArray();
                    OeReq.GoodTillDate = " ".PadRight(10).ToCharArray();
                    OeReq.GoodTillDays = 0;
                    OeReq.IOCFlag = "0".PadRight(1).ToCharArray();
                    OeReq.GTCFlag = "0".PadRight(1).ToCharArray();
                    // In this layout an empty market type only puts the message in lblErrMsg; the
                    // method carries on, MarketType keeps its value from the zero-filled start,
                    // and the request is still sent.
                    strMarket = GetMktType(cboExchange.Text, cboBook.Text);
                    if (strMarket == string.Empty)
                    {
                        lblErrMsg.Text = "No record for selected exchange, Contact System Admin";
                    }
                    else
                    {
                        OeReq.MarketType = strMarket.PadRight(5).ToCharArray();
                    }
                    OeReq.MFFlag = "0".PadRight(1).ToCharArray();
                    OeReq.MinFillQty = 0;
                    if (txtPrice.Text == "MKT")
                    {
                        OeReq.MKTFlag = "1".PadRight(1).ToCharArray();
                        OeReq.Price = 0;
                    }
                    else
                    {
                        OeReq.MKTFlag = "0".PadRight(1).ToCharArray();
                        OeReq.Price = Convert.ToDouble(txtPrice.Text);
                    }
                    OeReq.OrderNum = 0;
                    OeReq.ParticipantCode = "0".PadRight(12).ToCharArray();
                    OeReq.ProCLi = cboProCli.Text.PadRight(1).ToCharArray();
                    OeReq.QtyFilledToday = 0;
                    OeReq.Remarks = txtRemark.Text.PadRight(24).ToCharArray();
                    OeReq.SerialNum = 1;
                    if (txtCustID.Text.Trim() != "")
                    {
                        OeReq.Settlor = txtCustID.Text.PadRight(30).ToCharArray();
                    }
                    else
                    {
                        OeReq.Settlor = " ".PadRight(30).ToCharArray();
                    }
                    OeReq.ParticipantType = "S".PadRight(1).ToCharArray();
                    OeReq.StopLossFlag = "0".PadRight(1).ToCharArray();
                    OeReq.ExchTcode = -6853;
                    OeReq.TotalQty = Convert.ToInt32(txtQty.Text);
                    OeReq.TotalQtyRemaining = Convert.ToInt32(txtQty.Text);
                    if (txtTrgrPrice.Text.Length == 0)
                    {
                        OeReq.TriggerPrice = 0;
                    }
                    else
                    {
                        OeReq.TriggerPrice = Convert.ToDouble(txtTrgrPrice.Text);
                    }
                    OeReq.SourceFlag = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray(); //Rev 24
                    OeReq.D2C1Flag = clsBALCommon.gobjclsFunction.GetD2C1Flag(txtClientId.Text.Trim()).PadRight(1).ToCharArray(); //Rev 24
                    if (txtOINo.Text.Trim() != "")
                    {
                        OeReq.InternalRefID = Convert.ToDouble(txtOINo.Text);
                    }
                    else
                    {
                        OeReq.InternalRefID = 0;
                    }
                    string strAIFFlag = clsBALCommon.gobjclsFunction.GetRetailFIFlg(txtClientId.Text);
                    OeReq.RetailFIFlag = strAIFFlag.ToCharArray();
                    OeReq.BasketOrderNo = 0;
                    // Two characters shorter than the old layout's Reserved area.
                    OeReq.Reserved = " ".PadRight(18).ToCharArray();
                    string strProduct;
                    clsConstantsEnums.ProductValues.TryGetValue(cboProduct.Text, out strProduct);
                    char productId = Convert.ToChar(strProduct);
                    OeReq.ProductID = productId.ToString().PadRight(1).ToCharArray(); //Interactive 2
                    OeReq.OrderSessionType = 'N'.ToString().PadRight(1).ToCharArray();
                    OeReq.SecSeriesInd = SecSeriesInd.ToString().ToCharArray();
                    OeReq.AuctionNum = 0;
                    OeReq.CAClientType = (short)clsBALCommon.gobjclsValidation.GetCAClientType(txtClientId.Text); //Interactive 2
                    OeReq.MktProtectPer = 0;
                    OeReq.OpenCloseFlg = "0".ToString().PadRight(1).ToCharArray();//('0'-Not Applicable,'O'-Open,'C'-Close,'S'-Short)
                    OeReq.MITFlag = "0".PadRight(1).ToCharArray();
                    OeReq.CoverUncoverFlg = "0".ToString().PadRight(1).ToCharArray();
                    if (cboProCli.Text == "PRO" || cboProCli.Text == "FI")
                    {
                        OeReq.Acccode = " ".PadRight(12).ToCharArray();
                    }
                    else
                    {
                        OeReq.Acccode = txtClientId.Text.PadRight(12).ToCharArray();
                    }
                    OeReq.AONFlag = "0".PadRight(1).ToCharArray();
                    OeReq.GiveUpFlag = "0".PadRight(1).ToCharArray();
                    OeReq.BuyBackFlag = "N".PadRight(1).ToCharArray();
                    if (this.HandleInst == '0')
                    {
                        OeReq.HandleInst = "0".ToString().ToCharArray();
                    }
                    else
                    {
                        if (txtOINo.Text.Trim().Length == 0)
                        {
                            OeReq.HandleInst = "0".ToString().ToCharArray();
                        }
                        else
                        {
                            OeReq.HandleInst = this.HandleInst.ToString().ToCharArray();
                        }
                    }
                    OeReq.ClientSettlemenType = (short)clsBALCommon.gobjclsFunction.GetSettlementType(cboSettType.Text.Trim());
                    // All trailing and at-target values are sent as zero with TrlAtMktFlag 'N', so
                    // the margin request describes a plain order.
                    OeReq.Leg2Price = 0;
                    OeReq.TrailPrice = 0;
                    OeReq.TrailAmt = 0;
                    OeReq.BookProfit = 0;
                    OeReq.ATOrderType = 0;
                    OeReq.TrailingOrderRefID = 0;
                    OeReq.TrlAtMktFlag = 'N';
                    // The local IP text is padded to 30 characters to fill the address field.
                    OeReq.UserIpAddr = clsBALCommon.gobjclsFunction.GetLocalIPAddr().PadRight(30).ToCharArray();
                    string strBasketType = string.Empty;
                    // Padding the empty string to one character and taking its first element gives
                    // a single space for BasketType.
                    OeReq.BasketType = strBasketType.PadRight(1).ToCharArray()[0];
                    // The indicator stays a space unless the exchange box reads exactly "SOR", in
                    // which case it becomes the character '8'.
                    char SORIndicator = ' ';
                    if ("SOR".Equals(cboExchange.Text))
                    {
                        SORIndicator = Convert.ToString("8").ToCharArray()[0];
                    }                 
                    OeReq.SORIndicator = SORIndicator;
                    OeReq.Twiddle();
                    arrbyteDataToSend = clsBALCommon.RawSerialize(OeReq);
                }
                // The form's inputs and the buy, cancel and KYM buttons are disabled before the
                // send, so a second request cannot be started while tmrResp is running.
                EnableDisable(false);
                btnBuy.Enabled = false;
                btnCancel.Enabled = false;
                btnKYM.Enabled = false;
                tmrResp.Enabled = true;
                tmrResp.Start();

                // The serialized bytes from whichever layout branch ran are passed to the MDI
                // form's SendDataToOrs.
                clsMain.gobjFrmMdi.SendDataToOrs(arrbyteDataToSend);
                // The flag is set only after SendDataToOrs returns; an exception in the send
                // leaves it unchanged.
                clsVariables.EqOrdEntryMarginRequest = true;  
            
            }
            catch (Exception ex)
            {
                // The exception is logged under this form and method name; the user gets no new
                // message, and controls disabled before a failing send stay disabled.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception_Log, "frmOrderEntry", "SendKnowYourMarginReq", ex, "", clsConstantsEnums.EnumCriticality.NONE, clsConstantsEnums.EnumRespOutputColor.RED_VALUE, "", clsConstantsEnums.EnumRequestType.NORMAL);
            }
        }
        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, focusing the offending
        /// control and returning its text in errMsg; the caller shows that text in lblErrMsg.
        /// </summary>
        public bool ValidationsBeforeKnowYourMarginReq(out string errMsg)
        {
            try
            {
                errMsg = string.Empty;
                if (txtSecId.Text.Length == 0)
                {
                    errMsg = " Security can not be blank";
                    txtSecId.Focus();
                    return false;
                }
                // When the bulk order entry form exists and the order came from portfolio order
                // entry, the quantity and price checks here are skipped; when it exists otherwise,
                // they run without the BSE and trigger price checks of the other branch.
                if (clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry != null)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.IsFromPortfolioOrderEntry == false)
                    {
                        if (txtQty.Text.Length == 0)
                        {
                            errMsg = " Quantity can not be blank";
                            txtQty.Focus();
                            return false;
                        }

                        // Only the literal text "0" is caught here; "00" passes this check and is
                        // left to the later checks.
                        if (txtQty.Text == "0")
                        {
                            errMsg = " Quantity can not be 0";
                            txtQty.SelectAll();
                            txtQty.Focus();
                            return false;
                        }
                        if (txtPrice.Text.Length == 0)
                        {
                            errMsg = " Price can not be blank";
                            txtPrice.Focus();
                            return false;
                        }
                        double Price_val = 0;
                        // A price is invalid if it is neither a number nor "MKT", except that on
                        // exchange "B" any text passes this check. "MKT" is rejected on book "NT".
                        if ((double.TryParse(txtPrice.Text, out Price_val) == false && txtPrice.Text != "MKT" && cboExchange.Text != "B") || (txtPrice.Text == "MKT" && cboBook.Text == "NT"))
                        {
                            errMsg = "Enter a valid Price";
                            txtPrice.SelectAll();
                            txtPrice.Focus();
                            return false;
                        }
                        // Only the exact text "0" is rejected; "0.0" passes this test.
                        if (txtPrice.Text != "MKT" && txtPrice.Text == "0")
                        {
                            errMsg = "Price can not be 0";
                            txtPrice.SelectAll();
                            txtPrice.Focus();
                            return false;
                        }                        
                    }
                }
                else
                {
                    if (txtQty.Text.Length == 0)
                    {
                        errMsg = " Quantity can not be blank";
                        txtQty.SelectAll();
                        txtQty.Focus();
                        return false;
                    }
                    if (txtQty.Text == "0")
                    {
                        errMsg = " Quantity can not be 0";
                        txtQty.SelectAll();
                        txtQty.Focus();
                        return false;
                    }
                    if (txtPrice.Text.Length == 0)
                    {
                        errMsg = " Price can not be blank";
                        txtPrice.Focus();
                        return false;
                    }
                    double Price_val = 0;
                    if ((double.TryParse(txtPrice.Text, out Price_val) == false && txtPrice.Text != "MKT" && cboExchange.Text != "B") || (txtPrice.Text == "MKT" && cboBook.Text == "NT"))
                    {
                        errMsg = "Enter a valid Price";
                        txtPrice.SelectAll();
                        txtPrice.Focus();
                        return false;
                    }
                    if (txtPrice.Text != "MKT" && txtPrice.Text == "0")
                    {
                        errMsg = "Price can not be 0";
                        txtPrice.SelectAll();
                        txtPrice.Focus();
                        return false;
                    }
                    // BSE orders marked as block deals with the block deal check box cannot use a
                    // "MKT" price.
                    if (cboExchange.Text == "BSE")
                    {
                        if (chkBSEBlDealOrd.Checked && txtPrice.Text == "MKT")
                        {
                            errMsg = "Block Deal Orders are not Allowed at MKT price in BSE ";
                            txtPrice.SelectAll();
                            txtPrice.Focus();
                            return false;
                        }
                    }
                    if (cboExchange.Text == "BSE")
                    {
                        // Trigger price checks apply only while the trigger box is visible.
                        if (txtTrgrPrice.Visible == true && txtTrgrPrice.Text == "")
                        {
                            errMsg = "Trigger price cannot be blank";
                            txtTrgrPrice.Focus();
                            return false;
                        }
                        // When the BSEStopLossOrderModify setting is on, a trigger price of "0" is
                        // accepted for BSE; on other exchanges it is always rejected while the box
                        // is visible.
                        if (!clsBALCommon.gobjclsVariable.BSEStopLossOrderModify)
                        {
                            if (txtTrgrPrice.Visible == true && txtTrgrPrice.Text == "0")
                            {
                                errMsg = "Trigger price cannot be 0";
                                txtTrgrPrice.SelectAll();
                                txtTrgrPrice.Focus();
                                return false;
                            }
                        }
                    }
                    else
                    {
                        if (txtTrgrPrice.Visible == true && txtTrgrPrice.Text == "")
                        {
                            errMsg = "Trigger price cannot be blank";
                            txtTrgrPrice.Focus();
                            return false;
                        }
                        if (txtTrgrPrice.Visible == true && txtTrgrPrice.Text == "0")
                        {
                            errMsg = "Trigger price cannot be 0";
                            txtTrgrPrice.SelectAll();
                            txtTrgrPrice.Focus();
                            return false;
                        }
                    }
                }
                // The client id is checked for every path, including portfolio orders that skipped
                // quantity and price.
                if (txtClientId.Text.Length == 0)
                {
                    errMsg = " Client can not be blank";
                    txtClientId.Focus();
                    return false;
                }
                string strClientName = string.Empty;
                // Client_Validation reports validity and fills strClientName; a valid code with a
                // name ends validation successfully here, an invalid code with a name uses that
                // name text as the message, and an invalid code with no name gets a generic
                // message.
                bool IsValidClient_Code = clsBALCommon.gobjclsValidation.Client_Validation(txtClientId.Text, cboProCli.Text, ref strClientName);
                if (IsValidClient_Code == true && strClientName != string.Empty)
                {
                    return true;
                }
                else if (IsValidClient_Code == false && strClientName != string.Empty)
                {
                    errMsg = strClientName;
                    txtClientId.Focus();
                    return false;
                }
                else if (IsValidClient_Code == false && strClientName == string.Empty)
                {
                    errMsg = "Please enter a valid client id.";
                    txtClientId.Focus();
                    return false;
                }
                // Reached only when the client check returns valid with an empty name.
                if (cboProduct.Text.Length == 0)
                {
                    errMsg = " Product can not be blank";
                    cboProduct.Focus();
                    return false;
                }
                string errorText;
                
                // The quantity is parsed again here; text that does not parse throws into the
                // catch. The errorText from ValidateQty is not shown; a fixed message is used
                // instead.
                if (clsBALCommon.gobjclsValidation.ValidateQty(Convert.ToInt32(txtQty.Text), out errorText) == false)
                {
                    txtQty.Focus();
                    errMsg = "Quantity Entered is too large.";
                    return false;
                }
                // Disclosed quantity is range-checked only when its box is visible and not empty.
                if (txtDQQty.Visible == true && txtDQQty.Text.Length > 0)
                {
                    if (clsBALCommon.gobjclsValidation.ValidateQty(Convert.ToInt32(txtDQQty.Text), out errorText) == false)
                    {
                        txtDQQty.Focus();
                        errMsg = "Disclosed Quantity Entered is too large.";
                        return false;
                    }
                }
                // Market orders skip the price range check because "MKT" has no numeric value.
                if (txtPrice.Text != "MKT")
                {
                    if (clsBALCommon.gobjclsValidation.ValidatePrice(Convert.ToDouble(txtPrice.Text), out errorText) == false)
                    {
                        txtPrice.Focus();
                        errMsg = "Price Entered is too large.";
                        return false;
                    }
                }
                // The trigger price gets the same range check as the price whenever its box is
                // visible and filled.
                if (txtTrgrPrice.Visible == true && txtTrgrPrice.Text.Length > 0)
                {
                    if (clsBALCommon.gobjclsValidation.ValidatePrice(Convert.ToDouble(txtTrgrPrice.Text), out errorText) == false)
                    {
                        txtTrgrPrice.Focus();
                        errMsg = "Trigger Price Entered is too large.";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a failed number parse, is logged and reported as a failed
                // validation with an empty message, so the caller clears lblErrMsg and sends
                // nothing.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception_Log, "frmOrderEntry", "ValidationsBeforeKnowYourMarginReq", ex, "", clsConstantsEnums.EnumCriticality.NONE, clsConstantsEnums.EnumRespOutputColor.RED_VALUE, "", clsConstantsEnums.EnumRequestType.NORMAL);
                errMsg = string.Empty;
                return false;
            }
            // Reached when every check passed without the client branch having already returned.
            return true;
        }
        #endregion
    }
}
