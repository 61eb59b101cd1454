/*
 * Opens and refreshes the main window's child screens for query results, market-by-order data,
 * market-by-price data and a shared message box. ShowQryResult reads the current query kind from
 * the global variables object and keeps a single result form open: it closes the other result
 * forms, replaces the target form with a new instance and asks that form to populate itself from
 * the query object. The market screen methods get or build a form through a private helper, which
 * also wires the form's order event to gobjfrm_MBP_TO_ORDER. They then show the form, fill its
 * instrument fields and trigger a refresh or a request. Every public method here catches its own
 * exceptions and logs them instead of throwing.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : System.Windows.Forms.Form
    {
        #region [ DECLARANTION ]
            /// <summary>
            /// Socket layer passed into the constructor of every result and market form created in
            /// this file: pending orders, previous trades, pending trades, activity log, net
            /// position, market-by-order and both market-by-price screens.
            /// </summary>
            clsSocketLayer mobjSocketLayer = null;
            /// <summary>
            /// Broadcast layer. Unlike mobjSocketLayer, it goes only to the net position,
            /// market-by-order and both market-by-price forms.
            /// </summary>
            clsBcastHandlerLayer mobjBcastSocketLayer = null;
        #endregion

        #region [ Properties ]










        #endregion

        #region [ Functions ]
        /// <summary>
        /// Show the result screen for a client query
        /// </summary>
        /// <param name="mobjQry">clsClientQueries</param>
        /// <returns></returns>
        public bool ShowQryResult(ref clsClientQueries mobjQry)
        {
            bool bRetVal = false;
            try
            {
                // The query kind comes from global state, not from mobjQry, so the caller must set
                // clsBALCommon.gobjclsVariable.Queries first. A kind that matches no case leaves
                // every form untouched, and the method returns without logging anything.
                switch (clsBALCommon.gobjclsVariable.Queries)
                {
                    // Every kind in this group is shown in the pending orders form, including
                    // ACTIVITYLOG, BROKERACTIVITYLOG and NETPOSITIONBROKER. Only ACTUPDATE and
                    // NETPOSITION further down use the activity log and net position forms.
                    case clsConstantsEnums.EnumQueries.ORDERBOOK:
                    case clsConstantsEnums.EnumQueries.ORDER_BOOK:
                    case clsConstantsEnums.EnumQueries.PENDINGORDERS:
                    case clsConstantsEnums.EnumQueries.TRANSIT:
                    case clsConstantsEnums.EnumQueries.MODIFIED:
                    case clsConstantsEnums.EnumQueries.CANCELLED:
                    case clsConstantsEnums.EnumQueries.FROZEN:
                    case clsConstantsEnums.EnumQueries.RETURNED:
                    case clsConstantsEnums.EnumQueries.EXPIRED:
                    case clsConstantsEnums.EnumQueries.ALL:
                    case clsConstantsEnums.EnumQueries.BLOCKED:
                    case clsConstantsEnums.EnumQueries.TRADED:
                    case clsConstantsEnums.EnumQueries.BULK_ORD_MOD_CANCEL:
                    case clsConstantsEnums.EnumQueries.ACTIVITYLOG:
                    case clsConstantsEnums.EnumQueries.BROKERACTIVITYLOG:
                    case clsConstantsEnums.EnumQueries.NETPOSITIONBROKER:
                    case clsConstantsEnums.EnumQueries.INTRADAYSTAUS:
                    case clsConstantsEnums.EnumQueries.ORDER_DETAILS:
                    case clsConstantsEnums.EnumQueries.PENDINGORDERS_THREEEYES:
                    case clsConstantsEnums.EnumQueries.INTERACTIVE:
                        

                        {
                            // Each case first resets the spread flag for its own view and sets the
                            // shared bulk modify click value back to 0. This happens before its
                            // form is built.
                            clsBALCommon.gobjclsVariable.IsSpreadPendingOrders = false;
                            clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick = 0;

                            // Close the four other result forms so only one result view stays
                            // open. A reference is cleared only when its form is still live. A
                            // form that is already disposed keeps its stale reference, and later
                            // code tells it apart through IsDisposed rather than null.
                            if (clsMain.gobjFrmMdi.gobjfrmNetPosition != null)
                            {
                                if (!clsMain.gobjFrmMdi.gobjfrmNetPosition.IsDisposed)
                                {
                                    clsMain.gobjFrmMdi.gobjfrmNetPosition.Close();
                                    clsMain.gobjFrmMdi.gobjfrmNetPosition = null;
                                }
                            }
                            if (clsMain.gobjFrmMdi.gobjfrmPreviousTrades != null)
                            {
                                if (!clsMain.gobjFrmMdi.gobjfrmPreviousTrades.IsDisposed)
                                {
                                    clsMain.gobjFrmMdi.gobjfrmPreviousTrades.Close();
                                    clsMain.gobjFrmMdi.gobjfrmPreviousTrades = null;
                                }
                            }
                            if (clsMain.gobjFrmMdi.gobjfrmActivityLog != null)
                            {
                                if (!clsMain.gobjFrmMdi.gobjfrmActivityLog.IsDisposed)
                                {
                                    clsMain.gobjFrmMdi.gobjfrmActivityLog.Close();
                                    clsMain.gobjFrmMdi.gobjfrmActivityLog = null;
                                }
                            }

                            if (clsMain.gobjFrmMdi.gobjfrmPendingTrades != null)
                            {
                                if (!clsMain.gobjFrmMdi.gobjfrmPendingTrades.IsDisposed)
                                {
                                    clsMain.gobjFrmMdi.gobjfrmPendingTrades.Close();
                                    clsMain.gobjFrmMdi.gobjfrmPendingTrades = null;
                                }
                            }

                            // The target form is never reused. A live instance is closed and a
                            // fresh one is built with the current mobjQry. For example, a second
                            // ORDERBOOK query while the grid is open discards the old form and
                            // shows a new one.
                            if (clsMain.gobjFrmMdi.gobjfrmPendingOrder == null || clsMain.gobjFrmMdi.gobjfrmPendingOrder.IsDisposed)
                            {
                                clsMain.gobjFrmMdi.gobjfrmPendingOrder = new frmPendingOrders(mobjSocketLayer, mobjQry);
                            }
                            else
                            {
                                clsMain.gobjFrmMdi.gobjfrmPendingOrder.Close();
                                clsMain.gobjFrmMdi.gobjfrmPendingOrder = null;
                                clsMain.gobjFrmMdi.gobjfrmPendingOrder = new frmPendingOrders(mobjSocketLayer, mobjQry);
                            }
                            // Unlike the three cases that follow, this population runs even when
                            // clsVariables.gbRemoteFlag is set. Because the parameter is passed by
                            // ref, the form may replace the caller's query object.
                            clsMain.gobjFrmMdi.gobjfrmPendingOrder.PopulatePendingOrder(ref mobjQry);
                            break;

                            
                        }
                    // TRADEBOOK routes to the previous trades form and resets
                    // IsSpreadPreviousTrades instead of the pending orders flag.
                    case clsConstantsEnums.EnumQueries.TRADEBOOK:
                        {
                            clsBALCommon.gobjclsVariable.IsSpreadPreviousTrades = false;
                            clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick = 0;

                            // Close the net position, pending orders, activity log and pending
                            // trades forms before building the previous trades form.
                            if (clsMain.gobjFrmMdi.gobjfrmNetPosition != null)
                            {
                                clsMain.gobjFrmMdi.gobjfrmNetPosition.Close();
                                clsMain.gobjFrmMdi.gobjfrmNetPosition = null;
                            }
                            if (clsMain.gobjFrmMdi.gobjfrmPendingOrder != null)
                            {
                                if (!clsMain.gobjFrmMdi.gobjfrmPendingOrder.IsDisposed)
                                {
                                    clsMain.gobjFrmMdi.gobjfrmPendingOrder.Close();
                                    clsMain.gobjFrmMdi.gobjfrmPendingOrder = null;
                                }
                            }

                            if (clsMain.gobjFrmMdi.gobjfrmActivityLog != null)
                            {
                                if (!clsMain.gobjFrmMdi.gobjfrmActivityLog.IsDisposed)
                                {
                                    clsMain.gobjFrmMdi.gobjfrmActivityLog.Close();
                                    clsMain.gobjFrmMdi.gobjfrmActivityLog = null;
                                }
                            }

                            if (clsMain.gobjFrmMdi.gobjfrmPendingTrades != null)
                            {
                                if (!clsMain.gobjFrmMdi.gobjfrmPendingTrades.IsDisposed)
                                {
                                    clsMain.gobjFrmMdi.gobjfrmPendingTrades.Close();
                                    clsMain.gobjFrmMdi.gobjfrmPendingTrades = null;
                                }
                            }

                            // Same replace-never-reuse rule as the pending orders form: a live
                            // previous trades form is closed and rebuilt around the current
                            // mobjQry.
                            if (clsMain.gobjFrmMdi.gobjfrmPreviousTrades == null || clsMain.gobjFrmMdi.gobjfrmPreviousTrades.IsDisposed)
                            {
                                clsMain.gobjFrmMdi.gobjfrmPreviousTrades = new frmPreviousTrades(mobjSocketLayer, mobjQry);
                            }
                            else
                            {
                                clsMain.gobjFrmMdi.gobjfrmPreviousTrades.Close();
                                clsMain.gobjFrmMdi.gobjfrmPreviousTrades = null;
                                clsMain.gobjFrmMdi.gobjfrmPreviousTrades = new frmPreviousTrades(mobjSocketLayer, mobjQry);
                            }
                            // With the remote flag set, the form is still built, but it is left
                            // unpopulated. The PENDUPDATE, ACTUPDATE and NETPOSITION cases skip
                            // population under the same flag.
                            if (!clsVariables.gbRemoteFlag)
                            {
                                clsMain.gobjFrmMdi.gobjfrmPreviousTrades.PopulatePreviousTrades(ref mobjQry);
                            }
                            break;
                        }
                    // PENDUPDATE uses the pending trades form and resets IsSpreadPendingTrades. It
                    // closes the net position, pending orders, activity log and previous trades
                    // forms.
                    case clsConstantsEnums.EnumQueries.PENDUPDATE:
                        {
                            clsBALCommon.gobjclsVariable.IsSpreadPendingTrades = false;
                            clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick = 0;

                            if (clsMain.gobjFrmMdi.gobjfrmNetPosition != null)
                            {
                                if (!clsMain.gobjFrmMdi.gobjfrmNetPosition.IsDisposed)
                                {
                                    clsMain.gobjFrmMdi.gobjfrmNetPosition.Close();
                                    clsMain.gobjFrmMdi.gobjfrmNetPosition = null;
                                }
                            }
                            if (clsMain.gobjFrmMdi.gobjfrmPendingOrder != null)
                            {
                                if (!clsMain.gobjFrmMdi.gobjfrmPendingOrder.IsDisposed)
                                {
                                    clsMain.gobjFrmMdi.gobjfrmPendingOrder.Close();
                                    clsMain.gobjFrmMdi.gobjfrmPendingOrder = null;
                                }
                            }

                            if (clsMain.gobjFrmMdi.gobjfrmActivityLog != null)
                            {
                                if (!clsMain.gobjFrmMdi.gobjfrmActivityLog.IsDisposed)
                                {
                                    clsMain.gobjFrmMdi.gobjfrmActivityLog.Close();
                                    clsMain.gobjFrmMdi.gobjfrmActivityLog = null;
                                }
                            }

                            if (clsMain.gobjFrmMdi.gobjfrmPreviousTrades != null)
                            {
                                if (!clsMain.gobjFrmMdi.gobjfrmPreviousTrades.IsDisposed)
                                {
                                    clsMain.gobjFrmMdi.gobjfrmPreviousTrades.Close();
                                    clsMain.gobjFrmMdi.gobjfrmPreviousTrades = null;
                                }
                            }

                            // The pending trades constructor takes only the socket layer. The
                            // query object reaches this form only through
                            // PopulatePendingTradesOrders, so under the remote flag the form never
                            // receives mobjQry.
                            if (clsMain.gobjFrmMdi.gobjfrmPendingTrades == null || clsMain.gobjFrmMdi.gobjfrmPendingTrades.IsDisposed)
                            {
                                clsMain.gobjFrmMdi.gobjfrmPendingTrades = new frmPendingTrades(mobjSocketLayer);
                            }
                            else
                            {
                                clsMain.gobjFrmMdi.gobjfrmPendingTrades.Close();
                                clsMain.gobjFrmMdi.gobjfrmPendingTrades = null;
                                clsMain.gobjFrmMdi.gobjfrmPendingTrades = new frmPendingTrades(mobjSocketLayer);
                            }
                            if (!clsVariables.gbRemoteFlag)
                            {
                                clsMain.gobjFrmMdi.gobjfrmPendingTrades.PopulatePendingTradesOrders(ref mobjQry);
                            }
                            break;
                        }
                    // ACTUPDATE has no braces around its statements. It resets
                    // IsSpreadActivityLog, then closes the other four result forms, leaving the
                    // activity log form to the replace step below.
                    case clsConstantsEnums.EnumQueries.ACTUPDATE:
                        clsBALCommon.gobjclsVariable.IsSpreadActivityLog = false;
                        clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick = 0;

                        if (clsMain.gobjFrmMdi.gobjfrmNetPosition != null)
                        {
                            if (!clsMain.gobjFrmMdi.gobjfrmNetPosition.IsDisposed)
                            {
                                clsMain.gobjFrmMdi.gobjfrmNetPosition.Close();
                                clsMain.gobjFrmMdi.gobjfrmNetPosition = null;
                            }
                        }
                        if (clsMain.gobjFrmMdi.gobjfrmPendingOrder != null)
                        {
                            if (!clsMain.gobjFrmMdi.gobjfrmPendingOrder.IsDisposed)
                            {
                                clsMain.gobjFrmMdi.gobjfrmPendingOrder.Close();
                                clsMain.gobjFrmMdi.gobjfrmPendingOrder = null;
                            }
                        }


                        if (clsMain.gobjFrmMdi.gobjfrmPendingTrades != null)
                        {
                            if (!clsMain.gobjFrmMdi.gobjfrmPendingTrades.IsDisposed)
                            {
                                clsMain.gobjFrmMdi.gobjfrmPendingTrades.Close();
                                clsMain.gobjFrmMdi.gobjfrmPendingTrades = null;
                            }
                        }

                        if (clsMain.gobjFrmMdi.gobjfrmPreviousTrades != null)
                        {
                            if (!clsMain.gobjFrmMdi.gobjfrmPreviousTrades.IsDisposed)
                            {
                                clsMain.gobjFrmMdi.gobjfrmPreviousTrades.Close();
                                clsMain.gobjFrmMdi.gobjfrmPreviousTrades = null;
                            }
                        }



                        // A live activity log form is closed and rebuilt with the current mobjQry;
                        // a null or disposed one is simply built.
                        if (clsMain.gobjFrmMdi.gobjfrmActivityLog == null || clsMain.gobjFrmMdi.gobjfrmActivityLog.IsDisposed)
                        {
                            clsMain.gobjFrmMdi.gobjfrmActivityLog = new frmActivityLog(mobjSocketLayer, mobjQry);
                        }
                        else
                        {
                            clsMain.gobjFrmMdi.gobjfrmActivityLog.Close();
                            clsMain.gobjFrmMdi.gobjfrmActivityLog = null;
                            clsMain.gobjFrmMdi.gobjfrmActivityLog = new frmActivityLog(mobjSocketLayer, mobjQry);
                        }
                        if (!clsVariables.gbRemoteFlag)
                        {
                            clsMain.gobjFrmMdi.gobjfrmActivityLog.PopulateActivityLog(ref mobjQry);
                        }
                        break;
                    // NETPOSITION resets no spread flag and leaves the bulk modify click value as
                    // it is. It only closes the other four result forms before replacing the net
                    // position form.
                    case clsConstantsEnums.EnumQueries.NETPOSITION:
                        {
                            if (clsMain.gobjFrmMdi.gobjfrmPendingOrder != null)
                            {
                                if (!clsMain.gobjFrmMdi.gobjfrmPendingOrder.IsDisposed)
                                {
                                    clsMain.gobjFrmMdi.gobjfrmPendingOrder.Close();
                                    clsMain.gobjFrmMdi.gobjfrmPendingOrder = null;
                                }
                            }

                            if (clsMain.gobjFrmMdi.gobjfrmActivityLog != null)
                            {
                                if (!clsMain.gobjFrmMdi.gobjfrmActivityLog.IsDisposed)
                                {
                                    clsMain.gobjFrmMdi.gobjfrmActivityLog.Close();
                                    clsMain.gobjFrmMdi.gobjfrmActivityLog = null;
                                }
                            }
                            if (clsMain.gobjFrmMdi.gobjfrmPendingTrades != null)
                            {
                                if (!clsMain.gobjFrmMdi.gobjfrmPendingTrades.IsDisposed)
                                {
                                    clsMain.gobjFrmMdi.gobjfrmPendingTrades.Close();
                                    clsMain.gobjFrmMdi.gobjfrmPendingTrades = null;
                                }
                            }
                            if (clsMain.gobjFrmMdi.gobjfrmPreviousTrades != null)
                            {
                                if (!clsMain.gobjFrmMdi.gobjfrmPreviousTrades.IsDisposed)
                                {
                                    clsMain.gobjFrmMdi.gobjfrmPreviousTrades.Close();
                                    clsMain.gobjFrmMdi.gobjfrmPreviousTrades = null;
                                }
                            }

                            // The net position form is the only result form constructed with the
                            // broadcast layer as well as the socket layer.
                            if (clsMain.gobjFrmMdi.gobjfrmNetPosition == null || clsMain.gobjFrmMdi.gobjfrmNetPosition.IsDisposed)
                            {
                                clsMain.gobjFrmMdi.gobjfrmNetPosition = new frmNetPosition(mobjSocketLayer, mobjBcastSocketLayer);
                            }
                            else
                            {
                                clsMain.gobjFrmMdi.gobjfrmNetPosition.Close();
                                clsMain.gobjFrmMdi.gobjfrmNetPosition = null;
                                clsMain.gobjFrmMdi.gobjfrmNetPosition = new frmNetPosition(mobjSocketLayer, mobjBcastSocketLayer);
                            }
                            if (!clsVariables.gbRemoteFlag)
                            {
                                clsMain.gobjFrmMdi.gobjfrmNetPosition.PopulateNetPosition(ref mobjQry);
                            }
                            break;
                        }
                }
                return bRetVal;
            }
            catch (Exception ex)
            {
                // Any exception from closing, building or populating is logged under "client
                // Query" with medium criticality, and false is returned. Forms closed before the
                // failure stay closed, and a replacement form may already have been assigned
                // without being populated.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT, "client Query", string.Empty, ex, string.Empty,
                                                          clsConstantsEnums.EnumCriticality.ENM_M, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOGGING);
                return false;
            }
        }

        /// <summary>
        /// Open MBO Screen
        /// </summary>
        /// <param name="exch"></param>
        /// <param name="inst"></param>
        /// <param name="symbol"></param>
        /// <param name="expDt"></param>
        /// <param name="opt"></param>
        /// <param name="strikePr"></param>
        /// <param name="token"></param>
        /// <param name="mktTyp"></param>
        public void OpenMBOFrmQuery(string exch, string inst, string symbol, string expDt, string opt, string strikePr, string token, string mktTyp)
        {
            try
            {
                // OpenMBOScreen makes sure gobjfrmMktByOrder refers to a live form with its order
                // event wired. The helper has no try of its own, so its exceptions land in this
                // method's catch.
                OpenMBOScreen();
                gobjfrmMktByOrder.Show();                                               //Set this at the end (This will show up the form)
                // PopulateDataFrmQuery runs before DisableControls and SendMBOReq, so the request
                // is sent only after the form holds the eight values passed in.
                gobjfrmMktByOrder.PopulateDataFrmQuery(exch, inst, symbol, expDt, opt, strikePr, token, mktTyp);
                gobjfrmMktByOrder.DisableControls();
                gobjfrmMktByOrder.SendMBOReq();
            }
            catch (Exception ex)
            {
                // Logged with medium criticality under the method name, and nothing is rethrown;
                // the caller gets no signal that the screen failed to open.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT, "OpenMBOFrmQuery", string.Empty, ex, string.Empty,
                                                         clsConstantsEnums.EnumCriticality.ENM_M, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOGGING);
            }
        }

        /// <summary>
        /// Open MBP from Quote (Either Simultaneous Or General)
        /// </summary>
        /// <param name="exch"></param>
        /// <param name="inst"></param>
        /// <param name="symbol"></param>
        /// <param name="expDt"></param>
        /// <param name="opt"></param>
        /// <param name="strikePr"></param>
        /// <param name="token"></param>
        /// <param name="mktTyp"></param>
        public void OpenMBPFrmQuery(string exch, string inst, string symbol, string expDt, string opt, string strikePr, string token, string mktTyp)
        {
            try
            {
                // The simultaneous screen is chosen only when the user setting is exactly 1 and
                // inst equals "EQUITY" with exact case. For example, setting 1 with inst "equity"
                // takes the general MBP branch, and setting 0 with inst "EQUITY" does too.
                if (clsBALCommon.gobjclsVariable.UserSimultaneousMBP == 1 && inst == "EQUITY")
                {
                    // This helper calls UnloadForm on any general MBP form first, then gets or
                    // builds gobjfrmMktByPrice. As a result, the general and simultaneous variants
                    // are not both left open by this path.
                    OpenSimultaneousMBPScreen();
                    gobjfrmMktByPrice.Show();                                                //Set this at the end (This will show up the form)
                    gobjfrmMktByPrice.BringToFront();
                    // Fields are filled before the refresh, so RefreshClick works on the
                    // instrument just passed in. RefreshClick is called with this as sender and
                    // empty EventArgs, matching a click handler's signature.
                    gobjfrmMktByPrice.PopulateDataFrmQuery(exch, inst, symbol, expDt, opt, strikePr, token, mktTyp);
                    gobjfrmMktByPrice.RefreshClick(this, new EventArgs());                   //Populate the data in Simultaneous MBP as there is Band Header
                }
                else
                {
                    // This mirror helper calls UnloadForm on any simultaneous MBP form before
                    // getting or building gobjfrmMBP.
                    OpenMBPScreen();
                    gobjfrmMBP.Show();                                                       //Set this at the end (This will show up the form)
                    gobjfrmMBP.BringToFront();
                    // Same populate-then-refresh order as the simultaneous branch. Here
                    // RefreshClick takes no arguments.
                    gobjfrmMBP.PopulateDataFrmQuery(exch, inst, symbol, expDt, opt, strikePr, token, mktTyp);
                    gobjfrmMBP.RefreshClick();                                               //Populate the data in General MBP as there is not Band Header
                    gobjfrmMBP.Focus();                                                      //For Keyboard Opertaion
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT, "OpenMBPFrmQuery", string.Empty, ex, string.Empty,
                                                         clsConstantsEnums.EnumCriticality.ENM_M, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOGGING);
            }
        }

        /// <summary>
        /// Open MBP from SOR
        /// </summary>
        /// <param name="exch"></param>
        /// <param name="inst"></param>
        /// <param name="symbol"></param>
        /// <param name="expDt"></param>
        /// <param name="opt"></param>
        /// <param name="strikePr"></param>
        /// <param name="token"></param>
        /// <param name="mktTyp"></param>
        public void OpenMBPQuerySOR(string exch, string inst, string symbol, string expDt, string opt, string strikePr, string token, string mktTyp)
        {
            try
            {
                // Always opens the simultaneous screen, whatever UserSimultaneousMBP or the
                // instrument type says. The sequence matches the simultaneous branch of
                // OpenMBPFrmQuery.
                OpenSimultaneousMBPScreen();
                gobjfrmMktByPrice.Show();                                               //Set this at the end (This will show up the form)
                gobjfrmMktByPrice.BringToFront();
                gobjfrmMktByPrice.PopulateDataFrmQuery(exch, inst, symbol, expDt, opt, strikePr, token, mktTyp);
                gobjfrmMktByPrice.RefreshClick(this, new EventArgs());
            }
            catch (Exception ex)
            {
                // Failures are logged under "OpenMBPQuerySOR" with medium criticality and are not
                // rethrown.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT, "OpenMBPQuerySOR", string.Empty, ex, string.Empty,
                                                         clsConstantsEnums.EnumCriticality.ENM_M, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOGGING);
            }
        }

        /// <summary>
        /// To Open MBPQuery Screen
        /// </summary>
        public void OpenMBPQuery()
        {
            try
            {
                // The query dialog is built only when none is live. Later calls move the existing
                // dialog with the CURRENT position setting and activate it instead of building a
                // second one.
                if (gobjfrmMBPQuery == null || gobjfrmMBPQuery.IsDisposed)
                {
                    gobjfrmMBPQuery = new frmMBPQuery();
                    // The dialog is owned by this window and kept off the taskbar; it is shown
                    // modeless with Show, so the main window stays usable.
                    gobjfrmMBPQuery.Owner = this;
                    gobjfrmMBPQuery.StartPosition = FormStartPosition.CenterScreen;
                    gobjfrmMBPQuery.ShowInTaskbar = false;
                    gobjfrmMBPQuery.Show();
                }
                else
                {
                    SettingsManager.SetFormPosition(gobjfrmMBPQuery, clsConstantsEnums.EnumFormPosition.CURRENT);
                    gobjfrmMBPQuery.Activate();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT, "OpenMBPQuery", string.Empty, ex, string.Empty,
                                                          clsConstantsEnums.EnumCriticality.ENM_M, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOGGING);
            }
        }

        /// <summary>
        /// To Open MBOQuery Screen
        /// </summary>
        public void OpenMBOQuery()
        {
            try
            {
                // There is no else branch, unlike OpenMBPQuery. A live MBO query dialog is left
                // exactly as it is: not moved, shown or activated.
                if (gobjfrmMktByOrderQuery == null || gobjfrmMktByOrderQuery.IsDisposed)
                {
                    gobjfrmMktByOrderQuery = new frmMktByOrderQuery();
                    gobjfrmMktByOrderQuery.Owner = this;
                    gobjfrmMktByOrderQuery.StartPosition = FormStartPosition.CenterScreen;
                    gobjfrmMktByOrderQuery.ShowInTaskbar = false;
                    gobjfrmMktByOrderQuery.Show();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT, "OpenMBOQuery", string.Empty, ex, string.Empty,
                                                          clsConstantsEnums.EnumCriticality.ENM_M, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOGGING);
            }
        }

        /// <summary>
        /// To Open MBO Screen (used for Single Launch)
        /// </summary>
        private void OpenMBOScreen()
        {
            // The null and disposed branches perform identical set-up. The order handler is
            // attached only when a new form is built, so repeated calls on a live form do not add
            // a second subscription.
            if (gobjfrmMktByOrder == null)
            {
                gobjfrmMktByOrder = new frmMktByOrder(mobjSocketLayer, mobjBcastSocketLayer);
                gobjfrmMktByOrder.Owner = this;
                gobjfrmMktByOrder.StartPosition = FormStartPosition.CenterScreen;
                gobjfrmMktByOrder.ShowInTaskbar = false;
                // MBO_TO_ORDERS is routed to gobjfrm_MBP_TO_ORDER, the same handler used by both
                // market-by-price screens.
                gobjfrmMktByOrder.MBO_TO_ORDERS += new PopulateOrderFromMBP(gobjfrm_MBP_TO_ORDER);
            }
            else if (gobjfrmMktByOrder.IsDisposed)
            {
                gobjfrmMktByOrder = new frmMktByOrder(mobjSocketLayer, mobjBcastSocketLayer);
                gobjfrmMktByOrder.Owner = this;
                gobjfrmMktByOrder.StartPosition = FormStartPosition.CenterScreen;
                gobjfrmMktByOrder.ShowInTaskbar = false;
                gobjfrmMktByOrder.MBO_TO_ORDERS += new PopulateOrderFromMBP(gobjfrm_MBP_TO_ORDER);
            }
            else
            {
                // A live form is moved to the bottom-left position, made visible and activated.
                // The caller's Show then acts on a form that is already visible.
                SettingsManager.SetFormPosition(gobjfrmMktByOrder, clsConstantsEnums.EnumFormPosition.BOTTOM_LEFT);
                gobjfrmMktByOrder.Visible = true;
                gobjfrmMktByOrder.Activate();
                gobjfrmMktByOrder.Focus();
            }
        }

        /// <summary>
        /// Open Message Box
        /// </summary>
        /// <param name="message"></param>
        public void OpenMessageBox(string message)
        {
            try
            {
                // A missing or disposed box is rebuilt. In both branches SetMessage comes after
                // Show and Focus, so the text is set on a form that is already displayed.
                if (gobjfrmMessageBox == null || gobjfrmMessageBox.IsDisposed)
                {
                    gobjfrmMessageBox = new frmMessageBox();
                    gobjfrmMessageBox.StartPosition = FormStartPosition.CenterScreen;
                    gobjfrmMessageBox.Owner = this;
                    gobjfrmMessageBox.ShowInTaskbar = false;
                    gobjfrmMessageBox.Show();
                    gobjfrmMessageBox.Focus();
                    // Only one box exists at a time; a new message replaces the text of the
                    // current box rather than opening another.
                    gobjfrmMessageBox.SetMessage(message);

                }
                else
                {
                    // The reuse path is taken only for a box that is not disposed; a box closed
                    // by other means is rebuilt above.
                    gobjfrmMessageBox.Show();
                    gobjfrmMessageBox.Focus();
                    gobjfrmMessageBox.SetMessage(message);
                }
            }
            catch (Exception ex)
            {
                // Message box failures are logged with low criticality, below the medium level
                // used for the query and market screens.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT, "frmMessageBox", "SetMessage", ex, string.Empty,
                                                          clsConstantsEnums.EnumCriticality.ENM_L, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOGGING);
            }
        }

        /// <summary>
        /// Close MessageBox
        /// </summary>
        public void CloseMessageBox()
        {
            try
            {
                // When RetainMessageBox is true, this call does nothing and the box stays up.
                // Otherwise the reference is cleared after Close, so the next OpenMessageBox
                // builds a fresh box.
                if ((gobjfrmMessageBox != null) && (!clsBALCommon.gobjclsVariable.RetainMessageBox))
                {
                    gobjfrmMessageBox.Close();
                    gobjfrmMessageBox = null;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT, "frmMessageBox-CloseMessageBox", "CloseMessageBox", ex, string.Empty,
                                                          clsConstantsEnums.EnumCriticality.ENM_L, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOGGING);

            }
        }

        /// <summary>
        /// To Open Simultaneous MBP Screen 
        /// </summary>
        private void OpenSimultaneousMBPScreen()
        {
            // UnloadForm is called on the general MBP form whenever that reference is set. This
            // happens before the simultaneous form is fetched or created.
            if (clsMain.gobjFrmMdi.gobjfrmMBP != null)
            {
                clsMain.gobjFrmMdi.gobjfrmMBP.UnloadForm();
            }
            if (gobjfrmMktByPrice == null)
            {
                gobjfrmMktByPrice = new frmMktByPrice(mobjSocketLayer, mobjBcastSocketLayer);
                // Owner is clsMain.gobjFrmMdi rather than this. Focus is called here before the
                // form is shown; showing is left to the caller.
                gobjfrmMktByPrice.Owner = clsMain.gobjFrmMdi;
                gobjfrmMktByPrice.StartPosition = FormStartPosition.CenterScreen;
                gobjfrmMktByPrice.ShowInTaskbar = false;
                gobjfrmMktByPrice.Focus();
                // MBP_SIM_TO_ORDERS goes to the same handler as the other market screens, so
                // orders from all three screens pass through gobjfrm_MBP_TO_ORDER. It is attached
                // only on creation.
                gobjfrmMktByPrice.MBP_SIM_TO_ORDERS += new PopulateOrderFromMBP(gobjfrm_MBP_TO_ORDER);
            }
            else if (gobjfrmMktByPrice.IsDisposed)
            {
                gobjfrmMktByPrice = new frmMktByPrice(mobjSocketLayer, mobjBcastSocketLayer);
                gobjfrmMktByPrice.Owner = clsMain.gobjFrmMdi;
                gobjfrmMktByPrice.StartPosition = FormStartPosition.CenterScreen;
                gobjfrmMktByPrice.ShowInTaskbar = false;
                gobjfrmMktByPrice.Focus();
                gobjfrmMktByPrice.MBP_SIM_TO_ORDERS += new PopulateOrderFromMBP(gobjfrm_MBP_TO_ORDER);
            }
            else
            {
                // A reused simultaneous form is moved bottom-left, made visible and activated.
                // Unlike the other two helpers, this branch makes no Focus call.
                SettingsManager.SetFormPosition(gobjfrmMktByPrice, clsConstantsEnums.EnumFormPosition.BOTTOM_LEFT);
                gobjfrmMktByPrice.Visible = true;
                gobjfrmMktByPrice.Activate();
            }
        }

        /// <summary>
        /// To Open Gerenal MBP Screen
        /// </summary>
        private void OpenMBPScreen()
        {
            // UnloadForm is called on any simultaneous MBP form whenever that reference is set. It
            // runs before the general form is fetched or built, mirroring
            // OpenSimultaneousMBPScreen.
            if (clsMain.gobjFrmMdi.gobjfrmMktByPrice != null)
            {
                clsMain.gobjFrmMdi.gobjfrmMktByPrice.UnloadForm();
            }
            if (gobjfrmMBP == null)
            {
                gobjfrmMBP = new frmMBP(mobjSocketLayer, mobjBcastSocketLayer);
                // Unlike the simultaneous screen, the general MBP form is owned by this window
                // rather than by clsMain.gobjFrmMdi.
                gobjfrmMBP.Owner = this;
                gobjfrmMBP.StartPosition = FormStartPosition.CenterScreen;
                gobjfrmMBP.ShowInTaskbar = false;
                gobjfrmMBP.Focus();
                // MBP_TO_ORDERS is subscribed only when a new form is created, for the same reason
                // as in OpenMBOScreen.
                gobjfrmMBP.MBP_TO_ORDERS += new PopulateOrderFromMBP(gobjfrm_MBP_TO_ORDER);
            }
            else if (gobjfrmMBP.IsDisposed)
            {
                gobjfrmMBP = new frmMBP(mobjSocketLayer, mobjBcastSocketLayer);
                gobjfrmMBP.Owner = this;
                gobjfrmMBP.StartPosition = FormStartPosition.CenterScreen;
                gobjfrmMBP.ShowInTaskbar = false;
                gobjfrmMBP.Focus();
                gobjfrmMBP.MBP_TO_ORDERS += new PopulateOrderFromMBP(gobjfrm_MBP_TO_ORDER);
            }
            else
            {
                // A reused general form is moved bottom-left, made visible, activated and focused.
                // The caller in OpenMBPFrmQuery focuses it again after refreshing.
                SettingsManager.SetFormPosition(gobjfrmMBP, clsConstantsEnums.EnumFormPosition.BOTTOM_LEFT);
                gobjfrmMBP.Visible = true;
                gobjfrmMBP.Activate();
                gobjfrmMBP.Focus();
            }
        }
        #endregion
    }
}
