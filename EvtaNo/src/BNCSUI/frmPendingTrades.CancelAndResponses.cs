/*
 * Builds and sends an order-cancel request for a selected pending order, re-enables the cancel and
 * modify buttons when order-routing responses arrive, and opens the spread order entry window in
 * modify mode for a selected spread row. SendOrderCancellation first asks the user to confirm,
 * unless the global bulk flags say to skip this. It then reads the stored order through
 * mobjQuery.GetOrdDtls and copies that row into a clsOrderEntry set to cancel mode. It serializes
 * the result with SetOrderReqData and hands the bytes to clsMain.gobjFrmMdi.SendDataToOrs. The
 * response handlers move back to the UI thread with Invoke before touching controls.
 * PopulateSpreadOrder runs a chain of checks on the active grid row, builds buy and sell snapshots
 * from the order details and hands them to the spread entry form.
 */
using System;
using System.Windows.Forms;
using System.Data;
using RaldeVia.DrataVex.MarketWatch;

namespace EvtaNo.BNCSUI
{
    public partial class frmPendingTrades : Form
    {
        /// <summary>
        /// Sends a cancel for one order, identified by segment, order number and serial number.
        /// Only the first row returned by GetOrdDtls is used. If no row comes back, nothing is
        /// sent. Any exception is logged and swallowed, so the caller always sees a normal return.
        /// </summary>
        private void SendOrderCancellation(string segment, double orderNO, int slNO)
        {
            // Starts as an empty table and is replaced by the GetOrdDtls result below.
            DataTable mobjDataTable = new DataTable();
            try
            {
                #region Validate
                // The prompt is skipped only when IsBulkModifyClick is 1 and IsBulkCancel is
                // nonzero. In any other case the user is asked. Because IsBulkCancel is set to 1
                // after a confirmed prompt, a bulk run prompts once and later calls in that run go
                // straight to sending.
                if (RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.IsBulkModifyClick != 1 || RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.IsBulkCancel == 0)
                {
                    DialogResult result = MessageBox.Show("Do you want to cancel the order?", RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.MessageboxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    // Any answer other than Yes calls DisableEnableButtons(true) and returns
                    // before the order is read or sent.
                    if (result != DialogResult.Yes)
                        {
                            DisableEnableButtons(true); ;
                            return;
                        }
                    else if (result == DialogResult.Yes)
                    {
                        DisableEnableButtons(false);
                    }
                    // Reached only after a Yes. This marks the bulk cancel as confirmed for the
                    // following calls.
                    RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.IsBulkCancel = 1;
                }
                #endregion

                #region cancel
                // Loads the stored details of the order. Every field copied below comes from
                // Rows[0] of this table.
                mobjDataTable = mobjQuery.GetOrdDtls(segment, orderNO, slNO);

                if (mobjDataTable.Rows.Count != 0)
                {
                    RaldeVia.MiraVex.clsOrderEntry mobjOrderEntry = new RaldeVia.MiraVex.clsOrderEntry();
                    mobjOrderEntry.orderMode = RaldeVia.MiraVex.clsOrderEntry.EnumOrderMode.CancelOrder;
                    // These scratch variables are reused for many fields. A failed TryParse sets
                    // its out value to the type default ('\0', 0 or 0.0), so a value left over
                    // from an earlier field never carries into the next one.
                    int intValue;
                    Int16 shortvalue;
                    Char charValue;
                    // Only "E" and "D" set Transcode, OC and UV. Any other segment leaves those
                    // three as clsOrderEntry starts them.
                    if (segment == "E")
                    {
                        mobjOrderEntry.Transcode = (int)RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_CANCEL_REQ;
                        mobjOrderEntry.OC = 'O';
                        mobjOrderEntry.UV = 'U';
                    }
                    else
                    {
                        if (segment == "D")
                        {
                            mobjOrderEntry.Transcode = (int)RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_ORDER_CANCEL_REQ;
                            // Char.TryParse succeeds only on a one-character string. Empty or
                            // longer values yield '\0', which then falls through to the default
                            // below.
                            Char.TryParse(mobjDataTable.Rows[0]["ORD_OPEN_CLOSE"].ToString(), out charValue);
                            // Only 'O' or 'C' is kept. Anything else, including a failed parse,
                            // becomes 'O'.
                            if (charValue == 'O' || charValue == 'C')
                            {
                                mobjOrderEntry.OC = charValue;
                            }
                            else
                            {
                                mobjOrderEntry.OC = 'O';
                            }
                            Char.TryParse(mobjDataTable.Rows[0]["ORD_COVER_UNCOVER"].ToString(), out charValue);
                            // Only 'V' or 'U' is kept. Anything else becomes 'U'.
                            if (charValue == 'V' || charValue == 'U')
                            {
                                mobjOrderEntry.UV = charValue;
                            }
                            else
                            {
                                mobjOrderEntry.UV = 'U';
                            }
                        }
                    }
                    mobjOrderEntry.Exchange = mobjDataTable.Rows[0][colTrdORD_EXCH_ID].ToString();
                    mobjOrderEntry.Segment = segment;
                    mobjOrderEntry.SecurityID = mobjDataTable.Rows[0][colTrdORD_SECURITY_ID].ToString();
                    mobjOrderEntry.EntityID = mobjDataTable.Rows[0]["ORD_EPM_EM_ENTITY_ID"].ToString();
                    mobjOrderEntry.ClientID = mobjDataTable.Rows[0][colTrdORD_CLIENT_ID].ToString();
                    mobjOrderEntry.ProCli = mobjDataTable.Rows[0]["ORD_PRO_CLIENT"].ToString();
                    mobjOrderEntry.ParticipantType = mobjDataTable.Rows[0]["ORD_PARTICIPANT_TYPE"].ToString();
                    mobjOrderEntry.ParticipantCode = mobjDataTable.Rows[0]["ORD_PARTICIPANT_CODE"].ToString();
                    // The counter broker code depends on the exchange and book type. On BSE with
                    // book type "NT" it is copied from the order. On BSE with any other book type
                    // it is two spaces. On every other exchange it is "CB".
                    if (mobjOrderEntry.Exchange == "BSE")
                    {
                        if (mobjDataTable.Rows[0][colTrdORD_BTM_BOOK_TYPE].ToString() == "NT")
                        {
                            mobjOrderEntry.CBrokerCode = mobjDataTable.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString();
                        }
                        else
                        {
                            mobjOrderEntry.CBrokerCode = "  ";
                        }
                    }
                    else
                    {
                        mobjOrderEntry.CBrokerCode = "CB";
                    }
                    
                    mobjOrderEntry.OrdSessType = 'N';
                    mobjOrderEntry.OrderNo = (long)orderNO;
                    // The cancel carries the next serial after the one selected; for example, slNO
                    // 3 gives SerialNo 4. The sum is cast to short.
                    mobjOrderEntry.SerialNo = (short)(slNO + 1);
                    mobjOrderEntry.AccCode = mobjDataTable.Rows[0][colTrdORD_ORD_ACC_CODE].ToString();
                    mobjOrderEntry.BookType = mobjDataTable.Rows[0][colTrdORD_BTM_BOOK_TYPE].ToString();
                    // BuySellIndicator keeps only 'B' or 'S'. Any other value, or a failed parse,
                    // becomes a space.
                    Char.TryParse(mobjDataTable.Rows[0]["ORD_BUY_SELL_IND"].ToString(), out charValue);
                    if (charValue == 'B' || charValue == 'S')
                    {
                        mobjOrderEntry.BuySellIndicator = charValue;
                    }
                    else
                    {
                        mobjOrderEntry.BuySellIndicator = ' ';
                    }

                    // Holds the stored disclosed quantity, which is adjusted below once the
                    // remaining quantities are known.
                    Int32.TryParse(mobjDataTable.Rows[0]["ORD_QTY_DISC"].ToString(), out intValue);

                    mobjOrderEntry.DiscQty = intValue;


                    Int32.TryParse(mobjDataTable.Rows[0]["ORD_QTY_REMAINING"].ToString(), out intValue);
                    mobjOrderEntry.TotQtyRem = intValue;
                    Int32.TryParse(mobjDataTable.Rows[0]["ORD_QTY_DISC_REMAINING"].ToString(), out intValue);
                    mobjOrderEntry.DiscQtyRem = intValue;

                    Int32.TryParse(mobjDataTable.Rows[0]["ORD_QTY_ORIGINAL"].ToString(), out intValue);
                    mobjOrderEntry.TotQty = intValue;

                    // Only a stored DiscQty of exactly 1 is kept. If that 1 exceeds TotQtyRem (for
                    // example, TotQtyRem 0), it becomes DiscQtyRem; otherwise it stays 1. Any
                    // other stored value becomes 0.
                    if (mobjOrderEntry.DiscQty == 1)
                    {
                        if (mobjOrderEntry.DiscQty > mobjOrderEntry.TotQtyRem)
                        {
                            mobjOrderEntry.DiscQty = mobjOrderEntry.DiscQtyRem;
                        }
                        else
                        {
                            mobjOrderEntry.DiscQty = mobjOrderEntry.DiscQty;
                        }
                    }
                    else
                    {
                        mobjOrderEntry.DiscQty = 0;
                    }
                    // The remaining disclosed quantity is forced equal to the final DiscQty. With
                    // DiscQty 0 this gives DiscQtyRem 0.
                    mobjOrderEntry.DiscQtyRem = mobjOrderEntry.DiscQty;
                    mobjOrderEntry.AuctionNo = -1;
                    mobjOrderEntry.DayFlg = mobjDataTable.Rows[0]["ORD_DAY_FLG"].ToString();
                    mobjOrderEntry.DQFlg = mobjDataTable.Rows[0]["ORD_DISC_QTY_FLG"].ToString();
                    mobjOrderEntry.GTCFlg = mobjDataTable.Rows[0]["ORD_GTC_FLG"].ToString();
                    mobjOrderEntry.IOCFlg = mobjDataTable.Rows[0]["ORD_IOC_FLG"].ToString();
                    mobjOrderEntry.AONFlg = mobjDataTable.Rows[0]["ORD_AON_FLG"].ToString();
                    mobjOrderEntry.MktType = mobjDataTable.Rows[0][colTrdORD_TM_EMM_MKT_TYPE].ToString();
                    // A missing or non-numeric minimum fill quantity becomes 0. The AON check
                    // further down may zero it anyway.
                    Int32.TryParse(mobjDataTable.Rows[0]["ORD_MIN_FILL_QTY"].ToString(), out intValue);
                    mobjOrderEntry.MinFillQty = intValue;
                    mobjOrderEntry.MFFlg = mobjDataTable.Rows[0]["ORD_MIN_FILL_FLG"].ToString();
                    mobjOrderEntry.MKTFlg = mobjDataTable.Rows[0]["ORD_MKT_FLG"].ToString();
                    double doubleValue;
                    // A price that fails to parse is sent as 0.0.
                    Double.TryParse(mobjDataTable.Rows[0]["ORD_ORDER_PRICE"].ToString(), out doubleValue);
                    mobjOrderEntry.OrdPrice = doubleValue;
                    mobjOrderEntry.QtyFillToday = 0;
                    mobjOrderEntry.Settler = mobjDataTable.Rows[0][colTrdORD_ORDSETTLER].ToString();
                    mobjOrderEntry.StopLossFlg = mobjDataTable.Rows[0]["ORD_STOP_LOSS_FLG"].ToString();

                    // MITFlg is derived from book type instead of being read from the row: "MT"
                    // gives "1", and every other book type gives "0".
                    if (mobjOrderEntry.BookType == "MT")
                    {
                        mobjOrderEntry.MITFlg = "1";
                    }
                    else
                    {
                        mobjOrderEntry.MITFlg = "0";
                    }
                    // When AONFlg is "1", the min-fill and both disclosed quantities are zeroed.
                    // This overrides the values set above, so it must stay after them.
                    if (mobjOrderEntry.AONFlg == "1")
                    {
                        mobjOrderEntry.MinFillQty = 0;
                        mobjOrderEntry.DiscQty = 0;
                        mobjOrderEntry.DiscQtyRem = 0;
                    }

                    Double.TryParse(mobjDataTable.Rows[0]["ORD_TRIGGER_PRICE"].ToString(), out doubleValue);

                    mobjOrderEntry.TrgPrice = doubleValue;
                    // SourceFlg comes from the logged-in user's type, not from the stored order.
                    mobjOrderEntry.SourceFlg = RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType;
                    mobjOrderEntry.GiveUpFlg = "P";
                    mobjOrderEntry.RetailFiFlg = "L";
                    mobjOrderEntry.D2C1Flg = "N";
                    Double.TryParse(mobjDataTable.Rows[0][colTrdORD_INT_REF_ID].ToString(), out doubleValue);
                    mobjOrderEntry.InternalRefID = doubleValue;
                    // The internal reference ID is converted to a string and back to a double,
                    // then used to look up the handle instruction in the blotter form.
                    mobjOrderEntry.HandleInst = clsMain.gobjFrmMdi.gobjfrmBlotter.GetHandleinstruction(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(mobjOrderEntry.InternalRefID.ToString()));
                    mobjOrderEntry.Reserved = mobjDataTable.Rows[0]["ORD_Reserved"].ToString();
                    // A stored Reserved value of "7" is sent as an empty string. Every other value
                    // passes through unchanged.
                    if (mobjOrderEntry.Reserved == "7")
                    {
                        mobjOrderEntry.Reserved = string.Empty;
                    }
                    Double.TryParse(mobjDataTable.Rows[0]["ORD_BOB_BASKET_ORD_NO"].ToString(), out doubleValue);

                    mobjOrderEntry.BasketOrdNo = (double)doubleValue;
                    Char.TryParse(mobjDataTable.Rows[0][colTrdORD_PROD_ID].ToString(), out charValue);

                    mobjOrderEntry.ProdID = charValue;

                    // The market-protection percentage is read only for segment "E". Every other
                    // segment sends 0.
                    if (segment == "E")
                    {
                        Int16.TryParse(mobjDataTable.Rows[0]["ORD_MKT_PROTECT_PER"].ToString(), out shortvalue);
                        mobjOrderEntry.MProtPctg = shortvalue;
                    }
                    else
                    {
                        mobjOrderEntry.MProtPctg = 0;
                    }

                    mobjOrderEntry.OrdSessType = 'N';

                    // The CA client type is looked up from the client ID and converted to Int16. A
                    // value that does not convert throws here and ends in the catch block, so
                    // nothing is sent.
                    mobjOrderEntry.CAClientType = Convert.ToInt16(RaldeVia.MiraVex.clsBALCommon.gobjclsValidation.GetCAClientType(mobjOrderEntry.ClientID.ToString()));
                    Int16.TryParse(mobjDataTable.Rows[0]["ORD_GOOD_TILL_DAYS"].ToString(), out shortvalue);

                    mobjOrderEntry.GoodTillDays = shortvalue;
                    mobjOrderEntry.GoodTillDt = mobjDataTable.Rows[0]["ORD_GOOD_TILL_DATE"].ToString();

                    // BuyBackFlg reflects the current market status for this exchange, segment and
                    // market type: "P" when the status is "PreOpen", otherwise "N".
                    if (RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetMktStatus(mobjOrderEntry.Exchange, mobjOrderEntry.Segment, mobjOrderEntry.MktType) == "PreOpen")
                    {
                        mobjOrderEntry.BuyBackFlg = "P";
                    }
                    else
                    {
                        mobjOrderEntry.BuyBackFlg = "N";
                    }

                    mobjOrderEntry.SecSeriesInd = 'N';
                    mobjOrderEntry.Remarks = mobjDataTable.Rows[0]["ORD_REMARKS"].ToString();
                    // These fields go through ConvertToDouble and ConvertToShort rather than
                    // TryParse.
                    mobjOrderEntry.Leg2Price = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(mobjDataTable.Rows[0]["ORD_LEG2_PRICE"].ToString());
                    mobjOrderEntry.TrailPrice = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(mobjDataTable.Rows[0]["ORD_TRAIL_PRICE"].ToString());
                    mobjOrderEntry.TrailAmt = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(mobjDataTable.Rows[0]["ORD_TRAIL_AMOUNT"].ToString());
                    mobjOrderEntry.BookProfit = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(mobjDataTable.Rows[0]["ORD_BOOK_PROFIT"].ToString());
                    mobjOrderEntry.ATOrderType = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToShort(mobjDataTable.Rows[0]["ORD_AT_ORDER_TYPE"].ToString());
                    mobjOrderEntry.TrailingOrderRefID = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(mobjDataTable.Rows[0]["ORD_TRL_ORD_REFID"].ToString());
                    // Only "Y" is copied through. Any other stored value, including empty, is sent
                    // as 'N'.
                    if (mobjDataTable.Rows[0]["ORD_TRL_AT_MKT_FLAG"].ToString() == "Y")
                    {
                        mobjOrderEntry.TrlAtMktFlag = Convert.ToChar(mobjDataTable.Rows[0]["ORD_TRL_AT_MKT_FLAG"].ToString());
                    }
                    else
                    {
                        mobjOrderEntry.TrlAtMktFlag = Convert.ToChar("N");
                    }

                    
                    // Serialization uses the transcode chosen by segment, so the packet layout
                    // follows "E" or "D". The bytes go to SendDataToOrs only after every field
                    // above is set.
                    byte[] arrbyte = mobjOrderEntry.SetOrderReqData((RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode)mobjOrderEntry.Transcode);
                    clsMain.gobjFrmMdi.SendDataToOrs(arrbyte);
                }
                #endregion cancel
            }
            catch (Exception ex)
            {
                // Logs with High criticality and red output. Nothing done before the failure, such
                // as the global IsBulkCancel flag, is rolled back.
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.ProductLogs, "frmPendingTrades", "frmPendingTrades_SendOrderCancellation", ex, "",
                                               RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.High, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red,
                                               "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.Normal);
            }
        }

        /// <summary>
        /// Handles an error response from the order routing socket by re-enabling both order
        /// buttons.
        /// </summary>
        private void mobjMatrixSock_TC_INT_ERROR_RSP_Received(byte[] data)
        {
            try
            {
                // The socket event can arrive on a non-UI thread. Invoke re-runs this same handler
                // on the UI thread, and the return stops the first call from touching controls off
                // that thread.
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSOrderModifyCancelResp(mobjMatrixSock_TC_INT_ERROR_RSP_Received), data);
                    return;
                }
                // Re-enables both buttons so the user can try another modify or cancel after the
                // error.
                cmdOrderCancel.Enabled = true;
                cmdOrderModify.Enabled = true; ;
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.ProductLogs, "frmPendingTrades", "frmPendingTrades_mobjMatrixSock_TC_INT_ERROR_RSP_Received", ex, "",
                                                                RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.High, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red,
                                                               "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.Normal);
            }
        }

        /// <summary>
        /// Re-enables the order buttons when a cancel response arrives for segment "E". It uses the
        /// same UI-thread handoff as the error handler.
        /// </summary>
        private void mobjMatrixSock_TC_INT_EQU_ORDER_CANCEL_RSP_Recieved(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // Invoke blocks until the UI-thread pass finishes. The return that follows
                    // keeps the control updates to that single pass.
                    this.Invoke(new ORSOrderModifyCancelResp(mobjMatrixSock_TC_INT_EQU_ORDER_CANCEL_RSP_Recieved), data);
                    return;
                }

                cmdOrderCancel.Enabled = true;
                cmdOrderModify.Enabled = true;
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.ProductLogs, "frmPendingTrades", "frmPendingTrades_mobjMatrixSock_TC_INT_EQU_ORDER_CANCEL_RSP_Recieved", ex, "",
                                                                RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.High, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red,
                                                               "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.Normal);
            }
        }


        /// <summary>
        /// Re-enables both buttons when a modify response arrives for segment "E".
        /// </summary>
        private void mobjMatrixSock_TC_INT_EQU_ORDER_MODIFY_RSP_Recieved(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // Re-enters itself on the UI thread through the ORSOrderModifyCancelResp
                    // delegate with the same data.
                    this.Invoke(new ORSOrderModifyCancelResp(mobjMatrixSock_TC_INT_EQU_ORDER_MODIFY_RSP_Recieved), data);
                    return;
                }

                cmdOrderCancel.Enabled = true;
                cmdOrderModify.Enabled = true;
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.ProductLogs, "frmPendingTrades", "frmPendingTrades_mobjMatrixSock_TC_INT_EQU_ORDER_MODIFY_RSP_Recieved", ex, "",
                                                                RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.High, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red,
                                               "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.Normal);
            }
        }

        /// <summary>
        /// Re-enables both buttons when a modify response arrives for segment "D".
        /// </summary>
        private void mobjMatrixSock_TC_INT_DRV_ORDER_MODIFY_RSP_Recieved(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // Passes control to the UI thread, as the handlers above do.
                    this.Invoke(new ORSOrderModifyCancelResp(mobjMatrixSock_TC_INT_DRV_ORDER_MODIFY_RSP_Recieved), data);
                    return;
                }

                cmdOrderCancel.Enabled = true;
                cmdOrderModify.Enabled = true;
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.ProductLogs, "frmPendingTrades", "frmPendingTrades_mobjMatrixSock_TC_INT_DRV_ORDER_MODIFY_RSP_Recieved", ex, "",
                                                               RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.High, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red,
                                                               "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.Normal);
            }
        }

        /// <summary>
        /// Re-enables both buttons when a cancel response arrives for segment "D".
        /// </summary>
        private void mobjMatrixSock_TC_INT_DRV_ORDER_CANCEL_RSP_Recieved(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // Passes control to the UI thread, as the handlers above do.
                    this.Invoke(new ORSOrderModifyCancelResp(mobjMatrixSock_TC_INT_DRV_ORDER_CANCEL_RSP_Recieved), data);
                    return;
                }
                cmdOrderCancel.Enabled = true;
                cmdOrderModify.Enabled = true;
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.ProductLogs, "frmPendingTrades", "frmPendingTrades_mobjMatrixSock_TC_INT_DRV_ORDER_CANCEL_RSP_Recieved", ex, "",
                                                              RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.High, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red,
                                                             "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.Normal);
            }
        }

        /// <summary>
        /// Loads the selected spread order into the spread order entry window for modification.
        /// Each failed check sets lblErrMsg or simply returns, and the window is shown only after
        /// all checks pass.
        /// </summary>
        private void PopulateSpreadOrder(RaldeVia.MiraVex.clsConstantsEnums.EnumOrderMode orderModer, FarPoint.Win.Spread.SheetView sheet)
        {
            double dblKey = 0;
            int intKey = 0;
            double ordNo = 0;
            int slNo = 0;
            int intBuySerialNo = 0;
            int intSellSerialNo = 0;
            string exchange = string.Empty;
            double internalRefId = 0;
            string bookType = string.Empty;
            try
            {
                // ActiveRowIndex is negative when no row is selected, so nothing can be read from
                // the sheet.
                if (sheet.ActiveRowIndex < 0)
                {
                    lblErrMsg.Text = "Please select row";
                    return;
                }
                // A cell that fails to parse gives ordNo 0 or slNo 0. These then reach GetOrdDtls
                // unchanged.
                double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_ORD_NO].Index].Value.ToString(), out dblKey);
                ordNo = dblKey;
                int.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrd_ORD_SERIAL_NO].Index].Value.ToString(), out intKey);
                slNo = intKey;
                string segment = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_INSTRUMENT_NAME1"].Index].Value.ToString();
                // Maps the instrument name shown in the grid to a segment code through the
                // GetSegment lookup. A name not present in the lookup throws and is logged by the
                // catch block.
                segment = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.GetSegment[segment];
                exchange = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_EXCH_ID].Index].Value.ToString();
                Double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INT_REF_ID].Index].Value.ToString(), out dblKey);
                internalRefId = dblKey;
                bookType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_BTM_BOOK_TYPE].Index].Value.ToString();
                // The checks run in a fixed order: ownership through OICheckForSpread, then
                // status, then whether a request is already in transit. Only the first check that
                // fails is reported.
                if (OICheckForSpread(internalRefId) == false)
                {
                    lblErrMsg.Text = string.Empty;
                    lblErrMsg.Text = "Can not Modify this order. This order was placed by other dealer";
                    DisableEnableButtons(true);
                    return;
                }
                else if (CheckModCanStatus(sheet) != true)
                {
                    lblErrMsg.Text = "Orders with confirmed status C only can be  Modified ";
                    return;
                }
                else if (CheckPreviousStatusForModCancelSpread(ordNo, segment) != true)
                {
                    if (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType == 'H' || RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType == 'T')
                    {
                        lblErrMsg.Text = "This order no already exists in transit awaiting response from Exch. try after sometime  ";
                        return;
                    }
                }
                // CheckPriv and CheckSession set no message here; any message comes from those
                // methods.
                if (CheckPriv(exchange) != true)
                {
                    return;
                }

                if (CheckSession(exchange, bookType) != true)
                {
                    return;
                }

                // Details come from mobjSpreadClientQuery, not mobjQuery, and an empty result ends
                // the method silently.
                DataTable myFillTable = mobjSpreadClientQuery.GetOrdDtls(segment, ordNo, slNo);
                if (myFillTable.Rows.Count == 0)
                {
                    return;
                }

                RaldeVia.MiraVex.OrderSnapshot buySpreadOrder = new RaldeVia.MiraVex.OrderSnapshot();
                RaldeVia.MiraVex.OrderSnapshot sellSpreadOrder = new RaldeVia.MiraVex.OrderSnapshot();

                RaldeVia.MiraVex.clsConstantsEnums.EnumOrderSide side;

                // A side is chosen only when IsSpreadClientQuery is 1. The buy grid is checked
                // before the sell grid, and if neither flag is set the method returns.
                if ((RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.IsSpreadClientQuery == 1) && buyGridSelected)
                {
                    side = RaldeVia.MiraVex.clsConstantsEnums.EnumOrderSide.spreadBuy;
                }
                else if ((RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.IsSpreadClientQuery == 1) && sellGridSelected)
                {
                    side = RaldeVia.MiraVex.clsConstantsEnums.EnumOrderSide.spreadSell;
                }
                else
                {
                    return;
                }
                // Loads the spread entry window with code "SS" and the chosen side before the
                // snapshots below are built and passed to it.
                clsMain.gobjFrmMdi.ShowOrderEntry("SS", exchange, buySpreadOrder.instrument, frmMDI.EnumLoadUnload.Load, side);

                // The first two rows of the details table become the buy and sell snapshots, in
                // that order.
                buySpreadOrder = GetSpreadOrderSnapShot(sheet, myFillTable.Rows[0]);
                sellSpreadOrder = GetSpreadOrderSnapShot(sheet, myFillTable.Rows[1]);

                clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.mobjSpreadOrder.orderMode = RaldeVia.MiraVex.clsOrderEntry.EnumOrderMode.ModifyOrder;

                clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.mobjSpreadOrder.OrderNo = (long)ordNo;
                // Fetches the highest serial number for leg "1" and leg "2". slNo is reused, so
                // SerialNo below gets the leg "2" value; for example, leg "1" returning 5 and leg
                // "2" returning 7 sets SerialNo to 7.
                int.TryParse(mobjSpreadClientQuery.GetMaxSerialNo(ordNo, "1", "D").ToString(), out slNo);
                intBuySerialNo = slNo;
                int.TryParse(mobjSpreadClientQuery.GetMaxSerialNo(ordNo, "2", "D").ToString(), out slNo);
                intSellSerialNo = slNo;
                clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.mobjSpreadOrder.SerialNo = (short)slNo;
                // Users other than OPERATOR_SPEEDEX_USER who are not remote must have a nonzero
                // serial for both legs. Speedex operators and remote sessions skip that test.
                if (
                    (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType != RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER) &&
                    (RaldeVia.MiraVex.clsVariables.gbRemoteFlag == false))
                {
                    // A serial of 0 (no pending rows, or a parse failure) blocks the modify and
                    // asks the user to refresh.
                    if (intBuySerialNo == 0 || intSellSerialNo == 0)
                    {
                        lblErrMsg.Text = "No pending orders found for order. Please refresh the screen.";
                        return;
                    }
                    // Populates the window with both snapshots and shows it. The same two calls
                    // appear in the else branch.
                    clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.PopulateOrderData(buySpreadOrder, sellSpreadOrder);
                    clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.Show();
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.PopulateOrderData(buySpreadOrder, sellSpreadOrder);
                    clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.Show();
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a missing column or a bad segment lookup, is logged here
                // with High criticality. The error label is not updated in this case.
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.ProductLogs, "frmPendingTrades", "frmPendingTrades_PopulateSpreadOrder", ex, "",
                                                                RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.High, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red,
                                                                "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.Normal);
            }
        }
    }
}
