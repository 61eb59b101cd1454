/*
 * Turns remote order query responses into DataSets and shows them in the pending-order,
 * net-position or GTD order book windows owned by this MDI form. PopulateRemoteOrdersOld posts the
 * older response list to the UI thread, where Populate_Remote_ModCanOrderDetailsOld runs;
 * Populate_Remote_ModCanOrderDetails does the same work for the newer response type. Each populate
 * method picks the target window from clsVariables.pendingOrderNetPosition, opens it if needed,
 * titles it after the current query kind, builds tables from GetRemoteOITableStructure and hands
 * the filled DataSet to the window. The spread flags on clsBALCommon.gobjclsVariable must be set
 * before the table structure is built, since they add columns.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.FenreNor;
using EvtaNo.BNCSUI;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Compression;
using System.Net.Sockets;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {
        #region Remote Order Related Code

        /// <summary>
        /// Posts the populate step to this form's UI thread through Control.BeginInvoke, so
        /// the caller returns at once. An exception inside the delegate is raised on the UI
        /// thread, not in this catch; the populate method logs its own exceptions.
        /// </summary>
        private void PopulateRemoteOrdersOld(List<INT_ORD_MOD_CAN_QRY_RESP_OLD> mlstModCanRespData)
        {
            try
            {
                // The method group is bound to the OpenRemoteOrdersTradOld delegate so BeginInvoke
                // can call it. The list is not an object[], so BeginInvoke's params array wraps it
                // as the single argument the target expects.
                OpenRemoteOrdersTradOld openorders = Populate_Remote_ModCanOrderDetailsOld;
                this.BeginInvoke(openorders, mlstModCanRespData);
            }
            catch (Exception ex)
            {
                // BeginInvoke itself can throw, for example InvalidOperationException when the
                // form's window handle has not been created yet. That is the failure logged here,
                // and no populate step runs then.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trading, "PopulateRemoteOrdersOld", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Broad);
            }
        }
        /// <summary>
        /// Runs on the UI thread, since it creates, shows and retitles forms. The first branch
        /// serves order-book style queries in the pending-order window and the else branch serves
        /// the net-position window. Both build the grid data the same way through
        /// PopulateTableForOrders. Any exception is logged and not rethrown.
        /// </summary>
        private void Populate_Remote_ModCanOrderDetails(List<INT_ORD_MOD_CAN_QRY_RESP> lstMlstModCanRespData)
        {
            DataTable dtInfo = new DataTable();
            DataTable dtTableStruct = new DataTable();
            DataSet myDataSet = new DataSet();
            // Set before anything else and not reset in this method, so it stays true afterwards
            // even when the method fails.
            clsVariables.gbRemoteFlag = true;
            try
            {
                // The global flag chooses the destination: false sends the data to the
                // pending-order window, true to the net-position window.
                if (!clsVariables.pendingOrderNetPosition)
                {
                    // Only the listed query kinds open or retitle the pending-order window. For
                    // any other kind the switch does nothing, and the data is shown only if a
                    // pending-order window already exists.
                    switch (clsBALCommon.gobjclsVariable.Queries)
                    {
                        case clsConstantsEnums.EnumQueries.PendingOrders:
                        case clsConstantsEnums.EnumQueries.TradedOrders:
                        case clsConstantsEnums.EnumQueries.ClosedAndPendingOrders:
                        case clsConstantsEnums.EnumQueries.RejectedOrders:
                        case clsConstantsEnums.EnumQueries.SLOrdHitNotTraded:
                        case clsConstantsEnums.EnumQueries.ClosedHitTrades:
                        case clsConstantsEnums.EnumQueries.CancelledOrders:

                        case clsConstantsEnums.EnumQueries.PendingGTC:
                        case clsConstantsEnums.EnumQueries.PendingGTD:

                        case clsConstantsEnums.EnumQueries.GTDExpiredOrders:
                        case clsConstantsEnums.EnumQueries.GTCCanceledOrders:
                        case clsConstantsEnums.EnumQueries.GTCExecutedOrders:
                        case clsConstantsEnums.EnumQueries.EOSOrders:
                        case clsConstantsEnums.EnumQueries.BulkModifyCancelOrderBook:

                            clsBALCommon.gobjclsVariable.IsSpreadPreviousTrades = false;
                            // Only the first response's header is read. With MsgCode -7764,
                            // IsSpreadPendingOrders is set, so GetRemoteOITableStructure below
                            // adds the two spread columns. Any other code clears all spread flags
                            // and the schema has no spread columns. An empty list throws here,
                            // before any window is opened, and the exception is only logged.
                            if (lstMlstModCanRespData[0].IntRespHeader.MsgCode == -7764)
                            {
                                clsBALCommon.gobjclsVariable.IsSpreadPendingOrders = true;
                            }
                            else
                            {
                                clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick = 0;
                                clsBALCommon.gobjclsVariable.IsSpreadPendingOrders = false;
                                clsBALCommon.gobjclsVariable.IsSpreadActivityLog = false;
                                clsBALCommon.gobjclsVariable.IsSpreadPreviousTrades = false;
                            }
                            // A hidden window is dropped rather than reused, so the next check
                            // creates a fresh one that is shown. The hidden instance is not closed
                            // or disposed here.
                            if (clsMain.gobjFrmMdi.gobjfrmPendingOrder != null && clsMain.gobjFrmMdi.gobjfrmPendingOrder.Visible == false)
                            {
                                clsMain.gobjFrmMdi.gobjfrmPendingOrder = null;
                            }
                            // IsDisposed covers a window that was closed while the reference
                            // stayed set. The new window is owned by this MDI form, so it stays
                            // above it and is minimised and closed with it. ShowInTaskbar false
                            // keeps it off the taskbar.
                            if (clsMain.gobjFrmMdi.gobjfrmPendingOrder == null || clsMain.gobjFrmMdi.gobjfrmPendingOrder.IsDisposed)
                            {
                                clsMain.gobjFrmMdi.gobjfrmPendingOrder = new frmPendingOrders(mobjSocketLayer);
                                clsMain.gobjFrmMdi.gobjfrmPendingOrder.Owner = clsMain.gobjFrmMdi;
                                clsMain.gobjFrmMdi.gobjfrmPendingOrder.ShowInTaskbar = false;

                                // Show is non-modal, so this method continues and fills the window
                                // right after it appears.
                                clsMain.gobjFrmMdi.gobjfrmPendingOrder.Show();
                            }
                            // The title depends on the query kind. For example, with TradedOrders
                            // and client id C1 the else branch gives "TradedOrders Orders for
                            // Client C1", because concatenating an enum value yields its name.
                            if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.PendingOrders)
                            {
                                clsMain.gobjFrmMdi.gobjfrmPendingOrder.Text = " Pending Orders for Client " + refreshClientId;
                            }
                            else if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.BulkModifyCancelOrderBook)
                            {
                                clsMain.gobjFrmMdi.gobjfrmPendingOrder.Text = "Bulk Order Modification/Cancellation Orders for Client " + refreshClientId;
                            }
                            else
                            {
                                clsMain.gobjFrmMdi.gobjfrmPendingOrder.Text = clsBALCommon.gobjclsVariable.Queries + " Orders for Client " + refreshClientId;
                            }
                            // IsBulkModifyClick is set to 1 only here and is not cleared in this
                            // method, so it stays 1 after a bulk modify/cancel query.
                            if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.BulkModifyCancelOrderBook)
                            {
                                clsBALCommon.gobjclsVariable.IsBulkModifyClick = 1;
                            }
                            break;
                    }

                    // This reads this instance's field, while the code above works through
                    // clsMain.gobjFrmMdi. The two are the same window only when this form is
                    // clsMain.gobjFrmMdi.
                    if (gobjfrmPendingOrder != null)
                    {
                        // The two tables come from separate calls, so they are distinct objects
                        // with identical columns. The spread flags set above decide whether both
                        // have the spread columns. PopulateTableForOrders combines them with the
                        // responses into the DataSet passed to PopulatePendingOrder.
                        dtInfo = GetRemoteOITableStructure();
                        dtTableStruct = GetRemoteOITableStructure();
                        myDataSet = PopulateTableForOrders(dtInfo, dtTableStruct, lstMlstModCanRespData);
                        gobjfrmPendingOrder.PopulatePendingOrder(myDataSet);


                    }
                }
                else
                {
                    // Even on the net-position path, a hidden pending-order window reference is
                    // released, so the next pending-order query builds a new one.
                    if (clsMain.gobjFrmMdi.gobjfrmPendingOrder != null && clsMain.gobjFrmMdi.gobjfrmPendingOrder.Visible == false)
                    {
                        clsMain.gobjFrmMdi.gobjfrmPendingOrder = null;
                    }
                    // The reuse rule differs from the pending-order window: a hidden net-position
                    // window is kept and not re-shown, and only a null or disposed one is
                    // replaced. The new window gets both the order socket layer and the broadcast
                    // socket layer.
                    if (clsMain.gobjFrmMdi.gobjfrmNetPosition == null || clsMain.gobjFrmMdi.gobjfrmNetPosition.IsDisposed)
                    {
                        clsMain.gobjFrmMdi.gobjfrmNetPosition = new frmNetPosition(mobjSocketLayer, mobjBcastSocketLayer);
                        clsMain.gobjFrmMdi.gobjfrmNetPosition.Owner = clsMain.gobjFrmMdi;
                        clsMain.gobjFrmMdi.gobjfrmNetPosition.ShowInTaskbar = false;
                        clsMain.gobjFrmMdi.gobjfrmNetPosition.Show();
                    }

                    // Only RemoteNetPosition sets a title; other query kinds keep whatever title
                    // the window already has.
                    if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.RemoteNetPosition)
                    {
                        clsMain.gobjFrmMdi.gobjfrmNetPosition.Text = " Net Positions for Client " + refreshClientId;
                    }
                    // This branch does not touch the spread flags, so whether these tables get the
                    // spread columns follows whatever earlier calls left in them.
                    dtInfo = GetRemoteOITableStructure();
                    dtTableStruct = GetRemoteOITableStructure();
                    myDataSet = PopulateTableForOrders(dtInfo, dtTableStruct, lstMlstModCanRespData);
                    gobjfrmNetPosition.PopulatePendingOrderNetPosition(myDataSet);
                }
                // This clears only this method's parameter; the caller's list object is left as
                // is.
                lstMlstModCanRespData = null;
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trading, "Populate_Remote_ModCanOrderDetails", string.Empty, exp, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Broad);
            }
        }

        /// <summary>
        /// Same flow as Populate_Remote_ModCanOrderDetails, for the older response type, reached
        /// through PopulateRemoteOrdersOld on the UI thread. It does not read the response header.
        /// For the listed query kinds it zeroes IsSpreadBulkModifyClick and clears
        /// IsSpreadPreviousTrades, but leaves IsSpreadPendingOrders and IsSpreadActivityLog as they
        /// were, so spread columns depend on earlier calls. The list is never indexed here, so an
        /// empty list reaches PopulateTableForOrdersOld.
        /// </summary>
        private void Populate_Remote_ModCanOrderDetailsOld(List<INT_ORD_MOD_CAN_QRY_RESP_OLD> lstMlstModCanRespData)
        {
            DataTable dtInfo = new DataTable();
            DataTable dtTableStruct = new DataTable();
            DataSet myDataSet = new DataSet();
            clsVariables.gbRemoteFlag = true;
            try
            {
                if (!clsVariables.pendingOrderNetPosition)
                {
                    switch (clsBALCommon.gobjclsVariable.Queries)
                    {
                        case clsConstantsEnums.EnumQueries.PendingOrders:
                        case clsConstantsEnums.EnumQueries.TradedOrders:
                        case clsConstantsEnums.EnumQueries.ClosedAndPendingOrders:
                        case clsConstantsEnums.EnumQueries.RejectedOrders:
                        case clsConstantsEnums.EnumQueries.SLOrdHitNotTraded:
                        case clsConstantsEnums.EnumQueries.ClosedHitTrades:
                        case clsConstantsEnums.EnumQueries.CancelledOrders:

                        case clsConstantsEnums.EnumQueries.PendingGTC:
                        case clsConstantsEnums.EnumQueries.PendingGTD:

                        case clsConstantsEnums.EnumQueries.GTDExpiredOrders:
                        case clsConstantsEnums.EnumQueries.GTCCanceledOrders:
                        case clsConstantsEnums.EnumQueries.GTCExecutedOrders:
                        case clsConstantsEnums.EnumQueries.EOSOrders:
                        case clsConstantsEnums.EnumQueries.BulkModifyCancelOrderBook:

                            clsBALCommon.gobjclsVariable.IsSpreadPreviousTrades = false;
                            clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick = 0;
                            // Same rule as the newer method: a hidden pending-order window is
                            // released and a fresh one is created and shown.
                            if (clsMain.gobjFrmMdi.gobjfrmPendingOrder != null && clsMain.gobjFrmMdi.gobjfrmPendingOrder.Visible == false)
                            {
                                clsMain.gobjFrmMdi.gobjfrmPendingOrder = null;
                            }
                            if (clsMain.gobjFrmMdi.gobjfrmPendingOrder == null || clsMain.gobjFrmMdi.gobjfrmPendingOrder.IsDisposed)
                            {
                                clsMain.gobjFrmMdi.gobjfrmPendingOrder = new frmPendingOrders(mobjSocketLayer);
                                clsMain.gobjFrmMdi.gobjfrmPendingOrder.Owner = clsMain.gobjFrmMdi;
                                clsMain.gobjFrmMdi.gobjfrmPendingOrder.ShowInTaskbar = false;

                                clsMain.gobjFrmMdi.gobjfrmPendingOrder.Show();
                            }
                            if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.PendingOrders)
                            {
                                clsMain.gobjFrmMdi.gobjfrmPendingOrder.Text = " Pending Orders for Client " + refreshClientId;
                            }
                            else if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.BulkModifyCancelOrderBook)
                            {
                                clsMain.gobjFrmMdi.gobjfrmPendingOrder.Text = "Bulk Order Modification/Cancellation Orders for Client " + refreshClientId;
                            }
                            else
                            {
                                clsMain.gobjFrmMdi.gobjfrmPendingOrder.Text = clsBALCommon.gobjclsVariable.Queries + " Orders for Client " + refreshClientId;
                            }
                            if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.BulkModifyCancelOrderBook)
                            {
                                clsBALCommon.gobjclsVariable.IsBulkModifyClick = 1;
                            }
                            break;
                    }

                    // As in the newer method, this checks this instance's field. The DataSet is
                    // built by PopulateTableForOrdersOld, which takes the older response type.
                    if (gobjfrmPendingOrder != null)
                    {
                        dtInfo = GetRemoteOITableStructure();
                        dtTableStruct = GetRemoteOITableStructure();
                        myDataSet = PopulateTableForOrdersOld(dtInfo, dtTableStruct, lstMlstModCanRespData);
                        gobjfrmPendingOrder.PopulatePendingOrder(myDataSet);

                    }
                }
                else
                {
                    if (clsMain.gobjFrmMdi.gobjfrmPendingOrder != null && clsMain.gobjFrmMdi.gobjfrmPendingOrder.Visible == false)
                    {
                        clsMain.gobjFrmMdi.gobjfrmPendingOrder = null;
                    }
                    if (clsMain.gobjFrmMdi.gobjfrmNetPosition == null || clsMain.gobjFrmMdi.gobjfrmNetPosition.IsDisposed)
                    {
                        clsMain.gobjFrmMdi.gobjfrmNetPosition = new frmNetPosition(mobjSocketLayer, mobjBcastSocketLayer);
                        clsMain.gobjFrmMdi.gobjfrmNetPosition.Owner = clsMain.gobjFrmMdi;
                        clsMain.gobjFrmMdi.gobjfrmNetPosition.ShowInTaskbar = false;
                        clsMain.gobjFrmMdi.gobjfrmNetPosition.Show();
                    }

                    if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.RemoteNetPosition)
                    {
                        clsMain.gobjFrmMdi.gobjfrmNetPosition.Text = " Net Positions for Client " + refreshClientId;
                    }
                    // Spread flags are not touched on this path, so the schema follows what
                    // earlier calls left.
                    dtInfo = GetRemoteOITableStructure();
                    dtTableStruct = GetRemoteOITableStructure();
                    myDataSet = PopulateTableForOrdersOld(dtInfo, dtTableStruct, lstMlstModCanRespData);
                    gobjfrmNetPosition.PopulatePendingOrderNetPosition(myDataSet);
                }
                // Only the local parameter is cleared.
                lstMlstModCanRespData = null;

            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trading, "Populate_Remote_ModCanOrderDetailsOld", string.Empty, exp, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Broad);

            }
        }

        /// <summary>
        /// Fills the GTD order book only when that window already exists. It is never created here,
        /// so responses that arrive with no open window are not shown. The schema comes from
        /// GetRemoteGTDTOrderTableStructure, not from GetRemoteOITableStructure, and the DataSet
        /// goes to PopulateGTDTOrder.
        /// </summary>
        private void Populate_GTD_OrderDetails(List<INT_GTDT_ORD_BOOK_RESP> mlstGTDRespData)
        {
            DataTable dtTableStruct = new DataTable();
            DataSet myDataSet = new DataSet();
            try
            {

                if (gobjfrmGTDOrderBook != null)
                {
                    dtTableStruct = GetRemoteGTDTOrderTableStructure();
                    myDataSet = PopulateTableForGTDOrders(dtTableStruct, mlstGTDRespData);
                    gobjfrmGTDOrderBook.PopulateGTDTOrder(myDataSet);
                }
                mlstGTDRespData = null;
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trading, "Populate_Remote_ModCanOrderDetails", string.Empty, exp, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Broad);

            }
        }
        /// <summary>
        /// Builds the empty schema shared by the order and net-position grids; each column gets a
        /// name and, for most, a display Caption. Quantities and prices are double, the serial
        /// number int, leg number and multiplier Int16, and the trailing market flag a char.
        /// Columns with no Caption set show their column name, because DataColumn.Caption falls
        /// back to ColumnName.
        /// </summary>
        public DataTable GetRemoteOITableStructure()
        {
            DataTable dtinfo = new DataTable();

            try
            {
                // Column names must be unique within the table or Add throws; captions need not
                // be, so ORD_ORDER_NO and EXCH_ORD_ORDER_NO both show "Order No".
                dtinfo.Columns.Add("ORD_EXCH_ID", typeof(string));
                dtinfo.Columns["ORD_EXCH_ID"].Caption = "Exch";
                dtinfo.Columns.Add("ORD_CLIENT_ID", typeof(string));
                dtinfo.Columns["ORD_CLIENT_ID"].Caption = "Client ID";
                dtinfo.Columns.Add("ORD_PRODUCTID", typeof(string));
                dtinfo.Columns["ORD_PRODUCTID"].Caption = "Product";
                dtinfo.Columns.Add("ORD_SEM_SMST_SECURITY_ID", typeof(string));
                dtinfo.Columns["ORD_SEM_SMST_SECURITY_ID"].Caption = "Security";
                dtinfo.Columns.Add("INSTRUMENT", typeof(string));
                dtinfo.Columns["INSTRUMENT"].Caption = "Instrument";
                dtinfo.Columns.Add("SYMBOL", typeof(string));
                dtinfo.Columns["SYMBOL"].Caption = "Symbol"; ;
                dtinfo.Columns.Add("OPTION_TYPE", typeof(string));
                dtinfo.Columns["OPTION_TYPE"].Caption = "Opt"; ;
                dtinfo.Columns.Add("EXPIRY_DATE", typeof(string));
                dtinfo.Columns["EXPIRY_DATE"].Caption = "Exp Dt"; ;
                dtinfo.Columns.Add("STRIKE_PRICE", typeof(string));
                dtinfo.Columns["STRIKE_PRICE"].Caption = "Strike Price"; ;
                dtinfo.Columns.Add("ORD_BTM_BOOK_TYPE", typeof(string));
                dtinfo.Columns["ORD_BTM_BOOK_TYPE"].Caption = "Book Type";
                dtinfo.Columns.Add("ORD_QTY_ORIGINAL", typeof(double));
                dtinfo.Columns["ORD_QTY_ORIGINAL"].Caption = "Qty";
                dtinfo.Columns.Add("ORD_QTY_REMAINING", typeof(double));
                dtinfo.Columns["ORD_QTY_REMAINING"].Caption = "Rem Qty";
                dtinfo.Columns.Add("ORD_ORDER_PRICE", typeof(double));
                dtinfo.Columns["ORD_ORDER_PRICE"].Caption = "Price";
                dtinfo.Columns.Add("LTP", typeof(double));
                dtinfo.Columns["LTP"].Caption = "LTP";
                dtinfo.Columns.Add("ORD_TRIGGER_PRICE", typeof(double));
                dtinfo.Columns["ORD_TRIGGER_PRICE"].Caption = "Trg Price"; ;
                dtinfo.Columns.Add("ORD_REMARKS", typeof(string));
                dtinfo.Columns["ORD_REMARKS"].Caption = "Remarks";
                dtinfo.Columns.Add("ORD_QTY_DISC_REMAINING", typeof(double));
                dtinfo.Columns["ORD_QTY_DISC_REMAINING"].Caption = "Rem Disc Qty";
                dtinfo.Columns.Add("ORD_ORDER_TIME", typeof(string));
                dtinfo.Columns["ORD_ORDER_TIME"].Caption = "Time";
                dtinfo.Columns.Add("ORD_INTERNALREFID", typeof(string));
                dtinfo.Columns["ORD_INTERNALREFID"].Caption = "OI No";
                dtinfo.Columns.Add("ORD_ORDER_NO", typeof(string));
                dtinfo.Columns["ORD_ORDER_NO"].Caption = "Order No";
                dtinfo.Columns.Add("EXCH_ORD_ORDER_NO", typeof(string));
                dtinfo.Columns["EXCH_ORD_ORDER_NO"].Caption = "Order No";
                dtinfo.Columns.Add("ORD_STATUS", typeof(string));
                dtinfo.Columns["ORD_STATUS"].Caption = "Status";
                dtinfo.Columns.Add("ORD_SERIAL_NO", typeof(int));
                dtinfo.Columns["ORD_SERIAL_NO"].Caption = "Sr No.";
                dtinfo.Columns.Add("ORD_QTY_DISC", typeof(double));
                dtinfo.Columns["ORD_QTY_DISC"].Caption = "Disc Qty";
                dtinfo.Columns.Add("ORD_OPEN_CLOSE", typeof(string));
                dtinfo.Columns["ORD_OPEN_CLOSE"].Caption = "O/C";
                dtinfo.Columns.Add("ORD_COVER_UNCOVER", typeof(string));
                dtinfo.Columns["ORD_COVER_UNCOVER"].Caption = "U/V";
                dtinfo.Columns.Add("ORD_MKT_FLG", typeof(string));
                dtinfo.Columns["ORD_MKT_FLG"].Caption = "Mkt Flg";
                dtinfo.Columns.Add("ORD_ACC_CODE", typeof(string));
                dtinfo.Columns["ORD_ACC_CODE"].Caption = "ExchCliId";
                dtinfo.Columns.Add("ORD_CLIENT_SETTLEMENT_TYPE", typeof(string));
                dtinfo.Columns["ORD_CLIENT_SETTLEMENT_TYPE"].Caption = "Sett Type";
                dtinfo.Columns.Add("LAST_UPDT_TIME", typeof(string));
                dtinfo.Columns["LAST_UPDT_TIME"].Caption = "LastUpdateTime";
                dtinfo.Columns.Add("ORD_ALGO_FLAG", typeof(string));
                // For the two listed organisations the algo flag column is labelled SOR Status;
                // all others see Algo Status. The string comparison is exact and case-sensitive.
                if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                {
                    dtinfo.Columns["ORD_ALGO_FLAG"].Caption = "SOR Status";
                }
                else
                {
                    dtinfo.Columns["ORD_ALGO_FLAG"].Caption = "Algo Status";
                }
                dtinfo.Columns.Add("ORD_ORDERTYPE_COL", typeof(string));
                dtinfo.Columns["ORD_ORDERTYPE_COL"].Caption = "OrderType";
                dtinfo.Columns.Add("AON_MF_COl", typeof(string));
                dtinfo.Columns["AON_MF_COl"].Caption = "AON_MF";
                dtinfo.Columns.Add("MINFILL_FLG", typeof(string));
                dtinfo.Columns["MINFILL_FLG"].Caption = "MINFILL_FLG";
                dtinfo.Columns.Add("ORD_BUY_SELL_IND", typeof(string));
                dtinfo.Columns["ORD_BUY_SELL_IND"].Caption = "Buy_Sell_Ind";
                dtinfo.Columns.Add("ORD_GT_DAY_COL", typeof(string));
                dtinfo.Columns["ORD_GT_DAY_COL"].Caption = "GT_DAY_COL";
                dtinfo.Columns.Add("ORD_STOP_LOSS_FLG_COL", typeof(string));
                dtinfo.Columns["ORD_STOP_LOSS_FLG_COL"].Caption = "ORD_STOP_LOSS_FLG_COL";
                dtinfo.Columns.Add("ORD_DQ_FLG_COL", typeof(string));
                dtinfo.Columns["ORD_DQ_FLG_COL"].Caption = "DQ_FLG_COL";
                dtinfo.Columns.Add("ORD_PRO_CLIENT_COL", typeof(string));
                dtinfo.Columns["ORD_PRO_CLIENT_COL"].Caption = "PRO_CLIENT";
                dtinfo.Columns.Add("ORD_SETTLER_COL", typeof(string));
                dtinfo.Columns["ORD_SETTLER_COL"].Caption = "ORD_SETTLER_COL";
                dtinfo.Columns.Add("ORD_EPM_EM_ENTITY_ID_COL", typeof(string));
                dtinfo.Columns["ORD_EPM_EM_ENTITY_ID_COL"].Caption = "ORD_EPM_EM_ENTITY_ID_COL";
                dtinfo.Columns.Add("ORD_PARTICIPANT_TYPE_COL", typeof(string));
                dtinfo.Columns["ORD_PARTICIPANT_TYPE_COL"].Caption = "ORD_PARTICIPANT_TYPE_COL";
                dtinfo.Columns.Add("ORD_COUNTER_BROKER_CODE_COL", typeof(string));
                dtinfo.Columns["ORD_COUNTER_BROKER_CODE_COL"].Caption = "ORD_COUNTER_BROKER_CODE_COL";
                dtinfo.Columns.Add("ORD_MKT_TYPE_ORD_COL", typeof(string));
                dtinfo.Columns["ORD_MKT_TYPE_ORD_COL"].Caption = "MKT_TYPE_ORD_COL";
                dtinfo.Columns.Add("ORD_LEG_NO", typeof(Int16));
                dtinfo.Columns["ORD_LEG_NO"].Caption = "LEG_NO";
                dtinfo.Columns.Add("MULTIPLIER_FACTOR", typeof(Int16));
                dtinfo.Columns["MULTIPLIER_FACTOR"].Caption = "Multiplier Factor";
                dtinfo.Columns.Add("SOURCE_FLAG_COL", typeof(string));
                dtinfo.Columns["SOURCE_FLAG_COL"].Caption = "SOURCE_FLAG_COL";
                dtinfo.Columns.Add("ORD_GOOD_TILL_DATE", typeof(string));
                dtinfo.Columns["ORD_GOOD_TILL_DATE"].Caption = "ORD_GOOD_TILL_DATE";
                dtinfo.Columns.Add("ORD_GTC_FLG", typeof(string));
                dtinfo.Columns["ORD_GTC_FLG"].Caption = "ORD_GTC_FLAG";
                // ORD_SOR_REFID exists only for those same organisations, so code that reads it by
                // name must allow for its absence for any other organisation.
                if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                {
                    dtinfo.Columns.Add("ORD_SOR_REFID", typeof(string));
                    dtinfo.Columns["ORD_SOR_REFID"].Caption = "ORD_SOR_REFID";
                }
                // These leg-2 and trailing-order columns have no caption set, so their headers
                // default to the column names.
                dtinfo.Columns.Add("ORD_LEG2_PRICE", typeof(double));
                dtinfo.Columns.Add("ORD_TRAIL_PRICE", typeof(double));
                dtinfo.Columns.Add("ORD_TRAIL_AMOUNT", typeof(double));
                dtinfo.Columns.Add("ORD_BOOK_PROFIT", typeof(double));
                dtinfo.Columns.Add("ORD_AT_ORDER_TYPE", typeof(string));
                dtinfo.Columns.Add("ORD_TRL_ORD_REFID", typeof(double));
                dtinfo.Columns.Add("ORD_TRL_AT_MKT_FLAG", typeof(char));

                // Spread columns are added last, and only when IsSpreadActivityLog or
                // IsSpreadPendingOrders is already true when this runs;
                // Populate_Remote_ModCanOrderDetails sets those flags before calling here. Their
                // captions reuse "Exp Dt" and "Price", matching EXPIRY_DATE and ORD_ORDER_PRICE.
                if (clsBALCommon.gobjclsVariable.IsSpreadActivityLog || clsBALCommon.gobjclsVariable.IsSpreadPendingOrders)
                {
                    dtinfo.Columns.Add("SCM_COMB_EXP", typeof(string));
                    dtinfo.Columns["SCM_COMB_EXP"].Caption = "Exp Dt";
                    dtinfo.Columns.Add("ORD_SPREAD_PRICE_DIFF", typeof(double));
                    dtinfo.Columns["ORD_SPREAD_PRICE_DIFF"].Caption = "Price";
                }
            }
            catch (Exception exp)
            {
                // This is logged with High criticality, unlike the populate methods. The table
                // built up to the failing column is still returned below.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trading, "GetRemoteOITableStructure", "", exp, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Broad);
            }
            return dtinfo;
        }


        #endregion
    }
}
