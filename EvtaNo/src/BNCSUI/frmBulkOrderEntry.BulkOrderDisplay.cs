/*
 * Shows and maintains offline bulk orders in the form's FarPoint grid, and prepares basket
 * uploads. Order_Type reads each grid row's order flags from an offline orders table, matched on
 * serial number and exchange, and writes an order type label into the row. DisplayBulkOrder and
 * ResetAfterSend reload the grid through Populate_Offline and then re-enable controls.
 * AssignValuesToOrderSnapshot picks a table from the segment combo and copies one stored order
 * into an OrderSnapshot, and UpdateBulkOrder adds a where clause to an update, commits it and
 * refreshes the active row. SetBasketOrderReqData builds a fixed-layout basket request and
 * FtpFileUpload sends a local file to an FTP server; most methods log exceptions through
 * LogInformation instead of rethrowing them.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Windows.Forms;
using System.IO;
using System.IO.Compression;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using System.Net;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmBulkOrderEntry : System.Windows.Forms.Form
    {
        /// ****************************************************************************************
        /// Procedure Name     : Order_Type
        /// Procedure Type     : Sub 
        /// Description        : Sets the order type column of each grid row from the order flags
        /// Arguments	       : tablename: offline orders table to read from
        /// ****************************************************************************************
        private void Order_Type(string tablename)
        {
            int int_row_counter = 0;
            string Exchange = string.Empty;
            string Segment = string.Empty;
            int OrderID = 0;
            string strGetOrderDetail = string.Empty;
            DataTable dtOrderType;
            string Day = string.Empty;
            string Gtc = string.Empty;
            string Gtd = string.Empty;
            string GtdDt = string.Empty;
            string Ioc = string.Empty;
            try
            {
                int_row_counter = 0;
                // Rows are walked by index from 0 up to NonEmptyRowCount. A cell whose Value is
                // null makes its ToString call throw, and the catch then ends the whole pass, so
                // later rows keep whatever they already showed.
                for (int_row_counter = 0; int_row_counter < fpsBulkOrder_Sheet1.NonEmptyRowCount; int_row_counter++)
                {
                    // Column 1 holds the exchange and column 5 the segment text. Both are compared
                    // with exact literals below ("NSE", "BSE", "EQUITY"), so case and spacing
                    // matter.
                    Exchange = fpsBulkOrder_Sheet1.Cells[int_row_counter, 1].Value.ToString();
                    Segment = fpsBulkOrder_Sheet1.Cells[int_row_counter, 5].Value.ToString();
                    // Get order flags from the offline orders table
                    OrderID = clsBALCommon.gobjclsFunction.ConvertToInt(fpsBulkOrder_Sheet1.Cells[int_row_counter, frmBulkOrderEntry_SRNO].Value.ToString());
                    // OrderID is an int, so it goes into the SQL unquoted. The exchange has each
                    // single quote doubled so it stays one string literal; for example O'X becomes
                    // 'O''X'.
                    strGetOrderDetail = " SELECT  ORDO_EXCH_ID,ORDO_SERIAL_NO,ORDO_GTC_FLG,ORDO_DAY_FLG,ORDO_IOC_FLG,ORDO_GOOD_TILL_DAYS,ORDO_GOOD_TILL_DATE " +
               " FROM " + tablename + " WHERE ORDO_SERIAL_NO = " + OrderID.ToString() + "" + " AND ORDO_EXCH_ID = '" + Exchange.Replace("'", "''") + "'";
                    // A null table or an empty result skips the row and leaves its type cell
                    // unchanged. When there are several matches, only the first row is read.
                    dtOrderType = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strGetOrderDetail);
                    if (dtOrderType != null && dtOrderType.Rows.Count > 0)
                    {
                        // DBNull.ToString gives an empty string, so a missing flag reads as ""
                        // here and fails every test for "1" or "0" below.
                        Gtc = dtOrderType.Rows[0]["ORDO_GTC_FLG"].ToString();
                        Day = dtOrderType.Rows[0]["ORDO_DAY_FLG"].ToString();
                        Ioc = dtOrderType.Rows[0]["ORDO_IOC_FLG"].ToString();
                        Gtd = dtOrderType.Rows[0]["ORDO_GOOD_TILL_DAYS"].ToString();
                        // The date is tested for DBNull explicitly, so an empty GtdDt always means
                        // "no good-till date" in the rules that follow.
                        if (dtOrderType.Rows[0]["ORDO_GOOD_TILL_DATE"] == DBNull.Value)
                        {
                            GtdDt = string.Empty;
                        }
                        else
                        {
                            GtdDt = dtOrderType.Rows[0]["ORDO_GOOD_TILL_DATE"].ToString();
                        }

                        // Rows whose product cell is "E-MARGIN" have their date cleared, so they
                        // can never be labelled GTDt or dated GTD.
                        if ("E-MARGIN".Equals(fpsBulkOrder_Sheet1.Cells[int_row_counter, frmBulkOrderEntry_Product].Value) == true)
                        {
                            GtdDt = string.Empty;
                        }

                        // The "---" placeholder is treated the same as having no date.
                        if (GtdDt.Equals("---") == true)
                        {
                            GtdDt = string.Empty;
                        }
                        // Equity rows are labelled only when reading EQUITY_ORDERS_OFFLINE, and
                        // other rows only when reading ORDERS_OFFLINE or CDX_ORDERS_OFFLINE. A row
                        // is therefore changed only by a call whose table matches its segment; any
                        // other table name, CMD_ORDERS_OFFLINE included, changes no row.
                        if ((Segment == "EQUITY" && tablename == "EQUITY_ORDERS_OFFLINE") || (!Segment.Equals("EQUITY") && (tablename == "ORDERS_OFFLINE" || tablename == "CDX_ORDERS_OFFLINE")))
                        {
                            if (Exchange != string.Empty)
                            {
                                if (Exchange == "NSE")
                                {
                                    // NSE rules are tried in order and the first match wins; when
                                    // none match, the cell is left as it was. Example: Gtc "1",
                                    // Day "0", Gtd "0", no date, Ioc "0" gives GTC. Gtc "0", Day
                                    // "0", Gtd "5", no date, Ioc "0" gives GTD. When all flags are
                                    // "0" and there is no date, no rule matches.
                                    if (Gtc == "1" && Day != "1" && Gtd == "0" && GtdDt == string.Empty && Ioc == "0")
                                    {
                                        fpsBulkOrder_Sheet1.Cells[int_row_counter, frmBulkOrderEntry_OrdType].Value = "GTC";
                                    }
                                    else if (Gtc == "1" && Day != "1" && GtdDt != string.Empty && Ioc == "0")
                                    {
                                        // GTDt needs both the GTC flag and a good-till date. It
                                        // does not test the Gtd days value.
                                        fpsBulkOrder_Sheet1.Cells[int_row_counter, frmBulkOrderEntry_OrdType].Value = "GTDt";
                                    }
                                    else if (Gtc != "1" && Day == "1" && Gtd == "0" && GtdDt == string.Empty && Ioc == "0")
                                    {
                                        fpsBulkOrder_Sheet1.Cells[int_row_counter, frmBulkOrderEntry_OrdType].Value = "DAY";
                                    }
                                    else if (Gtc != "1" && Day != "1" && Gtd != "0" && GtdDt == string.Empty && Ioc == "0")
                                    {
                                        // A nonzero good-till days value with no date is labelled
                                        // GTD.
                                        fpsBulkOrder_Sheet1.Cells[int_row_counter, frmBulkOrderEntry_OrdType].Value = "GTD";
                                    }
                                    else if (Gtc != "1" && Day != "1" && GtdDt != string.Empty && Ioc == "0")
                                    {
                                        // A good-till date without the GTC flag is also labelled
                                        // GTD, not GTDt, whatever the days value holds.
                                        fpsBulkOrder_Sheet1.Cells[int_row_counter, frmBulkOrderEntry_OrdType].Value = "GTD";
                                    }
                                    else if (Gtc != "1" && Day != "1" && Gtd == "0" && GtdDt == string.Empty && Ioc == "1")
                                    {
                                        // IOC needs only the IOC flag, with every other flag
                                        // cleared and no date.
                                        fpsBulkOrder_Sheet1.Cells[int_row_counter, frmBulkOrderEntry_OrdType].Value = "IOC";
                                    }
                                }
                                if (Exchange == "BSE")
                                {
                                    // The BSE rules are looser than the NSE ones: GTC ignores the
                                    // days value and accepts any IOC flag other than "1", and DAY
                                    // tests only the Gtc, Day and Ioc flags.
                                    if (Gtc == "1" && Day != "1" && Ioc != "1" && GtdDt == string.Empty)
                                    {
                                        fpsBulkOrder_Sheet1.Cells[int_row_counter, frmBulkOrderEntry_OrdType].Value = "GTC";
                                    }
                                    else if (Gtc == "1" && Day != "1" && GtdDt != string.Empty && Ioc == "0")
                                    {
                                        fpsBulkOrder_Sheet1.Cells[int_row_counter, frmBulkOrderEntry_OrdType].Value = "GTDt";
                                    }
                                    else if (Gtc != "1" && Day == "1" && Ioc != "1")
                                    {
                                        fpsBulkOrder_Sheet1.Cells[int_row_counter, frmBulkOrderEntry_OrdType].Value = "DAY";
                                    }
                                    else if (Gtc != "1" && Day != "1" && Gtd == "0" && GtdDt == string.Empty && Ioc == "1")
                                    {
                                        fpsBulkOrder_Sheet1.Cells[int_row_counter, frmBulkOrderEntry_OrdType].Value = "IOC";
                                    }
                                    else if (Gtc != "1" && Day != "1" && Gtd == "0" && GtdDt == string.Empty && Ioc != "1")
                                    {
                                        // On BSE, all flags cleared with no date gives SES. The
                                        // same flags on NSE match no rule and leave the cell
                                        // unchanged.
                                        fpsBulkOrder_Sheet1.Cells[int_row_counter, frmBulkOrderEntry_OrdType].Value = "SES";
                                    }
                                }
                                // This runs for every non-empty exchange, not just NSE and BSE.
                                // Example: quantity "100" with price "0" shows "MKT" in the price
                                // cell, unless the market type combo reads "SS".
                                if (fpsBulkOrder_Sheet1.Cells[int_row_counter, frmBulkOrderEntry_OrderQty].Value.ToString() != "0" &&
                                    fpsBulkOrder_Sheet1.Cells[int_row_counter, frmBulkOrderEntry_Price].Value.ToString() == "0" && cboMktType.Text != "SS")
                                {
                                    fpsBulkOrder_Sheet1.Cells[int_row_counter, frmBulkOrderEntry_Price].Value = "MKT";
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // The error is logged and the method returns. Rows after the failing one are not
                // labelled.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, string.Empty, " Order_Type", exc, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.NotApplicable);
            }
        }
        /// ****************************************************************************************
        /// Procedure Name     : DisplayBulkOrder
        /// Procedure Type     : Sub 
        /// Description        : Loads the offline orders and enables the order buttons
        /// ****************************************************************************************
        public void DisplayBulkOrder()
        {
            try
            {
                // The current exchange, buy/sell and market type combo texts are passed to
                // Populate_Offline.
                this.Populate_Offline(cboExchange.Text, cboBuySell.Text, cboMktType.Text);
                // The buttons are enabled only if Populate_Offline returns normally; an exception
                // jumps to the catch and leaves them as they were.
                btnOrdCancel.Enabled = true;
                btnOrdModify.Enabled = true;
                btnSend.Enabled = true;
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, string.Empty, " DisplayBulkOrder", exc, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, System.DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.NotApplicable);
            }
        }
        /// ****************************************************************************************
        /// Procedure Name     : ResetAfterSend
        /// Procedure Type     : Sub 
        /// Description        : Reset all control after send then display order
        /// ****************************************************************************************
        private void ResetAfterSend()
        {
            try
            {
                // The reload is the same as in DisplayBulkOrder. The extra controls below are
                // re-enabled only after the reload succeeds.
                this.Populate_Offline(cboExchange.Text, cboBuySell.Text, cboMktType.Text);
                btnOrdCancel.Enabled = true;
                btnOrdModify.Enabled = true;
                btnSend.Enabled = true;
                btnAdd.Enabled = true;
                btnClose.Enabled = true;
                // The buy/sell combo stays locked while portfolio orders are being viewed.
                if (clsBALCommon.gobjclsVariable.viewPortfolioOrders == false)
                {
                    cboBuySell.Enabled = true;
                }
                // The exchange combo stays locked while reverseportfolio is set.
                if (clsBALCommon.gobjclsVariable.reverseportfolio == false)
                {
                    cboExchange.Enabled = true;
                }
                btnSave.Enabled = true;
                // The grid itself is made editable again last, after the reload.
                fpsBulkOrder.Enabled = true;
            }
            catch (Exception exc)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmBulkOrderEntry", "ResetAfterSend", exc, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, System.DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.NotApplicable);
            }
        }
        /// ****************************************************************************************
        /// Procedure Name     : AssignValuesToOrderSnapshot
        /// Procedure Type     : Function 
        /// Description        : Get order values from the offline orders table and assign them to the OrderSnapshot structure
        /// Arguments	       : serialno, exchange, inst, symbol, expdt, strprice, opttype
        /// Returns            : OrderSnapshot
        /// ****************************************************************************************
        private OrderSnapshot AssignValuesToOrderSnapshot(int serialno, string exchange, string inst, string symbol, string expdt, string strprice, string opttype)
        {
            string strOrderDetail = string.Empty;
            DataTable dtOrderDetail;
            OrderSnapshot objOrder;
            // The snapshot is created before the try. A missing row, an unmatched segment or an
            // exception therefore returns a default snapshot, never null.
            objOrder = new OrderSnapshot();
            string Day = string.Empty;
            string Ioc = string.Empty;
            string Gtc = string.Empty;
            string orderType = string.Empty;
            try
            {
                // A null exchange becomes an empty string, and single quotes are doubled so the
                // value stays one SQL literal.
                exchange = (exchange ?? string.Empty).Replace("'", "''");
                // The table is chosen from the segment combo text: EQUITY, DERIVATIVE, CURRENCY
                // and COMMODITY each map to one offline table.
                if (cboSegment.Text == "EQUITY")
                {
                    strOrderDetail = "select * from EQUITY_ORDERS_OFFLINE Where ORDO_SERIAL_NO = " + serialno.ToString() + " AND ORDO_EXCH_ID = '" + exchange + "'";
                }
                else if (cboSegment.Text == "DERIVATIVE")
                {
                    strOrderDetail = "select * from ORDERS_OFFLINE Where ORDO_SERIAL_NO = " + serialno.ToString() + " AND ORDO_EXCH_ID = '" + exchange + "'";
                }
                else if (cboSegment.Text == "CURRENCY")
                {
                    strOrderDetail = "select * from CDX_ORDERS_OFFLINE Where ORDO_SERIAL_NO = " + serialno.ToString() + " AND ORDO_EXCH_ID = '" + exchange + "'";
                }
                else if (cboSegment.Text == "COMMODITY")
                {
                    strOrderDetail = "select * from CMD_ORDERS_OFFLINE Where ORDO_SERIAL_NO = " + serialno.ToString() + " AND ORDO_EXCH_ID = '" + exchange + "'";
                }
                else if (cboSegment.Text == "ALL")
                {
                    // Under "ALL", the instrument's GetSegment code chooses the table: E for
                    // equity, F for CDX, G for CMD. Any other code goes to ORDERS_OFFLINE.
                    if (clsBALCommon.gobjclsVariable.GetSegment[inst] == "E")
                    {
                        strOrderDetail = "select * from EQUITY_ORDERS_OFFLINE Where ORDO_SERIAL_NO = " + serialno.ToString() + " AND ORDO_EXCH_ID = '" + exchange + "'";
                    }
                    else if (clsBALCommon.gobjclsVariable.GetSegment[inst] == "F")
                    {
                        strOrderDetail = "select * from CDX_ORDERS_OFFLINE Where ORDO_SERIAL_NO = " + serialno.ToString() + " AND ORDO_EXCH_ID = '" + exchange + "'";
                    }
                    else if (clsBALCommon.gobjclsVariable.GetSegment[inst] == "G")
                    {
                        strOrderDetail = "select * from CMD_ORDERS_OFFLINE Where ORDO_SERIAL_NO = " + serialno.ToString() + " AND ORDO_EXCH_ID = '" + exchange + "'";
                    }
                    else
                    {
                        strOrderDetail = "select * from ORDERS_OFFLINE Where ORDO_SERIAL_NO = " + serialno.ToString() + " AND ORDO_EXCH_ID = '" + exchange + "'";
                    }
                }

                dtOrderDetail = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strOrderDetail);
                // Only the first matching row is copied into the snapshot.
                if (dtOrderDetail != null && dtOrderDetail.Rows.Count > 0)
                {
                    objOrder.buySell = dtOrderDetail.Rows[0]["ORDO_BUY_SELL_IND"].ToString();
                    objOrder.exch = dtOrderDetail.Rows[0]["ORDO_EXCH_ID"].ToString();
                    objOrder.book = dtOrderDetail.Rows[0]["ORDO_BTM_BOOK_TYPE"].ToString();
                    // The instrument and symbol come from the arguments, not from the stored row.
                    objOrder.instrument = inst;
                    objOrder.securityId = symbol;
                    // DBNull flags become empty strings before the Day, Ioc and Gtc flags are
                    // passed to GetOrderType along with the exchange.
                    Day = dtOrderDetail.Rows[0]["ORDO_DAY_FLG"] == DBNull.Value ? string.Empty : dtOrderDetail.Rows[0]["ORDO_DAY_FLG"].ToString();
                    Ioc = dtOrderDetail.Rows[0]["ORDO_IOC_FLG"] == DBNull.Value ? string.Empty : dtOrderDetail.Rows[0]["ORDO_IOC_FLG"].ToString();
                    Gtc = dtOrderDetail.Rows[0]["ORDO_GTC_FLG"] == DBNull.Value ? string.Empty : dtOrderDetail.Rows[0]["ORDO_GTC_FLG"].ToString();
                    objOrder.session = dtOrderDetail.Rows[0]["ORDO_ORIGIN"].ToString();
                    objOrder.settType = dtOrderDetail.Rows[0]["ORDO_SETTLEMENT_TYPE"].ToString();
                    // Equity orders carry market protection and blank open/close and cover/uncover
                    // fields. The good-till date is copied only when the GTC flag is "1".
                    if (clsBALCommon.gobjclsVariable.GetSegment[inst] == "E")
                    {
                        objOrder.expDt = expdt;
                        objOrder.mProt = dtOrderDetail.Rows[0]["ORDO_MKTPROT"].ToString();
                        objOrder.oc = string.Empty;
                        objOrder.uv = string.Empty;
                        orderType = clsBALCommon.gobjclsFunction.GetOrderType(Day, Ioc, Gtc, objOrder.exch);
                        objOrder.ordType = orderType;
                        if (Gtc == "1")
                        {
                            objOrder.GdTDt = dtOrderDetail.Rows[0]["ORDO_GOOD_TILL_DATE"].ToString();
                        }
                    }
                    else if (clsBALCommon.gobjclsVariable.GetSegment[inst] == "F")
                    {
                        // The F branch and the default branch fill the same fields in the same
                        // way, reading open/close and cover/uncover from the row.
                        objOrder.expDt = expdt;
                        objOrder.oc = dtOrderDetail.Rows[0]["ORDO_OPEN_CLOSE"].ToString();
                        objOrder.uv = dtOrderDetail.Rows[0]["ORDO_COVER_UNCOVER"].ToString();
                        orderType = clsBALCommon.gobjclsFunction.GetOrderType(Day, Ioc, Gtc, objOrder.exch);
                        objOrder.ordType = orderType;
                    }
                    else
                    {
                        objOrder.expDt = expdt;
                        objOrder.oc = dtOrderDetail.Rows[0]["ORDO_OPEN_CLOSE"].ToString();
                        objOrder.uv = dtOrderDetail.Rows[0]["ORDO_COVER_UNCOVER"].ToString();
                        orderType = clsBALCommon.gobjclsFunction.GetOrderType(Day, Ioc, Gtc, objOrder.exch);
                        objOrder.ordType = orderType;
                    }
                    // The instrument is trimmed for the options lookup. Only option instruments
                    // keep the strike price and option type arguments; all others get empty
                    // strings.
                    if (clsBALCommon.gobjclsVariable.coll_OPTIONS[inst.Trim()] == true)
                    {
                        objOrder.strPrice = strprice;
                        objOrder.opt = opttype;
                    }
                    else
                    {
                        objOrder.strPrice = string.Empty;
                        objOrder.opt = string.Empty;
                    }
                    objOrder.quantity = dtOrderDetail.Rows[0]["ORDO_QTY_ORIGINAL"].ToString();
                    objOrder.DQQty = dtOrderDetail.Rows[0]["ORDO_QTY_DISC"].ToString();
                    // The stored market flag is converted to an int. A value of 1 makes the price
                    // the text "MKT"; any other value uses the stored order price.
                    if (clsBALCommon.gobjclsFunction.ConvertToInt(dtOrderDetail.Rows[0]["ORDO_MKT_FLG"].ToString()) == 1)
                    {
                        objOrder.price = "MKT";
                    }
                    else
                    {
                        objOrder.price = dtOrderDetail.Rows[0]["ORDO_ORDER_PRICE"].ToString();
                    }
                    objOrder.trgPrice = dtOrderDetail.Rows[0]["ORDO_TRIGGER_PRICE"].ToString();
                    objOrder.proCli = dtOrderDetail.Rows[0]["ORDO_PRO_CLIENT"].ToString();
                    objOrder.clientId = dtOrderDetail.Rows[0]["ORDO_CLIENT_ID"].ToString();

                    objOrder.product = dtOrderDetail.Rows[0]["ORDO_PRODUCTID"].ToString();
                    // The stored product code is mapped back through ProductValuesRev. A code with
                    // no entry keeps the stored code, as the other product lookups do.
                    if (objOrder.product.Trim() != null)
                    {
                        string productvalues;
                        // The mapped value is trimmed. A code with no entry keeps its stored text
                        // untrimmed.
                        if (clsConstantsEnums.ProductValuesRev.TryGetValue(objOrder.product, out productvalues))
                            objOrder.product = productvalues.Trim();
                    }
                    // The snapshot's customer id is taken from the settler column.
                    objOrder.custId = dtOrderDetail.Rows[0]["ORDO_SETTLER"].ToString();
                    objOrder.remark = dtOrderDetail.Rows[0]["ORDO_REMARKS"].ToString();
                    // The OI number, leg 2 price and trailing fields are not read from the table.
                    // They are always reset to empty, zero or 'N'.
                    objOrder.OINo = string.Empty;
                    objOrder.Leg2Price = 0;
                    objOrder.TrailPrice = 0;
                    objOrder.TrailAmt = 0;
                    objOrder.BookProfit = 0;
                    objOrder.ATOrderType = 0;
                    objOrder.TrailingOrderRefID = 0;
                    objOrder.TrlAtMktFlag = 'N';
                }
            }
            catch (Exception exc)
            {
                // Failures here are logged under the label " ResetAfterSend", not under this
                // method's name.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, string.Empty, " ResetAfterSend", exc, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, System.DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.NotApplicable);
            }

            // On a partial failure, the fields set before the exception stay filled.
            return objOrder;
        }
        /// ****************************************************************************************
        /// Procedure Name     : UpdateBulkOrder
        /// Procedure Type     : Sub 
        /// Description        : Runs the update for the active row's order and refreshes the row
        /// Arguments	       : sqlquery: update statement without its where clause
        /// ****************************************************************************************
        public void UpdateBulkOrder(string sqlquery)
        {
            int int_row_counter = 0;
            int OrderID = 0;
            string Exchange = string.Empty;
            try
            {
                // The update always targets the active grid row, whichever row the caller meant.
                int_row_counter = fpsBulkOrder_Sheet1.ActiveRowIndex;
                // The serial number comes from the SRNO column, and the value in column 5 is
                // passed on to RefreshOrder as the exchange.
                OrderID = clsBALCommon.gobjclsFunction.ConvertToInt(fpsBulkOrder_Sheet1.Cells[int_row_counter, frmBulkOrderEntry_SRNO].Value.ToString());
                Exchange = fpsBulkOrder_Sheet1.Cells[int_row_counter, 5].Value.ToString();
                // sqlquery must be a complete statement with no where clause, because one is
                // appended here. From portfolio order entry, the update covers serial N and the
                // next one; for example, 40 gives IN (40,41).
                if (clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.IsFromPortfolioOrderEntry)
                {
                    sqlquery += " where ORDO_SERIAL_NO IN (" + OrderID.ToString() + "," + (OrderID + 1).ToString() + ")";
                }
                else
                {
                    sqlquery += " where ORDO_SERIAL_NO = " + OrderID.ToString() + "";
                }
                // The commit runs right after the update. RefreshOrder runs only if both return
                // normally, so an exception leaves the row showing its old values.
                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(sqlquery);
                clsBALCommon.gobjclsFunction.CommitRestartTranscation();
                // Refresh grid
                RefreshOrder(OrderID, int_row_counter, Exchange, cboMktType.Text);
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, string.Empty, " UpdateBulkOrder", exc, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.NotApplicable);
            }
        }
        /// ****************************************************************************************
        /// Procedure Name     : SortSpreadByCol
        /// Procedure Type     : Sub 
        /// Arguments	       : col: The column of spread which to sort
        /// ****************************************************************************************
        private void SortSpreadByCol(int col)
        {
            try
            {
                // All rows are sorted ascending by the given column, with no sort indicator shown
                // on the header.
                fpsBulkOrder_Sheet1.SortRows(fpsBulkOrder_Sheet1.Columns[col].Index, true, false);
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, string.Empty, " SortSpreadByCol", exc, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, System.DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.NotApplicable);
            }
        }
        /// ****************************************************************************************
        /// Procedure Name     : SetColor
        /// Procedure Type     : Sub 
        /// Description        : Mark all rows with specified color
        /// ****************************************************************************************
        private void SetColor()
        {
            string Exchange = string.Empty;
            string BuySell = string.Empty;

            try
            {
                // Each row's text colour is set from the buy/sell code in column 2. Rows with
                // another exchange or another code keep their current colour.
                for (int i = 0; i < fpsBulkOrder_Sheet1.NonEmptyRowCount; i++)
                {
                    Exchange = fpsBulkOrder_Sheet1.Cells[i, 1].Value.ToString();
                    BuySell = fpsBulkOrder_Sheet1.Cells[i, 2].Value.ToString();
                    // The NSE and BSE branches apply the same pair of colours: buy rows get
                    // UserBuyBackColor and sell rows get UserSellBackColor.
                    if (Exchange == "NSE")
                    {
                        if (BuySell == "B")
                        {
                            fpsBulkOrder_Sheet1.Rows[i].ForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                        }
                        else if (BuySell == "S")
                        {
                            fpsBulkOrder_Sheet1.Rows[i].ForeColor = clsBALCommon.gobjclsVariable.UserSellBackColor;
                        }
                    }
                    else if (Exchange == "BSE")
                    {
                        if (BuySell == "B")
                        {
                            fpsBulkOrder_Sheet1.Rows[i].ForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                        }
                        else if (BuySell == "S")
                        {
                            fpsBulkOrder_Sheet1.Rows[i].ForeColor = clsBALCommon.gobjclsVariable.UserSellBackColor;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, string.Empty, " SetColor", exc, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, System.DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.NotApplicable);
            }
        }
        /// ****************************************************************************************
        /// Procedure Name     : DisableControl
        /// Procedure Type     : Sub 
        /// Description        :   Sets the flag for enabling/ disabling some controls.
        ///                        Used for opening form from order book/ portfolio order entry
        /// ****************************************************************************************
        public void DisableControl()
        {
            try
            {
                // The market type label and combo are hidden, and the exchange and segment choices
                // are locked for this mode.
                cboExchange.Enabled = false;
                lblMktType.Visible = false;
                cboMktType.Visible = false;
                rdoBoth.Enabled = false;
                rdoDerivative.Enabled = false;
                // The buy/sell combo is set from the BuySell member before it is disabled, so it
                // shows that side and the user cannot change it.
                cboBuySell.Text = BuySell;
                cboBuySell.Enabled = false;
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, string.Empty, " DisableControl", exc, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, System.DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.NotApplicable);
            }
        }
        /// ****************************************************************************************
        /// Procedure Name     : SetBasketOrderReqData
        /// Procedure Type     : Function 
        /// Description        : Builds the basket order creation request
        /// Arguments	       : pstrFileName: name of the basket file to be sent
        /// Returns            : Serialized request bytes
        /// ****************************************************************************************
        private byte[] SetBasketOrderReqData(string pstrFileName)
        {
            byte[] bytRawData = null;

            try
            {
                InteractiveStructure.BASKET_ORDER_CREATION_REQ objReq = new InteractiveStructure.BASKET_ORDER_CREATION_REQ();
                // A new order sequence number is stored in the shared MultiOrdSeqNum, then turned
                // into text and into a double to become the basket id.
                clsBALCommon.gobjclsVariable.MultiOrdSeqNum = clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                objReq.BasketId = clsBALCommon.gobjclsFunction.ConvertToDouble(clsBALCommon.gobjclsVariable.MultiOrdSeqNum.ToString());
                // The file name is padded to 41 characters for its fixed-width field. PadRight
                // never shortens a string, so longer names keep their full length.
                objReq.BasketFileName = pstrFileName.PadRight(41).ToCharArray();
                objReq.Action = Convert.ToChar("P");
                objReq.intReqHeader.SeqNo = 99;
                // MsgLength is the marshalled size of the whole request struct, header included.
                objReq.intReqHeader.MsgLength = (short)Marshal.SizeOf(objReq);
                objReq.intReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.BASKET_ORDER_CREATION_REQ);
                // The exchange text is padded to 6 characters, and the user type and segment to 1.
                objReq.intReqHeader.ExcgId = cboExchSend.Text.PadRight(6).ToCharArray();
                objReq.intReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                objReq.intReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                objReq.intReqHeader.Segment = "E".PadRight(1).ToCharArray();
                // Twiddle runs after every field is set and right before RawSerialize, so any new
                // field must be assigned above this call.
                objReq.Twiddle();
                bytRawData = clsBALCommon.RawSerialize(objReq);
                return bytRawData;
            }
            catch (Exception exc)
            {
                // On failure the error is shown in a message box and null is returned, since the
                // bytes are only assigned after serialization succeeds.
                MessageBox.Show(exc.ToString());
                return bytRawData;
            }
        }
        /// ****************************************************************************************
        /// Procedure Name     : FtpFileUpload
        /// Procedure Type     : Function 
        /// Description        : Uploads basket file to the FTP server
        /// Arguments	       : pstrServer, ftpUserid, fptPassword, pstrftpFileName, pstrLocalFileName 
        /// Returns            : True of success
        /// ****************************************************************************************
        private bool FtpFileUpload(string pstrServer, string ftpUserid, string fptPassword, string pstrftpFileName, string pstrLocalFileName)
        {
            string strFTPFilePath = null;
            string strServer = pstrServer;

            bool blnResult = false;

            try
            {
                strFTPFilePath = clsBALCommon.gobjclsLogin.FTPDirectory + "/" + pstrftpFileName;
                // Get an ftp request object to process the upload requests
                FtpWebRequest objFTP = (FtpWebRequest)FtpWebRequest.Create("ftp://" + strServer + "/" + strFTPFilePath);


                // Set the credentials for the ftp server
                objFTP.Credentials = new NetworkCredential(ftpUserid, fptPassword);

                // Do not maintain a persistent connection to the ftp server
                objFTP.KeepAlive = false;
                // Setting Proxy to null makes the request connect to the server directly.
                objFTP.Proxy = null;
                // UseBinary false sends the file in ASCII transfer mode.
                objFTP.UseBinary = false;



                // Tell the object what we are going to do
                objFTP.Method = WebRequestMethods.Ftp.UploadFile;

                // Get the local file so we can read it in
                byte[] fileContents = File.ReadAllBytes(pstrLocalFileName);

                // Get the stream from FTP
                Stream upload = objFTP.GetRequestStream();

                // Write out the file contents
                upload.Write(fileContents, 0, fileContents.Length);

                // Make sure we clean up after ourselves
                upload.Close();
                upload.Dispose();

                // The method returns true only when every step above finished without an
                // exception.
                blnResult = true;
            }
            catch (Exception exc)
            {
                // Failures are logged under the frmCreateBasket label, and the method returns
                // false.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmCreateBasket", "FtpFileUpload", exc, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, String.Empty, clsConstantsEnums.EnumRequestType.NotApplicable);
            }

            return blnResult;
        }

        private void frmBulkOrderEntry_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // The form is released from the MDI parent, and the parent's reference to it is
                // cleared, so later code sees null instead of a closed form.
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry = null;
            }
            catch (Exception exc)
            {
                // Failures here are logged under the frmSpreadClientQuery labels.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmSpreadClientQuery_FormClosed", "frmSpreadClientQuery_FormClosing", exc, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.NotApplicable);
            }
        }

        private void frmBulkOrderEntry_Activated(object sender, EventArgs e)
        {
            // The shared ActiveForm is pointed at this form each time it gains focus.
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }
    }
}
