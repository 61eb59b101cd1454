/*
 * Builds and sends a snap-quote request from the form's selections, shows the reply in the quote
 * grid, turns the grid's active row into a prefilled order, and resolves a security against the
 * exchange map. SendExchId reads the form's combos, the typed symbol and the _TokenId field, packs
 * them into a request struct and hands the bytes to the main window. The reply arrives as raw
 * bytes in mobjSocketLayer_TC_INT_MKT_SNAP_RESP, is moved onto the UI thread, and is written to
 * row 0 or row 1 of fpSnapQuote_Sheet1. GetSnapQuoteSnapshot later reads price and quantity back
 * from the active grid row, so a quote must already be shown for those fields to be filled. The
 * methods share _TokenId, lblErrormsg, lstrQuery and dtTble.
 */
#region Using Directives


using System;
using System.Data ;
using System.Globalization;
using System.Windows.Forms ;

using System.Runtime.InteropServices ;

using RaldeVia.DrataVex ;
using RaldeVia.DrataVex.BcastLib ;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib ;
using RaldeVia.BRAVERELComponentLayer.InterLib;

using RaldeVia.MiraVex ;



#endregion


namespace EvtaNo.BNCSUI
{
    public partial class frmSnapQuote : Form
    {

        #region "Events"

        /// <summary>
        /// Sends one snap-quote request for the exchange in lsExch; nothing is returned, and the
        /// reply is handled separately by the socket response handler.
        /// </summary>
        public void SendExchId(string lsExch)
        {
            // Variable declaration
            RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_SNAP_REQ stINT_SNAP_REQ = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_SNAP_REQ();
            // Stays null until RawSerialize runs, so if any earlier step throws, nothing is sent
            // and the exception is only logged.
            byte[] aMsg = null ;
             
            try
            {
                stINT_SNAP_REQ.IntReqHeader.SeqNo = 1000;
                // Trimmed then right-padded with spaces to six characters, so "NSE" becomes "NSE
                // ", a six-element char array; a longer value is not cut and keeps its full
                // length.
                stINT_SNAP_REQ.IntReqHeader.ExcgId = lsExch.Trim().PadRight(6).ToCharArray();
                // If the login's user id cannot be converted to an int, the exception is caught
                // below and logged, and no request goes out.
                stINT_SNAP_REQ.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32 ( clsBALCommon.gobjclsLogin.UserId ) ;
                stINT_SNAP_REQ.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString ( clsBALCommon.gobjclsLogin.UserType ).ToCharArray () ;
                

                // checking whether E or D flag send to Interactive through SnapQuoteReq
                if (cboInstrument.Text.Trim() == "EQUITY")
                {
                    // Equity requests carry this transaction code; every other instrument gets
                    // -6605 in both branches below.
                    stINT_SNAP_REQ.IntReqHeader.InternalTransCode = -6623;

                    // With the first flag set and the second clear, the request is sent as segment
                    // D and identified by the stored token rather than the typed symbol; otherwise
                    // equity goes out as segment E with the typed symbol.
                    if ((clsVariables.gblnNSEDrv) && (!clsVariables.gblnNSE))
                    {
                        stINT_SNAP_REQ.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                        // The security id is space-padded to 30 characters; _TokenId must already
                        // hold the resolved token, because it is read here and not looked up.
                        stINT_SNAP_REQ.SecurityId = _TokenId.PadRight(30).ToCharArray();
                    }
                    else
                    {
                        stINT_SNAP_REQ.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                        stINT_SNAP_REQ.SecurityId = txtSymbol.Text.Trim().PadRight(30).ToCharArray();
                    }
                }
                else if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.Trim()] == "F")
                {
                    stINT_SNAP_REQ.IntReqHeader.InternalTransCode = -6605;
                    stINT_SNAP_REQ.IntReqHeader.Segment = "F".PadRight(1).ToCharArray();
                    stINT_SNAP_REQ.SecurityId = _TokenId.PadRight(30).ToCharArray();
                }
                else
                {
                    stINT_SNAP_REQ.IntReqHeader.InternalTransCode = -6605;
                    stINT_SNAP_REQ.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                    stINT_SNAP_REQ.SecurityId = _TokenId.PadRight(30).ToCharArray();
                }
                
                // The length is the unmanaged size of the whole request struct, so it follows the
                // struct layout and not the text entered; the explicit cast to short drops any
                // bits above 16.
                stINT_SNAP_REQ.IntReqHeader.MsgLength = (short)Marshal.SizeOf(stINT_SNAP_REQ);

                // The exchange is padded again here to four characters, separate from the
                // six-character header copy, for example "BSE" becomes "BSE ".
                stINT_SNAP_REQ.exchid = lsExch.Trim().PadRight(4).ToCharArray() ;

                // The market type from the combo is padded to five characters, for example "RL"
                // becomes "RL   ".
                stINT_SNAP_REQ.MktType = cbomkt.Text.Trim().PadRight ( 5 ).ToCharArray() ;

                // Twiddle runs only after every field, MsgLength included, has been set and before
                // serialization, so whatever it does to the fields is what gets serialized.
                stINT_SNAP_REQ.Twiddle();

                aMsg = clsBALCommon.RawSerialize(stINT_SNAP_REQ);

                // The serialized bytes are handed to the MDI main window for sending; this method
                // gets no reply from the call itself.
                clsMain.gobjFrmMdi.SendDataToOrs(aMsg);

            }
            catch (Exception exp)
            {
                // Any failure while building or sending is logged with Low criticality and
                // swallowed, so the caller sees no error.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BOTH, "frmSnapQuote", "frmSnapQuote_SendExchId", exp, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Unknown);
            }
        }

        /// <summary>
        /// Handles a raw snap-quote reply: converts the bytes to a response struct, reports the
        /// error ids it checks, and fills the quote grid.
        /// </summary>
        private void mobjSocketLayer_TC_INT_MKT_SNAP_RESP(byte[] snapresp)
        {
            // The reply can arrive off the UI thread; BeginInvoke queues this same method on the
            // form's thread with the same bytes and returns at once, so the grid and label are
            // touched only on the UI thread.
            if (InvokeRequired)
            {
                BeginInvoke(new PopulateSnapQuoteResp(mobjSocketLayer_TC_INT_MKT_SNAP_RESP), new object[] { snapresp });
                return;
            }

            try
            {
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_SNAP_RESP objSndRsp = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_SNAP_RESP();
                // The bytes are converted to the response struct, replacing the empty instance
                // made on the line before; twiddle is then applied before any field is read.
                objSndRsp = StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_SNAP_RESP>.GetStructure(snapresp);
                objSndRsp.twiddle();

                // Error 440 shows the no-data message and returns before the grid is touched, so
                // the rows keep whatever quote they showed before.
                if (objSndRsp.IntRespHeader.ErrorId == 440)
                {
                    lblErrormsg.Text = "No Data Present in the DataBase";
                    return;
                }
                // The label is cleared for any other reply, so an old message does not stay on
                // screen after a good quote.
                lblErrormsg.Text = string.Empty;
                // Error 5 shows the same no-data message but, unlike 440, does not return, so the
                // grid is still filled from this reply.
                if (objSndRsp.IntRespHeader.ErrorId == 5) {
                    lblErrormsg.Text = "No Data Present in the DataBase";
                }

                // The two branches write the same cells and differ only in rounding: this branch
                // formats the prices with 2 decimals, the else branch with 4.
                if (objSndRsp.IntRespHeader.Segment.ToString() != "F")
                {
                    // With ALL selected, replies for both exchanges share the grid: NSE goes to
                    // row 0 and BSE to row 1, and a reply from any other exchange id writes
                    // nothing.
                    if (cboExch.Text.Trim() == "ALL")
                    {
                        if (clsBALCommon.gobjclsFunction.getString(objSndRsp.IntRespHeader.ExcgId) == "NSE")
                        {
                            // Columns are 0 exchange, 1 buy quantity, 2 buy price, 3 sell price, 4
                            // sell quantity, 5 last traded price, 6 average traded price and 7 net
                            // price; GetSnapQuoteSnapshot reads columns 0 to 4 back from the
                            // active row.
                            fpSnapQuote_Sheet1.Cells[0, 0].Value = clsBALCommon.gobjclsFunction.getString(objSndRsp.IntRespHeader.ExcgId);
                            fpSnapQuote_Sheet1.Cells[0, 1].Value = objSndRsp.buyqty;
                            fpSnapQuote_Sheet1.Cells[0, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(objSndRsp.BuyPrice.ToString(), 2);
                            fpSnapQuote_Sheet1.Cells[0, 3].Value = clsBALCommon.gobjclsFunction.Moneyformat(objSndRsp.SellPrice.ToString(), 2);
                            fpSnapQuote_Sheet1.Cells[0, 4].Value = objSndRsp.SellQty;
                            fpSnapQuote_Sheet1.Cells[0, 5].Value = clsBALCommon.gobjclsFunction.Moneyformat(objSndRsp.LastTrdPrice.ToString(), 2);
                            fpSnapQuote_Sheet1.Cells[0, 6].Value = clsBALCommon.gobjclsFunction.Moneyformat(objSndRsp.AvgTrdPrice.ToString(), 2);
                            fpSnapQuote_Sheet1.Cells[0, 7].Value = clsBALCommon.gobjclsFunction.Moneyformat(objSndRsp.Netprice.ToString(), 2);
                        }
                        else if (clsBALCommon.gobjclsFunction.getString(objSndRsp.IntRespHeader.ExcgId) == "BSE")
                        {
                            fpSnapQuote_Sheet1.Cells[1, 0].Value = clsBALCommon.gobjclsFunction.getString(objSndRsp.IntRespHeader.ExcgId);
                            fpSnapQuote_Sheet1.Cells[1, 1].Value = objSndRsp.buyqty;
                            fpSnapQuote_Sheet1.Cells[1, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(objSndRsp.BuyPrice.ToString(), 2);
                            fpSnapQuote_Sheet1.Cells[1, 3].Value = clsBALCommon.gobjclsFunction.Moneyformat(objSndRsp.SellPrice.ToString(), 2);
                            fpSnapQuote_Sheet1.Cells[1, 4].Value = objSndRsp.SellQty;
                            fpSnapQuote_Sheet1.Cells[1, 5].Value = clsBALCommon.gobjclsFunction.Moneyformat(objSndRsp.LastTrdPrice.ToString(), 2);
                            fpSnapQuote_Sheet1.Cells[1, 6].Value = clsBALCommon.gobjclsFunction.Moneyformat(objSndRsp.AvgTrdPrice.ToString(), 2);
                            fpSnapQuote_Sheet1.Cells[1, 7].Value = clsBALCommon.gobjclsFunction.Moneyformat(objSndRsp.Netprice.ToString(), 2);
                        }
                    }
                    else
                    {
                        // With a single exchange selected, every reply goes to row 0 whatever its
                        // exchange id, and column 0 is set through Text rather than Value.
                        fpSnapQuote_Sheet1.Cells[0, 0].Text = clsBALCommon.gobjclsFunction.getString(objSndRsp.IntRespHeader.ExcgId);
                        fpSnapQuote_Sheet1.Cells[0, 1].Value = objSndRsp.buyqty;
                        fpSnapQuote_Sheet1.Cells[0, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(objSndRsp.BuyPrice.ToString(), 2);
                        fpSnapQuote_Sheet1.Cells[0, 3].Value = clsBALCommon.gobjclsFunction.Moneyformat(objSndRsp.SellPrice.ToString(), 2);
                        fpSnapQuote_Sheet1.Cells[0, 4].Value = objSndRsp.SellQty;
                        fpSnapQuote_Sheet1.Cells[0, 5].Value = clsBALCommon.gobjclsFunction.Moneyformat(objSndRsp.LastTrdPrice.ToString(), 2);
                        fpSnapQuote_Sheet1.Cells[0, 6].Value = clsBALCommon.gobjclsFunction.Moneyformat(objSndRsp.AvgTrdPrice.ToString(), 2);
                        fpSnapQuote_Sheet1.Cells[0, 7].Value = clsBALCommon.gobjclsFunction.Moneyformat(objSndRsp.Netprice.ToString(), 2);
                    }
                    // The grid row is selected again after each update.
                    SelectSpreadRow();
                }
                else
                {
                    // Same row layout as the branch above, with prices rounded to 4 decimals, so a
                    // price of 12.5 shows with four decimal places instead of two.
                    if (cboExch.Text.Trim() == "ALL")
                    {
                        if (clsBALCommon.gobjclsFunction.getString(objSndRsp.IntRespHeader.ExcgId) == "NSE")
                        {
                            fpSnapQuote_Sheet1.Cells[0, 0].Value = clsBALCommon.gobjclsFunction.getString(objSndRsp.IntRespHeader.ExcgId);
                            fpSnapQuote_Sheet1.Cells[0, 1].Value = objSndRsp.buyqty;
                            fpSnapQuote_Sheet1.Cells[0, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(objSndRsp.BuyPrice.ToString(), 4);
                            fpSnapQuote_Sheet1.Cells[0, 3].Value = clsBALCommon.gobjclsFunction.Moneyformat(objSndRsp.SellPrice.ToString(), 4);
                            fpSnapQuote_Sheet1.Cells[0, 4].Value = objSndRsp.SellQty;
                            fpSnapQuote_Sheet1.Cells[0, 5].Value = clsBALCommon.gobjclsFunction.Moneyformat(objSndRsp.LastTrdPrice.ToString(), 4);
                            fpSnapQuote_Sheet1.Cells[0, 6].Value = clsBALCommon.gobjclsFunction.Moneyformat(objSndRsp.AvgTrdPrice.ToString(), 4);
                            fpSnapQuote_Sheet1.Cells[0, 7].Value = clsBALCommon.gobjclsFunction.Moneyformat(objSndRsp.Netprice.ToString(), 4);
                        }
                        else if (clsBALCommon.gobjclsFunction.getString(objSndRsp.IntRespHeader.ExcgId) == "BSE")
                        {
                            fpSnapQuote_Sheet1.Cells[1, 0].Value = clsBALCommon.gobjclsFunction.getString(objSndRsp.IntRespHeader.ExcgId);
                            fpSnapQuote_Sheet1.Cells[1, 1].Value = objSndRsp.buyqty;
                            fpSnapQuote_Sheet1.Cells[1, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(objSndRsp.BuyPrice.ToString(), 4);
                            fpSnapQuote_Sheet1.Cells[1, 3].Value = clsBALCommon.gobjclsFunction.Moneyformat(objSndRsp.SellPrice.ToString(), 4);
                            fpSnapQuote_Sheet1.Cells[1, 4].Value = objSndRsp.SellQty;
                            fpSnapQuote_Sheet1.Cells[1, 5].Value = clsBALCommon.gobjclsFunction.Moneyformat(objSndRsp.LastTrdPrice.ToString(), 4);
                            fpSnapQuote_Sheet1.Cells[1, 6].Value = clsBALCommon.gobjclsFunction.Moneyformat(objSndRsp.AvgTrdPrice.ToString(), 4);
                            fpSnapQuote_Sheet1.Cells[1, 7].Value = clsBALCommon.gobjclsFunction.Moneyformat(objSndRsp.Netprice.ToString(), 4);
                        }
                    }
                    else
                    {
                        fpSnapQuote_Sheet1.Cells[0, 0].Text = clsBALCommon.gobjclsFunction.getString(objSndRsp.IntRespHeader.ExcgId);
                        fpSnapQuote_Sheet1.Cells[0, 1].Value = objSndRsp.buyqty;
                        fpSnapQuote_Sheet1.Cells[0, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(objSndRsp.BuyPrice.ToString(), 4);
                        fpSnapQuote_Sheet1.Cells[0, 3].Value = clsBALCommon.gobjclsFunction.Moneyformat(objSndRsp.SellPrice.ToString(), 4);
                        fpSnapQuote_Sheet1.Cells[0, 4].Value = objSndRsp.SellQty;
                        fpSnapQuote_Sheet1.Cells[0, 5].Value = clsBALCommon.gobjclsFunction.Moneyformat(objSndRsp.LastTrdPrice.ToString(), 4);
                        fpSnapQuote_Sheet1.Cells[0, 6].Value = clsBALCommon.gobjclsFunction.Moneyformat(objSndRsp.AvgTrdPrice.ToString(), 4);
                        fpSnapQuote_Sheet1.Cells[0, 7].Value = clsBALCommon.gobjclsFunction.Moneyformat(objSndRsp.Netprice.ToString(), 4);
                    }
                    SelectSpreadRow();

                }
               
            }
            catch (Exception exp)
            {
                // Failures while decoding or showing the reply are logged at Medium criticality
                // and swallowed, leaving the grid partly updated.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BOTH, "frmSnapQuote_mobjSocketLayer_TC_INT_MKT_SNAP_RESP", string.Empty, exp, string.Empty, clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Unknown);

            }

        }
        #endregion

        /// <summary>
        /// Returns the snapshot values of the order. 
        /// </summary>
        /// <returns> OrderSnapshot: Values of the order. </returns>
        public OrderSnapshot GetSnapQuoteSnapshot(clsConstantsEnums.EnumOrderSide side, out bool isValid)
        {
            // The snapshot is always returned; callers must check isValid, which starts true and
            // is set false only by the rights and security checks below.
            OrderSnapshot _OrderSnapshot = new OrderSnapshot();
            isValid = true;
            try
            {
                // An operator user who is not marked as an operator client gets an empty snapshot
                // with isValid false.
                if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString() && !clsVariables.gblnOperatorClient)
                {
                    isValid = false;
                    return _OrderSnapshot;
                }
                //Buy Sell user Right
                if (clsVariables.gstrBuySell == "N")
                {
                    // A buy/sell right of N blocks the order the same way, before any field is
                    // filled.
                    isValid = false;
                    return _OrderSnapshot;
                }
                // Only OL is passed through as the book; any other market type becomes RL.
                if (cbomkt.Text.Trim() == "OL")
                {
                    _OrderSnapshot.book = cbomkt.Text.Trim();
                }
                else
                {
                    _OrderSnapshot.book = "RL";
                }

                // Every snapshot built here is marked NC, whatever the user type.
                _OrderSnapshot.proCli = "NC";
                // Derivative instruments resolve the contract through the shared ValidateSecurity
                // and map the token to an exchange security id; equity goes through the else
                // branch, which uses the existing _TokenId directly.
                if (cboInstrument.Text.Trim().ToUpper() != "EQUITY")
                {
                    // For derivatives, an operator user whose client type is CC is refused with
                    // isValid false.
                    if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString() && clsVariables.gstrOWSClientType == "CC")
                    {
                        isValid = false;
                        return _OrderSnapshot;
                    }

                    _OrderSnapshot.OINo = "0";
                    // ALL cannot be an order exchange, so derivatives default to NSE here, while
                    // the equity branch takes the exchange from the grid row instead.
                    if (cboExch.Text.Trim() == "ALL")
                    {
                        _OrderSnapshot.exch = "NSE";
                    }
                    else
                    {
                        _OrderSnapshot.exch = cboExch.Text.Trim();
                    }
                    if (side == clsConstantsEnums.EnumOrderSide.Buy)
                    {
                        _OrderSnapshot.buySell = "B";
                    }
                    else
                    {
                        _OrderSnapshot.buySell = "S";
                    }
                    _OrderSnapshot.mktType = cbomkt.Text.Trim();
                    _OrderSnapshot.instrument = cboInstrument.Text.Trim();
                    _OrderSnapshot.opt = cboOpt.Text.Trim();
                    _OrderSnapshot.expDt = dtpExpiryDate.Text.ToString();
                    _OrderSnapshot.securityId = txtSymbol.Text.Trim();
                    // The contract fields are copied as typed, so the order is built from the
                    // current form inputs even if the grid shows an older quote.
                    _OrderSnapshot.strPrice = txtStrPrice.Text.Trim();

                    _OrderSnapshot.OINo = 0.ToString();

                    // The shared ValidateSecurity overwrites _TokenId through the ref argument;
                    // when it fails, the label is cleared in either case and the half-filled
                    // snapshot is returned with isValid false.
                    if (!clsBALCommon.gobjclsFunction.ValidateSecurity(txtSymbol.Text.Trim(), cboInstrument.Text, dtpExpiryDate.Text, cboOpt.Text, txtStrPrice.Text, cboExch.Text.Trim(), ref _TokenId))
                    {
                        if (cboInstrument.Text == "EQUITY")
                        {
                            lblErrormsg.Text = string.Empty;
                            isValid = false;
                            return _OrderSnapshot;
                        }
                        else
                        {
                            lblErrormsg.Text = string.Empty;
                            isValid = false;
                            return _OrderSnapshot;
                        }
                    }
                    lblErrormsg.Text = string.Empty;
                    // An empty token skips the lookup, so price and quantity stay unset but
                    // isValid stays true.
                    if (_TokenId != string.Empty)
                    {
                        lstrQuery = String.Empty;

                        // EscapeSql doubles any single quotes in the token and exchange before
                        // they go into the query text; the result only confirms that a mapping row
                        // exists, and its value is not read.
                        lstrQuery = "select sem_exch_security_id from Security_Exch_map where SEM_SMST_SECURITY_ID like '" + EscapeSql(_TokenId) + "' " +
                                    "and  (SEM_EXM_EXCH_ID) = '" + EscapeSql(cboExch.Text.Trim()) + "' ";

                        dtTble = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lstrQuery);                        

                        if ((dtTble != null) && (dtTble.Rows.Count > 0))
                        {
                            // A buy takes column 3, the sell price of the active row, and a sell
                            // takes column 2, the buy price.
                            if (_OrderSnapshot.buySell == "B")
                            {
                                _OrderSnapshot.price = fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.ActiveRowIndex, 3].Text.Trim();
                            }
                            else if (_OrderSnapshot.buySell == "S")
                            {
                                _OrderSnapshot.price = fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.ActiveRowIndex, 2].Text.Trim();
                            }

                            lstrQuery = String.Empty;

                            // The same dtTble is reused for the market-lot lookup, which matches
                            // on the token alone, without the exchange.
                            lstrQuery = "select MKT_LOT from security_exch_map where sem_smst_security_id = '" + EscapeSql(_TokenId) + "'";

                            dtTble = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lstrQuery);
                            // When no user order quantity is set, the quantity comes from the
                            // opposite side of the grid: a buy takes the sell quantity in column
                            // 4, and a sell takes the buy quantity in column 1.
                            if (clsBALCommon.gobjclsVariable.UserOrdQty == 0)
                            {
                                if (_OrderSnapshot.buySell == "B")
                                {
                                    _OrderSnapshot.quantity = fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.ActiveRowIndex, 4].Text.Trim();
                                }
                                else if (_OrderSnapshot.buySell == "S")
                                {
                                    _OrderSnapshot.quantity = fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.ActiveRowIndex, 1].Text.Trim();
                                }
                            }
                            else
                            {
                                if ((dtTble != null) && (dtTble.Rows.Count > 0))
                                {
                                    // Otherwise the first row's MKT_LOT is used as the quantity,
                                    // and an empty value becomes "1"; if no lot row is found,
                                    // quantity stays unset.
                                    if (dtTble.Rows[0]["MKT_LOT"].ToString() == string.Empty)
                                    {
                                        _OrderSnapshot.quantity = "1";
                                    }
                                    else
                                    {
                                        _OrderSnapshot.quantity = dtTble.Rows[0]["MKT_LOT"].ToString();
                                    }
                                }
                            }
                        }


                    }
                }
                else
                {
                    // Equity branch: the token is used as it stands, with no ValidateSecurity
                    // call.
                    _OrderSnapshot.OINo = "0";
                    if (cboExch.Text.Trim() == "ALL")
                    {
                        // With ALL selected, the exchange is taken from column 0 of the active
                        // row, which holds NSE or BSE as written by the reply handler; an empty
                        // cell leaves exch unset.
                        if (fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.ActiveRowIndex, 0].Text.Trim() != string.Empty)
                        {
                            _OrderSnapshot.exch = fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.ActiveRowIndex, 0].Text.Trim();
                        }

                    }
                    else
                    {
                        _OrderSnapshot.exch = cboExch.Text.Trim();
                    }
                    if (side == clsConstantsEnums.EnumOrderSide.Buy)
                    {
                        _OrderSnapshot.buySell = "B";
                    }
                    else
                    {
                        _OrderSnapshot.buySell = "S";
                    }
                    _OrderSnapshot.mktType = cbomkt.Text.Trim();
                    _OrderSnapshot.instrument = cboInstrument.Text.Trim();
                    _OrderSnapshot.securityId = txtSymbol.Text.Trim();
                    _OrderSnapshot.OINo = 0.ToString();

                    if (_TokenId != string.Empty)
                    {
                        lstrQuery = String.Empty;
                        // The lookup runs in the other direction from the derivative query: it
                        // matches the exchange security id against the token, and it only checks
                        // that a row exists.
                        lstrQuery = "select SEM_SMST_SECURITY_ID from Security_Exch_map where sem_exch_security_id like '" + EscapeSql(_TokenId) + "' " +
                                    "and  (SEM_EXM_EXCH_ID) = '" + EscapeSql(cboExch.Text.Trim()) + "' ";
                        
                        dtTble = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lstrQuery);

                        if ((dtTble != null) && (dtTble.Rows.Count > 0))
                        {
                            if (_OrderSnapshot.buySell == "B")
                            {
                                _OrderSnapshot.price = fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.ActiveRowIndex, 3].Text.Trim();
                            }
                            else if (_OrderSnapshot.buySell == "S")
                            {
                                _OrderSnapshot.price = fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.ActiveRowIndex, 2].Text.Trim();
                            }

                            // As in the derivative branch, a zero user quantity takes the opposite
                            // side's grid quantity; any other setting gives a fixed quantity of
                            // "1", not a market lot.
                            if (clsBALCommon.gobjclsVariable.UserOrdQty == 0)
                            {
                                if (_OrderSnapshot.buySell == "B")
                                {
                                    _OrderSnapshot.quantity = fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.ActiveRowIndex, 4].Text.Trim();
                                }
                                else if (_OrderSnapshot.buySell == "S")
                                {
                                    _OrderSnapshot.quantity = fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.ActiveRowIndex, 1].Text.Trim();
                                }
                            }
                            else
                            {
                                _OrderSnapshot.quantity = "1";
                            }
                        }
                    }
                }

            }

            catch (Exception ex)
            {
                // An exception is logged and the partly filled snapshot is still returned below,
                // with isValid left at whatever value it had when the exception was thrown.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BOTH, "FrmBlotter-GetOrderSnapShot", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Unknown);
            }

            return _OrderSnapshot;

        }

        /// <summary>
        /// Doubles each single quote so a value stays inside its quoted SQL literal, for example
        /// O'NEIL becomes O''NEIL; null is returned as null, which string concatenation then adds
        /// as an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        //select security properties 
        public bool ValidateSecurity(string pstrSecurityId, string pstrInstId, string pstrExpdate, string pOpType, string pStrikePrice, string pstrExchId, ref string TokenId)
        {
            // Looks up the security map for the given instrument and returns true only when at
            // least one row matches, putting that row's sem_smst_security_id into TokenId.
            bool isValid = false;
            System.Data.DataTable dt = null;
            string strQuery = string.Empty;
            // TokenId is cleared first, so on every false result, including an early return or an
            // exception, the caller gets an empty token.
            TokenId = string.Empty;
            DateTime dtExpiry = System.DateTime.Now;
            try
            {
                // Every non-equity instrument needs an expiry date; an empty one returns false at
                // once without querying and without setting the label.
                if (pstrInstId != "EQUITY")
                {
                    if (pstrExpdate != string.Empty)
                    {
                        // The date is parsed with the current culture; an unparseable value
                        // throws, is caught at the end and logged, and the method returns false.
                        dtExpiry = Convert.ToDateTime(pstrExpdate).Date;
                        // The date is rewritten as two-digit day, two-digit month and the full
                        // year, so day 5 and month 3 give "05/03/" followed by the year, matching
                        // the text compared against EXPIRY_DATE.
                        pstrExpdate = dtExpiry.Day.ToString("00") + "/" + dtExpiry.Month.ToString("00") + "/" + dtExpiry.Year.ToString();
                    }
                    else
                    {
                        return isValid;
                    }
                }
                if (pstrInstId == "EQUITY")
                {
                    // A specific exchange is matched exactly; ALL searches both BSE and NSE, and
                    // the first row returned gives the token.
                    if (pstrExchId != "ALL")
                    {
                        strQuery =
                            " Select SEM_EXCH_SECURITY_ID,sem_smst_security_id,sem_exm_exch_id from SECURITY_EXCH_MAP where INSTRUMENT_NAME= '" +
                            EscapeSql(pstrInstId) + "'  and sem_smst_security_id = '" + EscapeSql(pstrSecurityId) + "' " +
                            "and SEM_EXM_EXCH_ID = '" + EscapeSql(pstrExchId) + "' and SEM_DERIVATIVE_FLG ='N'";
                    }
                    else
                    {
                        strQuery = " Select SEM_EXCH_SECURITY_ID,sem_smst_security_id,sem_exm_exch_id from SECURITY_EXCH_MAP where INSTRUMENT_NAME= '" + EscapeSql(pstrInstId) + "'  and sem_smst_security_id = '" + EscapeSql(pstrSecurityId) + "' and SEM_EXM_EXCH_ID in ( 'BSE' , 'NSE') and SEM_DERIVATIVE_FLG ='N'";
                    }

                }
                else if (pstrInstId == "FUTIDX" || pstrInstId == "FUTSTK" || pstrInstId == "FUTCUR" || pstrInstId == "FUTIRD" || pstrInstId == "FUTIRT")
                {
                    // Futures match on instrument, symbol, formatted expiry and exchange; the
                    // typed security id is compared with SYMBOL here, not with the security id
                    // column.
                    strQuery =
                      "Select  INSTRUMENT_NAME,SYMBOL,EXPIRY_DATE,sem_smst_security_id  from SECURITY_EXCH_MAP where " +
                      "INSTRUMENT_NAME= '" + EscapeSql(pstrInstId) + "' and SYMBOL= '" + EscapeSql(pstrSecurityId) + "' and EXPIRY_DATE =  '" +
                      EscapeSql(pstrExpdate) + "' and SEM_EXM_EXCH_ID = '" + EscapeSql(pstrExchId) + "'";
                }
                else if (pstrInstId == "OPTIDX" || pstrInstId == "OPTSTK" || pstrInstId == "OPTCUR")
                {
                    // Options also need a strike price, an option type and an exchange; if any of
                    // them is empty, the method returns false without a message.
                    if (pStrikePrice == string.Empty || pOpType == string.Empty || pstrExchId == string.Empty)
                    {
                        return isValid;
                    }

                    decimal strikePrice;
                    // The strike must parse as an invariant-culture number, so "1,250.50" parses
                    // to 1250.50 and is written into the query as 1250.50, unquoted; text that
                    // does not parse sets the contract message and returns false.
                    if (!decimal.TryParse(pStrikePrice, NumberStyles.Number, CultureInfo.InvariantCulture, out strikePrice))
                    {
                        lblErrormsg.Text = "Contract Descriptor is Invalid";
                        return isValid;
                    }

                    strQuery = "Select sem_smst_security_id from SECURITY_EXCH_MAP where INSTRUMENT_NAME= '" + EscapeSql(pstrInstId) +
                        "'  and SYMBOL= '" + EscapeSql(pstrSecurityId) + "' and EXPIRY_DATE = '" + EscapeSql(pstrExpdate) +
                        "' and STRIKE_PRICE = " + strikePrice.ToString(CultureInfo.InvariantCulture) + " and OPTION_TYPE ='" + EscapeSql(pOpType) + "' and " +
                        "SEM_EXM_EXCH_ID = '" + EscapeSql(pstrExchId) + "'";
                }
                // An instrument that is not equity and not in the futures or option lists reaches
                // this call with strQuery still empty.
                dt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQuery);
                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                    {
                        // Only the first matching row is used when several match.
                        TokenId = dt.Rows[0]["sem_smst_security_id"].ToString();
                        isValid = true;
                    }
                    else
                    {
                        // No matching rows gives one message for equity and another for contracts;
                        // the null result below gets the same handling.
                        isValid = false;
                        if (pstrInstId == "EQUITY")
                        {
                            lblErrormsg.Text = "Invalid SecurityId";
                        }
                        else
                        {
                            lblErrormsg.Text = "Contract Descriptor is Invalid";
                        }
                    }
                }
                else
                {
                    isValid = false;
                    if (pstrInstId == "EQUITY")
                    {
                        lblErrormsg.Text = "Invalid SecurityId";
                    }
                    else
                    {
                        lblErrormsg.Text = "Contract Descriptor is Invalid";
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions go through LogException rather than the LogInformation used
                // elsewhere, and the label is not changed.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.BOTH, ex);
            }
            // isValid is set true only right after TokenId is filled from a row, so true always
            // comes with a non-empty lookup.
            return isValid;
        }

    }

}
