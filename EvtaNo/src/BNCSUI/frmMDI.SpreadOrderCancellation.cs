/*
 * Builds and sends a cancellation request for a two-leg spread order from the MDI form. Each
 * method first asks the user to confirm, unless the shared spread-bulk flag is set. It then picks
 * a transcode from the segment letter and fills one clsOrderEntry in Cancel mode from two data
 * rows, one per leg. Finally it serializes the entry with SetSpreadOrderReqData and passes the
 * bytes to SendDataToOrs. SendSpreadOrderCancellation reads both legs from the pending-order
 * query. SendRemoteSpreadOrderCancellation takes them from tables supplied by the caller and fixes
 * many fields to constants. Both share global state: IsSpreadBulkModifyClick, IsBulkCancel, and
 * the button state of whichever of the pending-order or net-position forms is open.
 */
#region

using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using static System.String;

#endregion

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {
        #region declare variables
        #endregion



        /// <summary>
        /// Cancels the spread order identified by orderNO, reading both legs from
        /// GetOrdDtls(ordSegment, orderNO, slNO1). slNO1 selects the rows and also feeds SerialNo.
        /// slNO2 feeds only SerialNo2. strkpr, opt and inst are copied onto the request rather than
        /// read from the rows.
        /// </summary>
        public void SendSpreadOrderCancellation(string ordSegment, double orderNO, int slNO1,
      int slNO2, string inst, string strkpr, string opt, string bookTyp)
        {
            DataTable dtOrdDt;
            DataRow drOrdDt1, drOrdDt2;
            string sBuySellInd;
            string sUncovered;
            string sOpenClose;

            DataRow drOptTokenIDLeg1, drOptTokenIDLeg2;
            Boolean isTokenValid = false;
            string strLTP = string.Empty;
            // One query object serves both the order-detail lookup and the market-status lookup
            // further down.
            var pendingDataQuery = new clsSpreadClientQuery();
            try
            {

                clsConstantsEnums.EnumInternalTranscode eTransCode;
                // When the spread bulk flag equals 1 the prompt and all button toggling are
                // skipped, so a bulk caller can cancel many orders without one dialog each.
                if (clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick != 1)
                {
                    DialogResult objDlgResult =
                        MessageBox.Show(@"Do you want to cancel the order?",
                            clsBALCommon.gobjclsVariable.MessageboxTitle,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    // Any answer other than Yes, including closing the dialog, re-enables the
                    // buttons and returns before any row is read or anything is sent.
                    if (objDlgResult != DialogResult.Yes)
                    {
                        // The pending-order form is preferred when it exists; otherwise the
                        // net-position form is assumed to be the caller and its buttons are
                        // toggled instead.
                        if (clsMain.gobjFrmMdi.gobjfrmPendingOrder != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmPendingOrder.DisableEnableButtons(true);
                        }
                        else
                        {
                            clsMain.gobjFrmMdi.gobjfrmNetPosition.DisableEnableButtons(true);
                        }

                        return;

                    }

                    // The Yes path disables the same buttons that the No path re-enables, and they
                    // are not re-enabled anywhere in this method.
                    if (objDlgResult == DialogResult.Yes)
                    {
                        if (clsMain.gobjFrmMdi.gobjfrmPendingOrder != null)
                        {

                            clsMain.gobjFrmMdi.gobjfrmPendingOrder.DisableEnableButtons(false);
                        }
                        else
                        {
                            clsMain.gobjFrmMdi.gobjfrmNetPosition.DisableEnableButtons(false);
                        }
                    }
                    // IsBulkCancel is raised only after an interactive confirmation; the bulk path
                    // leaves its current value untouched.
                    clsBALCommon.gobjclsVariable.IsBulkCancel = 1;

                }

                // The cancellation transcode is the default, so any segment letter other than D, G
                // or F keeps it.
                eTransCode = clsConstantsEnums.EnumInternalTranscode.TranscodeSpreadOrdCancellation;
                if (ordSegment == "D")
                {
                    eTransCode = clsConstantsEnums.EnumInternalTranscode.TranscodeSpreadOrdCancellation;
                }
                else if (ordSegment=="G")
                {
                    eTransCode = clsConstantsEnums.EnumInternalTranscode.TranscodeSpreadOrdComoCancellation;

                }
                else if (ordSegment == "F")
                {
                    eTransCode = clsConstantsEnums.EnumInternalTranscode.TranscodeFOSpreadOrdCancellation;
                }
                
                // An empty result sends nothing and shows no message; the method simply returns
                // after the try block.
                dtOrdDt = pendingDataQuery.GetOrdDtls(ordSegment, orderNO, slNO1);
                if (dtOrdDt.Rows.Count != 0)
                {
                    // Create a requested Object.
                    var objOrdEntry = new clsOrderEntry();
                    // Cancel mode tells the shared clsOrderEntry which request layout to build.
                    objOrdEntry.orderMode = clsOrderEntry.EnumOrderMode.Cancel;

                    // Row 0 is leg one and row 1 is leg two. Most order attributes come from leg
                    // one; leg two supplies only its market flag, expiry, security ID, buy/sell,
                    // cover/uncover and open/close values.
                    drOrdDt1 = dtOrdDt.Rows[0];
                    drOrdDt2 = dtOrdDt.Rows[1];
                    objOrdEntry.Segment = ordSegment;
                    objOrdEntry.Exchange = drOrdDt1["ORD_EXCH_ID"].ToString();
                    objOrdEntry.Symbol = drOrdDt1["SYMBOL"].ToString();
                    if (drOrdDt1["ORD_ACC_CODE"] != null)
                    {
                        objOrdEntry.AccCode = drOrdDt1["ORD_ACC_CODE"].ToString();
                    }
                    // The Transcode field always holds the plain spread cancellation code. The
                    // segment-specific code chosen above is passed separately to
                    // SetSpreadOrderReqData.
                    objOrdEntry.Transcode = (int) clsConstantsEnums.EnumInternalTranscode.TranscodeSpreadOrdCancellation;
                    objOrdEntry.OrderNo = (long) orderNO;
                    // Serial numbers are sent one higher than received, for example slNO1 = 3 and
                    // slNO2 = 4 give SerialNo 4 and SerialNo2 5. The sums are narrowed to short.
                    objOrdEntry.SerialNo = (short) (slNO1 + 1);
                    objOrdEntry.SerialNo2 = (short) (slNO2 + 1);
                    objOrdEntry.DayFlg = drOrdDt1["ORD_DAY_FLG"].ToString();
                    objOrdEntry.GTCFlg = drOrdDt1["ORD_GTC_FLG"].ToString();
                    objOrdEntry.IOCFlg = drOrdDt1["ORD_IOC_FLG"].ToString();
                    // int.Parse throws when a column is DBNull, because its ToString is an empty
                    // string; the catch then logs the error and no request is sent.
                    objOrdEntry.DiscQty = int.Parse(drOrdDt1["ORD_QTY_DISC"].ToString());
                    objOrdEntry.DiscQtyRem = int.Parse(drOrdDt1["ORD_QTY_DISC_REMAINING"].ToString());
                    // char.Parse needs exactly one character, so a market flag of any other length
                    // aborts the cancellation through the catch block.
                    objOrdEntry.MKTFlg1 = char.Parse(drOrdDt1["ORD_MKT_FLG"].ToString());
                    objOrdEntry.MKTFlg2 = char.Parse(drOrdDt2["ORD_MKT_FLG"].ToString());
                    objOrdEntry.TotQty = int.Parse(drOrdDt1["ORD_QTY_ORIGINAL"].ToString());
                    objOrdEntry.TotQtyRem = int.Parse(drOrdDt1["ORD_QTY_REMAINING"].ToString());
                    objOrdEntry.TrgPrice = double.Parse(drOrdDt1["ORD_TRIGGER_PRICE"].ToString());
                    objOrdEntry.GiveUpFlg = drOrdDt1["ORD_GIVE_UP_FLG"].ToString();
                    objOrdEntry.MinFillQty = int.Parse(drOrdDt1["ORD_MIN_FILL_QTY"].ToString());
                    objOrdEntry.MFFlg = drOrdDt1["ORD_MIN_FILL_FLG"].ToString();
                    objOrdEntry.MktType = drOrdDt1["ORD_BTM_EMM_MKT_TYPE"].ToString();
                    objOrdEntry.QtyFillToday = int.Parse(drOrdDt1["ORD_QTY_FILLED_TODAY"].ToString());
                    objOrdEntry.StopLossFlg = drOrdDt1["ORD_STOP_LOSS_FLG"].ToString();
                    objOrdEntry.CommPriceDiff = double.Parse(drOrdDt1["ORD_SPREAD_PRICE_DIFF"].ToString());
                    objOrdEntry.GoodTillDt = string.Empty;
                    objOrdEntry.BookType = drOrdDt1["ORD_BTM_BOOK_TYPE"].ToString();
                    objOrdEntry.AONFlg = drOrdDt1["ORD_AON_FLG"].ToString();
                    // The market status is looked up by the order's own exchange, segment and
                    // market type, then mapped to a session type.
                    string Market_state_status = pendingDataQuery.getMktStatus(objOrdEntry.Exchange,
                        objOrdEntry.Segment, objOrdEntry.MktType);
                    // "Open" and "PreOpen" both map to 'N', "PostClose" maps to 'P', and any other
                    // status, including an unknown one, maps to '0'.
                    switch (Market_state_status)
                    {
                        case "Open":
                        case "PreOpen":
                            objOrdEntry.OrdSessType = 'N';
                            break;
                        case "PostClose":
                            objOrdEntry.OrdSessType = 'P';
                            break;
                        default:
                            objOrdEntry.OrdSessType = '0';
                            break;

                    }
                    objOrdEntry.ExpDt = drOrdDt1["EXPIRY_DATE"].ToString();
                    objOrdEntry.ExpDt2 = drOrdDt2["EXPIRY_DATE"].ToString();
                    objOrdEntry.StrikePrice = clsBALCommon.gobjclsFunction.ConvertToDouble(strkpr);
                    objOrdEntry.OptType = opt;
                    objOrdEntry.Instrument = inst;
                    objOrdEntry.SecurityID = drOrdDt1["ORD_SEM_SMST_SECURITY_ID"].ToString();
                    objOrdEntry.SecurityID2 = drOrdDt2["ORD_SEM_SMST_SECURITY_ID"].ToString();
                    sBuySellInd = drOrdDt1["ORD_BUY_SELL_IND"].ToString();
                    // Only the first character of each indicator is kept, for example "B" gives
                    // 'B'. An empty value throws and is caught below.
                    objOrdEntry.BuySellIndicator1 = sBuySellInd.ToCharArray()[0];
                    sBuySellInd = drOrdDt2["ORD_BUY_SELL_IND"].ToString();
                    objOrdEntry.BuySellIndicator2 = sBuySellInd.ToCharArray()[0];
                    sUncovered = drOrdDt1["ORD_COVER_UNCOVER"].ToString();
                    objOrdEntry.UV1 = sUncovered.ToCharArray()[0];
                    sUncovered = drOrdDt2["ORD_COVER_UNCOVER"].ToString();
                    objOrdEntry.UV2 = sUncovered.ToCharArray()[0];
                    sOpenClose = drOrdDt1["ORD_OPEN_CLOSE"].ToString();
                    objOrdEntry.OC1 = sOpenClose.ToCharArray()[0];
                    sOpenClose = drOrdDt2["ORD_OPEN_CLOSE"].ToString();
                    objOrdEntry.OC2 = sOpenClose.ToCharArray()[0];
                    // Broker and participant codes are always sent as "0", regardless of what the
                    // row contains.
                    objOrdEntry.CBrokerCode = "0";
                    objOrdEntry.DQFlg = drOrdDt1["ORD_DISC_QTY_FLG"].ToString();
                    objOrdEntry.EntityID = drOrdDt1["ORD_EPM_EM_ENTITY_ID"].ToString();
                    objOrdEntry.GoodTillDays = short.Parse(drOrdDt1["ORD_GOOD_TILL_DAYS"].ToString());
                    objOrdEntry.ParticipantCode = "0";
                    if (drOrdDt1["ORD_PARTICIPANT_TYPE"].ToString() != null)
                    {
                        objOrdEntry.ParticipantType = drOrdDt1["ORD_PARTICIPANT_TYPE"].ToString();
                    }
                    // A blank remark is replaced with ";" so the remarks field is never sent
                    // empty.
                    if ((dtOrdDt.Rows[0]["ORD_REMARKS"] == null) || (dtOrdDt.Rows[0]["ORD_REMARKS"].ToString() == string.Empty))
                    {
                        objOrdEntry.Remarks = ";";
                    }
                    else
                    {
                        objOrdEntry.Remarks = dtOrdDt.Rows[0]["ORD_REMARKS"].ToString();
                    }
                    objOrdEntry.Settler = drOrdDt1["ORD_SETTLER"].ToString();
                    
                    // Order type "BSP" maps to 21 and "SSP" to 22. Any other value leaves
                    // CommOrdType at whatever clsOrderEntry initialises it to.
                    string strSpordtype = drOrdDt1["ORD_ORDER_TYPE"].ToString();
                    if (strSpordtype == "BSP")
                    {
                        objOrdEntry.CommOrdType = 21;
                    }
                    else if (strSpordtype == "SSP")
                    {
                        objOrdEntry.CommOrdType = 22;
                    }

                    // This path sends "N"; the remote path below sends "Y" for the same field.
                    objOrdEntry.D2C1Flg = "N";
                    objOrdEntry.SourceFlg =  clsBALCommon.gobjclsLogin.UserType;
                    objOrdEntry.ProdID = Char.Parse(drOrdDt1["ORD_PRODUCTID"].ToString());
                    objOrdEntry.ProCli = drOrdDt1["ORD_PRO_CLIENT"].ToString();
                    objOrdEntry.ClientID = drOrdDt1["ORD_CLIENT_ID"].ToString();
                    objOrdEntry.HandleInst = '0';
                    // CustID and Settler are both filled from the same settler column.
                    objOrdEntry.CustID = drOrdDt1["ORD_SETTLER"].ToString();
                    string refId = drOrdDt1["ORD_INTERNALREFID"].ToString();
                    if (refId != string.Empty)
                    {
                        objOrdEntry.InternalRefID = Convert.ToDouble(refId);
                    }
                    else
                    {
                        objOrdEntry.InternalRefID = 0;
                    }

                    // Both token lookups use a strike of 0 and the same symbol, instrument and
                    // option type. The two calls differ only in the expiry passed, ExpDt for leg
                    // one and ExpDt2 for leg two.
                    double dblStrikePrice = 0;
                    drOptTokenIDLeg1 = clsBALCommon.gobjclsValidation.ValidateDrvSecurity(string.Empty,
                        objOrdEntry.Exchange, objOrdEntry.Symbol,
                        objOrdEntry.Instrument,
                        objOrdEntry.ExpDt, objOrdEntry.OptType, dblStrikePrice, out isTokenValid,
                        out strLTP);
                    // A token is stored only when the lookup reports it valid. Otherwise TokenID1
                    // stays unset and the request is still built and sent.
                    if (isTokenValid)
                    {
                        objOrdEntry.TokenID1 = drOptTokenIDLeg1;
                    }
                    drOptTokenIDLeg2 = clsBALCommon.gobjclsValidation.ValidateDrvSecurity(string.Empty,
                        objOrdEntry.Exchange, objOrdEntry.Symbol,
                        objOrdEntry.Instrument,
                        objOrdEntry.ExpDt2, objOrdEntry.OptType, dblStrikePrice, out isTokenValid,
                        out strLTP);
                    // isTokenValid is overwritten by the second lookup, so this check reflects leg
                    // two only.
                    if (isTokenValid)
                    {
                        objOrdEntry.TokenID2 = drOptTokenIDLeg2;
                    }
                    // The byte payload is built from every field set above, using the
                    // segment-specific transcode.
                    byte[] cancompleteFODataOut = objOrdEntry.SetSpreadOrderReqData(eTransCode);

                    // Sending goes through the MDI instance held in clsMain rather than through
                    // this instance directly.
                    clsMain.gobjFrmMdi.SendDataToOrs(cancompleteFODataOut);
                }

            }
            catch (Exception ex)
            {
                // Every failure above, such as a parse error, a missing column or a missing row,
                // ends here. It is logged at the highest criticality and not rethrown, so callers
                // receive no signal.
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.BSEFC,
                    "frmMDI_sendSpreadOrderCancellation", "frmPendingOrders_sendSpreadOrderCancellation", ex,
                    "",
                    clsConstantsEnums.EnumCriticality.Highest,
                    clsConstantsEnums.EnumRespOutputColor.RED, string.Empty,
                    clsConstantsEnums.EnumRequestType.Other);
            }
        }


        
        /// <summary>
        /// Cancels a spread order whose legs are supplied by the caller in two tables. Each table
        /// is filtered by order number, and the first match in each becomes leg one and leg two.
        /// Unlike the other method, many fields are fixed constants, and the serial numbers are
        /// read from the rows instead of the parameters.
        /// </summary>
        public void SendRemoteSpreadOrderCancellation(System.Data.DataTable dtOrdDtLeg1, System.Data.DataTable dtOrdDtLeg2, string ordSegment, double orderNO, int slNO1,
     int slNO2, string inst, string strkpr, string opt, string bookTyp)
        {

            DataRow dtOrdDt;
            DataRow drOrdDt1, drOrdDt2;
            string sBuySellInd;
            string sUncovered;
            string sOpenClose;

            DataRow drOptTokenIDLeg1, drOptTokenIDLeg2;
            Boolean isTokenValid = false;
            string strLTP = string.Empty;
            var pendingDataQuery = new clsSpreadClientQuery();
            try
            {

                clsConstantsEnums.EnumInternalTranscode eTransCode;
                // Same confirmation and button flow as the other method, gated by the same bulk
                // flag.
                if (clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick != 1)
                {
                    DialogResult objDlgResult =
                        MessageBox.Show(@"Do you want to cancel the order?",
                            clsBALCommon.gobjclsVariable.MessageboxTitle,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (objDlgResult != DialogResult.Yes)
                    {
                        if (clsMain.gobjFrmMdi.gobjfrmPendingOrder != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmPendingOrder.DisableEnableButtons(true);
                        }
                        else
                        {
                            clsMain.gobjFrmMdi.gobjfrmNetPosition.DisableEnableButtons(true);
                        }

                        return;

                    }

                    if (objDlgResult == DialogResult.Yes)
                    {
                        if (clsMain.gobjFrmMdi.gobjfrmPendingOrder != null)
                        {

                            clsMain.gobjFrmMdi.gobjfrmPendingOrder.DisableEnableButtons(false);
                        }
                        else
                        {
                            clsMain.gobjFrmMdi.gobjfrmNetPosition.DisableEnableButtons(false);
                        }
                    }
                    clsBALCommon.gobjclsVariable.IsBulkCancel = 1;

                }

                // Only D and F are distinguished here, so segment G and any other letter send the
                // default spread cancellation transcode.
                eTransCode = clsConstantsEnums.EnumInternalTranscode.TranscodeSpreadOrdCancellation;
                if (ordSegment == "D")
                {
                    eTransCode = clsConstantsEnums.EnumInternalTranscode.TranscodeSpreadOrdCancellation;
                }
              else if (ordSegment == "F")
                {
                    eTransCode = clsConstantsEnums.EnumInternalTranscode.TranscodeFOSpreadOrdCancellation;
                }

                // The order number is embedded as a quoted string, for example 1001 gives
                // EXCH_ORD_ORDER_NO  = '1001'. Both tables therefore need that column.
                string Expr = "EXCH_ORD_ORDER_NO  = '" + orderNO.ToString() + "'";

                // The same filter runs on both tables. When several rows match, only the first of
                // each is used.
                DataRow[] foundOrderbook = dtOrdDtLeg1.Select(Expr);
                DataRow[] foundTrdBook = dtOrdDtLeg2.Select(Expr);

                 // When either filter finds no row, indexing the empty array throws into the catch
                 // and nothing is sent.
                 dtOrdDt = foundOrderbook[0];
                drOrdDt2 = foundTrdBook[0];
                
             pendingDataQuery.GetOrdDtls(ordSegment, orderNO, slNO1);
                // The request is built only when both leg rows are present.
                if (dtOrdDt != null && drOrdDt2 != null)
                {
                    // Create a requested Object.
                    var objOrdEntry = new clsOrderEntry();
                    objOrdEntry.orderMode = clsOrderEntry.EnumOrderMode.Cancel;

            

                    drOrdDt1 = dtOrdDt;
                    objOrdEntry.Segment = ordSegment;
                    objOrdEntry.Exchange = drOrdDt1["ORD_EXCH_ID"].ToString();
                    objOrdEntry.Symbol = drOrdDt1["SYMBOL"].ToString();
                    if (drOrdDt1["ORD_ACC_CODE"] != null)
                    {
                        objOrdEntry.AccCode = drOrdDt1["ORD_ACC_CODE"].ToString();
                    }
                    objOrdEntry.Transcode = (int)clsConstantsEnums.EnumInternalTranscode.TranscodeSpreadOrdCancellation;
                    objOrdEntry.OrderNo = (long)orderNO;
                    // The serial numbers come from each row's ORD_SERIAL_NO and overwrite the
                    // slNO1 and slNO2 arguments before the +1 step, for example 7 becomes 8.
                    slNO1 = int.Parse(drOrdDt1["ORD_SERIAL_NO"].ToString());
                    slNO2 = int.Parse(drOrdDt2["ORD_SERIAL_NO"].ToString());
                    objOrdEntry.SerialNo = (short)(slNO1 + 1);
                    objOrdEntry.SerialNo2 = (short)(slNO2 + 1);
                    // Day, GTC and IOC flags are fixed to "1", "0" and "0" instead of being read
                    // from the row.
                    objOrdEntry.DayFlg = "1";
                    objOrdEntry.GTCFlg = "0";
                    objOrdEntry.IOCFlg = "0";
                    objOrdEntry.DiscQty = int.Parse(drOrdDt1["ORD_QTY_DISC"].ToString());
                    objOrdEntry.DiscQtyRem = int.Parse(drOrdDt1["ORD_QTY_DISC_REMAINING"].ToString());
                    objOrdEntry.MKTFlg1 = char.Parse(drOrdDt1["ORD_MKT_FLG"].ToString());
                    objOrdEntry.MKTFlg2 = char.Parse(drOrdDt2["ORD_MKT_FLG"].ToString());
                    objOrdEntry.TotQty = int.Parse(drOrdDt1["ORD_QTY_ORIGINAL"].ToString());
                    objOrdEntry.TotQtyRem = int.Parse(drOrdDt1["ORD_QTY_REMAINING"].ToString());
                    objOrdEntry.TrgPrice = double.Parse(drOrdDt1["ORD_TRIGGER_PRICE"].ToString());
                    // Give-up, min-fill, stop-loss, filled-today and AON values are all constants
                    // on this path.
                    objOrdEntry.GiveUpFlg ="P";
                    // The minimum fill quantity is set equal to the original order quantity of leg
                    // one.
                    objOrdEntry.MinFillQty = int.Parse(drOrdDt1["ORD_QTY_ORIGINAL"].ToString());
                    objOrdEntry.MFFlg = "0";
                    // Because the market type is fixed to "NL", the status lookup below always
                    // asks about that market type for the order's exchange and segment.
                    objOrdEntry.MktType = "NL";
                    objOrdEntry.QtyFillToday = 0;
                    objOrdEntry.StopLossFlg = "0";
                    objOrdEntry.CommPriceDiff = double.Parse(drOrdDt1["ORD_SPREAD_PRICE_DIFF"].ToString());
                    objOrdEntry.GoodTillDt = string.Empty;
                    objOrdEntry.BookType =drOrdDt1["ORD_BTM_BOOK_TYPE"].ToString();
                    objOrdEntry.AONFlg = "0";
                    string Market_state_status = pendingDataQuery.getMktStatus(objOrdEntry.Exchange,
                        objOrdEntry.Segment, objOrdEntry.MktType);
                    switch (Market_state_status)
                    {
                        case "Open":
                        case "PreOpen":
                            objOrdEntry.OrdSessType = 'N';
                            break;
                        case "PostClose":
                            objOrdEntry.OrdSessType = 'P';
                            break;
                        default:
                            objOrdEntry.OrdSessType = '0';
                            break;

                    }
                    objOrdEntry.ExpDt = drOrdDt1["EXPIRY_DATE"].ToString();
                    objOrdEntry.ExpDt2 = drOrdDt2["EXPIRY_DATE"].ToString();
                    objOrdEntry.StrikePrice = clsBALCommon.gobjclsFunction.ConvertToDouble(strkpr);
                    objOrdEntry.OptType = opt;
                    objOrdEntry.Instrument = inst;
                    objOrdEntry.SecurityID = drOrdDt1["ORD_SEM_SMST_SECURITY_ID"].ToString();
                    objOrdEntry.SecurityID2 = drOrdDt2["ORD_SEM_SMST_SECURITY_ID"].ToString();
                    sBuySellInd = drOrdDt1["ORD_BUY_SELL_IND"].ToString();
                    objOrdEntry.BuySellIndicator1 = sBuySellInd.ToCharArray()[0];
                    sBuySellInd = drOrdDt2["ORD_BUY_SELL_IND"].ToString();
                    objOrdEntry.BuySellIndicator2 = sBuySellInd.ToCharArray()[0];
                    sUncovered = drOrdDt1["ORD_COVER_UNCOVER"].ToString();
                    objOrdEntry.UV1 = sUncovered.ToCharArray()[0];
                    sUncovered = drOrdDt2["ORD_COVER_UNCOVER"].ToString();
                    objOrdEntry.UV2 = sUncovered.ToCharArray()[0];
                    sOpenClose = drOrdDt1["ORD_OPEN_CLOSE"].ToString();
                    objOrdEntry.OC1 = sOpenClose.ToCharArray()[0];
                    sOpenClose = drOrdDt2["ORD_OPEN_CLOSE"].ToString();
                    objOrdEntry.OC2 = sOpenClose.ToCharArray()[0];
                    objOrdEntry.CBrokerCode = "0";
                    objOrdEntry.DQFlg = "0";
                    // The entity ID comes from a global variable rather than from the leg row.
                    objOrdEntry.EntityID = clsVariables.gstrEntityID;
                    objOrdEntry.GoodTillDays = 0;
                    objOrdEntry.ParticipantCode = "0";
                    // The participant type is always "S" on this path.
                    objOrdEntry.ParticipantType = "S";
                    if ((drOrdDt1["ORD_REMARKS"] == null) || (drOrdDt1["ORD_REMARKS"].ToString() == string.Empty))
                    {
                        objOrdEntry.Remarks = ";";
                    }
                    else
                    {
                        objOrdEntry.Remarks = drOrdDt1["ORD_REMARKS"].ToString();
                    }
                    // Settler and CustID are read from the ORD_SETTLER_COL column, which the
                    // caller's table must provide.
                    objOrdEntry.Settler = drOrdDt1["ORD_SETTLER_COL"].ToString();

                    
                    // The order type is taken from leg two's side: 'B' gives 21, and any other
                    // indicator gives 22. So CommOrdType is always set here.
                    if (objOrdEntry.BuySellIndicator2 == 'B')
                    {
                        objOrdEntry.CommOrdType = 21;
                    }
                    else
                    {
                        objOrdEntry.CommOrdType = 22;
                    }
                      
                    // "Y" here, against "N" in the local cancellation path.
                    objOrdEntry.D2C1Flg = "Y";
                    objOrdEntry.SourceFlg = clsBALCommon.gobjclsLogin.UserType;
                    // The product ID is fixed to 'M' instead of being read from the row.
                    objOrdEntry.ProdID = 'M';
                    // The pro/client value comes from ORD_PRO_CLIENT_COL, while the client ID
                    // still comes from ORD_CLIENT_ID.
                    objOrdEntry.ProCli = drOrdDt1["ORD_PRO_CLIENT_COL"].ToString();
                    objOrdEntry.ClientID = drOrdDt1["ORD_CLIENT_ID"].ToString();
                    objOrdEntry.HandleInst = '0';
                    objOrdEntry.CustID = drOrdDt1["ORD_SETTLER_COL"].ToString();
                    string refId = drOrdDt1["ORD_INTERNALREFID"].ToString();
                    if (refId != string.Empty)
                    {
                        objOrdEntry.InternalRefID = Convert.ToDouble(refId);
                    }
                    else
                    {
                        objOrdEntry.InternalRefID = 0;
                    }

                    // As in the other method, the tokens are resolved with a strike of 0, and the
                    // two lookups differ only in the leg expiry.
                    double dblStrikePrice = 0;
                    drOptTokenIDLeg1 = clsBALCommon.gobjclsValidation.ValidateDrvSecurity(string.Empty,
                        objOrdEntry.Exchange, objOrdEntry.Symbol,
                        objOrdEntry.Instrument,
                        objOrdEntry.ExpDt, objOrdEntry.OptType, dblStrikePrice, out isTokenValid,
                        out strLTP);
                    if (isTokenValid)
                    {
                        objOrdEntry.TokenID1 = drOptTokenIDLeg1;
                    }
                    drOptTokenIDLeg2 = clsBALCommon.gobjclsValidation.ValidateDrvSecurity(string.Empty,
                        objOrdEntry.Exchange, objOrdEntry.Symbol,
                        objOrdEntry.Instrument,
                        objOrdEntry.ExpDt2, objOrdEntry.OptType, dblStrikePrice, out isTokenValid,
                        out strLTP);
                    if (isTokenValid)
                    {
                        objOrdEntry.TokenID2 = drOptTokenIDLeg2;
                    }
                    // The segment-specific transcode goes into serialization, while the Transcode
                    // field set earlier keeps the plain cancellation code.
                    byte[] cancompleteFODataOut = objOrdEntry.SetSpreadOrderReqData(eTransCode);

              
                    // The request is sent without waiting, and nothing here checks a reply.
                    clsMain.gobjFrmMdi.SendDataToOrs(cancompleteFODataOut);
                }

            }
            catch (Exception ex)
            {
                // Errors are logged under the remote method's own name and swallowed, just as in
                // the local cancellation path.
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.BSEFC,
                    "frmMDI_sendRemotSpreadOrderCancellation", "frmPendingOrders_sendSpreadOrderCancellation", ex,
                    "",
                    clsConstantsEnums.EnumCriticality.Highest,
                    clsConstantsEnums.EnumRespOutputColor.RED, string.Empty,
                    clsConstantsEnums.EnumRequestType.Other);
            }
        }
    }
}
