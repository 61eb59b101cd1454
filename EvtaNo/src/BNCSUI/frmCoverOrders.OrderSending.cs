/*
 * Builds order requests from the cover-order form's controls and sends them as byte packets to the
 * ORS through the MDI parent form, then watches for the matching response so the form can close.
 * SendOrderToORS first locks the inputs with EnableDisable. It then either fills a two-leg cover
 * order and passes it to SendOrder, or fills a bracket, trailing or stop-loss request and
 * serializes it itself. Both paths write into the shared mobjOrder object, and fields a path does
 * not set are left as they were. Validation failures come back through
 * mobjOrder_InvalidCovOrderEntry, and ORS responses arrive on a socket thread and are marshalled
 * to the UI thread before their sequence number is checked.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmCoverOrders : Form
    {
        /// <summary>
        /// Refills the option-type combo only when an exchange is chosen and the instrument text
        /// contains "OPT"; the check is case-sensitive, so "OPTCUR" qualifies but "optcur" would
        /// not. Otherwise the combo is left as is.
        /// </summary>
        private void PopulateOptioType()
        {
            if (cboExchId.Text != string.Empty)
            {
                if (cboInstrument.Text.Contains("OPT"))
                {
                    // The callee takes a ref object, so the combo reference is passed through an
                    // object local.
                    object optType = cboOptType;
                    clsBALCommon.gobjclsFunction.PopulateOptionType(ref optType, cboExchId.Text, cboInstrument.Text, false);
                }
            }
        }
        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, e.g. O'B becomes
        /// O''B. Null stays null, and string concatenation then treats it as an empty string.
        /// </summary>
        private static string SqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// Looks up the market type for an exchange and book type in the book-type master of the
        /// given segment. It returns the first column of the first row, or an empty string when no
        /// row matches or the query throws; a thrown exception is logged.
        /// </summary>
        public string GetMktType(string exchange, string booktype, string segment)
        {
            string strmarkettype = "";
            DataTable tblmarkettpe;
            string queryString = string.Empty;
            try
            {
                // Segment "D" reads the DRV table and "F" reads the CDX table. Any other value,
                // including null or empty, falls through to the equity table.
                if (segment == "D")
                {
                    queryString = " select BTM_EMM_MKT_TYPE from DRV_BOOK_TYPE_MASTER where BTM_BOOK_TYPE = '" + SqlLiteral(booktype) + "' And BTM_EMM_EXM_EXCH_ID ='" + SqlLiteral(exchange) + "'";
                }
                else if (segment == "F")
                {
                    queryString = " select BTM_EMM_MKT_TYPE from CDX_BOOK_TYPE_MASTER where BTM_BOOK_TYPE = '" + SqlLiteral(booktype) + "' And BTM_EMM_EXM_EXCH_ID ='" + SqlLiteral(exchange) + "'";
                }
                else
                {
                    queryString = " select BTM_EMM_MKT_TYPE from equity_BOOK_TYPE_MASTER where BTM_BOOK_TYPE = '" + SqlLiteral(booktype) + "' And BTM_EMM_EXM_EXCH_ID ='" + SqlLiteral(exchange) + "'";
                }

                // Both filter values go through SqlLiteral, so a quote inside a book type or
                // exchange does not end the literal early.
                tblmarkettpe = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(queryString);
                // If several rows match, only the first row's market type is used.
                if (tblmarkettpe.Rows.Count > 0)
                {
                    strmarkettype = tblmarkettpe.Rows[0][0].ToString();
                }
                else
                {
                    strmarkettype = "";
                }
                return strmarkettype;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEFAULT, "frmCoverOrders", "GetMktType", ex, "", clsConstantsEnums.EnumCriticality.CRITICALITY_HIGH, clsConstantsEnums.EnumRespOutputColor.RESP_COLOR_WHITE);
            }
            // Reached only after a logged exception, when strmarkettype still holds its initial
            // empty string.
            return strmarkettype;
        }
        #region Handling events
        /// <summary>
        /// Handles validation failures raised by the order object. Every case shows msg in
        /// lblErrMsg, and the listed cases also move focus to the control holding the rejected
        /// value so the user can correct it.
        /// </summary>
        void mobjOrder_InvalidCovOrderEntry(string msg, clsOrderEntry.EnumCovOrderValidation invalidBy)
        {
            try
            {
                switch (invalidBy)
                {
                    case clsOrderEntry.EnumCovOrderValidation.INVALID_TRIGGERPRICE:
                        {
                            // Selecting the text first lets the next keystroke replace the whole
                            // rejected value; cases without SelectAll only move focus.
                            txtTriggerPrice.SelectAll();
                            txtTriggerPrice.Focus();
                            lblErrMsg.Text = msg;
                        }
                        break;
                    case clsOrderEntry.EnumCovOrderValidation.INVALID_SECURITYID:
                        {
                            txtSecurityId.Focus();
                            lblErrMsg.Text = msg;
                        }
                        break;
                    case clsOrderEntry.EnumCovOrderValidation.INVALID_CLIENTID:
                        {
                            txtClientId.Focus();
                            lblErrMsg.Text = msg;
                        }
                        break;
                    case clsOrderEntry.EnumCovOrderValidation.INVALID_CUSTID:
                        {
                            txtCustId.Focus();
                            lblErrMsg.Text = msg;
                        }
                        break;
                    case clsOrderEntry.EnumCovOrderValidation.INVALID_DISQTY:
                        {
                            txtDisclQty.SelectAll();
                            txtDisclQty.Focus();
                            lblErrMsg.Text = msg;
                        }
                        break;
                    case clsOrderEntry.EnumCovOrderValidation.INVALID_EXCHCLIENTID:
                        {
                            txtexchclientid.SelectAll();
                            txtexchclientid.Focus();
                            lblErrMsg.Text = msg;
                        }
                        break;
                    case clsOrderEntry.EnumCovOrderValidation.INVALID_QTY:
                        {
                            txtQty.SelectAll();
                            txtQty.Focus();
                            lblErrMsg.Text = msg;
                        }
                        break;

                    case clsOrderEntry.EnumCovOrderValidation.INVAID_PRODUCTID:
                        {
                            cboProductID.Focus();
                            lblErrMsg.Text = msg;
                        }
                        break;
                    case clsOrderEntry.EnumCovOrderValidation.INVALID_LEG1PRICE:
                        {
                            txtLeg1Price.Focus();
                            lblErrMsg.Text = msg;
                        }
                        break;
                    case clsOrderEntry.EnumCovOrderValidation.INVALID_LEG2PRICE:
                        {
                            txtLeg2Price.Focus();
                            lblErrMsg.Text = msg;
                        }
                        break;
                    // Validation codes that have no dedicated control only show the message.
                    default:
                        {
                            lblErrMsg.Text = msg;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEFAULT, "frmCoverOrders", "mobjOrder_InvalidCovOrderEntry", ex, "", clsConstantsEnums.EnumCriticality.CRITICALITY_HIGH, clsConstantsEnums.EnumRespOutputColor.RESP_COLOR_WHITE);
            }
        }
        #endregion
        #region FormEvents
        /// <summary>
        /// Opens the shared series-picker window only when none exists or the previous one was
        /// disposed. If one is already open it is left untouched, and the new dtSeries and exch are
        /// not applied to it.
        /// </summary>
        private void OpenFrmSelectSeries(clsConstantsEnums.EnumForms anyform, DataTable dtSeries, string exch)
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmSelectSeries == null || clsMain.gobjFrmMdi.gobjfrmSelectSeries.IsDisposed)
                {
                    clsMain.gobjFrmMdi.gobjfrmSelectSeries = new frmSelectSeries();
                    clsMain.gobjFrmMdi.gobjfrmSelectSeries.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmSelectSeries.ShowInTaskbar = false;
                    // The picker is tagged FRM_COVER so gobjfrmSelectSeries_SeriesSecurity can
                    // recognise selections made for this form.
                    clsMain.gobjFrmMdi.gobjfrmSelectSeries.enumForm = clsConstantsEnums.EnumForms.FRM_COVER;
                    clsMain.gobjFrmMdi.gobjfrmSelectSeries.DtSeries = dtSeries;
                    clsMain.gobjFrmMdi.gobjfrmSelectSeries.Exch = exch;
                    // The handler is attached only when a new window is created, so each picker
                    // instance gets exactly one subscription from here.
                    clsMain.gobjFrmMdi.gobjfrmSelectSeries.SeriesSecurity += new frmSelectSeries.SetSeriesSecurity(gobjfrmSelectSeries_SeriesSecurity);
                    clsMain.gobjFrmMdi.gobjfrmSelectSeries.Show();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEFAULT, "frmCoverOrders", "OpenFrmSelectSeries", ex, "", clsConstantsEnums.EnumCriticality.CRITICALITY_HIGH, clsConstantsEnums.EnumRespOutputColor.RESP_COLOR_WHITE);
            }
        }
        /// <summary>
        /// Callback from the series picker. When the selection was made for the cover form, it
        /// copies the picked security id into txtSecurityId and returns focus there.
        /// </summary>
        void gobjfrmSelectSeries_SeriesSecurity(clsConstantsEnums.EnumForms penumForm)
        {
            try
            {
                if (penumForm == clsConstantsEnums.EnumForms.FRM_COVER)
                {
                    // The picker may already have been cleared from the MDI form; in that case
                    // nothing is copied.
                    if (clsMain.gobjFrmMdi.gobjfrmSelectSeries != null)
                    {
                        txtSecurityId.Text = clsMain.gobjFrmMdi.gobjfrmSelectSeries.SecurityId;
                        txtSecurityId.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEFAULT, "frmCoverOrders", "gobjfrmSelectSeries_SeriesSecurity", ex, "", clsConstantsEnums.EnumCriticality.CRITICALITY_HIGH, clsConstantsEnums.EnumRespOutputColor.RESP_COLOR_WHITE);
            }
        }
        #endregion
        /// <summary>
        /// Fills mobjOrder from the form and sends it. "Cover" builds a two-leg cover order that
        /// goes through SendOrder, and any other order type builds a bracket, trailing or stop-loss
        /// request serialized here. Any exception, including parse errors from quantity, product or
        /// order type, is logged, and this method does not re-enable the controls it disabled.
        /// </summary>
        private void SendOrderToORS()
        {
            try
            {
                EnableDisable(false);
                // The exact text "Cover" selects the cover path; every other order-type text,
                // including an empty one, takes the else branch.
                if (cboOrdType.Text == "Cover")
                {
                    mobjOrder.SettType = (short)clsBALCommon.gobjclsFunction.GetSettlementType(cboSettlementType.Text);
                    lblErrMsg.Text = "";
                    mobjOrder.OrdType = "C";
                    mobjOrder.Exchange = cboExchId.Text;
                    mobjOrder.Instrument = cboInstrument.Text;
                    // The transcode depends on the instrument. EQUITY gets -5500 and also copies
                    // the security id, the four instruments listed next get -5701, and every other
                    // instrument gets -5601.
                    if (mobjOrder.Instrument == "EQUITY")
                    {
                        mobjOrder.SecurityID = txtSecurityId.Text;
                        mobjOrder.Transcode = -5500;
                    }
                    else if (cboInstrument.Text == "OPTCUR" || cboInstrument.Text == "FUTCUR" || cboInstrument.Text == "FUTIRC" || cboInstrument.Text == "FUTIRT")
                    {
                        mobjOrder.Transcode = -5701;
                    }
                    else
                    {
                        mobjOrder.Transcode = -5601;
                    }
                    // The client id is copied only when it is exactly "CLI" or "FI"; any other
                    // text leaves mobjOrder.ClientID unchanged.
                    if (txtClientId.Text != "")
                    {
                        if (txtClientId.Text == "CLI" || txtClientId.Text == "FI")
                        {
                            mobjOrder.ClientID = txtClientId.Text;
                        }
                    }
                    // FI is sent as CLI, and any other pro/client value passes through unchanged.
                    if (cboProClient.Text == "FI")
                    {
                        mobjOrder.ProCli = "CLI";
                    }
                    else
                    {
                        mobjOrder.ProCli = cboProClient.Text;
                    }
                    // The market type is always "NL" here; GetMktType is not used on this path.
                    mobjOrder.MktType = "NL";
                    mobjOrder.CBrokerCode = "";
                    // Leg 2 always takes the opposite side of leg 1, so Buy gives B then S. If the
                    // combo holds neither word, both indicators keep their previous values.
                    if (cboBuySell.Text.ToUpper() == "BUY")
                    {
                        mobjOrder.BuySellIndicator1 = System.Convert.ToChar("B");
                        mobjOrder.BuySellIndicator2 = System.Convert.ToChar("S");
                    }
                    else if (cboBuySell.Text.ToUpper() == "SELL")
                    {
                        mobjOrder.BuySellIndicator1 = System.Convert.ToChar("S");
                        mobjOrder.BuySellIndicator2 = System.Convert.ToChar("B");
                    }
                    // Convert.ToInt32 throws on an empty or non-numeric quantity, which ends the
                    // send in the catch block before anything is sent.
                    mobjOrder.TotQty = System.Convert.ToInt32(txtQty.Text);

                    // A blank disclosed quantity defaults to 0 on NSE and to the full quantity on
                    // other exchanges, e.g. a quantity of 100 on another exchange gives 100.
                    if (txtDisclQty.Text.ToString() != "")
                    {
                        mobjOrder.DiscQty = System.Convert.ToInt32(txtDisclQty.Text);
                    }
                    else if (cboExchId.Text == "NSE")
                    {
                        mobjOrder.DiscQty = 0;
                    }
                    else
                    {
                        mobjOrder.DiscQty = mobjOrder.TotQty;
                    }

                    // Leg 1 is a market leg: its price is 0 and its market flag is set below. Leg
                    // 2 carries the user's price.
                    mobjOrder.Leg1OrdPrice = 0;
                    mobjOrder.Leg2OrdPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(txtLeg2Price.Text);
                    // A blank trigger price is sent as 0.
                    if (txtTriggerPrice.Text.ToString() != "")
                    {
                        mobjOrder.TrgPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTriggerPrice.Text);
                    }
                    else
                    {
                        mobjOrder.TrgPrice = 0;
                    }

                    // Each leg's validity maps to two flags: "DAY" sets the day flag, "IOC" sets
                    // the IOC flag, and any other choice leaves both at "0".
                    if (cboLeg1ValidTill.Text == "DAY")
                    {
                        mobjOrder.Day1Flg = "1";
                    }
                    else
                    {
                        mobjOrder.Day1Flg = "0";
                    }
                    if (cboLeg2ValidTill.Text == "DAY")
                    {
                        mobjOrder.Day2Flg = "1";
                    }
                    else
                    {
                        mobjOrder.Day2Flg = "0";
                    }
                    if (cboLeg1ValidTill.Text == "IOC")
                    {
                        mobjOrder.IOC1Flg = "1";
                    }
                    else
                    {
                        mobjOrder.IOC1Flg = "0";
                    }
                    if (cboLeg2ValidTill.Text == "IOC")
                    {
                        mobjOrder.IOC2Flg = "1";
                    }
                    else
                    {
                        mobjOrder.IOC2Flg = "0";
                    }
                    // Leg 1 is sent with a market protection value of -100 and leg 2 with 0.
                    mobjOrder.ParticipantType = "S";
                    mobjOrder.Leg1MProtPctg = -100;

                    mobjOrder.Leg2MProtPctg = 0;
                    mobjOrder.Leg1MKTFlg = "1";
                    mobjOrder.Leg2MKTFlg = "0";

                    // A non-blank customer id becomes the settler for FI or CLI. Otherwise CLI
                    // falls back to the settlor of ExchUserDetail entry 0 on NSE and entry 4 on
                    // other exchanges. FI with a blank customer id, and any other pro/client
                    // value, leave Settler unchanged.
                    if ((cboProClient.Text == "FI" || cboProClient.Text == "CLI") && txtCustId.Text != "")
                    {
                        mobjOrder.Settler = txtCustId.Text;
                    }
                    else if (cboProClient.Text == "CLI")
                    {
                        if (cboExchId.Text == "NSE")
                        {
                            mobjOrder.Settler = clsVariables.ExchUserDetail[0].Settlor;
                        }
                        else
                        {
                            mobjOrder.Settler = clsVariables.ExchUserDetail[4].Settlor;
                        }
                    }
                    if (cboProClient.Text == "FI" || cboProClient.Text == "CLI")
                    {
                        mobjOrder.AccCode = txtexchclientid.Text;
                    }
                    // Product holds the combo text, while ProdID holds its single-character code
                    // from ProductValues.
                    mobjOrder.Product = cboProductID.Text;
                    string product;
                    // If the product is not in ProductValues, product stays null and
                    // Convert.ToChar throws ArgumentNullException. A value that is not exactly one
                    // character throws FormatException.
                    clsConstantsEnums.ProductValues.TryGetValue(cboProductID.Text, out product);
                    mobjOrder.ProdID = Convert.ToChar(product);
                    mobjOrder.StopLoss1Flg = "0";
                    // Leg 2 is booked as SL with its stop-loss flag set, while leg 1 uses the
                    // chosen book type without stop-loss.
                    mobjOrder.StopLoss2Flg = "1";
                    mobjOrder.Book1Type = cboBookType.Text;
                    mobjOrder.Book2Type = "SL";
                    mobjOrder.BuyBackFlg = "N";
                    mobjOrder.CBrokerCode = "";
                    mobjOrder.AtOrdType = "C";

                    // SendOrder runs synchronously, so the label is set to _resp as soon as the
                    // packet has been handed to the MDI form.
                    lblErrMsg.Text = " WAITING FOR RESPONSE";
                    SendOrder(transcode);
                    lblErrMsg.Text = _resp;
                }
                else
                {
                    mobjOrder.HandleInst.ToString();
                    mobjOrder.BuyBackFlg = "N";
                    mobjOrder.SettType = (short)clsBALCommon.gobjclsFunction.GetSettlementType(cboSettlementType.Text);
                    // Uses the same settler resolution as the cover path.
                    if ((cboProClient.Text == "FI" || cboProClient.Text == "CLI") && txtCustId.Text != "")
                    {
                        mobjOrder.Settler = txtCustId.Text;
                    }
                    else if (cboProClient.Text == "CLI")
                    {
                        if (cboExchId.Text == "NSE")
                        {
                            mobjOrder.Settler = clsVariables.ExchUserDetail[0].Settlor;
                        }
                        else
                        {
                            mobjOrder.Settler = clsVariables.ExchUserDetail[4].Settlor;
                        }
                    }


                    // Sets the leg-1 price for bracket orders; a blank box or "MKT" sends price 0.
                    if (cboOrdType.Text == "Bracket" || cboOrdType.Text == "Cover")
                    {
                        if (txtTrlLeg1Price.Text.ToString() != "" && txtTrlLeg1Price.Text.ToString() != "MKT")
                        {
                            mobjOrder.OrdPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrlLeg1Price.Text);
                        }
                        else
                        {
                            mobjOrder.OrdPrice = 0;
                        }
                    }
                    // A blank trigger price is sent as 0.
                    if (txtTrlTgPrice.Text.ToString() != "")
                    {
                        mobjOrder.TrgPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrlTgPrice.Text);
                    }
                    else
                    {
                        mobjOrder.TrgPrice = 0;
                    }

                    // For the four trailing types, the leg-2 box supplies OrdPrice and Leg2Price
                    // is zeroed. Otherwise the current TrailingOrderMode decides whether the box
                    // fills Leg2Price (regular mode) or OrdPrice on an SL book (stop-loss mode).
                    if (cboOrdType.Text == "Trail SL Lmt" || cboOrdType.Text == "Trail SL Mkt" || cboOrdType.Text == "TSL Lmt with Book Profit" || cboOrdType.Text == "TSL Mkt with Book Profit")
                    {
                        if (txtTrlLeg2Price.Text.ToString() != "" && txtTrlLeg2Price.Text.ToString() != "MKT")
                        {
                            mobjOrder.OrdPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrlLeg2Price.Text);
                            mobjOrder.Leg2Price = 0;
                        }
                        else
                        {
                            mobjOrder.OrdPrice = 0;
                            mobjOrder.Leg2Price = 0;
                        }
                    }
                    else if (mobjOrder.TrailingOrderMode == clsOrderEntry.EnumOrderMode.REGULAR_ORD)
                    {
                        if (txtTrlLeg2Price.Text.ToString() != "" && txtTrlLeg2Price.Text.ToString() != "MKT")
                        {
                            mobjOrder.Leg2Price = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrlLeg2Price.Text);
                        }
                        else
                        {
                            mobjOrder.Leg2Price = 0;
                        }
                    }
                    else if (mobjOrder.TrailingOrderMode == clsOrderEntry.EnumOrderMode.STOPLOSS_ORD)
                    {
                        // In stop-loss mode the order is booked as SL with the stop-loss flag set;
                        // blank or "MKT" in the leg-2 box gives price 0.
                        mobjOrder.BookType = "SL";
                        mobjOrder.StopLossFlg = "1";
                        if (txtTrlLeg2Price.Text.ToString() != "" && txtTrlLeg2Price.Text.ToString() != "MKT")
                        {
                            mobjOrder.OrdPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrlLeg2Price.Text);
                        }
                        else
                        {
                            mobjOrder.OrdPrice = 0;
                        }
                    }

                    //to enable to modify the stoploss order to market price
                    if (mobjOrder.TrailingOrderMode == clsOrderEntry.EnumOrderMode.STOPLOSS_ORD)
                    {
                        // This check runs after the branch above, so when ckbModifyMkt is checked
                        // the RL book, cleared stop-loss flag, market flag and zero price override
                        // the SL settings, e.g. an SL price of 250 is replaced by 0.
                        if (ckbModifyMkt.Checked)
                        {
                            mobjOrder.BookType = "RL";
                            mobjOrder.StopLossFlg = "0";
                            mobjOrder.MKTFlg = "1";
                            mobjOrder.OrdPrice = 0;
                        }
                        // orderMode is set to stop-loss whether or not the order was switched to
                        // market.
                        mobjOrder.orderMode = clsOrderEntry.EnumOrderMode.STOPLOSS_ORD;
                    }

                    // Blank trail inputs (LTP, trail amount and book profit) are each sent as 0.
                    if (txtLtp.Text.ToString() != "")
                    {
                        mobjOrder.TrailPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(txtLtp.Text);
                    }
                    else
                    {
                        mobjOrder.TrailPrice = 0;
                    }
                    if (txtTrailAmt.Text.ToString() != "")
                    {
                        mobjOrder.TrailAmt = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrailAmt.Text);
                    }
                    else
                    {
                        mobjOrder.TrailAmt = 0;
                    }
                    if (txtBookProfit.Text.ToString() != "")
                    {
                        mobjOrder.BookProfit = clsBALCommon.gobjclsFunction.ConvertToDouble(txtBookProfit.Text);
                    }
                    else
                    {
                        mobjOrder.BookProfit = 0;
                    }
                    // SelectedValue must convert to Int16. With no selection, ToString throws
                    // NullReferenceException and the send ends in the catch block.
                    mobjOrder.ATOrderType = Convert.ToInt16(cboOrdType.SelectedValue.ToString());
                    // A checked box sends 'Y' for trailing at market; an unchecked box sends 'N'.
                    if (ckbTrlType.Checked)
                    {
                        mobjOrder.TrlAtMktFlag = 'Y';
                    }
                    else
                    {
                        mobjOrder.TrlAtMktFlag = 'N';
                    }
                    lblErrMsg.Text = " WAITING FOR RESPONSE";
                    // The request is serialized with the form's transcode, and the bytes go to the
                    // ORS through the MDI form.
                    byte[] orderdata = mobjOrder.SetOrderReqData(transcode);
                    lblErrMsg.Text = _resp;
                    clsMain.gobjFrmMdi.SendDataToOrs(orderdata);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEFAULT, "frmCoverOrders-SendToORS", "SendToORS()", ex, "", clsConstantsEnums.EnumCriticality.CRITICALITY_HIGH, clsConstantsEnums.EnumRespOutputColor.RESP_COLOR_WHITE);
            }
        }
        /// <summary>
        /// Serializes mobjOrder as a cover-order request for the given internal transcode and hands
        /// the bytes to the MDI form. Failures are logged, not rethrown, so SendOrderToORS carries
        /// on and shows _resp.
        /// </summary>
        private void SendOrder(clsConstantsEnums.EnumInternalTranscode intTranscode)
        {
            try
            {
                mobjOrder.HandleInst.ToString();
                byte[] orderdata = mobjOrder.SetCovOrderReqData(intTranscode);
                clsMain.gobjFrmMdi.SendDataToOrs(orderdata);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEFAULT, "frmCoverOrders-SendOrder", "SendOrder()", ex, "", clsConstantsEnums.EnumCriticality.CRITICALITY_HIGH, clsConstantsEnums.EnumRespOutputColor.RESP_COLOR_WHITE);
            }
        }
        /// <summary>
        /// Enables or disables the order-entry controls together, then applies overrides that hold
        /// whatever value is: operator users keep the pro/client fields disabled, the trailing SL
        /// types keep book profit disabled, stop-loss mode locks the order identity, and the market
        /// trailing types keep the leg-2 price disabled. The overrides run last, so they win over
        /// the general assignments.
        /// </summary>
        private void EnableDisable(bool value)
        {
            try
            {
                cboBuySell.Enabled = value;
                cboExchId.Enabled = value;
                cboInstrument.Enabled = value;
                txtSecurityId.Enabled = value;
                chkRetain.Enabled = value;
                // For users other than this operator type, Buy toggles the bank controls (plus the
                // UPI controls when gbUpiPriv is set), and any other side toggles the DP controls.
                // The group for the other side is not touched.
                if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    cboProClient.Enabled = value;
                    txtClientId.Enabled = value;
                    if (cboBuySell.Text.ToUpper() == "Buy".ToUpper())
                    {
                        cbobankDetails.Enabled = value;
                        cboBankName.Enabled = value;
                        lblBankName.Enabled = value;
                        lblBankDetails.Enabled = value;
                        if (clsVariables.gbUpiPriv)
                        {
                            lblTransferMode.Enabled = value;
                            lblUpiId.Enabled = value;
                            cboTransferMode.Enabled = value;
                            txtUpiId.Enabled = value;
                        }
                        
                    }
                    else
                    {
                        cboDpName.Enabled = value;
                        cboDpDetails.Enabled = value;
                        lblDpName.Enabled = value;
                        lblDpDetails.Enabled = value;

                    }
                }
                else
                {
                    cboProClient.Enabled = false;
                    txtClientId.Enabled = false;
                }
                // These controls follow value for every user and mode unless a later override
                // changes them.
                btnOK.Enabled = value;
                btnCancel.Enabled = value;
                btnKnowYourMargin.Enabled = value;
                txtQty.Enabled = value;
                txtLeg2Price.Enabled = value;
                // Users of type 'W' keep txtCustId in whatever state it already has.
                if (clsBALCommon.gobjclsLogin.UserType != 'W')
                {
                    txtCustId.Enabled = value;
                }
                txtDisclQty.Enabled = value;
                txtTriggerPrice.Enabled = value;
                btnHold.Enabled = value;
                cboSettlementType.Enabled = value;
                // The book profit box is disabled for plain trailing SL types even when value is
                // true.
                if (cboOrdType.Text == "Trail SL Lmt" || cboOrdType.Text == "Trail SL Mkt")
                {
                    txtBookProfit.Enabled = false;
                }
                else
                {
                    txtBookProfit.Enabled = value;
                }
                txtTrailAmt.Enabled = value;
                txtTrlLeg2Price.Enabled = value;
                cboOrdType.Enabled = value;
                txtTrlTgPrice.Enabled = value;
                cboProductID.Enabled = value;
                // In stop-loss mode, the security, client, exchange, side, product and order-type
                // fields are disabled even when value is true, and the modify-to-market checkbox
                // is shown. The quantity stays editable unless the product is COVER.
                if (mobjOrder.TrailingOrderMode == clsOrderEntry.EnumOrderMode.STOPLOSS_ORD)
                {
                    txtSecurityId.Enabled = false;
                    txtClientId.Enabled = false;
                    txtCustId.Enabled = false;
                    cboInstrument.Enabled = false;
                    cboExchId.Enabled = false;
                    cboBuySell.Enabled = false;
                    cboProClient.Enabled = false;
                    txtTrlLeg1Price.Enabled = false;
                    txtStkPrc.Enabled = false;
                    txtExpDate.Enabled = false;
                    cboOptType.Enabled = false;
                    cboOrdType.Enabled = false;
                    ckbModifyMkt.Visible = true;
                    if (cboProductID.Text == "COVER")
                    {
                        txtQty.Enabled = false;
                    }
                    else
                    {
                        txtQty.Enabled = true;
                    }
                    cboProductID.Enabled = false;
                    ckbTrlType.Enabled = true;
                    // Focus goes to book profit when it is enabled, and to the trigger price
                    // otherwise.
                    if (txtBookProfit.Enabled)
                    {
                        txtBookProfit.Focus();
                    }
                    else
                    {
                        txtTriggerPrice.Focus();
                    }
                }
                // Market trailing types take no leg-2 price, so that box is disabled even when
                // value is true.
                if (cboOrdType.Text == "Trail SL Mkt" || cboOrdType.Text == "TSL Mkt with Book Profit")
                {
                    txtTrlLeg2Price.Enabled = false;
                }
            }
            catch
            {
                // Exceptions are rethrown unchanged, so SendOrderToORS logs them and skips
                // building and sending the order.
                throw;
            }

        }
        private string GetInst(string inst)
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEFAULT, "frmCoverOrders", "GetInst", ex, "", clsConstantsEnums.EnumCriticality.CRITICALITY_HIGH, clsConstantsEnums.EnumRespOutputColor.RESP_COLOR_WHITE);
            }
            return null;
        }
        #region Implementing ORS Events

        /// <summary>
        /// Supports cross thread event calling which can be received from thre balsocket layer
        /// </summary>
        void mobjSocketLayer_AT_MARGINPLUS_ORDER_ENTRY_RESP_Received(byte[] data)
        {
            // Socket responses arrive off the UI thread. Invoke re-enters this method on the UI
            // thread with the same data and blocks until it finishes, and the original call
            // returns without processing.
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new DelegateCrosThreading(mobjSocketLayer_AT_MARGINPLUS_ORDER_ENTRY_RESP_Received), new object[] { data });
                    return;
                }

                else  //if no cross thread operation, then process the packet
                {
                    // clsVariables.oldORS equal to 1 selects the older response layout, and any
                    // other value selects the current one. Both layouts are decoded the same way,
                    // and Twiddle is called before the header's sequence number is read.
                    if (clsVariables.oldORS == 1)
                    {
                        InteractiveStructure.AT_BRACKET_ORDER_RESP_OLD structMPResp = new InteractiveStructure.AT_BRACKET_ORDER_RESP_OLD();
                        structMPResp = (InteractiveStructure.AT_BRACKET_ORDER_RESP_OLD)clsBALCommon.ConvertByteTOStructure(data, structMPResp.GetType());
                        structMPResp.Twiddle();
                        // Only the response whose sequence number equals SeqNoForEq is acted on:
                        // the response timer is stopped, the message is cleared and the form is
                        // unloaded. Other responses are ignored here.
                        if (clsVariables.SeqNoForEq == structMPResp.IntRespHeader.SeqNo)
                        {
                            tmrResp.Enabled = false;
                            tmrResp.Stop();
                            lblErrMsg.Text = "";
                            unloadForm();
                        }
                    }
                    else
                    {
                        // The current layout follows the same steps as the old one, so both
                        // branches must be kept in step when the handling changes.
                        InteractiveStructure.AT_BRACKET_ORDER_RESP structMPResp = new InteractiveStructure.AT_BRACKET_ORDER_RESP();
                        structMPResp = (InteractiveStructure.AT_BRACKET_ORDER_RESP)clsBALCommon.ConvertByteTOStructure(data, structMPResp.GetType());
                        structMPResp.Twiddle();
                        if (clsVariables.SeqNoForEq == structMPResp.IntRespHeader.SeqNo)
                        {
                            tmrResp.Enabled = false;
                            tmrResp.Stop();
                            lblErrMsg.Text = "";
                            unloadForm();
                        }
                    }
                }
                
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEFAULT, "frmCoverOrders", "mobjSocketLayer_AT_MARGINPLUS_ORDER_ENTRY_RESP_Received", ex, String.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_HIGH, clsConstantsEnums.EnumRespOutputColor.RESP_COLOR_WHITE);
            }
        }
        #endregion
    }
}
