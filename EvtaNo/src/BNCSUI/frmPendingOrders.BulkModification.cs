/*
 * Builds order requests from the pending-order grids: one path turns a spread grid row into a
 * snapshot, the other modifies every checked pending order to market price.
 * PopulateBulkOrderModification walks the buy sheet and then the sell sheet, using the checkbox in
 * column 0 to pick rows. It first runs OICheck on every checked row, and only then resolves each
 * row's order and serial numbers, checks the session and asks once for confirmation. Locally it
 * then calls SendBulkOrderMoification; in remote mode it calls the remote sender.
 * SendBulkOrderMoification reloads the stored order, fills a clsOrderEntry as a market-price
 * modification with the next serial number, serialises it and passes it to the MDI form for
 * sending.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using RaldeVia;
using RaldeVia.MiraVex;
using System.Windows.Forms;
using System.Windows;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using FarPoint.Win;

using RKLib.ExportData;

namespace EvtaNo.BNCSUI
{
	/// <summary>
	///  Form to view/modify/cancel the pending(Trading) orders of client/user
    /// </summary>
	
	public partial class frmPendingOrders :Form
	{
		#region Private Functions

		/// <summary>
		/// Reads row activerowo of the sheet into a new OrderSnapshot. It also writes exchange,
		/// book type, segment, instrument, security id, symbol and client id onto the spread order
		/// object held by the spread order entry form. Any exception, such as a null cell Value on
		/// ToString, is logged and swallowed. The caller then gets a snapshot filled only up to the
		/// cell that failed.
		/// </summary>
		private OrderSnapshot GetSpreadOrderSnapShot(SheetView sheet, Double orderno, int activerowo)
		{
            // Created outside the try block so that a snapshot object is returned even when
            // reading the row throws.
            OrderSnapshot vOrd = new OrderSnapshot();

            try
            {
                int activerow = 0;

                activerow = activerowo;

                string exchangeSegment = string.Empty;
                exchangeSegment = sheet.Cells[activerow, sheet.Columns["INSTRUMENT"].Index].Value.ToString();
                // The grid's INSTRUMENT text is mapped to a segment code through GetSegment; that
                // code decides below whether the derivative-only columns are read, and it is also
                // stored on the spread order object.
                exchangeSegment = clsBALCommon.gobjclsVariable.GetSegment[exchangeSegment];
              
                // Fields are set on obj throughout the try block and it is assigned back to the
                // form at the end, so the spread order entry form sees this row's exchange, symbol
                // and client.
                clsOrderEntry obj = clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.mobjSpreadOrder;

                // The leg indicators are set opposite to the grid: the buy grid gives "BSP" with
                // leg 1 'S' and leg 2 'B', and the sell grid gives "SSP" with leg 1 'B' and leg 2
                // 'S'. If spread-pending mode is off, or neither grid is flagged as selected,
                // buySell and both leg indicators are left as they were.
                if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders && buyGridSelected)
                {
                    vOrd.buySell = "BSP";
                    obj.BuySellIndicator1 = 'S';
                    obj.BuySellIndicator2 = 'B';
                }
                else if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders && sellGridSelected)
                {
                    vOrd.buySell = "SSP";
                    obj.BuySellIndicator1 = 'B';
                    obj.BuySellIndicator2 = 'S';
                }
              
                vOrd.exch =sheet.Cells[activerow, sheet.Columns["ORD_EXCH_ID"].Index].Value.ToString();
                obj.Exchange = vOrd.exch;
                vOrd.book = sheet.Cells[activerow, sheet.Columns["ORD_BTM_BOOK_TYPE"].Index].Value.ToString();
                obj.BookType = vOrd.book;

                obj.Segment = exchangeSegment;

                // Only segments other than "E" read open/close, expiry, strike, option type and
                // cover/uncover; for "E" these snapshot fields keep their defaults. Strike price
                // uses the cell's formatted Text rather than its Value.
                if (exchangeSegment != "E")
                {
                    vOrd.oc =sheet.Cells[activerow, sheet.Columns["ORD_OPEN_CLOSE"].Index].Value.ToString();
                    vOrd.expDt =sheet.Cells[activerow, sheet.Columns["EXPIRY_DATE"].Index].Value.ToString();
                    vOrd.strPrice = sheet.Cells[activerow, sheet.Columns["STRIKE_PRICE"].Index].Text.ToString();
                    vOrd.opt =sheet.Cells[activerow, sheet.Columns["OPTION_TYPE"].Index].Value.ToString();
                    vOrd.uv =sheet.Cells[activerow, sheet.Columns["ORD_COVER_UNCOVER"].Index].Value.ToString();
                }

                vOrd.instrument = sheet.Cells[activerow, sheet.Columns["INSTRUMENT"].Index].Value.ToString();
                obj.Instrument = vOrd.instrument;
                // Security id and symbol both come from the SYMBOL column, so the two are always
                // equal in the snapshot.
                vOrd.securityId = sheet.Cells[activerow, sheet.Columns["SYMBOL"].Index].Value.ToString();
                obj.SecurityID = vOrd.securityId;
                vOrd.symbol = sheet.Cells[activerow, sheet.Columns["SYMBOL"].Index].Value.ToString();
                obj.Symbol = vOrd.symbol;
                // Quantity is the remaining quantity rather than the original, and price is the
                // spread price difference column, not a leg price.
                vOrd.quantity = sheet.Cells[activerow, sheet.Columns["ORD_QTY_REMAINING"].Index].Value.ToString();
                vOrd.price =sheet.Cells[activerow, sheet.Columns["ORD_SPREAD_PRICE_DIFF"].Index].Value.ToString();
                vOrd.trgPrice =sheet.Cells[activerow, sheet.Columns["ORD_TRIGGER_PRICE"].Index].Value.ToString();
                // Order type is fixed to "DAY", and proCli is fixed to "C" below, whatever the row
                // holds.
                vOrd.ordType = "DAY";
				vOrd.clientId =sheet.Cells[activerow, sheet.Columns["ORD_CLIENT_ID"].Index].Value.ToString();
                obj.ClientID = vOrd.clientId;
           		vOrd.product =sheet.Cells[activerow, sheet.Columns["ORD_PRODUCTID"].Index].Value.ToString();
                vOrd.remark = sheet.Cells[activerow, sheet.Columns["ORD_REMARKS"].Index].Value.ToString();
                vOrd.OINo = sheet.Cells[activerow, sheet.Columns["ORD_INTERNALREFID"].Index].Value.ToString();
				vOrd.custId =sheet.Cells[activerow, sheet.Columns["ORD_SETTLER_COL"].Index].Value.ToString();
                vOrd.proCli = "C";

				//SN	
                int orderSN = 0;
                // TryParse leaves orderSN at 0 for an empty or non-numeric cell, so SerialNo
                // becomes 1 in that case; a stored serial of 3 gives 4.
                int.TryParse(sheet.Cells[activerow, sheet.Columns["ORD_SERIAL_NO"].Index].Value.ToString(), out orderSN);
                vOrd.SerialNo = (short)(orderSN + 1);

                clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.mobjSpreadOrder = obj; 

            }
            catch (Exception ex)
            {
                // Not rethrown: the caller cannot tell a failed read from a complete one except by
                // inspecting the snapshot's fields.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GENERALLOGS, "frmPendingOrders", "frmPendingOrders-GetSpreadOrderSnapShot", ex, string.Empty, clsConstantsEnums.EnumCriticality.VLow, clsConstantsEnums.EnumRespOutputColor.None, string.Empty, clsConstantsEnums.EnumRequestType.Disaster);
            }

			return vOrd;
		}

        #region Bulk Order Modification
        /// <summary>
        /// Runs in three phases: an ownership check over all checked rows, then a send pass over
        /// the buy sheet, then a send pass over the sell sheet. An early return inside a send pass
        /// does not undo earlier sends. For example, if the third checked buy row fails
        /// CheckSession, the first two modifications have already been sent. Exceptions are
        /// rethrown to the caller.
        /// </summary>
        private void PopulateBulkOrderModification()
        {
            try
            {
                string exchangeSegment = string.Empty;
                double orderNo;
                int serialNo, srNo;
                bool selectedOrd;
                string inst, symbol;
                double orderRefno;
                DataTable dtOrders = new DataTable();
                string exchange = string.Empty;
                string bookType = string.Empty;
                string symbolname = string.Empty;
                // Shared by both send loops so the market-price confirmation appears at most once
                // per call. It is shown just before the first send, so answering anything other
                // than 1 stops the call with nothing sent.
                bool takeMarketPriceDialogDisplayed = false;

                #region Bulk Order Modification - OI Validation Check

                // Column 0 holds the selection checkbox; a null Value counts as unchecked, and its
                // text must parse as a boolean to count as checked.
                for (int r = 0; r < fpBuy_Sheet1.RowCount; r++)
                {
                    if (fpBuy_Sheet1.Cells[r, 0].Value != null)
                    {
                        Boolean.TryParse(fpBuy_Sheet1.Cells[r, 0].Value.ToString(), out selectedOrd);
                        if (selectedOrd)
                        {
                            Double.TryParse(fpBuy_Sheet1.Cells[r, fpBuy_Sheet1.Columns["ORD_INTERNALREFID"].Index].Value.ToString(), out orderRefno);
                            exchange = fpBuy_Sheet1.Cells[r, fpBuy_Sheet1.Columns["ORD_EXCH_ID"].Index].Value.ToString();
                            // A single checked row that fails OICheck on its internal reference id
                            // aborts the whole operation before any modification is sent from
                            // either sheet.
                            if (!OICheck(orderRefno))
                            {
                                lblErrMsg.Text = string.Empty;
                                lblErrMsg.Text = "Can not Modify this order. This order was placed by other dealer";
                                return;
                            }
                        }
                    }
                }

                for (int r = 0; r < fpSell_Sheet1.RowCount; r++)
                {
                    if (fpSell_Sheet1.Cells[r, 0].Value != null)
                    {
                        Boolean.TryParse(fpSell_Sheet1.Cells[r, 0].Value.ToString(), out selectedOrd);
                        if (selectedOrd)
                        {
                            Double.TryParse(fpSell_Sheet1.Cells[r, fpSell_Sheet1.Columns["ORD_INTERNALREFID"].Index].Value.ToString(), out orderRefno);
                            exchange = fpSell_Sheet1.Cells[r, fpSell_Sheet1.Columns["ORD_EXCH_ID"].Index].Value.ToString();
                            if (!OICheck(orderRefno))
                            {
                                lblErrMsg.Text = string.Empty;
                                lblErrMsg.Text = "Can not Modify this order. This order was placed by other dealer";
                                cmdOrderCancel.Enabled = true;
                                cmdOrderModify.Enabled = true;

                                return;
                            }
                        }
                    }
                }

                #endregion
                // Send pass for the buy sheet; the same per-row sequence is repeated for the sell
                // sheet below.
                for (int r = 0; r < fpBuy_Sheet1.RowCount; r++)
                {
                    if (fpBuy_Sheet1.Cells[r, 0].Value != null)
                    {
                        Boolean.TryParse(fpBuy_Sheet1.Cells[r, 0].Value.ToString(), out selectedOrd);
                        if (selectedOrd)
                        {
                            // Trading users ('T') outside remote mode identify the order by the
                            // internal ORD_ORDER_NO; all other cases use the exchange order
                            // number. A value that fails to parse leaves orderNo at 0.
                            if (clsBALCommon.gobjclsLogin.UserType == 'T' && !clsVariables.gbRemoteFlag)
                                Double.TryParse(fpBuy_Sheet1.Cells[r, fpBuy_Sheet1.Columns["ORD_ORDER_NO"].Index].Value.ToString(), out orderNo);
                            else
                                Double.TryParse(fpBuy_Sheet1.Cells[r, fpBuy_Sheet1.Columns["EXCH_ORD_ORDER_NO"].Index].Value.ToString(), out orderNo);

                            inst = fpBuy_Sheet1.Cells[r, fpBuy_Sheet1.Columns["INSTRUMENT"].Index].Value.ToString();
                            symbol = fpBuy_Sheet1.Cells[r, fpBuy_Sheet1.Columns["SYMBOL"].Index].Value.ToString();
                            exchangeSegment = clsBALCommon.gobjclsVariable.GetSegment[inst];
                            exchange = fpBuy_Sheet1.Cells[r, fpBuy_Sheet1.Columns["ORD_EXCH_ID"].Index].Value.ToString();
                            bookType = fpBuy_Sheet1.Cells[r, fpBuy_Sheet1.Columns["ORD_BTM_BOOK_TYPE"].Index].Value.ToString();
                            // Outside remote mode, users other than the operator user type take
                            // the serial number from GetMaxSerialNo for this order and segment.
                            // Otherwise it is read from the grid's ORD_SERIAL_NO cell. Either way
                            // an unparsable value leaves 0, which the srNo check below turns into
                            // the refresh message.
                            if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && !clsVariables.gbRemoteFlag)
                            {
                                int.TryParse(mobjQuery.GetMaxSerialNo(orderNo, exchangeSegment).ToString(), out serialNo);
                                srNo = serialNo;
                            }
                            else
                            {
                                int.TryParse(fpBuy_Sheet1.Cells[r, fpBuy_Sheet1.Columns["ORD_SERIAL_NO"].Index].Value.ToString(), out serialNo);
                                srNo = serialNo;
                            }
                            symbolname = fpBuy_Sheet1.Cells[r, fpBuy_Sheet1.Columns["SYMBOL"].Index].Value.ToString();
                            // A false result from CheckSession for this exchange, book type and
                            // segment stops the whole call at this row.
                            if (!CheckSession(exchange, bookType, exchangeSegment, "Modification", symbolname))
                            {
                                return;
                            }
                            // A serial of 0 means no stored version of the order was found, so the
                            // call stops and asks the user to refresh.
                            if (srNo == 0)
                            {
                                lblErrMsg.Text = "No pending orders found for order. Please refresh the screen.";
                                return;
                            }
                            if (!takeMarketPriceDialogDisplayed)
                            {
                                takeMarketPriceDialogDisplayed = true;
                                if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("You are going to Modify the Orders at Market Price", MessageBoxIcon.Information) != 1)
                                    return;
                            }
                            // The local path reloads the order from the database by segment, order
                            // number and serial. The remote path also receives the sheet the row
                            // came from.
                            if (!clsVariables.gbRemoteFlag)
                                SendBulkOrderMoification(exchangeSegment, orderNo, srNo, inst, symbol);
                            else
                                SendBulkRemoteOrderModification(exchangeSegment, orderNo, srNo, inst, symbol, fpBuy_Sheet1);
                        }
                    }
                }

                // Sell-sheet pass. Because the confirmation flag is shared, a prompt already
                // confirmed during the buy pass is not shown again.
                for (int r = 0; r < fpSell_Sheet1.RowCount; r++)
                {
                    if (fpSell_Sheet1.Cells[r, 0].Value != null)
                    {
                        Boolean.TryParse(fpSell_Sheet1.Cells[r, 0].Value.ToString(), out selectedOrd);
                        if (selectedOrd)
                        {
                            if (clsBALCommon.gobjclsLogin.UserType == 'T' && !clsVariables.gbRemoteFlag)
                                Double.TryParse(fpSell_Sheet1.Cells[r, fpSell_Sheet1.Columns["ORD_ORDER_NO"].Index].Value.ToString(), out orderNo);
                            else
                                Double.TryParse(fpSell_Sheet1.Cells[r, fpSell_Sheet1.Columns["EXCH_ORD_ORDER_NO"].Index].Value.ToString(), out orderNo);

                            inst = fpSell_Sheet1.Cells[r, fpSell_Sheet1.Columns["INSTRUMENT"].Index].Value.ToString();
                            symbol = fpSell_Sheet1.Cells[r, fpSell_Sheet1.Columns["SYMBOL"].Index].Value.ToString();
                            exchangeSegment = clsBALCommon.gobjclsVariable.GetSegment[inst];
                            exchange = fpSell_Sheet1.Cells[r, fpSell_Sheet1.Columns["ORD_EXCH_ID"].Index].Value.ToString();
                            bookType = fpSell_Sheet1.Cells[r, fpSell_Sheet1.Columns["ORD_BTM_BOOK_TYPE"].Index].Value.ToString();
                            if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && !clsVariables.gbRemoteFlag)
                            {
                                int.TryParse(mobjQuery.GetMaxSerialNo(orderNo, exchangeSegment).ToString(), out serialNo);
                                srNo = serialNo;
                            }
                            else
                            {
                                int.TryParse(fpSell_Sheet1.Cells[r, fpSell_Sheet1.Columns["ORD_SERIAL_NO"].Index].Value.ToString(), out serialNo);
                                srNo = serialNo;
                            }
                            symbolname = fpSell_Sheet1.Cells[r, fpSell_Sheet1.Columns["SYMBOL"].Index].Value.ToString();
                            if (!CheckSession(exchange, bookType, exchangeSegment, "Modification", symbolname))
                            {
                                return;
                            }
                            if (srNo == 0)
                            {
                                lblErrMsg.Text = "No pending orders found for order. Please refresh the screen.";
                                cmdOrderCancel.Enabled = true;
                                cmdOrderModify.Enabled = true;

                                return;
                            }
                            if (!takeMarketPriceDialogDisplayed)
                            {
                                takeMarketPriceDialogDisplayed = true;
                                if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("You are going to Modify the Orders at Market Price", MessageBoxIcon.Information) != 1)
                                    return;
                            }
                            if (!clsVariables.gbRemoteFlag)
                                SendBulkOrderMoification(exchangeSegment, orderNo, srNo, inst, symbol);
                            else
                                SendBulkRemoteOrderModification(exchangeSegment, orderNo, srNo, inst, symbol, fpSell_Sheet1);
                        }
                    }
                }
            }
            catch { throw; }
        }
        /// <summary>
        /// Method to Send Bulk Order Modification Request to ORS
        /// </summary>
        /// <param name="segment"></param>
        /// <param name="orderNo"></param>
        /// <param name="srNo"></param>
        private void SendBulkOrderMoification(string segment, double orderNo, int srNo, string inst, string symbol)
        {
            // Loads the stored order row for segment, order number and serial; only the first row
            // of the result is used. Nothing is sent when no row comes back or when ORD_Reserved
            // is "7". The return gives no signal either way.
            DataTable dtOrdDetails = new DataTable();
            dtOrdDetails = mobjQuery.GetOrdDtls(segment, orderNo, srNo);
            if (dtOrdDetails.Rows.Count == 0) return;
            double dblValue;
            int intValue;
            short shortValue;
            char charValue;

            clsOrderEntry vOrderEntry = new clsOrderEntry();
            vOrderEntry.orderMode = clsOrderEntry.EnumOrderMode.EmailOrder_API;
            // Orders whose ORD_Reserved value is "7" are skipped without any message, and the
            // caller's loop moves on to its next row.
            if (dtOrdDetails.Rows[0]["ORD_Reserved"].ToString() == "7")
            {
                return;
            }
           
            #region Transcode
            // The transcode is picked by segment: "E" uses the equity create request with OC and
            // UV fixed, "D" options, "G" currency, and "F" the FON request. Any other segment sets
            // no transcode and no derivative fields here.
            if (segment == "E")
            {
                vOrderEntry.Transcode = (short)clsConstantsEnums.EnumInternalTranscode.TokenEQOrderCreateRequest;
                vOrderEntry.OC = 'O';//To use the correct clsOrderObject for serilizing.
                vOrderEntry.UV = 'U';//To use the correct clsOrderObject for serilizing.
                vOrderEntry.GiveUpFlg = "0";//For Equity , this is for CM CMBPID
            }
            else if (segment == "D" || segment == "F" || segment == "G")
            {
                if (segment == "D")
                {
                    vOrderEntry.Transcode = (short)clsConstantsEnums.EnumInternalTranscode.TokenOPTOrderCreateRequest;
                }
                else if (segment == "G")
                {
                    vOrderEntry.Transcode = (short)clsConstantsEnums.EnumInternalTranscode.TokenCURRENCYOrderCreateRequest;
                }
                else
                {
                    vOrderEntry.Transcode = (short)clsConstantsEnums.EnumInternalTranscode.TokenFONOrderCreateRequest;
                }
                // char.TryParse fails on an empty or multi-character value and yields '\0', which
                // falls through to the default 'O'; the same applies to cover/uncover defaulting
                // to 'U'.
                char.TryParse(dtOrdDetails.Rows[0]["ORD_OPEN_CLOSE"].ToString(), out charValue);
                if (charValue == 'O' || charValue == 'C')
                {
                    vOrderEntry.OC = charValue;
                }
                else
                {
                    vOrderEntry.OC = 'O';//SAC-318 Setting Default value to Open (O) when the stored value is not recognised.
                }
				
                vOrderEntry.GiveUpFlg = "P";//For DER-FO , this is for Participant-type
                char.TryParse(dtOrdDetails.Rows[0]["ORD_COVER_UNCOVER"].ToString(), out charValue);
                if (charValue == 'V' || charValue == 'U')
                {
                    vOrderEntry.UV = charValue;
                }
                else
                {
                    vOrderEntry.UV = 'U';//SAC-318 Setting Default value to Uncover (U) when the stored value is not recognised.
                }
				
                vOrderEntry.ExpDt = dtOrdDetails.Rows[0]["EXPIRY_DATE"].ToString();
                // coll_FUTURES is looked up by the trimmed instrument. For futures, strike and
                // option type are cleared; for other instruments they are copied from the stored
                // row, with an unparsable strike becoming 0.
                if (!clsBALCommon.gobjclsVariable.coll_FUTURES[inst.Trim()])
                {
                    double stkPrice = 0;
                    Double.TryParse(dtOrdDetails.Rows[0]["STRIKE_PRICE"].ToString(), out stkPrice);
                    vOrderEntry.StrikePrice = stkPrice;
                    vOrderEntry.OptType = dtOrdDetails.Rows[0]["OPTION_TYPE"].ToString();
                }
                else
                {
                    vOrderEntry.StrikePrice = 0;
                    vOrderEntry.OptType = string.Empty;
                }
            }//end if
            #endregion

            vOrderEntry.SettType = (short)clsConstantsEnums.EnumSettType.OrdSettNormal;//For all cases
            vOrderEntry.Instrument = inst;
            vOrderEntry.Symbol = symbol;
            vOrderEntry.Exchange = dtOrdDetails.Rows[0]["ORD_EXCH_ID"].ToString();
            vOrderEntry.Segment = segment;
            vOrderEntry.SecurityID = dtOrdDetails.Rows[0]["ORD_SEM_SMST_SECURITY_ID"].ToString();
            // The entity id is right-padded with spaces to 12 characters.
            vOrderEntry.EntityID = clsBALCommon.gobjclsLogin.EntityId.PadRight(12).ToString();
            vOrderEntry.ClientID = dtOrdDetails.Rows[0]["ORD_CLIENT_ID"].ToString();//Client Id of Orders
            vOrderEntry.ProCli = dtOrdDetails.Rows[0]["ORD_PRO_CLIENT"].ToString();
            vOrderEntry.ParticipantType = dtOrdDetails.Rows[0]["ORD_PARTICIPANT_TYPE"].ToString();//**For F&O nly or CD TM-CM ID
            vOrderEntry.ParticipantCode = dtOrdDetails.Rows[0]["ORD_PARTICIPANT_CODE"].ToString();//**For F&O only or CD  CP-CODE
            vOrderEntry.MFFlg = dtOrdDetails.Rows[0]["ORD_MIN_FILL_FLG"].ToString();

            // The counter broker code is chosen by exchange and book type. BSE orders in the "NT"
            // book keep their stored code, other BSE orders send two spaces, and every other
            // exchange sends "CB".
            if (vOrderEntry.Exchange == "BSE")
            {
                if (dtOrdDetails.Rows[0]["ORD_BTM_BOOK_TYPE"].ToString() == "NT")
                {
                    vOrderEntry.CBrokerCode = dtOrdDetails.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString();
                }
                else
                {
                    vOrderEntry.CBrokerCode = "  ";
                }
            }
            else
            {
                vOrderEntry.CBrokerCode = "CB";
            }
            vOrderEntry.OrdSessType = 'N';
            vOrderEntry.OrderNo = (long)orderNo;
            // The request carries the next serial number, so a stored serial of 5 is sent as 6.
            vOrderEntry.SerialNo = (short)(srNo + 1);
            vOrderEntry.SourceFlg = clsBALCommon.gobjclsLogin.UserType;
            vOrderEntry.D2C1Flg = "N";
            vOrderEntry.RetailFiFlg = "L";
            vOrderEntry.AccCode = dtOrdDetails.Rows[0]["ORD_ACC_CODE"].ToString();
            // Book type is always "RL" here, whatever the stored book was, so the "MT" test below
            // always sets MITFlg to "0".
            vOrderEntry.BookType = "RL";
            char.TryParse(dtOrdDetails.Rows[0]["ORD_BUY_SELL_IND"].ToString(), out charValue);
            if (charValue == 'B' || charValue == 'S')
            {
                vOrderEntry.BuySellIndicator = charValue;
            }
            else
            {
                // A stored buy/sell value other than 'B' or 'S' is sent as a space.
                vOrderEntry.BuySellIndicator = ' ';
            }

            // The modification is at market: price type MKT, price 0 and market flag "1", matching
            // the confirmation text shown by the caller.
            vOrderEntry.PriceType = "MKT";
            vOrderEntry.OrdPrice = 0;
            vOrderEntry.MKTFlg = "1";

            vOrderEntry.AuctionNo = 0;
            // Flags are copied from the stored order, but DayFlg is overwritten with "1" a few
            // lines below, so its stored value is not what gets sent.
            vOrderEntry.DayFlg = dtOrdDetails.Rows[0]["ORD_DAY_FLG"].ToString();
            vOrderEntry.DQFlg = dtOrdDetails.Rows[0]["ORD_DISC_QTY_FLG"].ToString();
            vOrderEntry.GTCFlg = dtOrdDetails.Rows[0]["ORD_GTC_FLG"].ToString();
            vOrderEntry.IOCFlg = dtOrdDetails.Rows[0]["ORD_IOC_FLG"].ToString();
            vOrderEntry.AONFlg = dtOrdDetails.Rows[0]["ORD_AON_FLG"].ToString();
            vOrderEntry.MktType = dtOrdDetails.Rows[0]["ORD_BTM_EMM_MKT_TYPE"].ToString();
            vOrderEntry.Settler = dtOrdDetails.Rows[0]["ORD_SETTLER"].ToString();

            vOrderEntry.StopLossFlg = "0";
            vOrderEntry.DayFlg = "1";
            if (vOrderEntry.BookType == "MT")
            {
                vOrderEntry.MITFlg = "1";
            }
            else
            {
                vOrderEntry.MITFlg = "0";
            }

            // For all-or-none orders this zeroes min fill and disclosed quantities. DiscQty and
            // DiscQtyRem are reassigned from the row further down, so only MinFillQty keeps its
            // zero from this block.
            if (vOrderEntry.AONFlg == "1")
            {
                vOrderEntry.MinFillQty = 0;
                vOrderEntry.DiscQty = 0;
                vOrderEntry.DiscQtyRem = 0;
            }

            double.TryParse(dtOrdDetails.Rows[0]["ORD_TRIGGER_PRICE"].ToString(), out dblValue);
            // The trigger price is always sent as 0; the value parsed into dblValue on the line
            // above is overwritten later without being used.
            vOrderEntry.TrgPrice = 0;

            short.TryParse(dtOrdDetails.Rows[0]["ORD_GOOD_TILL_DAYS"].ToString(), out shortValue);
            vOrderEntry.GoodTillDays = shortValue;
            vOrderEntry.GoodTillDt = dtOrdDetails.Rows[0]["ORD_GOOD_TILL_DATE"].ToString();

            // BuyBackFlg is "P" only when the market status for this exchange, segment and market
            // type is "PreOpen", and "N" otherwise.
            if (clsBALCommon.gobjclsFunction.GetMktStatus(vOrderEntry.Exchange, vOrderEntry.Segment, vOrderEntry.MktType) == "PreOpen")
                vOrderEntry.BuyBackFlg = "P";
            else
                vOrderEntry.BuyBackFlg = "N";

            vOrderEntry.SecSeriesInd = 'N';
            vOrderEntry.CAClientType = (short)clsBALCommon.gobjclsValidation.GetCAClientType(dtOrdDetails.Rows[0]["ORD_CLIENT_ID"].ToString());
            vOrderEntry.Remarks = dtOrdDetails.Rows[0]["ORD_REMARKS"].ToString();

            int.TryParse(dtOrdDetails.Rows[0]["ORD_QTY_DISC"].ToString(), out intValue);
            vOrderEntry.DiscQty = intValue;


            // Both total and remaining quantity are set to the stored remaining quantity, so the
            // modified order covers only what is still open: 100 ordered with 40 filled gives 60
            // for both.
            int.TryParse(dtOrdDetails.Rows[0]["ORD_QTY_REMAINING"].ToString(), out intValue);
            vOrderEntry.TotQtyRem = intValue;

            int.TryParse(dtOrdDetails.Rows[0]["ORD_QTY_DISC_REMAINING"].ToString(), out intValue);
            vOrderEntry.DiscQtyRem = intValue;

            int.TryParse(dtOrdDetails.Rows[0]["ORD_QTY_REMAINING"].ToString(), out intValue);
            vOrderEntry.TotQty = intValue;

            //Set Visible qty
            if (vOrderEntry.DQFlg == "1")
            {
                // With disclosed quantity on, a disclosed quantity larger than the remaining
                // quantity is replaced by the disclosed remainder. For example, disclosed 50,
                // remaining 30 and disclosed remainder 20 gives 20, while disclosed 20 with
                // remaining 60 stays 20. With the flag off, nothing is disclosed.
                if (vOrderEntry.DiscQty > vOrderEntry.TotQtyRem)
                {
                    vOrderEntry.DiscQty = vOrderEntry.DiscQtyRem;
                }
                else
                {
                    vOrderEntry.DiscQty = vOrderEntry.DiscQty;
                }
            }
            else
                vOrderEntry.DiscQty = 0;

            // The disclosed remainder is reset to the visible quantity just chosen, so the two
            // always match in the request.
            vOrderEntry.DiscQtyRem = vOrderEntry.DiscQty;


            double.TryParse(dtOrdDetails.Rows[0]["ORD_INTERNALREFID"].ToString(), out dblValue);
            vOrderEntry.InternalRefID = dblValue;
            vOrderEntry.HandleInst = '0';

            // Reserved is copied from the stored order. For the two organisation codes below it is
            // cleared when sorIndicator reads "8"; Convert.ToString lets that comparison work on
            // sorIndicator's value as text.
            vOrderEntry.Reserved = dtOrdDetails.Rows[0]["ORD_Reserved"].ToString();
            //if Basket Mystreet was made sorIndicator will be 8 when Ord_Reserved=8  
            //and for sor mystreet Ord_Reserved=0 and sorIndicator=8 
            if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
            {
                if ("8".Equals(Convert.ToString(vOrderEntry.sorIndicator)))
                {
                    vOrderEntry.Reserved = "";
                }
            }

            // An unparsable basket order number leaves 0 in dblValue, so no basket number is sent.
            double.TryParse(dtOrdDetails.Rows[0]["ORD_BOB_BASKET_ORD_NO"].ToString(), out dblValue);
            double.TryParse(dtOrdDetails.Rows[0]["ORD_BOB_BASKET_ORD_NO"].ToString(), out dblValue);
            vOrderEntry.BasketOrdNo = dblValue;

            if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
            {
                if (dtOrdDetails.Rows[0]["ORD_Reserved"].ToString() == "8") //if Ord_Reserved=8 the basket order no will be 0
                {
                    vOrderEntry.BasketOrdNo = 0;
                    //Handleinst will be 0 as this is saved in db and if we r modifying this always will 
                    // be populated with the initial handleinst value.And as we r appending HandleInst with ordericode so we don't need to replace it here.
                }

            }
            // Product id must be a single character; an empty or longer value becomes '\0'.
            char.TryParse(dtOrdDetails.Rows[0]["ORD_PRODUCTID"].ToString(), out charValue);
            vOrderEntry.ProdID = charValue;

            // The market protection percentage is carried over only for equity; the other segments
            // send 0.
            if (segment == "E")
            {
                short.TryParse(dtOrdDetails.Rows[0]["ORD_MKT_PROTECT_PER"].ToString(), out shortValue);
                vOrderEntry.MProtPctg = shortValue;
            }
            else
            {
                vOrderEntry.MProtPctg = 0;
            }

            //For SpreadOrder and Order_Ref,New Fields

            vOrderEntry.Leg2Price = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrdDetails.Rows[0]["ORD_LEG2_PRICE"].ToString());
            // Trailing, book-profit and spread leg-2 values are copied from the stored order
            // through ConvertToDouble, so a modification keeps the original trailing set-up.
            vOrderEntry.TrailPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrdDetails.Rows[0]["ORD_TRAIL_PRICE"].ToString());
            vOrderEntry.TrailAmt = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrdDetails.Rows[0]["ORD_TRAIL_AMOUNT"].ToString());
            vOrderEntry.BookProfit = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrdDetails.Rows[0]["ORD_BOOK_PROFIT"].ToString());

            //For Atswich Order
            vOrderEntry.ATOrderType = clsBALCommon.gobjclsFunction.ConvertToShort(dtOrdDetails.Rows[0]["ORD_AT_ORDER_TYPE"].ToString());
            // Only a stored "Y" is kept for the trail-at-market flag; any other value, including
            // empty, is sent as 'N'.
            vOrderEntry.TrailingOrderRefID = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrdDetails.Rows[0]["ORD_TRL_ORD_REFID"].ToString());
            //For AT Conversion Fields
            if (dtOrdDetails.Rows[0]["ORD_TRL_AT_MKT_FLAG"].ToString() == "Y")
                vOrderEntry.TrlAtMktFlag = Convert.ToChar(dtOrdDetails.Rows[0]["ORD_TRL_AT_MKT_FLAG"].ToString());
            else
                vOrderEntry.TrlAtMktFlag = 'N';

            //Transcode is not sent in data stream
            byte[] buffer = vOrderEntry.SetOrderReqData((clsConstantsEnums.EnumInternalTranscode)vOrderEntry.Transcode);
            // The serialised request is handed to the MDI form for sending; no result is read
            // here, so the bulk loop carries on with the next checked row.
            clsMain.gobjFrmMdi.SendDataToOrs(buffer);
        }
        #endregion

		#endregion
	}
}
