/*
 * Builds an order-cancel request from one row of a spreadsheet grid, sends it to the order server,
 * and manages the streamer connection. Send_Remote_Ord_Cancel asks the user to confirm unless bulk
 * mode is on, then picks the grid row for the order. It copies that row's cells and several global
 * settings into a clsOrderEntry, turns it into bytes with SetOrderReqData, and passes them to
 * SendDataToOrs. The streamer menu handler disconnects the streamer when it is connected, or opens
 * a reconnect dialog when it is not. The two ConnectToStreamer overloads either connect straight
 * away or hand the work to the auto re-logon timer. All of this shares the mobjSelectiveBcast
 * field and static state held in clsMain and clsVariables.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RKLib.ExportData;
using RaldeVia.BRAVERELComponentLayer;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Messaging;
using System.Text;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {
        #region Global Variables
        /// <summary>
        /// Connection object for the selective broadcast. The menu handler checks its
        /// mobjSelectiveSock state to decide between disconnecting and reconnecting. Both
        /// ConnectToStreamer overloads connect through it, and it is passed to frmReconnect when
        /// that dialog is first built.
        /// </summary>
        clsSelectiveBcast mobjSelectiveBcast;
        #endregion
        #region Cross Threading and Delegates
        /// <summary>
        /// segment selects the transcode family ("E", "D", "F" or "G"). slNO is sent plus one. An
        /// empty lsBuySell is replaced by the row's buy/sell column. Every cell is read from
        /// sheet.ActiveRowIndex, so outside bulk mode the caller must make the order's row active
        /// before calling. Any exception is logged and not rethrown, so the caller is never told
        /// that a cancel failed.
        /// </summary>
        public void Send_Remote_Ord_Cancel(string segment, double orderNO, int slNO, FarPoint.Win.Spread.SheetView sheet, string lsBuySell)
        {
            try
            {
                // Outside bulk mode (IsBulkModifyClick other than 1) each cancel needs the user's
                // confirmation. In bulk mode there is no prompt, and IsBulkCancel is not set.
                if (clsMain.gobjclsVariable.IsBulkModifyClick != 1)
                {
                    DialogResult dlgres = MessageBox.Show("Do you want to cancel the order?", clsMain.gobjclsVariable.MessageboxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    // On No, buttons are re-enabled on the first open form in this order: pending
                    // orders, net position, GTD order book. Nothing is sent. Only that one form is
                    // touched, even if more than one is open.
                    if (dlgres != DialogResult.Yes)
                    {
                        if (clsMain.gobjFrmMdi.gobjfrmPendingOrder != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmPendingOrder.DisableEnableButtons(true);
                        }
                        else if (clsMain.gobjFrmMdi.gobjfrmNetPosition != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmNetPosition.DisableEnableButtons(true);
                        }
                        else if (clsMain.gobjFrmMdi.gobjfrmGTDOrderBook != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmGTDOrderBook.DisableEnableButtons(true);
                        }
                        return;
                    }
                    else if (dlgres == DialogResult.Yes)
                    {
                        // On Yes, the buttons of that same first open form are disabled before the
                        // request is built. This method never re-enables them, whether the send
                        // succeeds or fails.
                        if (clsMain.gobjFrmMdi.gobjfrmPendingOrder != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmPendingOrder.DisableEnableButtons(false);
                        }
                        else if (clsMain.gobjFrmMdi.gobjfrmNetPosition != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmNetPosition.DisableEnableButtons(false);
                        }
                        else if (clsMain.gobjFrmMdi.gobjfrmGTDOrderBook != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmGTDOrderBook.DisableEnableButtons(false);
                        }
                    }
                    // Set only after a confirmed single cancel. The bulk path does not reach this
                    // line.
                    clsMain.gobjclsVariable.IsBulkCancel = 1;
                }
                clsOrderEntry lobjclsOrderEntry = new clsOrderEntry();

                // The order mode is set to cancel first. The Transcode chosen below picks the
                // request layout that SetOrderReqData builds at the end.
                lobjclsOrderEntry.orderMode = clsOrderEntry.EnumOrderMode.ORD_CANCEL;
                // In bulk mode the active row may belong to another order. The grid is scanned for
                // the first row whose EXCH_ORD_ORDER_NO parses to orderNO, and that row becomes
                // active. If no row matches, ActiveRowIndex keeps its old value and every later
                // read uses that row.
                if (clsMain.gobjclsVariable.IsBulkModifyClick == 1)
                {
                    double ordeNO = 0;
                    for (int i = 0; i < sheet.RowCount; i++)
                    {
                        // A cell that does not parse leaves ordeNO at 0, so an orderNO of 0 would
                        // match the first such row.
                        double.TryParse(sheet.Cells[i, sheet.Columns["EXCH_ORD_ORDER_NO"].Index].Value.ToString(), out ordeNO);

                        if (orderNO == ordeNO)
                        {
                            sheet.ActiveRowIndex = i;
                            break;
                        }
                    }

                }

                // For segment "E", gbOnlineOrders picks the online or offline transcode, and OC
                // and UV are fixed at 'O' and 'U' without reading the grid. A segment that is none
                // of the four handled values leaves Transcode and OC/UV unset by this method.
                if (segment == "E")
                {
                    if (clsMain.gobjclsVariable.gbOnlineOrders == true)
                    {
                        // The FROME transcodes set here may be replaced later for rows whose order
                        // type is "5".
                        lobjclsOrderEntry.Transcode = (int)clsConstantsEnums.EnumInternalTranscode.TRANSCODE_ORDER_CANCEL_REQUEST_FROME;
                    }
                    else
                    {
                        lobjclsOrderEntry.Transcode = (int)clsConstantsEnums.EnumInternalTranscode.TRANSCODE_ORDER_CANCEL_REQUEST_FROME_OFFLINE;
                    }

                    lobjclsOrderEntry.OC = 'O';
                    lobjclsOrderEntry.UV = 'U';

                }
                else if (segment == "D")
                {
                    if (clsMain.gobjclsVariable.gbOnlineOrders == true)
                    {
                        lobjclsOrderEntry.Transcode = (int)clsConstantsEnums.EnumInternalTranscode.TRANSCODE_ORDER_CANCEL_REQUEST_FNO;
                    }
                    else
                    {
                        lobjclsOrderEntry.Transcode = (int)clsConstantsEnums.EnumInternalTranscode.TRANSCODE_ORDER_CANCEL_REQUEST_FNO_OFFLINE;
                    }
                    // char.TryParse succeeds only on a cell of exactly one character. On failure
                    // lchrValue becomes '\0', which falls through to the default. Example: "C"
                    // gives OC 'C', while "CL" or "" gives 'O'.
                    char lchrValue;
                    char.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_OPEN_CLOSE"].Index].Value.ToString(), out lchrValue);

                    if (lchrValue == 'O' || lchrValue == 'C')
                        lobjclsOrderEntry.OC = lchrValue;
                    else
                        lobjclsOrderEntry.OC = 'O';


                    char.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_OPEN_CLOSE"].Index].Value.ToString(), out lchrValue);

                    if (lchrValue == 'V' || lchrValue == 'U')
                        lobjclsOrderEntry.UV = lchrValue;
                    else
                        lobjclsOrderEntry.UV = 'U';
                }
                else if (segment == "F")
                {
                    // Segment "F" follows the same steps as "D" but uses the currency online and
                    // offline transcodes.
                    if (clsMain.gobjclsVariable.gbOnlineOrders == true)
                    {
                        lobjclsOrderEntry.Transcode = (int)clsConstantsEnums.EnumInternalTranscode.TRANSCODE_ORDER_CANCEL_REQUEST_CURRENCY;
                    }
                    else
                    {
                        lobjclsOrderEntry.Transcode = (int)clsConstantsEnums.EnumInternalTranscode.TRANSCODE_ORDER_CANCEL_REQUEST_CURRENCY_OFFLINE;
                    }
                    char lchrValue;
                    char.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_OPEN_CLOSE"].Index].Value.ToString(), out lchrValue);

                    if (lchrValue == 'O' || lchrValue == 'C')
                        lobjclsOrderEntry.OC = lchrValue;
                    else
                        lobjclsOrderEntry.OC = 'O';

                    char.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_OPEN_CLOSE"].Index].Value.ToString(), out lchrValue);

                    if (lchrValue == 'V' || lchrValue == 'U')
                        lobjclsOrderEntry.UV = lchrValue;
                    else
                        lobjclsOrderEntry.UV = 'U';

                }
                else if (segment == "G")
                {
                    // Segment "G" has a single transcode, whatever gbOnlineOrders holds.
                    lobjclsOrderEntry.Transcode = (int)clsConstantsEnums.EnumInternalTranscode.TRANSCODE_ORDER_CANCEL_REQUEST_COMMOD;
                    char lchrValue;
                    char.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_OPEN_CLOSE"].Index].Value.ToString(), out lchrValue);

                    if (lchrValue == 'O' || lchrValue == 'C')
                        lobjclsOrderEntry.OC = lchrValue;
                    else
                        lobjclsOrderEntry.OC = 'O';

                    char.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_OPEN_CLOSE"].Index].Value.ToString(), out lchrValue);

                    if (lchrValue == 'V' || lchrValue == 'U')
                        lobjclsOrderEntry.UV = lchrValue;
                    else
                        lobjclsOrderEntry.UV = 'U';

                }

                // The Exchange string is compared exactly ("BSE", "NSE", "MCX", "NCDEX") below. It
                // selects the counter-broker code and the pre-open disclosed quantity, and it is
                // passed to the market status lookup.
                lobjclsOrderEntry.Exchange = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_EXCH_ID"].Index].Value.ToString();
                lobjclsOrderEntry.Segment = segment;
                // Rows whose INSTRUMENT is exactly "EQUITY" send the SYMBOL column as the security
                // ID. All other instruments send ORD_SEM_SMST_SECURITY_ID.
                if (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["INSTRUMENT"].Index].Value.ToString() == "EQUITY")
                {
                    lobjclsOrderEntry.SecurityID = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SYMBOL"].Index].Value.ToString();
                }
                else
                {
                    lobjclsOrderEntry.SecurityID = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_SEM_SMST_SECURITY_ID"].Index].Value.ToString();
                }
                // The entity ID is right-padded with spaces to at least 12 characters. Longer
                // values are sent in full.
                lobjclsOrderEntry.EntityID = clsMain.gobjclsLogin.EntityId.PadRight(12).ToString();
                lobjclsOrderEntry.ClientID = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_CLIENT_ID"].Index].Value.ToString();
                lobjclsOrderEntry.ProCli = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_PRO_CLIENT_COL"].Index].Value.ToString();
                lobjclsOrderEntry.ParticipantType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_PARTICIPANT_TYPE_COL"].Index].Value.ToString();
                // For BSE, the counter-broker column is sent only when the book type is "NT",
                // otherwise two spaces. Every other exchange gets "CB".
                if (lobjclsOrderEntry.Exchange == "BSE")
                {
                    if (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_BTM_BOOK_TYPE"].Index].Value.ToString() == "NT")
                        lobjclsOrderEntry.CBrokerCode = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_COUNTER_BROKER_CODE_COL"].Index].Value.ToString();
                    else
                        lobjclsOrderEntry.CBrokerCode = "  ";
                }
                else
                {
                    lobjclsOrderEntry.CBrokerCode = "CB";
                }

                lobjclsOrderEntry.OrdSessType = 'N';
                // The order number arrives as a double and is truncated toward zero by the cast to
                // long.
                lobjclsOrderEntry.OrderNo = (long)orderNO;
                // Example: slNO 4 sends SerialNo 5. The cast to short wraps when slNO + 1 is above
                // 32767.
                lobjclsOrderEntry.SerialNo = (short)(slNO + 1);
                lobjclsOrderEntry.AccCode = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_ACC_CODE"].Index].Value.ToString();
                lobjclsOrderEntry.BookType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_BTM_BOOK_TYPE"].Index].Value.ToString();
                // When lsBuySell is empty, the grid column must be exactly "B" or "S", otherwise a
                // space is sent. A non-empty lsBuySell must be one character long, or
                // Convert.ToChar throws, the handler logs it, and nothing is sent.
                if (lsBuySell == "")
                {
                    char lcBuySell;
                    char.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_BUY_SELL_IND"].Index].Value.ToString(), out lcBuySell);

                    if (lcBuySell == 'B' || lcBuySell == 'S')
                        lobjclsOrderEntry.BuySellIndicator = lcBuySell;
                    else
                        lobjclsOrderEntry.BuySellIndicator = ' ';
                }
                else
                {
                    lobjclsOrderEntry.BuySellIndicator = Convert.ToChar(lsBuySell);
                }

                // lilocDetails is reused for four quantity cells. Each int.TryParse overwrites it,
                // and a cell that fails to parse yields 0 rather than the previous cell's value.
                int lilocDetails;
                int.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_QTY_DISC"].Index].Value.ToString(), out lilocDetails);
                lobjclsOrderEntry.DiscQty = lilocDetails;

                int.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_QTY_REMAINING"].Index].Value.ToString(), out lilocDetails);
                lobjclsOrderEntry.TotQtyRem = lilocDetails;

                int.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_QTY_DISC_REMAINING"].Index].Value.ToString(), out lilocDetails);
                lobjclsOrderEntry.DiscQtyRem = lilocDetails;

                int.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_QTY_ORIGINAL"].Index].Value.ToString(), out lilocDetails);
                lobjclsOrderEntry.TotQty = lilocDetails;


                if (lobjclsOrderEntry.DiscQty == (int)clsConstantsEnums.DiscQtyFlag.DISCQTY)
                {
                    if (lobjclsOrderEntry.DiscQty > lobjclsOrderEntry.TotQtyRem)
                    {
                        lobjclsOrderEntry.DiscQty = lobjclsOrderEntry.DiscQtyRem;
                    }
                    else
                    {
                        lobjclsOrderEntry.DiscQty = lobjclsOrderEntry.DiscQty;
                    }
                }
                else
                {
                    lobjclsOrderEntry.DiscQty = 0;
                }

                // DiscQtyRem is copied from DiscQty here and copied again after the pre-open and
                // all-or-none adjustments. Any new change to DiscQty must come before that second
                // copy to reach the request.
                lobjclsOrderEntry.DiscQtyRem = lobjclsOrderEntry.DiscQty;

                lobjclsOrderEntry.AuctionNo = 0;
                string orderType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_ORDERTYPE_COL"].Index].Value.ToString();
                // The order type cell sets three flags on its own: "1" sets DayFlg, "2" or "5" set
                // GTCFlg, and "3" sets IOCFlg. Any other value leaves all three at "0". Example:
                // "5" gives DayFlg "0", GTCFlg "1", IOCFlg "0".
                if (orderType == "1")
                {
                    lobjclsOrderEntry.DayFlg = "1";
                }
                else
                {
                    lobjclsOrderEntry.DayFlg = "0";
                }
                if (orderType == "2" || orderType == "5")
                {
                    lobjclsOrderEntry.GTCFlg = "1";
                }
                else
                {
                    lobjclsOrderEntry.GTCFlg = "0";
                }
                if (orderType == "3")
                {
                    lobjclsOrderEntry.IOCFlg = "1";
                }
                else
                {
                    lobjclsOrderEntry.IOCFlg = "0";
                }

                // For order type "5", the row's OFFLINE_ONLINE cell overrides the transcode picked
                // by segment. "1" gives the online FROME transcode and "0" the offline one,
                // whatever the segment. Any other value keeps the segment's choice.
                if (lobjclsOrderEntry.GTCFlg == "1" && orderType == "5")
                {
                    if (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["OFFLINE_ONLINE"].Index].Value.ToString() == "1")
                    {
                        lobjclsOrderEntry.Transcode = (int)clsConstantsEnums.EnumInternalTranscode.TRANSCODE_ORDER_CANCEL_REQUEST_FROME;
                    }
                    else if (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["OFFLINE_ONLINE"].Index].Value.ToString() == "0")
                    {
                        lobjclsOrderEntry.Transcode = (int)clsConstantsEnums.EnumInternalTranscode.TRANSCODE_ORDER_CANCEL_REQUEST_FROME_OFFLINE;
                    }
                }

                // This grid value for DQFlg is replaced near the end by a flag worked out from the
                // final DiscQty.
                lobjclsOrderEntry.DQFlg = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_DQ_FLG_COL"].Index].Value.ToString();
                lobjclsOrderEntry.AONFlg = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["AON_MF_COl"].Index].Value.ToString();
                lobjclsOrderEntry.MktType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_MKT_TYPE_ORD_COL"].Index].Value.ToString();
                lobjclsOrderEntry.MFFlg = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["MINFILL_FLG"].Index].Value.ToString();
                lobjclsOrderEntry.MKTFlg = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_MKT_FLG"].Index].Value.ToString();
                double ldblPrice;
                // A price that does not parse is sent as 0, because double.TryParse sets its out
                // value to 0 on failure.
                double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_ORDER_PRICE"].Index].Value.ToString(), out ldblPrice);
                lobjclsOrderEntry.OrdPrice = ldblPrice;

                lobjclsOrderEntry.QtyFillToday = 0;
                lobjclsOrderEntry.Settler = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_SETTLER_COL"].Index].Value.ToString();

                lobjclsOrderEntry.StopLossFlg = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_STOP_LOSS_FLG_COL"].Index].Value.ToString();
                // MITFlg is "1" only for book type "MT".
                if (lobjclsOrderEntry.BookType == "MT")
                {
                    lobjclsOrderEntry.MITFlg = "1";
                }
                else
                {
                    lobjclsOrderEntry.MITFlg = "0";
                }

                // An AONFlg of exactly "1" clears MinFillQty and both disclosed quantities. The
                // pre-open block below can still set DiscQty again for BSE, MCX and NCDEX.
                if (lobjclsOrderEntry.AONFlg == "1")
                {
                    lobjclsOrderEntry.MinFillQty = 0;
                    lobjclsOrderEntry.DiscQty = 0;
                    lobjclsOrderEntry.DiscQtyRem = 0;
                }
                double ldblTrgPrice;
                double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_TRIGGER_PRICE"].Index].Value.ToString(), out ldblTrgPrice);
                lobjclsOrderEntry.TrgPrice = ldblTrgPrice;
                // SourceFlg is taken from the logged-in user type. GiveUpFlg, RetailFiFlg and
                // D2C1Flg are fixed values for every cancel.
                lobjclsOrderEntry.SourceFlg = clsMain.gobjclsLogin.UserType;
                lobjclsOrderEntry.GiveUpFlg = "P";
                lobjclsOrderEntry.RetailFiFlg = "L";
                lobjclsOrderEntry.D2C1Flg = "Y";
                double ldblInternalRefId;
                double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_INTERNALREFID"].Index].Value.ToString(), out ldblInternalRefId);
                lobjclsOrderEntry.InternalRefID = ldblInternalRefId;

                string strPro = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_PRODUCTID"].Index].Value.ToString();
                // ProdID is set only when ProductValues holds the grid's product string. Otherwise
                // it keeps whatever the new clsOrderEntry started with.
                if (clsConstantsEnums.ProductValues.ContainsKey(strPro))
                {
                    lobjclsOrderEntry.ProdID = Convert.ToChar(clsConstantsEnums.ProductValues[strPro]);
                }
                // The session type is set to 'N' again here. For operator speedex users and user
                // type 'T' it is replaced below according to market status.
                lobjclsOrderEntry.OrdSessType = 'N';
                // GetCAClientType looks up the client ID read above. A result that Convert.ToInt16
                // cannot convert throws, and the handler logs it, so nothing is sent.
                lobjclsOrderEntry.CAClientType = Convert.ToInt16(clsMain.gobjclsValidation.GetCAClientType(lobjclsOrderEntry.ClientID.ToString()));

                short lsGTD;
                // The same ORD_GOOD_TILL_DATE cell fills GoodTillDays (0 if it is not a short)
                // and, only when GTCFlg is "1", GoodTillDt as raw text. Other orders send an empty
                // date.
                short.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_GOOD_TILL_DATE"].Index].Value.ToString(), out lsGTD);
                lobjclsOrderEntry.GoodTillDays = lsGTD;
                if (lobjclsOrderEntry.GTCFlg == "1")
                {
                    lobjclsOrderEntry.GoodTillDt = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_GOOD_TILL_DATE"].Index].Value.ToString();


                }
                else
                {
                    lobjclsOrderEntry.GoodTillDt = string.Empty;
                }

                // The status string is compared exactly with "PreOpen", "PostClose" and "Open". It
                // decides BuyBackFlg, the pre-open disclosed quantity and, for some users, the
                // session type.
                string status = clsMain.gobjclsFunction.GetMktStatus(lobjclsOrderEntry.Exchange, lobjclsOrderEntry.Segment, lobjclsOrderEntry.MktType);

                if (status == "PreOpen")
                {
                    lobjclsOrderEntry.BuyBackFlg = "P";
                }
                else
                {
                    lobjclsOrderEntry.BuyBackFlg = "N";
                }

                lobjclsOrderEntry.SecSeriesInd = 'N';
                // In pre-open, BSE, MCX and NCDEX disclose the whole remaining quantity, NSE
                // discloses 0, and any other exchange keeps DiscQty as it is. Example: a BSE row
                // with TotQtyRem 500 ends with DiscQty 500, DiscQtyRem 500 and DQFlg "1".
                if (status == "PreOpen")
                {
                    if (lobjclsOrderEntry.Exchange == "BSE")
                    {
                        lobjclsOrderEntry.DiscQty = lobjclsOrderEntry.TotQtyRem;
                    }
                    else if (lobjclsOrderEntry.Exchange == "NSE")
                    {
                        lobjclsOrderEntry.DiscQty = 0;
                    }
                    else if (lobjclsOrderEntry.Exchange == "MCX")
                    {
                        lobjclsOrderEntry.DiscQty = lobjclsOrderEntry.TotQtyRem;
                    }
                    else if (lobjclsOrderEntry.Exchange == "NCDEX")
                    {
                        lobjclsOrderEntry.DiscQty = lobjclsOrderEntry.TotQtyRem;
                    }
                }

                // Only for the operator speedex user type or 'T': "PostClose" gives 'P', "Open"
                // gives 'N', and any other status, including "PreOpen", gives 'O'. All other users
                // keep 'N'.
                if (clsMain.gobjclsLogin.UserType == clsMain.gobjclsVariable.OPERATOR_SPEEDEX_USER || clsMain.gobjclsLogin.UserType == 'T')
                {
                    if (status == "PostClose")
                    {
                        lobjclsOrderEntry.OrdSessType = 'P';
                    }
                    else if (status == "Open")
                    {
                        lobjclsOrderEntry.OrdSessType = 'N';
                    }
                    else
                    {
                        lobjclsOrderEntry.OrdSessType = 'O';
                    }
                }

                // Final step: the remaining disclosed quantity equals DiscQty, and DQFlg is "1"
                // exactly when DiscQty is not zero. This replaces the flag read from the grid.
                lobjclsOrderEntry.DiscQtyRem = lobjclsOrderEntry.DiscQty;
                if (lobjclsOrderEntry.DiscQty == 0)
                {
                    lobjclsOrderEntry.DQFlg = "0";
                }
                else
                {
                    lobjclsOrderEntry.DQFlg = "1";
                }

                lobjclsOrderEntry.Remarks = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_REMARKS"].Index].Value.ToString();
                // The grid's settlement text is mapped by GetSettlementType, and the result is
                // narrowed to short.
                lobjclsOrderEntry.SettType = (short)clsMain.gobjclsFunction.GetSettlementType((sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_CLIENT_SETTLEMENT_TYPE"].Index].Value.ToString()));
                // Trailing-order fields are zeroed, with TrlAtMktFlag 'N', only when the GTD order
                // book is open and this sheet is its active sheet. In every other case they are
                // read from the grid, whether the GTD form is open or not.
                if (clsMain.gobjFrmMdi.gobjfrmGTDOrderBook != null)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmGTDOrderBook.fpsGtdOrderBook.ActiveSheet == sheet)
                    {
                        string trailOrderTypeStr = "0";
                        lobjclsOrderEntry.Leg2Price = 0;
                        lobjclsOrderEntry.TrailPrice = 0;
                        lobjclsOrderEntry.TrailAmt = 0;
                        lobjclsOrderEntry.BookProfit = 0;
                        lobjclsOrderEntry.ATOrderType = clsMain.gobjclsFunction.ConvertToShort(trailOrderTypeStr);
                        lobjclsOrderEntry.TrailingOrderRefID = 0;
                        lobjclsOrderEntry.TrlAtMktFlag = 'N';

                    }
                    else
                    {
                        string trailOrderTypeStr;
                        // If the grid's AT order type is not a key in dictOrderType,
                        // trailOrderTypeStr is null when it reaches ConvertToShort.
                        clsConstantsEnums.dictOrderType.TryGetValue(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_AT_ORDER_TYPE"].Index].Value.ToString(), out trailOrderTypeStr);
                        lobjclsOrderEntry.Leg2Price = clsMain.gobjclsFunction.ConvertToDouble(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_LEG2_PRICE"].Index].Value.ToString());
                        lobjclsOrderEntry.TrailPrice = clsMain.gobjclsFunction.ConvertToDouble(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_TRAIL_PRICE"].Index].Value.ToString());
                        lobjclsOrderEntry.TrailAmt = clsMain.gobjclsFunction.ConvertToDouble(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_TRAIL_AMOUNT"].Index].Value.ToString());
                        lobjclsOrderEntry.BookProfit = clsMain.gobjclsFunction.ConvertToDouble(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_BOOK_PROFIT"].Index].Value.ToString());
                        lobjclsOrderEntry.ATOrderType = clsMain.gobjclsFunction.ConvertToShort(trailOrderTypeStr);
                        lobjclsOrderEntry.TrailingOrderRefID = clsMain.gobjclsFunction.ConvertToDouble(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_TRL_ORD_REFID"].Index].Value.ToString());
                        
                        // TrlAtMktFlag is 'Y' only when the cell is exactly "Y". Every other
                        // value, including an empty cell, sends 'N'.
                        if (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_TRL_AT_MKT_FLAG"].Index].Value.ToString() == "Y")
                        {
                            lobjclsOrderEntry.TrlAtMktFlag = Convert.ToChar(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_TRL_AT_MKT_FLAG"].Index].Value.ToString());
                        }
                        else
                        {
                            lobjclsOrderEntry.TrlAtMktFlag = Convert.ToChar("N");
                        }

                    }
                }
                else
                {
                    string trailOrderTypeStr;
                    clsConstantsEnums.dictOrderType.TryGetValue(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_AT_ORDER_TYPE"].Index].Value.ToString(), out trailOrderTypeStr);
                    lobjclsOrderEntry.Leg2Price = clsMain.gobjclsFunction.ConvertToDouble(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_LEG2_PRICE"].Index].Value.ToString());
                    lobjclsOrderEntry.TrailPrice = clsMain.gobjclsFunction.ConvertToDouble(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_TRAIL_PRICE"].Index].Value.ToString());
                    lobjclsOrderEntry.TrailAmt = clsMain.gobjclsFunction.ConvertToDouble(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_TRAIL_AMOUNT"].Index].Value.ToString());
                    lobjclsOrderEntry.BookProfit = clsMain.gobjclsFunction.ConvertToDouble(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_BOOK_PROFIT"].Index].Value.ToString());
                    lobjclsOrderEntry.ATOrderType = clsMain.gobjclsFunction.ConvertToShort(trailOrderTypeStr);
                    lobjclsOrderEntry.TrailingOrderRefID = clsMain.gobjclsFunction.ConvertToDouble(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_TRL_ORD_REFID"].Index].Value.ToString());
                    if (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_TRL_AT_MKT_FLAG"].Index].Value.ToString() == "Y")
                    {
                        lobjclsOrderEntry.TrlAtMktFlag = Convert.ToChar(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_TRL_AT_MKT_FLAG"].Index].Value.ToString());
                    }
                    else
                    {
                        lobjclsOrderEntry.TrlAtMktFlag = Convert.ToChar("N");
                    }

                }
                // Serialization has to come after every field is set. The stored Transcode is cast
                // back to the enum so SetOrderReqData builds the matching layout, and the bytes go
                // straight to SendDataToOrs.
                byte[] cbBytes = lobjclsOrderEntry.SetOrderReqData((clsConstantsEnums.EnumInternalTranscode)lobjclsOrderEntry.Transcode);
                clsMain.gobjFrmMdi.SendDataToOrs(cbBytes);
            }
            catch (Exception ex)
            {
                // Every failure above ends here, including a null cell Value on ToString or a bad
                // char conversion. The request is then not sent, and the error is logged with high
                // criticality as a socket order-cancellation entry.
                clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SOCKET, "frmMDI_SendRemoteOrderCancellation", "frmPendingOrders_SendOrderCancellation", ex, "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.ORDER_CANCELLATION);
            }
        }

        /// <summary>
        /// Toggles the streamer connection. When the selective socket is connected, it confirms,
        /// marks the streamer as lost, unregisters every token and closes the socket. Otherwise it
        /// confirms and opens the modal reconnect dialog.
        /// </summary>
        private void mnuDisconnectReconnectStreamer_Click(object sender, EventArgs e)
        {
            if (mobjSelectiveBcast != null && mobjSelectiveBcast.mobjSelectiveSock != null && mobjSelectiveBcast.mobjSelectiveSock.State == WinsockStates.Connected)
            {
                if (clsMain.gobjclsFunction.MessageBoxShowReturn("You have selected the option of Disconnecting the Streamer Server." + Environment.NewLine + "Do you want to continue?", MessageBoxIcon.Information) == (int)DialogResult.OK)
                {
                    clsMain.gobjclsSystemMessages.SendSystemMessage("Manually Disconnecting the Streamer");
                    // Both flags are set before the unregister and close steps, and they stay set
                    // even if those steps are skipped.
                    clsConstantsEnums.gbIsStreamerConnectionLost = true;
                    clsVariables.isStreamerErrorReceived = true;
                    //unregister all the tokens register from both the backend
                    if (((clsVariables.Streamer_Token_RegUnReg_Coll.Count + clsVariables.Streamer_MBP_RegUnReg_Coll.Count) > 0))
                    {
                        if (mobjStreamerBCast == null)
                            mobjStreamerBCast = new clsStreamerBCast();

                        byte[] strData_Regn = mobjStreamerBCast.StreamerAllUnRegRequest();
                        clsMain.gobjFrmMdi.SendDataToStreamer(strData_Regn);
                    }
                    // The socket state is checked again right before CloseConnection(false),
                    // because sending the unregister request comes first.
                    if (mobjSelectiveBcast.mobjSelectiveSock != null && mobjSelectiveBcast.mobjSelectiveSock.State == WinsockStates.Connected)
                    {
                        mobjSelectiveBcast.CloseConnection(false);
                    }
                }
            }
            else
            {
                if (clsMain.gobjclsFunction.MessageBoxShowReturn("Reconnecting to Streamer may take some time." + Environment.NewLine + "Do you want to continue?", MessageBoxIcon.Information) == (int)DialogResult.OK)
                {
                    // frmReconnect is built only once, with the socket layer and this selective
                    // broadcast object, and is reused on later clicks. ShowDialog blocks this
                    // handler until the user closes the dialog.
                    if (gobjfrmReconnect == null)
                    {
                        gobjfrmReconnect = new frmReconnect(mobjSocketLayer, mobjSelectiveBcast);
                        gobjfrmReconnect.Owner = this;
                        gobjfrmReconnect.ShowInTaskbar = false;
                        gobjfrmReconnect.StartPosition = FormStartPosition.CenterScreen;
                        gobjfrmReconnect.ShowDialog();
                    }
                    else
                    {
                        gobjfrmReconnect.ShowDialog();
                    }
                }
            }
        }
        /// <summary>
        /// Connects the selective broadcast to the given endpoint with a prepared request. When
        /// called off the UI thread, it runs itself on the UI thread through Invoke with the Login
        /// delegate, waits for that to finish, and returns.
        /// </summary>
        public void ConnectToStreamer(byte[] pbtStreamerRequest, string IP, int port, string id)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new clsFunctions.Login(ConnectToStreamer), new object[] {
                    pbtStreamerRequest,
                    IP,
                    port,
                    id});
                return;
            }
            clsVariables.LoginParameters loginparameter = new clsVariables.LoginParameters();
            try
            {
                // The entry for id is marked as sent only after MatrixSelectiveConnect returns
                // without throwing. The changed value is stored back under the same key. An id
                // with no entry is not added.
                mobjSelectiveBcast.MatrixSelectiveConnect(pbtStreamerRequest, IP, port);
                //Update key
                if (clsVariables.loginParameters.ContainsKey(id))
                {
                    loginparameter = clsVariables.loginParameters[id];
                    loginparameter.isConnectionSent = true;
                    clsVariables.loginParameters[id] = loginparameter;
                }
            }
            catch (Exception ex)
            {
                // A failed connect is logged and not rethrown, so the entry for id keeps
                // isConnectionSent unchanged.
                clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SOCKET, "frmMDI", "ConnectToStreamer", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.BLUE, string.Empty, clsConstantsEnums.EnumRequestType.SOCKET_CONNECTED);

            }
        }
        /// <summary>
        /// Connect to Streamer
        /// </summary>
        public void ConnectToStreamer()
        {
            try
            {
                StringBuilder strbldMsg = new StringBuilder();

                // In reconnect mode the method does not connect directly. It refreshes
                // streamerLoginData, records the endpoint with isRetry set, clears the success
                // flag and starts the auto re-logon timer, then writes the collected steps as one
                // log message.
                if (clsVariables.gbStreamerReconnect == true)
                {
                    strbldMsg.Append("Time of starting: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:fffffff"));
                    strbldMsg.Append(Environment.NewLine + "Setting Streamer data");
                    clsVariables.streamerLoginData = clsMain.gobjclsLogin.ValidateStreamer();
                    strbldMsg.Append(Environment.NewLine + "Streamer data Set");
                    clsVariables.loginType = clsConstantsEnums.LoginType.STREAMER;
                    // the streamer of the logon reply is the server the re-logon timer dials
                    clsVariables.loginParameters[clsVariables.StreamerIP + clsVariables.StreamerPort] = new clsVariables.LoginParameters { IP = clsVariables.StreamerIP, port = clsVariables.StreamerPort, logType = clsConstantsEnums.LoginType.STREAMER, isRetry = true };
                    strbldMsg.Append(Environment.NewLine + "Resetting the connection variable");
                    
                    clsVariables.isStreamerConnectionSuccessful = false;
                    strbldMsg.Append(Environment.NewLine + "Checking for timer:ConnectToORS");
                    
                    // StartTmrAutoReLogon is called with 0 only after the endpoint and the cleared
                    // success flag are in place.
                    clsMain.gobjclsFunction.StartTmrAutoReLogon(0);
                    
                    clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SOCKET, "frmMDI:ConnectToStreamer", strbldMsg.ToString());
                }
                else
                {
                    // Outside reconnect mode it connects with a fresh ValidateStreamer request
                    // only when the socket is neither Connected nor Connecting. If the socket is
                    // already up or still connecting, only the connection-lost flag is cleared.
                    clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SOCKET, "ConnectToStreamer", Convert.ToString(mobjSelectiveBcast.mobjSelectiveSock.State));
                    if (mobjSelectiveBcast.mobjSelectiveSock != null)
                    {
                        if ((mobjSelectiveBcast.mobjSelectiveSock.State != WinsockStates.Connected) && (mobjSelectiveBcast.mobjSelectiveSock.State != WinsockStates.Connecting))
                        {
                            mobjSelectiveBcast.MatrixSelectiveConnect(clsMain.gobjclsLogin.ValidateStreamer());
                        }
                        else
                            clsConstantsEnums.gbIsStreamerConnectionLost = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in either branch is logged here with high criticality and not
                // rethrown.
                clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SOCKET, "frmMDI", "ConnectToStreamer", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.BLUE, string.Empty, clsConstantsEnums.EnumRequestType.SOCKET_CONNECTED);
            }
        }
        #endregion
    }
}
