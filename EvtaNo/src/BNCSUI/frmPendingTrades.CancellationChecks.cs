/*
 * Cancels pending orders from the pending-trades form's buy and sell grids, and holds the guard
 * checks used before a cancel or modify request goes out. BulkOrderCancellation walks both grids
 * twice: once to count checked rows, then again to look up each checked order's latest serial
 * number and pass it to SendOrderCancellation. SendSpreadOrderCancellation asks the user to
 * confirm, then rebuilds a two-leg order object from stored order details and sends the encoded
 * request through the MDI form. The smaller helpers report pass or fail as a bool, and some of
 * them write the reason to lblErrMsg. Their catch blocks log the exception at critical level and
 * then return a fixed default that differs from helper to helper.
 */
using FarPoint.Win.Spread;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using RKLib.ExportData;
using RaldeVia.MiraVex;



namespace EvtaNo.BNCSUI
{
    public partial class frmPendingTrades : Form
    {
        #region Order Cancellation

        /// <summary>
        /// This function is used for cancellation of bulk order.
        /// </summary>
        private void BulkOrderCancellation()
        {
            try
            {
                // bCheckedStatus is reused for every cell; bool.TryParse sets it to false when the
                // cell text does not parse, so an unparsable value counts as unchecked.
                bool bCheckedStatus = false;
                // Counts checked rows across both grids only to decide whether anything was
                // selected; for example, two checked buy rows and one checked sell row give 3, so
                // the send pass runs.
                int iChekedRow = 0;

                double dOrderNo;
                int iMaxSRNO = 0;
                int iSerialNo = 0;
                string segment = string.Empty;
                string inst = string.Empty;

                #region "To count records to be cancelled"

                // Column 0 holds the selection check box; a null cell is skipped before ToString
                // is called on it.
                for (int i = 0; i < fpBuy_Sheet1.RowCount; i++)
                {
                    if (fpBuy_Sheet1.Cells[i, 0].Value != null)
                    {
                        bool.TryParse(fpBuy_Sheet1.Cells[i, 0].Value.ToString(), out bCheckedStatus);

                        if (bCheckedStatus == true)
                        {
                            iChekedRow = iChekedRow + 1;
                        }
                    }
                }

                // The sell grid is counted the same way and adds to the same total.
                for (int i = 0; i < fpSell_Sheet1.RowCount; i++)
                {
                    if (fpSell_Sheet1.Cells[i, 0].Value != null)
                    {
                        bool.TryParse(fpSell_Sheet1.Cells[i, 0].Value.ToString(), out bCheckedStatus);

                        if (bCheckedStatus == true)
                        {
                            iChekedRow = iChekedRow + 1;
                        }
                    }
                }

                #endregion  "To count records to be cancelled"

                // The second pass repeats the same row test and sends one cancellation per checked
                // row, finishing the buy grid before starting the sell grid.
                if (iChekedRow > 0)
                {
                    for (int i = 0; i < fpBuy_Sheet1.RowCount; i++)
                    {
                        if (fpBuy_Sheet1.Cells[i, 0].Value != null)
                        {
                            bool.TryParse(fpBuy_Sheet1.Cells[i, 0].Value.ToString(), out bCheckedStatus);

                            if (bCheckedStatus == true)
                            {
                                // The order number and instrument are read by column name through
                                // Columns[...].Index, so the lookup follows the named column
                                // wherever it sits; a failed parse leaves dOrderNo at 0.
                                double.TryParse(fpBuy_Sheet1.Cells[i, fpBuy_Sheet1.Columns[colTrdORD_ORD_NO].Index].Value.ToString(), out dOrderNo);

                                inst = fpBuy_Sheet1.Cells[i, fpBuy_Sheet1.Columns[colTrdORD_INSTR].Index].Value.ToString();
                                segment = clsBALCommon.gobjclsVariable.GetSegment[inst];

                                // The latest serial number for the order is fetched with "E"; the
                                // result is turned to text and reparsed, so a non-numeric result
                                // yields 0.
                                int.TryParse(mobjQuery.GetMaxSerialNo(dOrderNo, "E").ToString(), out iMaxSRNO);

                                iSerialNo = Convert.ToInt32(iMaxSRNO);

                                // A zero serial number stops the whole bulk run with a message:
                                // cancellations already sent for earlier rows stay sent, and later
                                // checked rows are not processed.
                                if (iSerialNo == 0)
                                {
                                    lblErrMsg.Text = "No pending orders found for order. Please refresh the screen.";
                                    return;
                                }

                                SendOrderCancellation(segment, dOrderNo, iSerialNo);
                            }
                        }
                    }

                    // The sell grid is handled exactly like the buy grid, including the early
                    // return on a zero serial number.
                    for (int i = 0; i < fpSell_Sheet1.RowCount; i++)
                    {
                        if (fpSell_Sheet1.Cells[i, 0].Value != null)
                        {
                            bool.TryParse(fpSell_Sheet1.Cells[i, 0].Value.ToString(), out bCheckedStatus);

                            if (bCheckedStatus == true)
                            {
                                double.TryParse(fpSell_Sheet1.Cells[i, fpSell_Sheet1.Columns[colTrdORD_ORD_NO].Index].Value.ToString(), out dOrderNo);

                                inst = fpSell_Sheet1.Cells[i, fpSell_Sheet1.Columns[colTrdORD_INSTR].Index].Value.ToString();
                                segment = clsBALCommon.gobjclsVariable.GetSegment[inst];

                                int.TryParse(mobjQuery.GetMaxSerialNo(dOrderNo, "E").ToString(), out iMaxSRNO);

                                    iSerialNo = Convert.ToInt32(iMaxSRNO);

                                if (iSerialNo == 0)
                                {
                                    lblErrMsg.Text = "No pending orders found for order. Please refresh the screen.";
                                    return;
                                }

                                SendOrderCancellation(segment, dOrderNo, iSerialNo);
                            }
                        }
                    }
                }
                else
                {
                    // Reached only when neither grid has a checked row.
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Please Select Any Row For Cancellation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
            catch (Exception ex)
            {
                // An exception ends the run at the row where it occurred and is only logged; the
                // user gets no message box from this path.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FOR_FRONT_END, "frmPendingTrades", "frmPendingTrades_BulkOrderCancellation",
               ex, "", clsConstantsEnums.EnumCriticality.EnumCritical, clsConstantsEnums.EnumRespOutputColor.RED);
            }
        }


        #endregion "Bulk Order Cancellation"

        #region "check cancel status of filled order"

        /// <summary>
        /// Description: Check the status of the filled order if pending quantity of sheet has been modified
        /// Parameter: sheet of spread of which you want to check the status of the order 
        /// Return: status of filled order
        /// </summary>
        /// <param name="sheet"></param>
        /// <returns></returns>
        private bool CheckModCanStatus(SheetView sheet)
        {
            // Reads the status cell of the sheet's active row, so the active row must be the order
            // being checked; there is no try block, so a null cell value throws to the caller.
            string orderStatus = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_STATUS].Index].Value.ToString();
            // Only the statuses NEW, MOD and C give true; any other text, including an empty
            // string, gives false.
            if (orderStatus == "NEW" || orderStatus == "MOD" || orderStatus == "C")
            {
                return true;
            }
            else
            {
                return false;
            }

        }
        #endregion

        #region "Check Exchange Privileges"

        /// <summary>
        /// This function is used for checking if the trader has privileges on the current exchange.
        /// </summary>
        /// <param name="exch">Exchange</param>
        /// <returns>Whether trader has privileges for the current exchange</returns>
        private bool CheckPriv(string exch)
        {
            try
            {
                //loop through no. of exhages trading
                for (int i = 0; i <= clsVariables.structProdPriv.Length - 1; i++)
                {
                    // The check fails only when an entry for this exchange exists with TradePriv
                    // false; for example, exch "BSE" with a BSE entry denying trade returns false,
                    // while an exchange absent from structProdPriv passes.
                    if (clsVariables.structProdPriv[i].exch == exch && clsVariables.structProdPriv[i].TradePriv == false)
                    {
                        //if he does not have any privelege
                        lblErrMsg.Text = "No privilege to trade on " + exch + " Exchange";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // After the exception is logged, control falls through to return true, so an error
                // here does not block the caller.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FOR_FRONT_END, "frmPendingTrades", "frmPendingTrades_CheckPriv",
                ex, "", clsConstantsEnums.EnumCriticality.EnumCritical, clsConstantsEnums.EnumRespOutputColor.RED);
            }
            return true;
        }

        #endregion

        #region "Session Check"

        /// <summary>
        /// This function will check whether order cancellation is allowed in the current session
        /// </summary>
        /// <param name="exch"></param>
        /// <param name="bookType"></param>
        /// <returns></returns>
        private bool CheckSession(string exch, string bookType)
        {
            try
            {
                // The restriction applies only when the login's BSESession value is 5; every other
                // session value passes.
                if (clsBALCommon.gobjclsLogin.BSESession == 5)
                {
                    // In that session a BSE order passes only with book type RL or AU; for
                    // example, exch "BSE" with bookType "RL" passes, while any other book type
                    // fails with a message. Orders on other exchanges pass regardless of book
                    // type.
                    if (bookType != "RL" && bookType != "AU" && exch == "BSE")
                    {
                        lblErrMsg.Text = "Only RL orders can be cancelled in Post Close session";
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FOR_FRONT_END, "frmPendingTrades", "frmPendingTrades_CheckSession",
                ex, "", clsConstantsEnums.EnumCriticality.EnumCritical, clsConstantsEnums.EnumRespOutputColor.RED);
            }
            // Unlike CheckPriv, an exception here makes the check fail.
            return false;
        }


        #endregion

        #region "Send Spread Order Cancellation"

        /// <summary>
        /// This function is to send a spread order cancellation request
        /// </summary>
        /// <param name="ordSegment">Segment of the order</param>
        /// <param name="orderNO">Order No. of the order to be cancelled</param>
        /// <param name="slNO1">Serial No. of the order</param>
        /// <param name="slNO2">Serial No. of the order</param>
        /// <param name="inst">Instrument</param>
        /// <param name="strkpr">Strike price</param>
        /// <param name="opt">Operator</param>
        /// <param name="bookTyp">Book type</param>
        private void SendSpreadOrderCancellation(string ordSegment, double orderNO, int slNO1, int slNO2, string inst, string strkpr, string opt, string bookTyp)
        {
            DataTable dtOrdDtls;
            DataRow drOrdDtls1;
            DataRow drOrdDtls2;
            string str;
            DataRow drRowsToken1;
            DataRow drRowsToken2;
            bool ProdFound = false;
            string ErrDesc = string.Empty;
            try
            {
                // The same transcode is used for the Transcode field and to encode the outgoing
                // message at the end.
                clsConstantsEnums.EnumInternalTranscode eInternalTranscode = clsConstantsEnums.EnumInternalTranscode.TRANS_REQ_CAN_WOM_DEL;

                //Prompt the user to confirm the current bcancellation request 
                if (System.Windows.Forms.MessageBox.Show("Do you want to cancel the order?", clsBALCommon.gobjclsVariable.MessageboxTitle, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                {
                    // Any answer other than Yes re-enables the form's buttons and returns without
                    // querying or sending anything.
                    DisableEnableButtons(true);
                    return;
                }

                // The incoming ordSegment is replaced with "D", so the detail lookup, the market
                // status query and the Segment field all use "D" whatever the caller passed.
                ordSegment = "D";

                //get the details for this order 
                dtOrdDtls = mobjSpreadClientQuery.GetOrdDtls(ordSegment, orderNO, slNO1);

                int iRowOrdDetails = dtOrdDtls.Rows.Count;

                //if any order found
                if (iRowOrdDetails != 0)
                {
                    clsOrderEntry objOrder = new clsOrderEntry();

                    objOrder.orderMode = clsOrderEntry.EnumOrderMode.CANCELTRANS;

                    // Row 0 supplies the first leg and the order-level fields, and row 1 supplies
                    // the second leg's market flag, expiry, security ID and flags; with only one
                    // row, reading Rows[1] throws, and the catch logs it without sending.
                    drOrdDtls1 = dtOrdDtls.Rows[0];

                    drOrdDtls2 = dtOrdDtls.Rows[1];

                    // Exchange and symbol come from row 0 and are reused for the market status
                    // query and for both security validations.
                    objOrder.Exchange = drOrdDtls1[colTrdORD_EXCH_ID].ToString();
                    objOrder.Symbol = drOrdDtls1[colTrdORD_SYMBOL].ToString();

                    if ((drOrdDtls1[colTrdORD_ORD_ACC_CODE]) != null)
                    {
                        objOrder.AccCode = drOrdDtls1[colTrdORD_ORD_ACC_CODE].ToString();
                    }

                    objOrder.Transcode = (int)clsConstantsEnums.EnumInternalTranscode.TRANS_REQ_CAN_WOM_DEL;
                    objOrder.OrderNo = (long)orderNO;
                    // Both serial numbers are sent one above the values passed in; for example,
                    // slNO1 = 4 and slNO2 = 4 give SerialNo 5 and SerialNo2 5. Values past the
                    // short range wrap when cast.
                    objOrder.SerialNo = (short)(slNO1 + 1);
                    objOrder.SerialNo2 = (short)(slNO2 + 1);
                    objOrder.DayFlg = drOrdDtls1["ORD_DAY_FLG"].ToString();
                    objOrder.GTCFlg = drOrdDtls1["ORD_GTC_FLG"].ToString();
                    objOrder.IOCFlg = drOrdDtls1["ORD_IOC_FLG"].ToString();
                    // The int, double and char parses throw when a column is DBNull, whose
                    // ToString is empty, or when a flag has more than one character; that abandons
                    // the request through the catch.
                    objOrder.DiscQty = int.Parse(drOrdDtls1["ORD_QTY_DISC"].ToString());
                    objOrder.DiscQtyRem = int.Parse(drOrdDtls1["ORD_QTY_DISC_REMAINING"].ToString());
                    objOrder.MKTFlg1 = char.Parse(drOrdDtls1["ORD_MKT_FLG"].ToString());
                    objOrder.MKTFlg2 = char.Parse(drOrdDtls2["ORD_MKT_FLG"].ToString());
                    objOrder.TotQty = int.Parse(drOrdDtls1["ORD_QTY_ORIGINAL"].ToString());
                    objOrder.TotQtyRem = int.Parse(drOrdDtls1["ORD_QTY_REMAINING"].ToString());
                    objOrder.TrgPrice = double.Parse(drOrdDtls1["ORD_TRIGGER_PRICE"].ToString());
                    objOrder.GiveUpFlg = drOrdDtls1[colTrdORD_GICE_UP_FLAG].ToString();
                    objOrder.MinFillQty = int.Parse(drOrdDtls1["ORD_MIN_FILL_QTY"].ToString());
                    objOrder.MFFlg = drOrdDtls1["ORD_MIN_FILL_FLG"].ToString();
                    objOrder.MktType = drOrdDtls1[colTrdORD_TM_EMM_MKT_TYPE].ToString();
                    objOrder.QtyFillToday = int.Parse(drOrdDtls1["ORD_QTY_FILLED_TODAY"].ToString());
                    objOrder.StopLossFlg = drOrdDtls1["ORD_STOP_LOSS_FLG"].ToString();
                    objOrder.CommPriceDiff = double.Parse(drOrdDtls1["ORD_SPREAD_PRICE_DIFF"].ToString());
                    // GoodTillDt is cleared rather than copied from the stored order.
                    objOrder.GoodTillDt = string.Empty;
                    objOrder.BookType = drOrdDtls1[colTrdORD_BTM_BOOK_TYPE].ToString();
                    objOrder.AONFlg = drOrdDtls1["ORD_AON_FLG"].ToString();

                    // The market status lookup uses the order segment "D".
                    string strSession = mobjSpreadClientQuery.getMktStatus(objOrder.Exchange, ordSegment, objOrder.MktType);

                    //set the proper session type
                    switch (strSession)
                    {
                        // "Open" falls through to the "PreOpen" case, so both map to 'N';
                        // "PostClose" maps to 'P'; any other string, including null, maps to '0'.
                        case "Open":

                        case "PreOpen":

                            objOrder.OrdSessType = 'N';

                            break;
                        case "PostClose":
                            objOrder.OrdSessType = 'P';
                            break;
                        default:
                            objOrder.OrdSessType = '0';
                            break;
                    }

                    objOrder.ExpDt = drOrdDtls1[colTrdORD_EXP_DATE].ToString();
                    objOrder.ExpDt2 = drOrdDtls2[colTrdORD_EXP_DATE].ToString();
                    // Strike price, option type and instrument come from the caller, not from the
                    // stored details; double.Parse throws if strkpr is empty or not numeric.
                    objOrder.StrikePrice = double.Parse(strkpr);
                    objOrder.OptType = opt;
                    objOrder.Instrument = inst;
                    objOrder.SecurityID = drOrdDtls1[colTrdORD_SECURITY_ID].ToString();
                    objOrder.SecurityID2 = drOrdDtls2[colTrdORD_SECURITY_ID].ToString();

                    //get buy/sell flag
                    str = drOrdDtls1["ORD_BUY_SELL_IND"].ToString();
                    // Each flag takes the first character of the column text; an empty value
                    // throws IndexOutOfRangeException.
                    objOrder.BuySellIndicator1 = str.ToCharArray()[0];

                    //get buy/sell flag
                    str = drOrdDtls2["ORD_BUY_SELL_IND"].ToString();
                    objOrder.BuySellIndicator2 = str.ToCharArray()[0];

                    //get cover/uncovered flag
                    str = drOrdDtls1["ORD_COVER_UNCOVER"].ToString();
                    objOrder.UV1 = str.ToCharArray()[0];

                    //get cover/uncovered flag
                    str = drOrdDtls2["ORD_COVER_UNCOVER"].ToString();
                    objOrder.UV2 = str.ToCharArray()[0];

                    //get open/close flag
                    str = drOrdDtls1["ORD_OPEN_CLOSE"].ToString();
                    objOrder.OC1 = str.ToCharArray()[0];

                    //get open/close flag
                    str = drOrdDtls2["ORD_OPEN_CLOSE"].ToString();
                    objOrder.OC2 = str.ToCharArray()[0];

                    // The broker code, and the participant code set below, are fixed to "0" for
                    // this cancellation.
                    objOrder.CBrokerCode = "0";
                    objOrder.DQFlg = drOrdDtls1["ORD_DISC_QTY_FLG"].ToString();
                    objOrder.EntityID = drOrdDtls1["ORD_EPM_EM_ENTITY_ID"].ToString();
                    objOrder.GoodTillDays = short.Parse(drOrdDtls1["ORD_GOOD_TILL_DAYS"].ToString());
                    objOrder.ParticipantCode = "0";

                    //check for null
                    if (drOrdDtls1["ORD_PARTICIPANT_TYPE"].ToString() != null)
                    {
                        objOrder.ParticipantType = drOrdDtls1["ORD_PARTICIPANT_TYPE"].ToString();
                    }

                    objOrder.Remarks = drOrdDtls1["ORD_REMARKS"].ToString();
                    objOrder.Settler = drOrdDtls1[colTrdORD_ORDSETTLER].ToString();

                    string strOrdType = drOrdDtls1["ORD_ORDER_TYPE"].ToString();

                    // Order type BSP sets CommOrdType 21 and SSP sets 22; any other order type
                    // leaves CommOrdType at whatever clsOrderEntry initialises it to.
                    if (strOrdType == "BSP")
                    {
                        objOrder.CommOrdType = 21;
                    }
                    else if (strOrdType == "SSP")
                    {
                        objOrder.CommOrdType = 22;
                    }

                    // The D2C1 flag is computed from the client ID of the order details.
                    objOrder.D2C1Flg = clsBALCommon.gobjclsFunction.GetD2C1Flag(drOrdDtls1[colTrdORD_CLIENT_ID].ToString());
                    // SourceFlg comes from the logged-in user's type, not from the stored order.
                    objOrder.SourceFlg = clsBALCommon.gobjclsLogin.UserType;
                    objOrder.ProdID = char.Parse(drOrdDtls1[colTrdORD_PROD_ID].ToString());
                    objOrder.ProCli = drOrdDtls1["ORD_PRO_CLIENT"].ToString();
                    objOrder.ClientID = drOrdDtls1[colTrdORD_CLIENT_ID].ToString();
                    objOrder.HandleInst = '0';
                    // CustID is filled from the settler column, the same value used for Settler
                    // above.
                    objOrder.CustID = drOrdDtls1[colTrdORD_ORDSETTLER].ToString();
                    // The Segment field matches the "D" used for the detail lookup.
                    objOrder.Segment = "D";

                    string strInternalRefID;

                    strInternalRefID = drOrdDtls1[colTrdORD_INT_REF_ID].ToString();

                    if (strInternalRefID != string.Empty)
                    {
                        objOrder.InternalRefID = Convert.ToDouble(strInternalRefID);
                    }
                    else
                    {
                        objOrder.InternalRefID = 0;
                    }
                    //check the validity of  token no. 

                    double fOrdStrike = 0;

                    // Both legs are validated with strike 0 rather than the parsed StrikePrice,
                    // and the two calls differ only in expiry date (ExpDt versus ExpDt2).
                    drRowsToken1 = clsBALCommon.gobjclsValidation.ValidateDrvSecurity("", objOrder.Exchange, objOrder.Symbol,
                                                                         objOrder.Instrument, objOrder.ExpDt, objOrder.OptType, fOrdStrike, out ProdFound, out ErrDesc);

                    // ProdFound is overwritten by each call, so each leg's token is set only when
                    // its own lookup succeeds; an unset token still lets the request be encoded
                    // and sent.
                    if (ProdFound)
                    {
                        objOrder.TokenID1 = drRowsToken1;
                    }

                    drRowsToken2 = clsBALCommon.gobjclsValidation.ValidateDrvSecurity("", objOrder.Exchange, objOrder.Symbol,
                                                                         objOrder.Instrument, objOrder.ExpDt2, objOrder.OptType, fOrdStrike, out ProdFound, out ErrDesc);

                    if (ProdFound)
                    {
                        objOrder.TokenID2 = drRowsToken2;
                    }

                    // The order object is encoded into bytes with the cancel transcode and handed
                    // to the MDI form's SendDataToOrs, the last step of the method.
                    Byte[] arrMessage = objOrder.SetSpreadOrderReqData(eInternalTranscode);

                    clsMain.gobjFrmMdi.SendDataToOrs(arrMessage);
                }
            }
            catch (Exception ex)
            {
                // Any exception before that final step means nothing is sent; it is only logged.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FOR_FRONT_END, "frmPendingTrades", "frmPendingTrades_SendSpreadOrderCancellation",
                ex, "", clsConstantsEnums.EnumCriticality.EnumCritical, clsConstantsEnums.EnumRespOutputColor.RED);
            }
        }

        #endregion "Send Spread Order Cancellation"

        #region "Check Previous Status For Mod Cancel Spread"

        /// <summary>
        /// This function is used for checking the status of spread orders.
        /// </summary>
        /// <param name="orderNO"></param>
        /// <param name="segment"></param>
        /// <returns></returns>
        private bool CheckPreviousStatusForModCancelSpread(double orderNO, string segment)
        {
            try
            {
                // Uses the spread query object; a status of 0 is the only value that lets the
                // modify or cancel go ahead.
                if (mobjSpreadClientQuery.GetOrdStatus(orderNO, segment) == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FOR_FRONT_END, "frmPendingTrades", "frmPendingTrades_CheckPreviousStatusForModCancelSpread",
                ex, "", clsConstantsEnums.EnumCriticality.EnumCritical, clsConstantsEnums.EnumRespOutputColor.RED);
            }
            // An exception is logged and treated as not allowed.
            return false;
        }
        #endregion

        #region "Check Previous Status For Modify Cancel"

        /// <summary>
        /// This function is used for checking the status of the order at the time of modification or cancellation request.
        /// </summary>
        /// <param name="orderNO">Order No.</param>
        /// <returns>If order status is live or not</returns>
        /// <param name="segment"></param>
        private bool CheckPreviousStatusForModCancel(double orderNO, string segment)
        {
            try
            {
                // Same rule as the spread version, but the status is read through mobjQuery.
                if (mobjQuery.GetOrdStatus(orderNO, segment) == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FOR_FRONT_END, "frmPendingTrades", "frmPendingTrades_CheckPreviousStatusForModCancel",
               ex, "", clsConstantsEnums.EnumCriticality.EnumCritical, clsConstantsEnums.EnumRespOutputColor.RED);
            }
            // An exception is logged and treated as not allowed.
            return false;
        }
        #endregion

        #region "OICheck For Spread"
        /// <summary>
        /// This function will check the Dealer allocation of the Client or that of the trader
        /// </summary>
        /// <param name="oiNO"></param>
        /// <returns></returns>
        private bool OICheckForSpread(double oiNO)
        {
            DataTable dtOIDtls = new DataTable();
            try
            {
                // An instruction number of 0 passes without any query.
                if (oiNO != 0)
                {
                    // The query selects, for this instruction, the 'Dealing' row with the highest
                    // OIB_SL_NO, which is the latest dealing entry.
                    string strQuery = "select OIB_SOURCE_FLAG,OIB_DEALER_ID  from order_instruction OO where OIB_INT_ORDINSTRUCT_ID  =" + oiNO.ToString() +
                        " and OIB_STATUS = 'Dealing' and OIB_SL_NO=(select max(OIB_SL_NO) from ORDER_INSTRUCTION OS where OS.OIB_INT_ORDINSTRUCT_ID = OO.OIB_INT_ORDINSTRUCT_ID and OS.OIB_STATUS = 'Dealing' )";

                    dtOIDtls = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);

                    // When no dealing entry exists, the check passes.
                    if (dtOIDtls.Rows.Count == 0)
                    {
                        return true;
                    }
                    else
                    {
                        // Only users of type 'H' are restricted. For them, source flag "4" always
                        // blocks, and flag "3" blocks unless OIB_DEALER_ID equals the logged-in
                        // UserId. For example, flag "3" with a matching dealer ID passes, while
                        // the same flag with another ID fails.
                        if (clsBALCommon.gobjclsLogin.UserType == 'H')
                        {
                            if (dtOIDtls.Rows[0]["OIB_SOURCE_FLAG"].ToString() == "4")
                            {
                                lblErrMsg.Text = "Can not cancel this order. This order was placed by other dealer";
                                return false;
                            }
                            else if ((dtOIDtls.Rows[0]["OIB_SOURCE_FLAG"].ToString() == "3") && (dtOIDtls.Rows[0]["OIB_DEALER_ID"].ToString() != clsBALCommon.gobjclsLogin.UserId))
                            {
                                lblErrMsg.Text = "Can not cancel this order. This order was placed by other dealer";
                                return false;
                            }
                            else
                            {
                                return true;
                            }
                        }
                        else
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FOR_FRONT_END, "frmPendingTrades", "frmPendingTrades_OICheckForSpread",
                ex, "", clsConstantsEnums.EnumCriticality.EnumCritical, clsConstantsEnums.EnumRespOutputColor.RED);
            }
            // An exception is logged and treated as a failed check.
            return false;
        }
        #endregion

        #region "OICheck"
        /// <summary>
        /// This function is used for check OIB for the order placed.
        /// </summary>
        /// <param name="oiNO"></param>
        /// <returns></returns>
        private bool OICheck(double oiNO)
        {
            DataTable dtOIDtls = new DataTable();
            try
            {
                if (oiNO != 0)
                {
                    // Applies the same decision table as OICheckForSpread, but the instruction
                    // details come from mobjQuery.GetOIDtls instead of an inline query.
                    dtOIDtls = mobjQuery.GetOIDtls(oiNO);

                    if (dtOIDtls.Rows.Count == 0)
                    {
                        return true;
                    }
                    else
                    {
                        if (clsBALCommon.gobjclsLogin.UserType == 'H')
                        {
                            if (dtOIDtls.Rows[0]["OIB_SOURCE_FLAG"].ToString() == "4")
                            {
                                lblErrMsg.Text = "Can not cancel this order. This order was placed by other dealer";
                                return false;
                            }
                            else if ((dtOIDtls.Rows[0]["OIB_SOURCE_FLAG"].ToString() == "3") && (dtOIDtls.Rows[0]["OIB_DEALER_ID"].ToString() != clsBALCommon.gobjclsLogin.UserId))
                            {
                                lblErrMsg.Text = "Can not cancel this order. This order was placed by other dealer";
                                return false;
                            }
                            else
                            {
                                return true;
                            }
                        }
                        else
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FOR_FRONT_END, "frmPendingTrades", "frmPendingTrades_OICheck",
                ex, "", clsConstantsEnums.EnumCriticality.EnumCritical, clsConstantsEnums.EnumRespOutputColor.RED);
            }
            // An exception is logged and treated as a failed check.
            return false;
        }
        #endregion

    }
}
