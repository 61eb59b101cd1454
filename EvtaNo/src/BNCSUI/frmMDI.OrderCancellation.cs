/*
 * Builds and sends a cancellation request for one stored order. Unless a bulk modify is in
 * progress, the user confirms first, and the pending-order or net-position window's buttons are
 * switched to match the answer. The order row is then read by segment, order number and serial
 * number. Its columns are copied into a clsOrderEntry set to cancel mode, with several flags and
 * quantities recomputed. The request is serialised with the segment's transcode and handed to
 * SendDataToOrs, and any exception is logged rather than rethrown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO.Compression;
using System.Xml.Serialization;


using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.MiraVex;


namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : System.Windows.Forms.Form
    {
        #region Transaction Functions

       
        /// <summary>
        /// Only segments "E", "D", "F" and "G" reach a branch that sets Transcode, OC and UV; any
        /// other segment skips both branches and leaves them as the object initialised them.
        /// </summary>
        public void SendOrderCancellation(string segment, double orderNO, int slNO)
        {
            DataTable dt = new DataTable();
            // Scratch values reused by every TryParse below; a failed parse leaves them at their
            // defaults (0, or '\0' for the char), and later steps rely on those defaults.
            double dblValue;
            int iValue;
            short shrtValue;
            char chrValue;
            

            clsClientQueries obj = new clsClientQueries();

            try
            {
                // The prompt runs only outside bulk modify, so bulk flows cancel without asking;
                // IsBulkCancel is set to 1 only on this confirmed path.
                if (clsBALCommon.gobjclsVariable.IsBulkModifyClick != 1)
                {
                    DialogResult result;
                    result = MessageBox.Show("Do you want to cancel the order?",
                   clsBALCommon.gobjclsVariable.MessageboxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result != DialogResult.Yes)
                    {
                        // The pending-order window takes precedence when it exists; otherwise the
                        // net-position window is assumed to be the caller and gets its buttons
                        // re-enabled.
                        if (clsMain.gobjFrmMdi.gobjfrmPendingOrder != null)
                            clsMain.gobjFrmMdi.gobjfrmPendingOrder.DisableEnableButtons(true);
                        else
                            clsMain.gobjFrmMdi.gobjfrmNetPosition.DisableEnableButtons(true);
                        return;
                    }
                    if (result == DialogResult.Yes)
                    {
                        // A confirmed cancel disables the caller's buttons; nothing in this method
                        // turns them back on afterwards, including when no row is found or an
                        // exception is caught.
                        if (clsMain.gobjFrmMdi.gobjfrmPendingOrder != null)
                            clsMain.gobjFrmMdi.gobjfrmPendingOrder.DisableEnableButtons(false);
                        else
                            clsMain.gobjFrmMdi.gobjfrmNetPosition.DisableEnableButtons(false);
                    }
                    clsBALCommon.gobjclsVariable.IsBulkCancel = 1;
                }
                // Only the first returned row is read; with zero rows nothing is built or sent and
                // no message is shown.
                dt = obj.GetOrdDtls(segment, orderNO, slNO);
                if (dt.Rows.Count != 0)
                {
                    clsOrderEntry objOrdEntry = new clsOrderEntry();
                    objOrdEntry.orderMode = clsOrderEntry.EnumOrderMode.eOrderCancel;

                    // Equity uses a fixed open/close 'O' and cover/uncover 'U' instead of the
                    // stored columns.
                    if (segment == "E")
                    {
                        objOrdEntry.Transcode = (int)clsConstantsEnums.EnumInternalTranscode.REQ_CANCEL_EQUITY;
                        objOrdEntry.OC = 'O';
                        objOrdEntry.UV = 'U';
                    }
                    else if (segment == "D" || segment == "F" || segment == "G")
                    {
                        if (segment == "D")
                        {
                            objOrdEntry.Transcode = (int)clsConstantsEnums.EnumInternalTranscode.TOGW_ADD_FO_ORDER;
                        }
                        else if (segment == "F")
                        {
                            objOrdEntry.Transcode = (int)clsConstantsEnums.EnumInternalTranscode.TOGW_ADD_CD_ORDER;
                        }
                        else if (segment == "G")
                        {
                            objOrdEntry.Transcode = (int)clsConstantsEnums.EnumInternalTranscode.TOGW_ADD_MCX_ORDER;
                        }

                        // char.TryParse succeeds only for a one-character string, so an empty or
                        // longer value gives '\0' and falls back to 'O'; for example "C" stays 'C'
                        // and "" becomes 'O'.
                        char.TryParse(dt.Rows[0]["ORD_OPEN_CLOSE"].ToString(),out chrValue);

                        if (chrValue == 'O' || chrValue == 'C')
                            objOrdEntry.OC = chrValue;
                        else
                            objOrdEntry.OC = 'O';

                        char.TryParse(dt.Rows[0]["ORD_COVER_UNCOVER"].ToString(), out chrValue);

                        if (chrValue == 'V' || chrValue == 'U')
                            objOrdEntry.UV = chrValue;
                        else
                            objOrdEntry.UV = 'U';
                    }

                    objOrdEntry.Exchange = dt.Rows[0]["ORD_EXCH_ID"].ToString();
                    objOrdEntry.Segment = segment;
                    objOrdEntry.SecurityID = dt.Rows[0]["ORD_SEM_SMST_SECURITY_ID"].ToString();
                    objOrdEntry.EntityID = dt.Rows[0]["ORD_EPM_EM_ENTITY_ID"].ToString();
                    objOrdEntry.ClientID = dt.Rows[0]["ORD_CLIENT_ID"].ToString();
                    objOrdEntry.ProCli = dt.Rows[0]["ORD_PRO_CLIENT"].ToString();
                    objOrdEntry.ParticipantType = dt.Rows[0]["ORD_PARTICIPANT_TYPE"].ToString();
                    objOrdEntry.ParticipantCode = dt.Rows[0]["ORD_PARTICIPANT_CODE"].ToString();
                    // For BSE the counter broker code is copied only for book type "NT" and is two
                    // spaces otherwise; every other exchange gets "CB".
                    if (objOrdEntry.Exchange == "BSE")
                    {
                        if (dt.Rows[0]["ORD_BTM_BOOK_TYPE"].ToString() == "NT")
                            objOrdEntry.CBrokerCode = dt.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString();
                        else
                            objOrdEntry.CBrokerCode = "  ";
                    }
                    else
                    {
                        objOrdEntry.CBrokerCode = "CB";
                    }

                    objOrdEntry.OrdSessType = 'N';
                    // The cast drops any fractional part of the double order number.
                    objOrdEntry.OrderNo = (long)orderNO;
                    // The request carries the next serial number; slNO 3 produces 4, narrowed to a
                    // short.
                    objOrdEntry.SerialNo = (short)(slNO + 1);
                    objOrdEntry.AccCode = dt.Rows[0]["ORD_ACC_CODE"].ToString();
                    objOrdEntry.BookType = dt.Rows[0]["ORD_BTM_BOOK_TYPE"].ToString();

                    // A side other than 'B' or 'S' is sent as a blank.
                    char.TryParse(dt.Rows[0]["ORD_BUY_SELL_IND"].ToString(), out chrValue);

                    if (chrValue == 'B' || chrValue == 'S')
                        objOrdEntry.BuySellIndicator = chrValue;
                    else
                        objOrdEntry.BuySellIndicator = ' ';

                    int.TryParse(dt.Rows[0]["ORD_QTY_DISC"].ToString(), out iValue);

                    objOrdEntry.DiscQty = iValue;

                    int.TryParse(dt.Rows[0]["ORD_QTY_REMAINING"].ToString(), out iValue);

                    objOrdEntry.TotQtyRem = iValue;

                    int.TryParse(dt.Rows[0]["ORD_QTY_DISC_REMAINING"].ToString(), out iValue);

                    objOrdEntry.DiscQtyRem = iValue;

                    int.TryParse(dt.Rows[0]["ORD_QTY_ORIGINAL"].ToString(), out iValue);

                    objOrdEntry.TotQty =iValue;

                    // A disclosed quantity is kept only when it equals exactly 1; then, if 1
                    // exceeds the remaining quantity (remaining 0 or less), the remaining
                    // disclosed quantity is used instead. Any other value, such as 500, becomes 0.
                    if (objOrdEntry.DiscQty == 1)
                    {
                        if (objOrdEntry.DiscQty > objOrdEntry.TotQtyRem)
                            objOrdEntry.DiscQty = objOrdEntry.DiscQtyRem;
                        else
                            objOrdEntry.DiscQty = objOrdEntry.DiscQty;
                    }
                    else
                        objOrdEntry.DiscQty = 0;

                    // Remaining disclosed quantity is forced to mirror the disclosed quantity just
                    // decided.
                    objOrdEntry.DiscQtyRem = objOrdEntry.DiscQty;

                    objOrdEntry.AuctionNo = 0;
                    objOrdEntry.DayFlg = dt.Rows[0]["ORD_DAY_FLG"].ToString();
                    objOrdEntry.DQFlg = dt.Rows[0]["ORD_DISC_QTY_FLG"].ToString();
                    objOrdEntry.GTCFlg = dt.Rows[0]["ORD_GTC_FLG"].ToString();
                    objOrdEntry.IOCFlg = dt.Rows[0]["ORD_IOC_FLG"].ToString();
                    objOrdEntry.AONFlg = dt.Rows[0]["ORD_AON_FLG"].ToString();
                    objOrdEntry.MktType = dt.Rows[0]["ORD_BTM_EMM_MKT_TYPE"].ToString();

                    int.TryParse(dt.Rows[0]["ORD_MIN_FILL_QTY"].ToString(), out iValue);

                    objOrdEntry.MinFillQty = iValue;
                    objOrdEntry.MFFlg = dt.Rows[0]["ORD_MIN_FILL_FLG"].ToString();
                    objOrdEntry.MKTFlg = dt.Rows[0]["ORD_MKT_FLG"].ToString();

                    double.TryParse(dt.Rows[0]["ORD_ORDER_PRICE"].ToString(), out dblValue);

                    objOrdEntry.OrdPrice = dblValue;

                    objOrdEntry.QtyFillToday = 0;
                    objOrdEntry.Settler = dt.Rows[0]["ORD_SETTLER"].ToString();
                    objOrdEntry.StopLossFlg = dt.Rows[0]["ORD_STOP_LOSS_FLG"].ToString();

                    // The MIT flag follows the book type alone: "MT" gives "1", anything else "0".
                    if (objOrdEntry.BookType == "MT")
                        objOrdEntry.MITFlg = "1";
                    else
                        objOrdEntry.MITFlg = "0";
                    // All-or-none clears minimum fill and disclosed quantities, but the pre-open
                    // step further down can still set DiscQty again.
                    if (objOrdEntry.AONFlg == "1")
                    {
                        objOrdEntry.MinFillQty = 0;
                        objOrdEntry.DiscQty = 0;
                        objOrdEntry.DiscQtyRem = 0;
                    }

                    double.TryParse(dt.Rows[0]["ORD_TRIGGER_PRICE"].ToString(), out dblValue);

                    objOrdEntry.TrgPrice = dblValue;
                    objOrdEntry.SourceFlg = clsBALCommon.gobjclsLogin.UserType;
                    objOrdEntry.GiveUpFlg = "P";
                    objOrdEntry.RetailFiFlg = "L";
                    objOrdEntry.D2C1Flg = "N";
                    
                    double.TryParse(dt.Rows[0]["ORD_INTERNALREFID"].ToString(), out dblValue);

                    objOrdEntry.InternalRefID = dblValue;

                    // The handle instruction is looked up in the blotter by InternalRefID only
                    // when gstrAFI is true; otherwise HandleInst is left untouched.
                    if (RaldeVia.MiraVex.clsVariables.gstrAFI == true)
                    {
                        objOrdEntry.HandleInst = clsMain.gobjFrmMdi.gobjfrmBlotter.GetHandleinstruction(clsBALCommon.gobjclsFunction.ConvertToDouble(objOrdEntry.InternalRefID.ToString()));
                    }
                    objOrdEntry.Reserved = dt.Rows[0]["ORD_Reserved"].ToString();
                    // Reserved is blanked when it is "7" or when sorIndicator, which this method
                    // never sets, reads as "8".
                    if (objOrdEntry.Reserved == "7" || "8".Equals(Convert.ToString(objOrdEntry.sorIndicator)))
                    {
                        objOrdEntry.Reserved = string.Empty;
                    }

                    // The same parsed basket number fills both BasketOrdNo and eMarginDate; a
                    // failed parse gives 0 for both.
                    double.TryParse(dt.Rows[0]["ORD_BOB_BASKET_ORD_NO"].ToString(), out dblValue);

                    objOrdEntry.BasketOrdNo = dblValue;
                    objOrdEntry.eMarginDate = dblValue;
                    // This test reads the raw column, not the Reserved property, so it still sees
                    // "8" after that property is blanked; only BasketOrdNo is zeroed and
                    // eMarginDate keeps the value.
                    if (dt.Rows[0]["ORD_Reserved"].ToString() == "8")
                    {
                        objOrdEntry.BasketOrdNo = 0;
                    }

                    // A product ID that is not exactly one character is sent as '\0'.
                    char.TryParse(dt.Rows[0]["ORD_PRODUCTID"].ToString(), out chrValue);

                    objOrdEntry.ProdID = chrValue;

                    // Market protection percentage is sent only for equity; other segments get 0.
                    if (segment == "E")
                    {
                        short.TryParse(dt.Rows[0]["ORD_MKT_PROTECT_PER"].ToString(), out shrtValue);

                        objOrdEntry.MProtPctg = shrtValue;
                    }
                    else
                        objOrdEntry.MProtPctg = 0;


                    objOrdEntry.OrdSessType = 'N';
                    // Convert.ToInt16 throws on a non-numeric result, which lands in the catch
                    // below, so nothing is sent.
                    objOrdEntry.CAClientType = Convert.ToInt16(clsBALCommon.gobjclsValidation.GetCAClientType(objOrdEntry.ClientID.ToString()));

                    short.TryParse(dt.Rows[0]["ORD_GOOD_TILL_DAYS"].ToString(), out shrtValue);

                    objOrdEntry.GoodTillDays = shrtValue;

                    // A good-till date is sent only with the GTC flag "1"; the good-till day count
                    // is sent regardless.
                    if (objOrdEntry.GTCFlg == "1")
                        objOrdEntry.GoodTillDt = dt.Rows[0]["ORD_GOOD_TILL_DATE"].ToString();
                    else
                        objOrdEntry.GoodTillDt = string.Empty;

                    // The market status decides both the buy-back flag and the pre-open
                    // disclosed-quantity override that follows.
                    string MarketStatus = clsBALCommon.gobjclsFunction.GetMktStatus(objOrdEntry.Exchange, objOrdEntry.Segment, objOrdEntry.MktType);

                    if (MarketStatus == "PreOpen")
                        objOrdEntry.BuyBackFlg = "P";
                    else
                        objOrdEntry.BuyBackFlg = "N";

                    objOrdEntry.SecSeriesInd = 'N';

                    // In pre-open, BSE, MCX and NCDEX disclose the full remaining quantity and NSE
                    // discloses none; any other exchange keeps the value decided above.
                    if (MarketStatus == "PreOpen")
                    {
                        if (objOrdEntry.Exchange == "BSE")
                            objOrdEntry.DiscQty = objOrdEntry.TotQtyRem;
                        else if (objOrdEntry.Exchange == "NSE")
                            objOrdEntry.DiscQty = 0;
                        else if (objOrdEntry.Exchange == "MCX")
                            objOrdEntry.DiscQty = objOrdEntry.TotQtyRem;
                        else if (objOrdEntry.Exchange == "NCDEX")
                            objOrdEntry.DiscQty = objOrdEntry.TotQtyRem;
                    }

                    // The disclosed-quantity flag is recomputed from the final DiscQty, replacing
                    // the ORD_DISC_QTY_FLG value read earlier; for example a pre-open BSE order
                    // with 200 remaining gets DiscQty 200 and DQFlg "1".
                    objOrdEntry.DiscQtyRem = objOrdEntry.DiscQty;
                    if (objOrdEntry.DiscQty == 0)
                    {
                        objOrdEntry.DQFlg = "0";
                    }
                    else
                    {
                        objOrdEntry.DQFlg = "1";
                    }

                    // A database null in a DataRow is DBNull, whose ToString is empty, so the
                    // second test catches it and ";" is sent instead of empty remarks.
                    if (dt.Rows[0]["ORD_REMARKS"] == null || dt.Rows[0]["ORD_REMARKS"].ToString() == string.Empty)
                        objOrdEntry.Remarks = ";";
                    else
                        objOrdEntry.Remarks = dt.Rows[0]["ORD_REMARKS"].ToString();
                    objOrdEntry.Leg2Price = clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[0]["ORD_LEG2_PRICE"].ToString());
                    objOrdEntry.TrailPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[0]["ORD_TRAIL_PRICE"].ToString());
                    objOrdEntry.TrailAmt = clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[0]["ORD_TRAIL_AMOUNT"].ToString());
                    objOrdEntry.BookProfit = clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[0]["ORD_BOOK_PROFIT"].ToString());
                    objOrdEntry.ATOrderType = clsBALCommon.gobjclsFunction.ConvertToShort(dt.Rows[0]["ORD_AT_ORDER_TYPE"].ToString());
                    objOrdEntry.TrailingOrderRefID = clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[0]["ORD_TRL_ORD_REFID"].ToString());
                    // Only an exact "Y" is passed through; every other value, including empty, is
                    // sent as 'N'.
                    if (dt.Rows[0]["ORD_TRL_AT_MKT_FLAG"].ToString() == "Y")
                        objOrdEntry.TrlAtMktFlag = System.Convert.ToChar(dt.Rows[0]["ORD_TRL_AT_MKT_FLAG"].ToString());
                    else
                        objOrdEntry.TrlAtMktFlag = System.Convert.ToChar("N");

                    // The request bytes are built with the transcode chosen by segment, so the
                    // segment branches above must run before this call.
                    byte[] bResult = objOrdEntry.SetOrderReqData((clsConstantsEnums.EnumInternalTranscode)objOrdEntry.Transcode);
                    clsMain.gobjFrmMdi.SendDataToOrs(bResult);

                }
            }
            catch (Exception ex)
            {
                // Any failure while reading columns, converting or sending is logged here and
                // swallowed, so the caller gets no signal that the cancel was not sent.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ExceptionErrorPosting, "frmMDI_SendOrderCancellation", "frmPendingOrders_SendOrderCancellation", ex, "", clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.ResponseColor, "", clsConstantsEnums.EnumRequestType.Request);
            }
        }

       

        #endregion

    }
}
