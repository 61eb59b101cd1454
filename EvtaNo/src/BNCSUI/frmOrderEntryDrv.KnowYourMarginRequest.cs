/*
 * Fills the derivatives order entry form from an open position for square-off, and handles the
 * Know Your Margin button by sending a margin query for the order on the form. The button handler
 * checks the product and, when both gbModCanBuy and gbModCanSELL are false, the security.
 * SendKnowYourMarginReq then looks up the exchange token and runs the pre-request validations. It
 * has either the old or the new builder turn the form's controls into a fixed-layout request
 * struct and serialize it, then passes the bytes to the MDI form's SendDataToOrs. Both builders
 * lock the entry controls and buttons. Every method logs exceptions instead of rethrowing them.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using EvtaNo.BNCSUI;
using FarPoint.Win.Spread;
using System;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmOrderEntryDrv : System.Windows.Forms.Form
    {
        /// <summary>
        /// Copies an open position into the form controls and locks most of them, so that only the
        /// quantity stays editable. The controls are filled only when the trimmed instrument is in
        /// the futures collection, which is checked first, or in the options collection. Otherwise
        /// only the reset values and the square-off flag below are applied.
        /// </summary>
        public void PopulateFromOpenPositions(string lsBuySell, string lsExchId, string lsInstrument,
     string lsSecurityId, string lsNetQty, string lsProductId, string lsDate, string lsExpDate,
     string lsOptionType, string lsStrikePrice, string lsClientId)
        {
            try
            {


                #region InitilizeSquareOffValue
                // Clears the form-level trailing and bracket values so that values left from an
                // earlier order don't carry into the square-off.
                Leg2Price = 0;
                TrailPrice = 0;
                TrailAmt = 0;
                BookProfit = 0;
                ATOrderType = 0;
                TrailingOrderRefID = 0;
                TrlAtMktFlag = 'N' ;
                #endregion
                // This is set before the instrument check, so the form is flagged as a square-off
                // even when neither branch fills the controls.
                isSqureOff = true;

                // A short position arrives with a negative net quantity, so the absolute value is
                // taken: "-50" becomes 50. A non-numeric string throws here and ends in the catch,
                // with no control filled.
                double dblNetQty = Math.Abs(Convert.ToDouble(lsNetQty));

                // The futures branch shows the strike price as it was passed, without converting
                // it.
                if (clsBALCommon.gobjclsVariable.coll_FUTURES[lsInstrument.Trim()])
                {

                    cboExchange.Text = lsExchId;
                    cboExchange.Enabled = false;
                    cboInstrument.Text = lsInstrument;
                    cboInstrument.Enabled = false;
                    txtExpDt.Text = lsExpDate;
                    txtExpDt.Enabled = false;
                    txtSecId.Text = lsSecurityId;
                    txtSecId.Enabled = false;

                    // The quantity stays editable so that part of the position can be closed,
                    // while ldqtyToBeSquaredOff keeps the full absolute size, for example 50.
                    txtQty.Text = dblNetQty.ToString();
                    ldqtyToBeSquaredOff = Math.Abs(Convert.ToDouble(lsNetQty));
                    txtQty.Enabled = true;

                    // "MKT" is the exact text the request builders test for: it gives MKTFlag "1"
                    // and Price 0.
                    txtPrice.Text = "MKT";
                    txtStkPrc.Text = lsStrikePrice;
                    txtStkPrc.Enabled = false;

                    // Accepts "B" exactly or "buy" in any case. A side that matches neither "Buy"
                    // nor "Sell" leaves cboBuySell unchanged and still enabled.
                    if (lsBuySell == "B" || lsBuySell.ToUpper() == "Buy".ToUpper())
                    {
                        cboBuySell.Text = "Buy";
                        cboBuySell.Enabled = false;
                    }
                    else if (lsBuySell == "S" || lsBuySell.ToUpper() == "Sell".ToUpper())
                    {
                        cboBuySell.Text = "Sell";
                        cboBuySell.Enabled = false;
                    }
                    // Only an FI client changes cboProCli. Any other type keeps the current
                    // selection, which is then locked a few lines below.
                    if (clsBALCommon.gobjclsValidation.GetClientType(lsClientId) == "FI")
                    {
                        cboProCli.Text = "FI";
                    }
                    txtClientId.Text = lsClientId;
                    txtClientId.Enabled = false;

                    cboProduct.Text = lsProductId;
                    cboProduct.Enabled = false;
                    cboProCli.Enabled = false;
                    // In this branch the customer ID is locked for every user type except 'W'.
                    if (clsBALCommon.gobjclsLogin.UserType != 'W')
                    {
                        txtCustID.Enabled = false;
                    }

                }

                else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[lsInstrument.Trim()])
                {

                    // The options branch fills the same controls as the futures branch, and also
                    // the option type. The strike passes through ConvertToDouble and is shown as
                    // the resulting number, not as the raw text.
                    cboExchange.Text = lsExchId;
                    cboExchange.Enabled = false;
                    cboInstrument.Text = lsInstrument;
                    cboInstrument.Enabled = false;
                    txtExpDt.Text = lsExpDate;
                    txtExpDt.Enabled = false;
                    txtSecId.Text = lsSecurityId;
                    txtSecId.Enabled = false;

                    txtQty.Text = dblNetQty.ToString();
                    ldqtyToBeSquaredOff = Math.Abs(Convert.ToDouble(lsNetQty));
                    txtQty.Enabled = true;

                    txtPrice.Text = "MKT";
                    txtStkPrc.Text = clsBALCommon.gobjclsFunction.ConvertToDouble(lsStrikePrice).ToString();
                    txtStkPrc.Enabled = false;
                    cboOptType.Text = lsOptionType;
                    cboOptType.Enabled = false;

                    if (lsBuySell == "B" || lsBuySell.ToUpper() == "Buy".ToUpper())
                    {
                        cboBuySell.Text = "Buy";
                        cboBuySell.Enabled = false;
                    }
                    else if (lsBuySell == "S" || lsBuySell.ToUpper() == "Sell".ToUpper())
                    {
                        cboBuySell.Text = "Sell";
                        cboBuySell.Enabled = false;
                    }
                    if (clsBALCommon.gobjclsValidation.GetClientType(lsClientId) == "FI")
                    {
                        cboProCli.Text = "FI";
                    }
                    txtClientId.Text = lsClientId;
                    txtClientId.Enabled = false;

                    cboProduct.Text = lsProductId;
                    // Unlike the futures branch, this branch leaves txtCustID as it was.
                    cboProCli.Enabled = false;
                    cboProduct.Enabled = false;


                }
            }

            catch (Exception ex)
            {
                // A failure part-way leaves the controls filled up to that point, and some of them
                // may already be locked.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GENERAL, "frmOrderEntryDrv", "Square Off", ex, "");
            }
        }

        #region Button Click
        // in case of Know Your Margin

        private void btnKYM_Click(object sender, EventArgs e)
        {
            // Each click first clears the previous error message, so a stale message can't remain
            // next to a new result.
            try
            {
                string strExchSymbol = string.Empty;
                lblErrMsg.Text = "";

                // The product comparison is exact and case-sensitive against the combo text. Any
                // other product stops here with a message and sends nothing.
                if (cboProduct.Text != "MARGIN" && cboProduct.Text != "INTRADAY" && cboProduct.Text != "E-MARGIN")
                {
                    lblErrMsg.Text = "Know Your Margin is allowed only for MARGIN , INTRADAY and E-MARGIN Product";
                    return;
                }

                // The textbox security check runs only when both flags are false.
                // SendKnowYourMarginReq validates the security again in any case.
                if (!clsVariables.gbModCanBuy && !clsVariables.gbModCanSELL)
                {
                    // Commas are removed from the strike and the result is written back to the
                    // textbox, so "1,200" becomes "1200" before validation and before the later
                    // ConvertToDouble.
                    if (txtStkPrc.Text.Trim().Contains(","))
                        txtStkPrc.Text = txtStkPrc.Text.Trim().Replace(",", "");

                    if (!clsBALCommon.gobjclsFunction.ValidateSecurity(txtSecId.Text, cboInstrument.Text, txtExpDt.Text,
                        cboOptType.Text.Trim(), txtStkPrc.Text.Trim(), cboExchange.Text, ref strExchSymbol))
                    {
                        txtSecId.Focus();
                        lblErrMsg.Text = "Invalid security";
                        return;
                    }
                }

                // When it is reached, validation errors are reported by SendKnowYourMarginReq
                // through lblErrMsg, not here.
                SendKnowYourMarginReq();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GENERAL, "frmOrderEntryDrv", "btnKYM_Click", ex, "");
            }
        }


        /// <summary>
        /// Validates the security and sends the Know Your Margin request to ORS.
        /// </summary>
        public void SendKnowYourMarginReq()
        {
            // The steps run in this order: resolve the security to its exchange token, run
            // ValidationsBeforeKnowYourMarginReq, build the bytes, then send them. A failure at
            // any step sets lblErrMsg and returns before anything is sent.
            try
            {
                string token_id, strExchSymbol;
                string lsRetVal = string.Empty, strOptionType = string.Empty;
                bool blnIsSecurity;
                double dblStrikePrice = 0;
                byte[] data_to_ors = null;


                #region Query Trans


                // For futures the lookup uses a strike of 0 and no option type. An instrument in
                // neither collection also keeps these defaults.
                if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInstrument.Text] == true)
                {
                    dblStrikePrice = 0;
                    strOptionType = string.Empty;
                }
                else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstrument.Text] == true)
                {
                    dblStrikePrice = clsBALCommon.gobjclsFunction.ConvertToDouble(txtStkPrc.Text);
                    strOptionType = cboOptType.Text;
                }
                // The token sent in the request is the row's SEM_EXCH_SECURITY_ID, not the
                // security ID typed in txtSecId.
                DataRow dr = clsBALCommon.gobjclsValidation.ValidateSecurity(String.Empty, cboExchange.Text, txtSecId.Text, cboInstrument.Text, txtExpDt.Text, strOptionType, dblStrikePrice, 0,
                           out blnIsSecurity, out strExchSymbol);


                if (blnIsSecurity == true)
                {
                    token_id = dr["SEM_EXCH_SECURITY_ID"].ToString();
                }
                else
                {
                    token_id = "";
                    txtSecId.Focus();
                    lblErrMsg.Text = "Invalid security";
                    return;
                }



                // These validations run only after the token is found, and their message replaces
                // any earlier one.
                if (!ValidationsBeforeKnowYourMarginReq(out lsRetVal))
                {
                    lblErrMsg.Text = lsRetVal;
                    return;
                }



                // When oldORS is 1, the request uses the OE_REQUEST_OLD layout. Any other value
                // uses OE_REQUEST, which has more fields.
                if (clsVariables.oldORS == 1)
                    data_to_ors = sendKnowYourMarginReqOld(token_id);
                else
                    data_to_ors = sendKnowYourMarginReqNew(token_id);



                // The shared flag is set only after SendDataToOrs returns, so an exception during
                // the send leaves the flag unchanged.
                clsMain.gobjFrmMdi.SendDataToOrs(data_to_ors);
                clsVariables.DrvOrdEntryMarginRequest = true;
                #endregion
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GENERAL, "frmOrderEntryDrv", "SendKnowYourMarginReq", ex, "");
            }

        }
        #endregion

        #region "Methods"
        /// <summary>
        /// Builds the old-layout request from the current control values and returns the serialized
        /// bytes. It returns null when no market type is configured or when a field fails to
        /// convert. When it succeeds, it disables the entry controls and the Buy, Cancel and KYM
        /// buttons.
        /// </summary>
        public byte[] sendKnowYourMarginReqOld(string token_id)
        {
            byte[] data_to_ors = null;
            try
            {
                string lsRetVal = string.Empty;

                InteractiveStructure.OE_REQUEST_OLD data_ors = new InteractiveStructure.OE_REQUEST_OLD();
                // The struct is created from a zero-filled buffer of its marshalled size, so that
                // is its starting state before the fields below are set.
                data_ors = StructureFactory<InteractiveStructure.OE_REQUEST_OLD>.GetStructure(new byte[Marshal.SizeOf(data_ors)]);

                // Initilize new structure object for know your margin request

                data_ors.IntReqHeader.SeqNo = (int)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                // MsgLength is the marshalled size of the whole struct, header included.
                data_ors.IntReqHeader.MsgLength = (short)Marshal.SizeOf(data_ors);
                data_ors.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.KYM_ORDER);
                // PadRight only pads to the field width and never cuts text, so any text longer
                // than a field's width gives a longer char array than the field holds.
                data_ors.IntReqHeader.ExcgId = cboExchange.Text.PadRight(6).ToCharArray();
                data_ors.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                data_ors.IntReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                // GetSegment is keyed by the upper-case instrument name, and the same lookup
                // supplies the segment to GetMktType below.
                data_ors.IntReqHeader.Segment = clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.ToUpper()].PadRight(1).ToCharArray();
                data_ors.SecurityId = token_id.PadRight(12).ToCharArray();
                data_ors.BookType = cboBook.Text.PadRight(2).ToCharArray();
                data_ors.BuyOrSell = cboBuySell.Text.ToString().PadRight(1).ToCharArray();
                data_ors.CBrokerCode = txtCBCode.Text.PadRight(7).ToCharArray();
                data_ors.ClientId = txtClientId.Text.PadRight(12).ToCharArray();
                data_ors.DayFlag = "1".PadRight(1).ToCharArray();
                data_ors.DiscQty = 0;
                data_ors.DiscQtyRemaining = 0;
                data_ors.DQFlag = "0".PadRight(1).ToCharArray();
                data_ors.EntityId = clsBALCommon.gobjclsLogin.EntityId.PadRight(12).ToCharArray();
                data_ors.GoodTillDate = " ".PadRight(10).ToCharArray();
                data_ors.GoodTillDays = 0;
                data_ors.IOCFlag = "0".PadRight(1).ToCharArray();
                data_ors.GTCFlag = "0".PadRight(1).ToCharArray();

                // An empty result means that no market type is configured for this exchange, book
                // and segment. The method then returns null before disabling anything, so the
                // buttons stay enabled.
                lsRetVal = GetMktType(cboExchange.Text, cboBook.Text, clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.ToUpper()].ToString());
                if (lsRetVal == string.Empty)
                {
                    lblErrMsg.Text = "No record for selected exchange, Contact System Admin";
                    return data_to_ors;
                }
                else
                {
                    data_ors.MarketType = lsRetVal.PadRight(5).ToCharArray();
                }

                data_ors.MFFlag = "0".PadRight(1).ToCharArray();
                data_ors.MinFillQty = 0;

                // The price must be the exact text "MKT" to be sent as a market order. Any other
                // text must parse as a double, or the catch returns null.
                if (txtPrice.Text == "MKT")
                {
                    data_ors.MKTFlag = "1".PadRight(1).ToCharArray();
                    data_ors.Price = 0;
                }
                else
                {
                    data_ors.MKTFlag = "0".PadRight(1).ToCharArray();
                    data_ors.Price = Convert.ToDouble(txtPrice.Text);
                }

                data_ors.OrderNum = 0.0;
                data_ors.ParticipantCode = ("0").PadRight(12).ToCharArray();




                data_ors.ProCLi = cboProCli.Text.PadRight(1).ToCharArray();
                data_ors.QtyFilledToday = 0;
                data_ors.Remarks = txtRemark.Text.PadRight(24).ToCharArray();
                data_ors.SerialNum = 1;
                // Settlor carries the customer ID, or 30 spaces when it is blank.
                if (txtCustID.Text.Trim() != "")
                {
                    data_ors.Settlor = txtCustID.Text.PadRight(30).ToCharArray();
                }
                else
                {
                    data_ors.Settlor = " ".PadRight(30).ToCharArray();
                }
                data_ors.ParticipantType = "S".PadRight(1).ToCharArray();
                data_ors.StopLossFlag = "0".PadRight(1).ToCharArray();
                data_ors.ExchTcode = -6855;
                // Convert.ToInt32 accepts only whole numbers: "50" works, but "50.5" throws, and
                // the catch then returns null.
                data_ors.TotalQty = Convert.ToInt32(txtQty.Text);
                data_ors.TotalQtyRemaining = Convert.ToInt32(txtQty.Text);

                if (txtTrgrPrice.Text.Length == 0)
                {
                    data_ors.TriggerPrice = 0;
                }
                else
                {
                    data_ors.TriggerPrice = Convert.ToDouble(txtTrgrPrice.Text);
                }

                data_ors.SourceFlag = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                data_ors.D2C1Flag = "N".PadRight(1).ToCharArray();
                if (txtOINo.Text.Trim() != "")
                    data_ors.InternalRefID = Convert.ToDouble(txtOINo.Text);
                else
                    data_ors.InternalRefID = 0;

                // RetailFIFlag is copied without padding, so its width is exactly what
                // GetRetailFIFlg returns.
                string lsRetailorFII = clsBALCommon.gobjclsFunction.GetRetailFIFlg(txtClientId.Text);
                data_ors.RetailFIFlag = lsRetailorFII.ToCharArray();
                data_ors.BasketOrderNo = 0;
                data_ors.Reserved = " ".PadRight(20).ToCharArray();
                string lsPrdIDResult1;
                // The product must map to a string of exactly one character. Convert.ToChar throws
                // when the product is missing from ProductValues (leaving null) or when the mapped
                // value is longer than one character.
                clsConstantsEnums.ProductValues.TryGetValue(cboProduct.Text, out lsPrdIDResult1);
                char prdID = Convert.ToChar(lsPrdIDResult1);
                data_ors.ProductID = prdID.ToString().PadRight(1).ToCharArray();
                data_ors.OrderSessionType = ('N').ToString().PadRight(1).ToCharArray();
                // The series indicator is filled only for EQUITY. For any other instrument it
                // keeps its zero-filled state.
                if (cboInstrument.Text == "EQUITY")
                {
                    data_ors.SecSeriesInd = clsBALCommon.gobjclsFunction.GetSecuritySeries(txtSecId.Text, cboExchange.Text).ToString().ToCharArray();
                }
                data_ors.AuctionNum = Convert.ToInt16(0);
                data_ors.CAClientType = (short)clsBALCommon.gobjclsValidation.GetCAClientType(txtClientId.Text);
                data_ors.MktProtectPer = Convert.ToInt16(0);
                data_ors.OpenCloseFlg = "0".ToString().PadRight(1).ToCharArray();
                data_ors.MITFlag = "0".PadRight(1).ToCharArray();
                data_ors.CoverUncoverFlg = "0".ToString().PadRight(1).ToCharArray();
                // For a PRO or FI order the account code is sent as blanks. Otherwise the client
                // ID is used as the account code.
                if (cboProCli.Text == "PRO" || cboProCli.Text == "FI")
                    data_ors.Acccode = " ".PadRight(12).ToCharArray();
                else
                    data_ors.Acccode = txtClientId.Text.PadRight(12).ToCharArray();

                data_ors.AONFlag = "0".PadRight(1).ToCharArray();
                data_ors.GiveUpFlag = "0".PadRight(1).ToCharArray();
                data_ors.BuyBackFlag = "N".PadRight(1).ToCharArray();
                // HandleInst takes the form's value only when that value is not '0' and an OI
                // number is entered. Otherwise "0" is sent.
                if (this.HandleInst == '0')
                {
                    data_ors.HandleInst = "0".ToString().ToCharArray();
                }
                else if (txtOINo.Text.Trim().Length == 0)
                {
                    data_ors.HandleInst = "0".ToString().ToCharArray();
                }
                else
                {
                    data_ors.HandleInst = this.HandleInst.ToString().ToCharArray();
                }
                data_ors.ClientSettlemenType = (short)clsBALCommon.gobjclsFunction.GetSettlementType(cboSettType.Text.Trim());

                // Twiddle runs after every field is set and before RawSerialize, so any field
                // assigned after this point would skip it.
                data_ors.Twiddle();
                // The controls are locked before the bytes are returned, and this method does not
                // enable them again.
                EnableDisable(false);
                btnBuy.Enabled = false;
                btnCancel.Enabled = false;
                btnKYM.Enabled = false;
                data_to_ors = clsBALCommon.RawSerialize(data_ors);
                return data_to_ors;
            }
            catch (Exception ex)
            {
                // On any exception the method returns null, or bytes only if serialization had
                // already succeeded.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GENERAL, "frmOrderEntryDrv", "SendKnowYourMarginReqOld", ex, "");
                return data_to_ors;
            }

        }

        /// <summary>
        /// Builds the new-layout request. It fills the same fields as sendKnowYourMarginReqOld,
        /// with Reserved padded to 18 instead of 20. It adds the trailing-order fields, the user IP
        /// address, the basket type and the SOR indicator. Its return values and control locking
        /// are the same as in the old builder.
        /// </summary>
        public byte[] sendKnowYourMarginReqNew(string token_id)
        {
            byte[] data_to_ors = null;
            try
            {
                string lsRetVal = string.Empty;

                InteractiveStructure.OE_REQUEST data_ors = new InteractiveStructure.OE_REQUEST();
                data_ors = StructureFactory<InteractiveStructure.OE_REQUEST>.GetStructure(new byte[Marshal.SizeOf(data_ors)]);

                // Initilize new structure object for know your margin request

                data_ors.IntReqHeader.SeqNo = (int)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                data_ors.IntReqHeader.MsgLength = (short)Marshal.SizeOf(data_ors);
                data_ors.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.KYM_ORDER);
                data_ors.IntReqHeader.ExcgId = cboExchange.Text.PadRight(6).ToCharArray();
                data_ors.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                data_ors.IntReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                data_ors.IntReqHeader.Segment = clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.ToUpper()].PadRight(1).ToCharArray();
                data_ors.SecurityId = token_id.PadRight(12).ToCharArray();
                data_ors.BookType = cboBook.Text.PadRight(2).ToCharArray();
                data_ors.BuyOrSell = cboBuySell.Text.ToString().PadRight(1).ToCharArray();
                data_ors.CBrokerCode = txtCBCode.Text.PadRight(7).ToCharArray();
                data_ors.ClientId = txtClientId.Text.PadRight(12).ToCharArray();
                data_ors.DayFlag = "1".PadRight(1).ToCharArray();
                data_ors.DiscQty = 0;
                data_ors.DiscQtyRemaining = 0;
                data_ors.DQFlag = "0".PadRight(1).ToCharArray();
                data_ors.EntityId = clsBALCommon.gobjclsLogin.EntityId.PadRight(12).ToCharArray();
                data_ors.GoodTillDate = " ".PadRight(10).ToCharArray();
                data_ors.GoodTillDays = 0;
                data_ors.IOCFlag = "0".PadRight(1).ToCharArray();
                data_ors.GTCFlag = "0".PadRight(1).ToCharArray();

                lsRetVal = GetMktType(cboExchange.Text, cboBook.Text, clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.ToUpper()].ToString());
                if (lsRetVal == string.Empty)
                {
                    lblErrMsg.Text = "No record for selected exchange, Contact System Admin";
                    return data_to_ors;
                }
                else
                {
                    data_ors.MarketType = lsRetVal.PadRight(5).ToCharArray();
                }

                data_ors.MFFlag = "0".PadRight(1).ToCharArray();
                data_ors.MinFillQty = 0;

                if (txtPrice.Text == "MKT")
                {
                    data_ors.MKTFlag = "1".PadRight(1).ToCharArray();
                    data_ors.Price = 0;
                }
                else
                {
                    data_ors.MKTFlag = "0".PadRight(1).ToCharArray();
                    data_ors.Price = Convert.ToDouble(txtPrice.Text);
                }

                data_ors.OrderNum = 0.0;
                data_ors.ParticipantCode = ("0").PadRight(12).ToCharArray();




                data_ors.ProCLi = cboProCli.Text.PadRight(1).ToCharArray();
                data_ors.QtyFilledToday = 0;
                data_ors.Remarks = txtRemark.Text.PadRight(24).ToCharArray();
                data_ors.SerialNum = 1;
                if (txtCustID.Text.Trim() != "")
                {
                    data_ors.Settlor = txtCustID.Text.PadRight(30).ToCharArray();
                }
                else
                {
                    data_ors.Settlor = " ".PadRight(30).ToCharArray();
                }
                data_ors.ParticipantType = "S".PadRight(1).ToCharArray();
                data_ors.StopLossFlag = "0".PadRight(1).ToCharArray();
                data_ors.ExchTcode = -6855;
                data_ors.TotalQty = Convert.ToInt32(txtQty.Text);
                data_ors.TotalQtyRemaining = Convert.ToInt32(txtQty.Text);

                if (txtTrgrPrice.Text.Length == 0)
                {
                    data_ors.TriggerPrice = 0;
                }
                else
                {
                    data_ors.TriggerPrice = Convert.ToDouble(txtTrgrPrice.Text);
                }

                data_ors.SourceFlag = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                data_ors.D2C1Flag = "N".PadRight(1).ToCharArray();
                if (txtOINo.Text.Trim() != "")
                    data_ors.InternalRefID = Convert.ToDouble(txtOINo.Text);
                else
                    data_ors.InternalRefID = 0;

                string lsRetailorFII = clsBALCommon.gobjclsFunction.GetRetailFIFlg(txtClientId.Text);
                data_ors.RetailFIFlag = lsRetailorFII.ToCharArray();
                data_ors.BasketOrderNo = 0;
                // In this layout Reserved is two characters shorter than in the old struct.
                data_ors.Reserved = " ".PadRight(18).ToCharArray();
                string lsPrdIDResult1;
                clsConstantsEnums.ProductValues.TryGetValue(cboProduct.Text, out lsPrdIDResult1);
                char prdID = Convert.ToChar(lsPrdIDResult1);
                data_ors.ProductID = prdID.ToString().PadRight(1).ToCharArray();
                data_ors.OrderSessionType = ('N').ToString().PadRight(1).ToCharArray();
                if (cboInstrument.Text == "EQUITY")
                {
                    data_ors.SecSeriesInd = clsBALCommon.gobjclsFunction.GetSecuritySeries(txtSecId.Text, cboExchange.Text).ToString().ToCharArray();
                }
                data_ors.AuctionNum = Convert.ToInt16(0);
                data_ors.CAClientType = (short)clsBALCommon.gobjclsValidation.GetCAClientType(txtClientId.Text);
                data_ors.MktProtectPer = Convert.ToInt16(0);
                data_ors.OpenCloseFlg = "0".ToString().PadRight(1).ToCharArray();
                data_ors.MITFlag = "0".PadRight(1).ToCharArray();
                data_ors.CoverUncoverFlg = "0".ToString().PadRight(1).ToCharArray();
                if (cboProCli.Text == "PRO" || cboProCli.Text == "FI")
                    data_ors.Acccode = " ".PadRight(12).ToCharArray();
                else
                    data_ors.Acccode = txtClientId.Text.PadRight(12).ToCharArray();

                data_ors.AONFlag = "0".PadRight(1).ToCharArray();
                data_ors.GiveUpFlag = "0".PadRight(1).ToCharArray();
                data_ors.BuyBackFlag = "N".PadRight(1).ToCharArray();
                if (this.HandleInst == '0')
                {
                    data_ors.HandleInst = "0".ToString().ToCharArray();
                }
                else if (txtOINo.Text.Trim().Length == 0)
                {
                    data_ors.HandleInst = "0".ToString().ToCharArray();
                }
                else
                {
                    data_ors.HandleInst = this.HandleInst.ToString().ToCharArray();
                }
                data_ors.ClientSettlemenType = (short)clsBALCommon.gobjclsFunction.GetSettlementType(cboSettType.Text.Trim());
                // These trailing fields are set to zero here directly. The form-level fields reset
                // in PopulateFromOpenPositions are not read.
                data_ors.Leg2Price = 0;
                data_ors.TrailPrice = 0;
                data_ors.TrailAmt = 0;
                data_ors.BookProfit = 0;
                data_ors.ATOrderType = 0;
                data_ors.TrailingOrderRefID = 0;
                data_ors.TrlAtMktFlag ='N';
                // The local IP address is padded to 30 characters, and, as with the other fields,
                // longer text is not cut.
                data_ors.UserIpAddr = clsBALCommon.gobjclsFunction.GetLocalIPAddr().PadRight(30).ToCharArray();
                
                string strBasketType = string.Empty;
                // An empty string padded to width 1 is a single space, so BasketType is always '
                // '.
                data_ors.BasketType = strBasketType.PadRight(1).ToCharArray()[0];
                // The indicator stays a space unless the exchange text is exactly "SOR", in which
                // case it is the character '8'.
                char sorIndicator = ' ';
                if ("SOR".Equals(cboExchange.Text))
                {
                    sorIndicator = Convert.ToString("8").ToCharArray()[0];

                }
                data_ors.SORIndicator = sorIndicator;

                // The new fields are set before Twiddle, in the same order as in the old builder.
                data_ors.Twiddle();
                EnableDisable(false);
                btnBuy.Enabled = false;
                btnCancel.Enabled = false;
                btnKYM.Enabled = false;
                data_to_ors = clsBALCommon.RawSerialize(data_ors);
                return data_to_ors;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GENERAL, "frmOrderEntryDrv", "SendKnowYourMarginReqNew", ex, "");
                return data_to_ors;
            }

        }
        #endregion
    }
}
