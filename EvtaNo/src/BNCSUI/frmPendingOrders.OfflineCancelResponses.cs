/*
 * Turns the active row of the pending-orders sheet into a query object, and reacts to offline
 * order responses that arrive as raw bytes. InitializeQryForActivityLog reads cells from the
 * active row by column name and fills either mobjSpreadClientQuery or mobjQuery, depending on the
 * global IsSpreadPendingOrders flag. It also sets the form caption from the row's status. The
 * response handlers move themselves onto the UI thread with Invoke, decode the bytes into an
 * INT_ERRORRESPONCESEND, call Twiddle and ignore any response whose header segment is 'M'.
 * ManualDoWork stores a prepared query in mobjQuery, shows results for one or both sides and then
 * calls ManualRunWorkerCompleted.
 */
using RaldeVia.MiraVex;
using EvtaNo.BNCSUI;
using RKLib.ExportData;
using System;
using System.Drawing.Printing;
using System.Windows;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using FarPoint.Win.Spread;
using System.IO.Compression;
using System.Drawing.Imaging;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.DrataVex.BcastLib;

namespace EvtaNo.BNCSUI
{
    public partial class frmPendingOrders : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds the query for the active row of the sheet. The spread-order layout fills
        /// mobjSpreadClientQuery from the ...1 leg columns, and the plain layout fills mobjQuery.
        /// It returns false when the exchange cell is empty, and also when anything is thrown after
        /// that, in which case the error is logged first.
        /// </summary>
        bool InitializeQryForActivityLog(SheetView sheet)
        {
            try
            {
                // A null Value and empty text in the exchange cell both count as no proper
                // selection, and the message is shown before anything is built. Every later read
                // uses sheet.ActiveRowIndex, and each column name must exist in sheet.Columns, or
                // the lookup throws into the catch below.
                if (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_EXCH_ID"].Index].Value == null || String.IsNullOrEmpty(Convert.ToString(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_EXCH_ID"].Index].Value)))
                {
                    lblErrMsg.Text = "Please select proper row.";
                    return false;
                }
                // The global flag decides which of the two query fields is rebuilt; the other
                // field is left exactly as it was.
                if (clsBALCommon.gobjclsVariable.IsSpreadPendingOrders==true)
                {
                    // A new object is created on each call, seeded with the current global query
                    // kind, so values from a previously selected row are not carried into this
                    // one.
                    mobjSpreadClientQuery = new clsSpreadClientQuery(clsBALCommon.gobjclsVariable.Queries);
                    mobjSpreadClientQuery.Exchange = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_EXCH_ID"].Index].Value.ToString();
                    // On this layout the instrument, symbol, option type and strike are read from
                    // the columns ending in 1, not from the unsuffixed ones the plain layout uses.
                    mobjSpreadClientQuery.Instrument = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_INSTRUMENT_NAME1"].Index].Value.ToString();
                    mobjSpreadClientQuery.BookType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_BTM_BOOK_TYPE"].Index].Value.ToString();
                    mobjSpreadClientQuery.Symbol = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_SYMBOL1"].Index].Value.ToString();

                    // The segment is looked up in GetSegment using the same leg-1 instrument text,
                    // so it always matches the instrument set just above.
                    mobjSpreadClientQuery.Segment = clsBALCommon.gobjclsVariable.GetSegment[sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_INSTRUMENT_NAME1"].Index].Value.ToString()];
                    mobjSpreadClientQuery.CombExpDt = mobjSpreadClientQuery.ExpDt;
                    mobjSpreadClientQuery.StrikePrice = 0;
                    // ExpDt is taken from the combined-expiry column with surrounding spaces
                    // trimmed, and the next line copies it into CombExpDt, so both end up holding
                    // the same text.
                    mobjSpreadClientQuery.ExpDt = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_COMB_EXP"].Index].Text.Trim();
                    mobjSpreadClientQuery.CombExpDt = mobjSpreadClientQuery.ExpDt;
                    mobjSpreadClientQuery.OptType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_OPTION_TYPE1"].Index].Value.ToString();
                    mobjSpreadClientQuery.OrderStatusNetPos = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_STATUS"].Index].Text;
                    mobjSpreadClientQuery.OrderNumber1 = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_ORDER_NO"].Index].Text;
                    // On this layout InternalRefID is parsed from the ORD_ORDER_NO text; text that
                    // is not a whole number, such as an empty cell, leaves tmpValue at 0.
                    long tmpValue = 0;
                    long.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_ORDER_NO"].Index].Text, out tmpValue);
                    mobjSpreadClientQuery.InternalRefID = tmpValue;

                    // The strike is read only for a concrete row: exchange and instrument not
                    // "ALL" and a non-empty symbol. For any other row the StrikePrice of 0 set
                    // above stays.
                    if (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_EXCH_ID"].Index].Text != "ALL" && sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_INSTRUMENT_NAME1"].Index].Value.ToString() != "ALL" && sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_SYMBOL1"].Index].Text.Length != 0)
                    {
                        if (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_STRIKE_PRICE1"].Index].Text.Length == 0)
                        {

                            mobjSpreadClientQuery.StrikePrice = 0;
                        }
                        else
                        {
                            // TryParse leaves value2 at 0 when the text is not a number, so "abc"
                            // gives a strike of 0 and "1500.5" gives 1500.5.
                            double value2 = 0;
                            if (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_STRIKE_PRICE1"].Index].Text.Length != 0)
                            {
                                double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_STRIKE_PRICE1"].Index].Text, out value2);
                            }
                            mobjSpreadClientQuery.StrikePrice = value2;
                        }
                    }

                    // ClientStatus is fixed to "Local", and the saved order status is copied from
                    // the shared clsVariables value rather than from the row.
                    mobjSpreadClientQuery.ClientStatus = "Local";
                    mobjSpreadClientQuery.SavedOrderStatus = clsVariables.gstrSavedOrderStatus;
                    // The status text sets both the caption and OrderStatus. A status that is not
                    // listed here, "GTDt Blocked" included, leaves OrderStatus as the constructor
                    // set it and the caption unchanged.
                    switch (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_STATUS"].Index].Text)
                    {
                        case "Pending":
                            // For Pending rows the caption also depends on which query kind is
                            // running, but OrderStatus is Pending in all four branches.
                            if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.PreviousTrades)
                            {
                                this.Text = "Previous Trades Selection";
                            }
                            else if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.ActivityLog)
                            {
                                this.Text = "ActivityLog Details";
                            }
                            else if(clsBALCommon.gobjclsVariable.Queries== clsConstantsEnums.EnumQueries.PendingTrades)
                            {
                                this.Text = "PendingTrades Selection Details";
                            }
                            else
                            {
                                this.Text = "Pending Order Selection";
                            }
                            mobjSpreadClientQuery.OrderStatus = clsConstantsEnums.EnumQueries.Pending;
                            break;

                        case "Transit":
                            this.Text = "Transit Order Selection";
                            mobjSpreadClientQuery.OrderStatus = clsConstantsEnums.EnumQueries.Transit;
                            break;

                        case "Modified":
                            this.Text = "Modified Order Selection";
                            mobjSpreadClientQuery.OrderStatus = clsConstantsEnums.EnumQueries.Modified;
                            break;

                        case "Cancelled":
                            this.Text = "Cancelled Order Selection";
                            mobjSpreadClientQuery.OrderStatus = clsConstantsEnums.EnumQueries.Cancelled;
                            break;

                        case "Frozen":
                            this.Text = "Frozen Order Selection";
                            mobjSpreadClientQuery.OrderStatus = clsConstantsEnums.EnumQueries.Frozen;
                            break;

                        case "Expired":
                            this.Text = "Expired Order Selection";
                            mobjSpreadClientQuery.OrderStatus = clsConstantsEnums.EnumQueries.Expired;
                            break;

                        case "Returned":
                            this.Text = "Returned Order Selection";
                            mobjSpreadClientQuery.OrderStatus = clsConstantsEnums.EnumQueries.Returned;
                            break;
                        case "ALL":
                            this.Text = "ALL Outstanding Order Selection";
                            mobjSpreadClientQuery.OrderStatus = clsConstantsEnums.EnumQueries.All;
                            break;
                    }

                    //Proprietory & Client
                    mobjSpreadClientQuery.ProCli = "";

                    // The client ID is taken from the cell's displayed Text, so an empty cell
                    // gives an empty string rather than an exception.
                    mobjSpreadClientQuery.ClientID = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_CLIENT_ID"].Index].Text;

                    //Type of Book
                    mobjSpreadClientQuery.BookType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_BTM_BOOK_TYPE"].Index].Text;

                    // BookType, set earlier from the cell's Value, was just overwritten with the
                    // cell's Text. ProCli and BookID are blanked rather than read from the row.
                    mobjSpreadClientQuery.BookID = "";

                    //Product CNC , NRML, MIS
                    mobjSpreadClientQuery.Product = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_PRODUCTID"].Index].Text;
                    //OMS Type
                    mobjSpreadClientQuery.OMSType = "Non-OMS";
                    //Time
                    mobjSpreadClientQuery.FromTime = System.DateTime.Now.TimeOfDay.ToString();
                    // FromTime and ToTime read the clock separately, so ToTime can be a fraction
                    // later. Both use TimeSpan's default format, e.g. "14:05:09.1234567".
                    mobjSpreadClientQuery.ToTime = System.DateTime.Now.TimeOfDay.ToString();
                }
                else
                {
                    // The plain layout reads the unsuffixed INSTRUMENT, SYMBOL, EXPIRY_DATE,
                    // OPTION_TYPE and STRIKE_PRICE columns, and it does not set CombExpDt.
                    mobjQuery = new clsClientQueries(clsBALCommon.gobjclsVariable.Queries);
                    mobjQuery.Exchange = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_EXCH_ID"].Index].Value.ToString();
                    mobjQuery.Instrument = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["INSTRUMENT"].Index].Value.ToString();
                    mobjQuery.BookType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_BTM_BOOK_TYPE"].Index].Value.ToString();
                    mobjQuery.Symbol = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SYMBOL"].Index].Value.ToString();

                    mobjQuery.Segment = clsBALCommon.gobjclsVariable.GetSegment[sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["INSTRUMENT"].Index].Value.ToString()];
                    mobjQuery.StrikePrice = 0;
                    mobjQuery.ExpDt = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["EXPIRY_DATE"].Index].Text.Trim();
                    mobjQuery.OptType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["OPTION_TYPE"].Index].Value.ToString();
                    mobjQuery.OrderStatusNetPos = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_STATUS"].Index].Text;
                    // Only this layout carries the algo flag and the pending order number into the
                    // query.
                    mobjQuery.AlgoNonalgo = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_ALGO_FLAG"].Index].Text;
                    mobjQuery.OrderNumberPending = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_ORDER_NO"].Index].Text;
                    
                    // Here the internal reference comes from its own ORD_INTERNALREFID column;
                    // empty or non-numeric text gives 0.
                    long tmpValue = 0;
                    long.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_INTERNALREFID"].Index].Text, out tmpValue);
                    mobjQuery.InternalRefID = tmpValue;

                    // Same gate as the spread layout: the strike is read only when exchange and
                    // instrument are not "ALL" and the symbol is non-empty.
                    if (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_EXCH_ID"].Index].Text != "ALL" && sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["INSTRUMENT"].Index].Value.ToString() != "ALL" && sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SYMBOL"].Index].Text.Length != 0)
                    {
                        if (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["STRIKE_PRICE"].Index].Text.Length == 0)
                        {

                            mobjQuery.StrikePrice = 0;
                        }
                        else
                        {
                            // As above, non-numeric strike text leaves value2 at 0.
                            double value2 = 0;
                            if (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["STRIKE_PRICE"].Index].Text.Length != 0)
                            {
                                double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["STRIKE_PRICE"].Index].Text, out value2);
                            }
                            mobjQuery.StrikePrice = value2;
                        }
                    }

                    mobjQuery.ClientStatus = "Local";
                    mobjQuery.SavedOrderStatus = clsVariables.gstrSavedOrderStatus;
                    // This switch has one more case than the spread layout, "GTDt Blocked", which
                    // maps to GTDtBlocked.
                    switch (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_STATUS"].Index].Text)
                    {
                        case "Pending":
                            if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.PreviousTrades)
                            {
                                this.Text = "Previous Trades Selection";
                            }
                            else if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.ActivityLog)
                            {
                                this.Text = "ActivityLog Details";
                            }
                            else if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.PendingTrades)
                            {
                                this.Text = "PendingTrades Selection Details";
                            }
                            else
                            {
                                this.Text = "Pending Order Selection";
                            }
                            mobjQuery.OrderStatus = clsConstantsEnums.EnumQueries.Pending;
                            break;

                        case "Transit":
                            this.Text = "Transit Order Selection";
                            mobjQuery.OrderStatus = clsConstantsEnums.EnumQueries.Transit;
                            break;

                        case "Modified":
                            this.Text = "Modified Order Selection";
                            mobjQuery.OrderStatus = clsConstantsEnums.EnumQueries.Modified;
                            break;

                        case "Cancelled":
                            this.Text = "Cancelled Order Selection";
                            mobjQuery.OrderStatus = clsConstantsEnums.EnumQueries.Cancelled;
                            break;

                        case "Frozen":
                            this.Text = "Frozen Order Selection";
                            mobjQuery.OrderStatus = clsConstantsEnums.EnumQueries.Frozen;
                            break;

                        case "Expired":
                            this.Text = "Expired Order Selection";
                            mobjQuery.OrderStatus = clsConstantsEnums.EnumQueries.Expired;
                            break;

                        case "Returned":
                            this.Text = "Returned Order Selection";
                            mobjQuery.OrderStatus = clsConstantsEnums.EnumQueries.Returned;
                            break;
                        case "ALL":
                            this.Text = "ALL Outstanding Order Selection";
                            mobjQuery.OrderStatus = clsConstantsEnums.EnumQueries.All;
                            break;
                        // The case label must match the cell text exactly, including case and
                        // spacing, or the row falls through with no status set.
                        case "GTDt Blocked":
                            this.Text = "GTDt Blocked Order Selection";
                            mobjQuery.OrderStatus = clsConstantsEnums.EnumQueries.GTDtBlocked;
                            break;
                    }
                    //Proprietory & Client
                    mobjQuery.ProCli = "";

                    // Client ID, book type and product are read as displayed Text, the same as in
                    // the spread branch.
                    mobjQuery.ClientID = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_CLIENT_ID"].Index].Text;

                    //Type of Book
                    mobjQuery.BookType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_BTM_BOOK_TYPE"].Index].Text;

                    mobjQuery.BookID = "";

                    //Product CNC , NRML, MIS
                    mobjQuery.Product = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_PRODUCTID"].Index].Text;
                    //OMS Type
                    mobjQuery.OMSType = "Non-OMS";
                    //Time
                    mobjQuery.FromTime = System.DateTime.Now.TimeOfDay.ToString();
                    // As in the spread branch, both times are the current time of day, so the
                    // range starts and ends at the moment of building.
                    mobjQuery.ToTime = System.DateTime.Now.TimeOfDay.ToString();
                }
                
            }
            catch (Exception ex)
            {
                // A failure is logged as critical and the method returns false, so the caller can
                // tell a failed build from a complete one.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Activity, "frmClientQuery", "frmClientQuery_ShowClientList", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, String.Empty, clsConstantsEnums.EnumRequestType.Trading);
                // Returning false after logging lets the caller skip any step that needs a fully
                // built query; the query field may be left partly filled.
                return false;
            }
            // Reached only when the selected branch ran to its end without throwing.
            return true;
        }

        /// <summary>
        /// Handles an equity offline order cancel response delivered as raw bytes; it may be raised
        /// off the UI thread.
        /// </summary>
        private void mobjMatrixSock_TC_INT_EQU_OFFLINE_ORDER_CANCEL_RSP_Received(byte[] data)
        {
            // When called from another thread, the handler re-runs itself synchronously on the
            // form's thread through the ORSResp delegate and returns, so the body below only
            // touches controls on the UI thread.
            if (this.InvokeRequired == true)
            {
                Object[] args = { data };
                this.Invoke(new frmPendingOrders.ORSResp(this.mobjMatrixSock_TC_INT_EQU_OFFLINE_ORDER_CANCEL_RSP_Received), args);
                return;
            }

            try
            {
                // The instance created here is replaced at once by the one GetStructure builds
                // from data.
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND objORS = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND();
                objORS = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND>.GetStructure(data);
                // Twiddle is called once, after decoding and before any field is read.
                objORS.Twiddle();
                // A response whose header segment is 'M' is dropped here: no message is sent,
                // buttons are not changed and no refresh runs.
                if (objORS.IntRespHeader.Segment == 'M')
                {
                    return;
                }
                // Only the first 14 characters of ErrorMessage are shown as the internal order
                // number; a shorter message is shown whole.
                clsBALCommon.gobjclsSystemMessages.SendSystemMessage("OFFMARKET ORDER CANCELLATION ON " + clsBALCommon.gobjclsFunction.getString(objORS.IntRespHeader.ExcgId) + ". Internal Order No : " + objORS.ErrorMessage.Substring(0, Math.Min(14, objORS.ErrorMessage.Length)));

                // The buttons are enabled again once the cancel is reported; the modify button is
                // then set on its own by the test below.
                DisableEnableButtons(true);
                // Modify is disabled only when online orders are off and IsBulkModifyClick is 1.
                // For example, gbOnlineOrders false with IsBulkModifyClick 0 enables it, and
                // gbOnlineOrders true enables it whatever the click flag holds. The single &
                // evaluates both sides, which only reads values.
                if (!(!clsBALCommon.gobjclsVariable.gbOnlineOrders & clsBALCommon.gobjclsVariable.IsBulkModifyClick == 1))
                {
                    cmdOrderModify.Enabled = true;
                }
                else
                {
                    cmdOrderModify.Enabled = false;
                }
                // PerformClick runs the refresh button's handler at once, so the grid reloads
                // after the cancel. Focus then returns to the MDI form's auto-refresh.
                cmdRefresh.PerformClick();
                clsMain.gobjFrmMdi.SetAutoRefreshFocus();
            }
            catch (Exception ex)
            {
                // Any failure in decoding, messaging or updating controls is logged as critical
                // and not rethrown, so the thread that raised the event never sees it.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Activity, "frmOrderEntry", "mobjSocketLayer_TC_INT_EQU_OFFLINE_ORDER_MODIFY_RSP_Received", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Trading);
            }
        }

        /// <summary>
        /// Handles an equity offline order entry response. Like the cancel handlers, it re-invokes
        /// itself on the UI thread and skips segment 'M'.
        /// </summary>
        private void mobjSocketLayer_TC_INT_EQU_OFFLINE_ORDER_ENTRY_RSP_Received(byte[] data)
        {
            if (this.InvokeRequired == true)
            {
                Object[] args = { data };
                this.Invoke(new frmPendingOrders.ORSResp(this.mobjSocketLayer_TC_INT_EQU_OFFLINE_ORDER_ENTRY_RSP_Received), args);
                return;
            }
            try
            {
                // Decoding follows the same steps as the cancel handlers: build from the bytes,
                // then call Twiddle before the header is read.
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND objORS = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND();
                objORS = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND>.GetStructure(data);
                objORS.Twiddle();
                if (objORS.IntRespHeader.Segment == 'M')
                {
                    return;
                }
                // The only effect of an accepted entry response is setting isAutoRefreshOn. No
                // message is sent and no buttons change.
                isAutoRefreshOn = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Activity, "frmOrderEntry", "mobjSocketLayer_TC_INT_EQU_OFFLINE_ORDER_ENTRY_RSP_Received", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Trading);
            }
        }


        /// <summary>
        /// Handles a derivative offline order cancel response. It does the same as the equity
        /// cancel handler but does not click refresh or move focus afterwards.
        /// </summary>
        private void mobjMatrixSock_TC_INT_DRV_OFFLINE_ORDER_CANCEL_RSP_Received(byte[] data)
        {
            if (this.InvokeRequired == true)
            {
                Object[] args = { data };
                this.Invoke(new frmPendingOrders.ORSResp(this.mobjMatrixSock_TC_INT_DRV_OFFLINE_ORDER_CANCEL_RSP_Received), args);
                return;
            }

            try
            {
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND objORS = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND();
                objORS = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND>.GetStructure(data);
                objORS.Twiddle();
                // As in the other handlers, a segment of 'M' ends processing silently.
                if (objORS.IntRespHeader.Segment == 'M')
                {
                    return;
                }
                // As in the equity handler, at most the first 14 characters of ErrorMessage are
                // shown as the internal order number.
                clsBALCommon.gobjclsSystemMessages.SendSystemMessage("OFFMARKET ORDER CANCELLATION ON " + clsBALCommon.gobjclsFunction.getString(objORS.IntRespHeader.ExcgId) + ". Internal Order No : " + objORS.ErrorMessage.Substring(0, Math.Min(14, objORS.ErrorMessage.Length)));

                DisableEnableButtons(true);
                // Same rule as the equity handler: modify stays disabled only when online orders
                // are off and a bulk-modify click is recorded as 1.
                if (!(!clsBALCommon.gobjclsVariable.gbOnlineOrders & clsBALCommon.gobjclsVariable.IsBulkModifyClick == 1))
                {
                    cmdOrderModify.Enabled = true;
                }
                else
                {
                    cmdOrderModify.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged under this form's and this handler's names and are not
                // rethrown.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Activity, "frmPendingOrders", "mobjMatrixSock_TC_INT_DRV_OFFLINE_ORDER_CANCEL_RSP_Received", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Trading);
            }
        }

        /// <summary>
        /// Handles a CDX offline order cancel response with the same steps as the derivative
        /// handler: message, buttons, no refresh.
        /// </summary>
        private void mobjMatrixSock_TC_INT_CDX_OFFLINE_ORDER_CANCEL_RSP_Received(byte[] data)
        {
            if (this.InvokeRequired == true)
            {
                Object[] args = { data };
                this.Invoke(new frmPendingOrders.ORSResp(this.mobjMatrixSock_TC_INT_CDX_OFFLINE_ORDER_CANCEL_RSP_Received), args);
                return;
            }

            try
            {
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND objORS = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND();
                objORS = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND>.GetStructure(data);
                objORS.Twiddle();
                // A segment of 'M' ends processing before any message or button change.
                if (objORS.IntRespHeader.Segment == 'M')
                {
                    return;
                }
                clsBALCommon.gobjclsSystemMessages.SendSystemMessage("OFFMARKET ORDER CANCELLATION ON " + clsBALCommon.gobjclsFunction.getString(objORS.IntRespHeader.ExcgId) + ". Internal Order No : " + objORS.ErrorMessage.Substring(0, Math.Min(14, objORS.ErrorMessage.Length)));
                
                DisableEnableButtons(true);
                // Identical modify-button rule to the other cancel handlers.
                if (!(!clsBALCommon.gobjclsVariable.gbOnlineOrders & clsBALCommon.gobjclsVariable.IsBulkModifyClick == 1))
                {
                    cmdOrderModify.Enabled = true;
                }
                else
                {
                    cmdOrderModify.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged as critical and swallowed.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Activity, "frmPendingOrders", "mobjMatrixSock_TC_INT_CDX_OFFLINE_ORDER_CANCEL_RSP_Received", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Trading);
            }
        }

        /// <summary>
        /// Makes the given query the form's current query and shows its results. The parameter is
        /// taken by ref, but the method does not reassign it.
        /// </summary>
        private void ManualDoWork(ref clsClientQueries mobjquery)
        {
            try
            {
                // Assigning the field first means the calls below, and any later code reading
                // mobjQuery, work on the caller's object.
                mobjQuery = mobjquery;
                // This is called once, before any ShowResults call on the same object.
                mobjQuery.GetPartQueriesPendingOrders();
                // When BuySellInd is "BUY" or "SELL", only that side is shown. Any other value,
                // including empty or null, shows BUY and then SELL.
                if (mobjQuery.BuySellInd == "BUY")
                {
                    mobjQuery.ShowResults(mobjQuery.BuySellInd);
                }
                else if (mobjQuery.BuySellInd == "SELL")
                {
                    mobjQuery.ShowResults(mobjQuery.BuySellInd);
                }
                else
                {
                    mobjQuery.ShowResults("BUY");
                    mobjQuery.ShowResults("SELL");
                }
                // The completion step runs only when everything above succeeded. If an exception
                // is thrown, it is skipped and only the log entry below remains.
                ManualRunWorkerCompleted();

            }
            catch (Exception ex)
            {
                // Failures are logged as critical under ManualDoWork and not rethrown, so the
                // caller gets no sign that the results were not shown.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Activity, "frmPendingOrders", "ManualDoWork", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, String.Empty, clsConstantsEnums.EnumRequestType.Trading);
            }
        }
    }

}
