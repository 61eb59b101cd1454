/*
 * Runs the startup sequence of the main MDI window when its Load event fires. It sets the icon,
 * title and role-dependent menus, reads the order instruction lookup from the database, restores
 * saved window settings and ends any running helper processes. It then creates the socket,
 * broadcast and update objects and attaches this form's handlers to their events, starts the logon
 * timer, prepares order tables and maximizes the window. State is shared through the form's fields
 * and the static clsBALCommon and clsVariables objects, whose login, organisation and feature
 * flags decide which branches run. The whole body sits in one try block, so a failure at any step
 * is logged and every later step is skipped.
 */
#region Using

using System;
using System.IO.Compression;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using Microsoft.Win32;
using System.Diagnostics;
using System.Xml.Serialization;

#endregion

namespace EvtaNo.BNCSUI
{
    #region CLASS DEFINITION

    /// <summary>
    /// Class to provide MDI GUI
    /// </summary>
    public partial class frmMDI : Form
    {
        /// <summary>
        /// Has the EventHandler signature and uses neither sender nor e. Steps run strictly in
        /// sequence, and later steps rely on objects made by earlier ones: the handler wiring needs
        /// mobjSocketLayer, mobjSelectiveBcast and mobjBcastSocketLayer to have been constructed
        /// first.
        /// </summary>
        private void frmMDI_Load(object sender, System.EventArgs e)
        {
            // Outer guard: any exception not caught by an inner block reaches the final catch and
            // is logged under "MDI Load". The remaining setup steps are then skipped, so an early
            // failure leaves the window without its socket handlers, timers and maximized state.
            try
            {
               
                // The research calls entry is enabled and shown for every user, in both the menu
                // and the toolbar, before the role-based ShowMenus call further down.
                mnuResearchCalls.Enabled = true;
                mnuResearchCalls.Visible = true;
                tsbResearchCalls.Enabled = true;
                tsbResearchCalls.Visible = true;
                // The literal is the receiver of Equals, so a null sourceValue or gstrOrganisation
                // gives false instead of a NullReferenceException. Only when both values match is
                // the alternate icon resource used; every other combination falls to
                // "ApplicationIcon".
                if (("STW").Equals(clsBALCommon.gobjclsVariable.sourceValue) && ("AXIS").Equals(clsVariables.gstrOrganisation))
                {
                    // GetObject looks the resource up for CurrentCultureInfo. If the resource is
                    // not an Icon, the cast throws InvalidCastException. That cast sits outside
                    // the inner try, so the exception goes to the outer catch and ends the load.
                    this.Icon = (System.Drawing.Icon)(clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Axis_Direct_Trade_Icon", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
                }
                else
                {
                    this.Icon = (System.Drawing.Icon)(clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("ApplicationIcon", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
                }

                // This inner try catches only InvalidCastException, which is what the cast of
                // Controls[6] to MdiClient throws when that control has another type. Any other
                // exception here still goes to the outer catch.
                try
                {
                    // The fixed title needs both the organisation match and user type 'W'. All
                    // other users get the workstation title with DisplayVersionNumber appended,
                    // for example a version string of "9.1" gives "Trader Workstation 9.1".
                    if (clsVariables.gstrOrganisation == "AXIS" && clsBALCommon.gobjclsLogin.UserType == 'W')
                    {
                        this.Text = "Direct Trade Terminal";
                    }
                    else
                    {
                        this.Text = "Trader Workstation " + clsBALCommon.gobjclsVariable.DisplayVersionNumber;
                    }

                    // The MdiClient is found by its position in the Controls collection, so
                    // adding, removing or reordering the form's controls changes what index 6
                    // holds. A control of another type there throws InvalidCastException, handled
                    // below, and skips the rest of this block, including the menu setup. An index
                    // past the end throws ArgumentOutOfRangeException, which goes to the outer
                    // catch.
                    ctlMDI = (MdiClient)this.Controls[6];
                    ctlMDI.BackColor = Color.White;

                    // gstrAFI decides the first argument of ShowMenus: false in this branch, true
                    // in the other. The mapped user types differ: this branch handles 'T', 'H' and
                    // 'Q', the other handles 'T', the operator code and 'Q'. A user type that
                    // matches neither chain gets no ShowMenus call at all.
                    if (clsVariables.gstrAFI)
                    {
                        if (clsBALCommon.gobjclsLogin.UserType == 'T')  //Trader
                        {
                            this.ShowMenus(false, clsConstantsEnums.RetailLoginType.TRADER);
                        }
                        else if (clsBALCommon.gobjclsLogin.UserType == 'H') //Head
                        {
                            this.ShowMenus(false, clsConstantsEnums.RetailLoginType.HEAD);
                        }
                        else if (clsBALCommon.gobjclsLogin.UserType == 'Q')
                        {
                            this.ShowMenus(false, clsConstantsEnums.RetailLoginType.MANAGER);
                        }
                    }
                    else
                    {
                        if (clsBALCommon.gobjclsLogin.UserType == 'T')  //Trader
                        {
                            this.ShowMenus(true, clsConstantsEnums.RetailLoginType.TRADER);
                        }
                        else if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER) //Operator
                        {
                            this.ShowMenus(true, clsConstantsEnums.RetailLoginType.OPERATOR);
                        }
                        else if (clsBALCommon.gobjclsLogin.UserType == 'Q')
                        {
                            this.ShowMenus(true, clsConstantsEnums.RetailLoginType.MANAGER);
                        }
                    }
                }
                catch (InvalidCastException ex)
                {
                    // The cast failure is logged as Critical with red output and the
                    // IGNORESETCALCULATION request type. Loading then continues with the
                    // order-type query, without the MDI back colour or menu setup.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "Change Color of MDi", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.IGNORESETCALCULATION);
                }
                string lstrQuery;
                DataTable ldtrOrderTypes;
                //This code here is to remove the dependancy on the max length of the column OEIB_INSTRUCTION_TYPE
                //which is 5 char. So the code will add the lookup to a collection and then do all the job accordingly
                lstrQuery = "select OEIM_TAG_VALUE, OEIM_INSTRUCTION_TYPE from OInstExecmaster";
                // Reads every row of OInstExecmaster; each row gives a tag value and its
                // instruction type, both read below as strings.
                ldtrOrderTypes = clsBALCommon.gobjclsFunction.ExecuteReader(lstrQuery);
                // A null result or an empty table leaves OrderTypes untouched, and loading
                // continues without any lookup entries.
                if (ldtrOrderTypes != null && ldtrOrderTypes.Rows.Count > 0)
                {
                    foreach (DataRow ldtrvar in ldtrOrderTypes.Rows)
                    {
                        // The tag value is the key and the instruction type the value, one Add per
                        // row. A tag repeated in the table, or a key left from an earlier load,
                        // behaves as OrderTypes handles duplicate keys; if Add throws, the outer
                        // catch ends the load here. ToString on a DBNull column gives an empty
                        // string.
                        clsBALCommon.gobjclsVariable.OrderTypes.Add(ldtrvar["OEIM_TAG_VALUE"].ToString(), ldtrvar["OEIM_INSTRUCTION_TYPE"].ToString());
                    }
                }
                // The shortcut keys are set in code: Alt+Z opens simultaneous entry and
                // Alt+Backspace opens expedited entry.
                mnuSimultaneousOrderEntry.ShortcutKeys = Keys.Alt | Keys.Z;
                mnuExpiditedOrderEntry.ShortcutKeys = Keys.Alt | Keys.Back;

                // The startup log line carries a timestamp with day, abbreviated month, year and
                // time to seven fractional-second digits. The fraction is joined to the seconds
                // with a colon rather than a dot.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.STARTUP_SHUTDOWN, "MDI Loading..", "MDI Loading.." + DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:fffffff"), null, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Blue, "Logging", clsConstantsEnums.EnumRequestType.NONE);

                // A null exception is passed, so the call records only the marker text just before
                // the settings file is read.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.EXCEPTION, null, "frmMDI_Load Before calling SettingsManager first time");
                // To Load User Settings..
                SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);
                // The settings file must be loaded first so the "MDI" position entry can be read
                // from it. The four fields are passed by reference so the call can overwrite them
                // in place.
                SettingsManager.LoadGridPositionSettings(ref _top, ref _left, ref _width, ref _height, "MDI");

                // Called only after the saved values have been read into _top, _left, _width and
                // _height.
                SetPosition();
                // Kill the Clock Control and IVRS processes if they are running..
                Process[] Processes = Process.GetProcessesByName("ClockControl");
                Process[] Processes1 = Process.GetProcessesByName("IVRS_BB");
                // Merges both arrays into one: Processes grows by the second array's length and
                // the second array is copied into the new tail. With 2 and 1 matches, Resize gives
                // length 3 and Copy writes the single entry at index 3 - 1 = 2. With no matches
                // both lengths are 0 and the loop body never runs.
                Array.Resize(ref Processes, Processes.Length + Processes1.Length);
                Array.Copy(Processes1, 0, Processes, Processes.Length - Processes1.Length, Processes1.Length);
                foreach (Process p in Processes)
                {
                    // A process that has already exited or cannot be accessed is skipped, so the
                    // handler wiring and the logon timer below still run.
                    try
                    {
                        // Kill asks the system to end the process and returns without waiting for
                        // it to exit.
                        p.Kill();
                    }
                    catch (InvalidOperationException)
                    {
                    }
                    catch (System.ComponentModel.Win32Exception)
                    {
                    }
                }


                // ReloadMktWatch is added to reloginLoadMktWatch; each run of this method adds
                // another handler with +=.
                reloginLoadMktWatch += new LoadMarketWatch(ReloadMktWatch);

                // Fresh instances replace any held earlier. Every mobjSocketLayer handler below
                // attaches to this particular instance, so it must exist before the wiring starts.
                mclsUpdate = new clsUpdate();
                mobjSocketLayer = new clsSocketLayer();

                // The logon, error, ORS-down, logoff, client bank, UPI, DP, token, login, client,
                // holder, date-of-birth and brokerage handlers are attached before ConnectToOrs
                // runs further down.
                mobjSocketLayer.TC_INT_LOGON_RSP += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_LOGON_RSP);
                mobjSocketLayer.TC_INT_ERROR_RSP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_ERROR_RSP_Received);
                mobjSocketLayer.TC_INT_ORS_DOWN += new clsSocketLayer.TC_INT_ORS_DOWNEventHandler(mobjSocketLayer_TC_INT_ORS_DOWN);
                mobjSocketLayer.TC_OWS_INT_CLIENT_LOGOFF_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_OWS_INT_CLIENT_LOGOFF_RESP_Received);
                mobjSocketLayer.TC_INT_OWS_CLIENT_BANK_DETAILS_RESP_HDR_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_OWS_CLIENT_BANK_DETAILS_RESP_HDR_Received);
                mobjSocketLayer.TC_INT_OWS_CLIENT_UPI_DETAILS_RESP_HDR_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_OWS_CLIENT_UPI_DETAILS_RESP_HDR_Received);
                mobjSocketLayer.TC_INT_OWS_CLIENT_BANK_DETAILS_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_OWS_CLIENT_BANK_DETAILS_RESP_Received);
                mobjSocketLayer.TC_INT_OWS_CLIENT_UPI_DETAILS_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_OWS_CLIENT_UPI_DETAILS_RESP_Received);
                mobjSocketLayer.TC_INT_OWS_CLIENT_DP_DETAILS_RESP_HDR_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_OWS_CLIENT_DP_DETAILS_RESP_HDR_Received);
                mobjSocketLayer.TC_INT_OWS_CLIENT_DP_DETAILS_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_OWS_CLIENT_DP_DETAILS_RESP_Received);
                mobjSocketLayer.TC_OWS_INT_VALIDATE_TOKEN_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_OWS_INT_VALIDATE_TOKEN_RESP_Received);
                mobjSocketLayer.TC_OWS_INT_LOGIN_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_OWS_INT_LOGIN_RESP_Received);
                mobjSocketLayer.TC_INT_OWS_CLIENT_DETAILS_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_OWS_CLIENT_DETAILS_RESP_Received);
                mobjSocketLayer.TC_INT_MFD_HOLDER_DETAILS_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_MFD_HOLDER_DETAILS_RESP_Received);
                mobjSocketLayer.TC_SPEEDEX_DOB_VAL_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_SPEEDEX_DOB_VAL_RESP_Received);
                mobjSocketLayer.TC_INT_OWS_BROKERAGE_DETAILS_RESP_HDR_RECEIVED += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_OWS_BROKERAGE_DETAILS_RESP_HDR_RECEIVED);
                mobjSocketLayer.TC_INT_OWS_BROKERAGE_DETAILS_RESP_RECEIVED += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_OWS_BROKERAGE_DETAILS_RESP_RECEIVED);

                // The connection status event uses its own delegate type rather than
                // DataReceivedEventHandler, so its handler has a different signature from its
                // neighbours.
                mobjSocketLayer.TC_INT_CONNECTION_STATUS_RESP += new clsSocketLayer.TC_INT_CONNECTION_STATUS_RESPEventHandler(mobjSocketLayer_TC_INT_CONNECTION_STATUS_RESP);

                mobjSocketLayer.TC_INT_ADDITONAL_DATA_LOGON_RSP += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_ADDITIONAL_DATA_LOGON_RSP);
                mobjSocketLayer.TC_INT_INDEX_DATA_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_INDEX_DATA_RESP);
                mobjSocketLayer.TC_INT_EQU_FILE_WISE_ORDERS_UPD_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_EQU_FILE_WISE_ORDERS_UPD_RESP_Received);
                mobjSocketLayer.TC_INT_DRV_FILE_WISE_ORDERS_UPD_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_DRV_FILE_WISE_ORDERS_UPD_RESP_Received);
                mobjSocketLayer.TC_INT_CDX_FILE_WISE_ORDERS_UPD_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_CDX_FILE_WISE_ORDERS_UPD_RESP_Received);

                mobjSocketLayer.TC_INT_CMD_FILE_WISE_ORDERS_UPD_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_CMD_FILE_WISE_ORDERS_UPD_RESP_Received);
                mobjSocketLayer.TC_INT_FREEZE_UNFREEZE_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_FREEZE_UNFREEZE_RESP);

                // The certificate expiry handler is the last socket handler attached before the
                // relay login subscription and the ORS connection.
                mobjSocketLayer.TC_INT_CERT_EXP_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_CERT_EXP_RESP_Received);
                //Connect to RELAY SERVER
                clsFunctions.StartRelayLogin += new clsFunctions.Login(ConnectToRelay);

                //Connecting STREAMER Server
                if (clsVariables.gbStreamerReconnect)
                {
                    // Only when gbStreamerReconnect is set does this form add ConnectToStreamer to
                    // the static StartStreamerLogin event; otherwise this form adds no handler to
                    // it.
                    clsFunctions.StartStreamerLogin += new clsFunctions.Login(ConnectToStreamer);
                }

                //Connecting ORS Server
                ConnectToOrs();
                // The field is cleared and given a new instance, so handlers on any earlier
                // instance stay on that old object and do not carry over.
                mobjSelectiveBcast = null;
                mobjSelectiveBcast = new clsSelectiveBcast();

                // Only for the four listed organisation values, and only when gbTcpChk is also
                // set, is CallBcastFunction attached to the selective broadcast's TCP event.
                if ("NORBENO".Equals(clsVariables.gstrOrganisation) || "AXIS".Equals(clsVariables.gstrOrganisation) || "LANNELIA".Equals(clsVariables.gstrOrganisation) || "FENSANOR".Equals(clsVariables.gstrOrganisation))
                {
                    if (clsVariables.gbTcpChk)
                    {
                        // Removing before adding keeps at most one subscription from this pair.
                        // Delegate removal matches by target and method, so an identical handler
                        // is dropped before being added again. On the freshly created instance the
                        // removal has nothing to match and does nothing.
                        mobjSelectiveBcast.CallEventBcastFunction -= new clsSelectiveBcast.DelegateForTcpBcast(CallBcastFunction);
                        mobjSelectiveBcast.CallEventBcastFunction += new clsSelectiveBcast.DelegateForTcpBcast(CallBcastFunction);
                    }
                }

                // Streamer bulk market watch updates, regular and spread, arrive through
                // mobjSocketLayer, not through the streamer object created further down.
                mobjSocketLayer.TC_INT_STREAMER_BULK_MKT_WATCH_UPD_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_STREAMER_BULK_MKT_WATCH_UPD_RESP_Received);
                mobjSocketLayer.TC_INT_STREAMER_SPREAD_BULK_MKT_WATCH_UPD_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_STREAMER_SPREAD_BULK_MKT_WATCH_UPD_RESP_Received);

                // Errors from the selective broadcast object go to their own handler, separate
                // from the socket layer's error handler.
                mobjSelectiveBcast.TC_INT_ERROR_RSP_Received += new clsSelectiveBcast.DataReceivedEventHandler(mobjSelectiveBcast_TC_INT_ERROR_RSP_Received);

                // Keepalive handling is attached only for two organisation values. For the
                // selective broadcast it also needs gbPublicChk or gbSelectiveChk, and the same
                // remove-then-add pairing keeps one subscription each.
                if (clsVariables.gstrOrganisation == "NORBENO" || clsVariables.gstrOrganisation == "AXIS")
                {
                    mobjSocketLayer.TC_INT_KEEPALIVE_RESP -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_KEEPALIVE_RESP);
                    mobjSocketLayer.TC_INT_KEEPALIVE_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_KEEPALIVE_RESP);
                    if (clsVariables.gbPublicChk || clsVariables.gbSelectiveChk)
                    {
                        mobjSelectiveBcast.TC_INT_KEEPALIVE_RESP -= new clsSelectiveBcast.DataReceivedEventHandler(mobjSelectiveBcast_TC_INT_KEEPALIVE_RESP);
                        mobjSelectiveBcast.TC_INT_KEEPALIVE_RESP += new clsSelectiveBcast.DataReceivedEventHandler(mobjSelectiveBcast_TC_INT_KEEPALIVE_RESP);
                    }
                }

                // The download and update header events share one delegate type but go to
                // different handlers.
                mobjSocketLayer.TC_INT_DOWNLOAD_COMMON_RESP_HDR_Received += new clsSocketLayer.TC_INT_DOWNLOAD_COMMON_RESP_HDR_EventHandler(mobjSocketLayer_TC_INT_DOWNLOAD_COMMON_RESP_HDR_Received);
                mobjSocketLayer.TC_INT_UPDATE_COMMON_RESP_HDR_Received += new clsSocketLayer.TC_INT_DOWNLOAD_COMMON_RESP_HDR_EventHandler(mobjSocketLayer_TC_INT_UPDATE_COMMON_RESP_HDR_Received);

                mobjSocketLayer.TC_INT_DRV_ORDERS_UPD_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_DRV_ORDERS_UPD_RESP_Received);

                mobjSocketLayer.TC_INT_EXERCISE_UPD_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_EXERCISE_UPD_RESP_Received);

                mobjSocketLayer.TC_INT_EQU_ORDERS_UPD_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_EQU_ORDERS_UPD_RESP_Received);

                mobjSocketLayer.TC_INT_RALVEVEL_OIB_DLOAD_DATA_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_RALVEVEL_OIB_DLOAD_DATA_RESP_Received);

                mobjSocketLayer.TC_INT_RALVEVEL_OIB_JN_DLOAD_DATA_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_RALVEVEL_OIB_JN_DLOAD_DATA_RESP_Received);

                mobjSocketLayer.TC_INT_BASKET_ORDER_BOOK_DLOAD_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_BASKET_ORDER_BOOK_DLOAD_RESP_Received);

                mobjSocketLayer.TC_INT_DRV_BASKET_ORDER_BOOK_DLOAD_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_DRV_BASKET_ORDER_BOOK_DLOAD_RESP_Received);

                mobjSocketLayer.TC_INT_EQU_BASKET_MASTER_DLOAD_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_EQU_BASKET_MASTER_DLOAD_RESP_Received);

                mobjSocketLayer.TC_INT_DRV_BASKET_MASTER_DLOAD_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_DRV_BASKET_MASTER_DLOAD_RESP_Received);

                mobjSocketLayer.TC_INT_EQU_BASKET_DETAILS_DLOAD_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_EQU_BASKET_DETAILS_DLOAD_RESP_Received);

                mobjSocketLayer.TC_INT_DRV_BASKET_DETAILS_DLOAD_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_DRV_BASKET_DETAILS_DLOAD_RESP_Received);

                mobjSocketLayer.TC_INT_RALVEVEL_VWAP_OIB_DLOAD_DATA_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_RALVEVEL_VWAP_OIB_DLOAD_DATA_RESP_Received);
                mobjSocketLayer.TC_INT_SYS_MSG_FTP_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_SYS_MSG_FTP_RESP_Received);

                // Both broadcast objects are created after ConnectToOrs. mobjStreamerBCast is
                // built in every mode, while the queue below depends on the mode.
                mobjBcastSocketLayer = new clsBcastHandlerLayer();
                mobjStreamerBCast = new clsStreamerBCast();
                if (clsConstantsEnums.EnumBCastMode.Streamer.Equals(clsVariables.RegistryBCastMode))
                {
                    // The queue is created only in Streamer mode, the one that feeds it. In any
                    // other mode mobjBCastQ keeps whatever value it already had.
                    mobjBCastQ = new BCastQ(mobjBcastSocketLayer);
                }

                mobjSocketLayer.TC_INT_DK_MESSAGE_RESP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_DK_MESSAGE_RESP_Recieved);
                mobjSocketLayer.TC_INT_OMS_GRAB_OI_DLOAD_RSP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_OMS_GRAB_OI_DLOAD_RSP_Received);
                mobjSocketLayer.TC_TRADE_MOD_CONF_RESP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_TRADE_MOD_CONF_RESP_Recieved);
                mobjSocketLayer.TC_INT_EQU_CLIENT_CODE_RECTIFY_RESP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_CLIENT_CODE_RECTIFY_RESP_Recieved);
                // The algo events cover cancel rejects, rejects, internal cancel rejects, cancel
                // responses, single and multi downloads, first-level acknowledgements, entry and
                // expiry responses, each mapped to its own handler.
                mobjSocketLayer.TC_INT_ALGO_CAN_REJECT_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_ALGO_CAN_REJECT_Received);
                mobjSocketLayer.TC_INT_ALGO_REJECT_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_ALGO_REJECT_Received);
                mobjSocketLayer.TC_INT_ALGO_INTERNAL_CANCEL_REJECT_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_ALGO_INTERNAL_CANCEL_REJECT_Received);
                mobjSocketLayer.TC_INT_ALGO_ORDER_CAN_RSP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_ALGO_ORDER_CAN_RSP_Received);
                mobjSocketLayer.TC_INT_ALGO_OIB_DLOAD_DATA_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_ALGO_OIB_DLOAD_DATA_RESP_Received);
                mobjSocketLayer.TC_INT_ALGO_OIB_DLOAD_DATA_RESP_MULTI_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_ALGO_OIB_DLOAD_DATA_RESP_MULTI_Received);
                mobjSocketLayer.TC_INT_ALGO_FIRST_LEVEL_ACK_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_ALGO_FIRST_LEVEL_ACK_Received);
                mobjSocketLayer.TC_INT_ALGO_ORDER_ENTRY_RSP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_ALGO_ORDER_ENTRY_RSP_Received);
                mobjSocketLayer.TC_INT_ALGO_ORDER_EXPIRY_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_ALGO_ORDER_EXPIRY_RESP_Received);

                // The first two index events share MS_MULTIPLE_INDEX_BCAST_EventHandler; the third
                // uses its own delegate type.
                mobjBcastSocketLayer.OnMULTIPLE_INDEX_BCAST_BcastArrival += new clsBcastHandlerLayer.MS_MULTIPLE_INDEX_BCAST_EventHandler(mobjBcastSocketLayer_OnMULTIPLE_INDEX_BCAST_BcastArrival);
                mobjBcastSocketLayer.OnMULTIPLE_DRV_INDEX_BCAST_BcastArrival += new clsBcastHandlerLayer.MS_MULTIPLE_INDEX_BCAST_EventHandler(mobjBcastSocketLayer_OnMULTIPLE_DRV_INDEX_BCAST_BcastArrival);
                mobjBcastSocketLayer.OnMULTIPLE_INDEX_BSE_BCAST_BcastArrival += new clsBcastHandlerLayer.MS_MULTIPLE_INDEX_BSE_BCAST_EventHandler(mobjBcastSocketLayer_OnMULTIPLE_INDEX_BSE_BCAST_BcastArrival);
                // Health, session change and market-change session messages from the broadcast
                // layer are routed to this form.
                mobjBcastSocketLayer.BcastFixHealth += new clsBcastHandlerLayer.BcastFixHealth_EventHandler(BcastFixHealth);
                mobjBcastSocketLayer.OnTC_SESSION_CHANGE_BCAST += new clsBcastHandlerLayer.BSE_SESSION_CHANGE_BCAST_EventHandler(mobjBcastSocketLayer_OnTC_SESSION_CHANGE_BCAST);
                mobjBcastSocketLayer.TC_MARKET_CHANGE_SESSION_MSG_BCAST += new clsBcastHandlerLayer.TC_MARKET_CHANGE_SESSION_MSG_BCAST_EventHandler(mobjBcastSocketLayer_TC_MARKET_CHANGE_SESSION_MSG_BCAST);

                mobjBcastSocketLayer.OnUpdateIniBSEMarketStatusBcast += new clsBcastHandlerLayer.BSE_OnUpdateIniBSEMarketStatusBcast_EventHandler(mobjBcastSocketLayer_OnUpdateIniBSEMarketStatusBcast);
                // The local OI and OI events start here: allocation and confirmation, requests,
                // done-for-day, accept and reject, modify and cancel, D1 and D2 reassignment, ST1
                // and ST2 delegation and redelegation, DMA requests, assign-to-ST, errors and bulk
                // reassignment completion.
                mobjSocketLayer.TC_INT_LOCAL_OI_ALLOCATE_CONF_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_LOCAL_OI_ALLOCATE_CONF_RESP_Received);

                mobjSocketLayer.TC_INT_LOCAL_OI_CONF_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_LOCAL_OI_CONF_RESP_Received);
                mobjSocketLayer.TC_INT_OI_REQ_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_OI_REQ_Received);
                mobjSocketLayer.TC_INT_OI_DONE_FOR_DAY_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_OI_DONE_FOR_DAY_RESP_Received);
                mobjSocketLayer.TC_INT_OI_RESP_ACCEPT_Receieved += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_OI_RESP_ACCEPT_Receieved);
                mobjSocketLayer.TC_INT_OI_MOD_REQ_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_OI_MOD_REQ_Recieved);
                mobjSocketLayer.TC_INT_OI_CAN_REQ_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_OI_CAN_REQ_Recieved);
                mobjSocketLayer.TC_INT_OI_RESP_REJECT_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_OI_RESP_REJECT_Recieved);

                mobjSocketLayer.TC_INT_OI_D1_REASSGN_REQ += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_OI_D1_REASSGN_REQ);
                mobjSocketLayer.TC_INT_OI_D2_REASSGN_REQ += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_OI_D2_REASSGN_REQ);
                mobjSocketLayer.TC_INT_LOCAL_OI_D1_REASSGN_CONF_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_LOCAL_OI_D1_REASSGN_CONF_RESP);

                mobjSocketLayer.TC_INT_LOCAL_OI_ST1_DELEGATE_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_LOCAL_OI_ST1_DELEGATE_RESP);
                mobjSocketLayer.TC_INT_LOCAL_OI_ST2_DELEGATE_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_LOCAL_OI_ST2_DELEGATE_RESP);

                mobjSocketLayer.TC_INT_LOCAL_OI_REDELEGATE_ST2_CONF_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_LOCAL_OI_REDELEGATE_ST2_CONF_RESP);
                mobjSocketLayer.TC_INT_LOCAL_OI_REDELEGATE_ST1_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_LOCAL_OI_REDELEGATE_ST1_RESP);

                mobjSocketLayer.TC_INT_OI_DMA_REQ += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_OI_DMA_REQ);
                mobjSocketLayer.TC_INT_OI_DMA_MOD_REQ += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_OI_DMA_MOD_REQ);
                mobjSocketLayer.TC_INT_OI_DMA_CAN_REQ += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_OI_DMA_CAN_REQ);
                mobjSocketLayer.TC_INT_LOCAL_OI_ASSIGN_TO_ST_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_LOCAL_OI_ASSIGN_TO_ST_RESP);
                mobjSocketLayer.TC_INT_LOCAL_OI_ASSIGN_TO_ST_CONF_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_LOCAL_OI_ASSIGN_TO_ST_CONF_RESP);
                mobjSocketLayer.TC_INT_OI_ERROR_RESP_Receieved += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_OI_ERROR_RESP_Receieved);
                mobjSocketLayer.TC_INT_BULK_REASSGN_CMPLT_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_BULK_REASSGN_CMPLT_RESP);
                // Market watch responses come as an existing and a _NEW event, each with its own
                // handler. Spread market watch, exchange market status, LTP portfolio, index
                // value, VWAP and RMS error trade responses follow.
                mobjSocketLayer.TC_INT_EQU_DRV_MKT_WATCH_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received);
                mobjSocketLayer.TC_INT_EQU_DRV_MKT_WATCH_RESP_Received_NEW += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received_NEW);
                mobjSocketLayer.TC_INT_DRV_SPREAD_MKT_WATCH_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_DRV_SPREAD_MKT_WATCH_RESP);
                mobjSocketLayer.TC_INT_EXCH_SCA_MARKET_STATUS_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_EXCH_MARKET_STATUS_RESP);
                mobjSocketLayer.TC_INT_LTP_PORTFOLIO_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_LTP_PORTFOLIO_RESP);
                mobjSocketLayer.TC_INT_INDEX_VAL_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_INDEX_VAL_RESP);
                mobjSocketLayer.TC_INT_VWAP_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_VWAP_RESP);
                mobjSocketLayer.TC_INT_EQU_RMS_ERROR_TRADE_RSP += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_EQU_RMS_ERROR_TRADE_RSP);

                #region Combined BCast B to Browser

                // Server time, SOD/EOD status change, security change and portfolio FTP broadcasts
                // come from mobjBcastSocketLayer.
                mobjBcastSocketLayer.OnServerTimeBcastArrival += new clsBcastHandlerLayer.TC_INT_SERVER_TIME_BCAST_EventHandler(mobjBcastSocketLayer_OnServerTimeBcastArrival);
                mobjBcastSocketLayer.OnEquSodEodStatusChange += new clsBcastHandlerLayer.TC_INT_EQU_SOD_EOD_STATUS_CHANGE_EventHandler(mobjBcastSocketLayer_OnEquSodEodStatusChange);
                mobjBcastSocketLayer.OnSecChangeBcast += new clsBcastHandlerLayer.TC_INT_SEC_CHANGE_BCAST_RESP_EventHandler(mobjBcastSocketLayer_OnSecChangeBcast);
                mobjBcastSocketLayer.OnPortfolioFTPBcast += new clsBcastHandlerLayer.TC_INT_EQU_PORTFOLIO_FTP_BCAST_EventHandler(mobjBcastSocketLayer_OnPortfolioFTPBcast);

                mobjBcastSocketLayer.BroadCastOIVMessage += new clsBcastHandlerLayer.DelegateForOIVMsgBcast(mobjBcastSocketLayer_BroadCastOIVMessage);
                // The buyback order response goes to mobjSocketLayer_OfferQueryResponse, whose
                // name does not follow the event's name.
                mobjSocketLayer.TC_INT_BUYBACK_ORDER_RESP_RespReceived += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_OfferQueryResponse);
                #endregion

                mobjBcastSocketLayer.OnMULTIPLE_INDEX_BSE_BCAST_BcastArrival += new clsBcastHandlerLayer.MS_MULTIPLE_INDEX_BSE_BCAST_EventHandler(mobjBcastSocketLayer_OnMULTIPLE_INDEX_BSE_BCAST_BcastArrival);

                // The three flags are joined with the non-short-circuit |, so all are read. The
                // derivative-related items are hidden only when none of them is set; spread entry
                // is also disabled, the others only hidden.
                if (!(clsVariables.gblnNSEDrv | clsVariables.gblnBSEDrv | clsVariables.gblnNSECdx))
                {
                    mnuSpreadOrderEntry.Enabled = false;
                    mnuSpreadOrderEntry.Visible = false;
                    mnuOptionCalculator.Visible = false;
                    mnuLotShareConverter.Visible = false;
                    mnuOpenInterestLimits.Visible = false;
                }

                // The logon timer gets a 50 ms interval. Setting Enabled to true already starts
                // it, and Start repeats that. It is started before the handlers below are
                // attached.
                tmr_Logon.Interval = 50;
                tmr_Logon.Enabled = true;
                tmr_Logon.Start();

                // Trade aggregation error, aggregation type and allocation update responses.
                mobjSocketLayer.TC_INT_TRADE_AGGREGATION_ERR_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_TRADE_AGGREGATION_ERR_RESP_Received);
                mobjSocketLayer.TC_INT_TRADE_AGGREGATION_TYPE_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_TRADE_AGGREGATION_TYPE_RESP_Received);
                mobjSocketLayer.TC_INT_TRADE_ALLOCATION_UPD_RESPONSE += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_TRADE_ALLOCATION_UPD_RESPONSE);


                //********************************************************************************
                //Cross - Trading & Group Check
                //********************************************************************************
                mobjBcastSocketLayer.BroadCastRMSMessages += new clsBcastHandlerLayer.DelegateForCrossThradingBcast(BroadCastRMSMessages);
                // Group RMS messages and security master updates come from the broadcast layer.
                // The series change, margin and operator report FTP responses that follow come
                // from the socket layer.
                mobjBcastSocketLayer.BroadCastGroupRMSMessages += new clsBcastHandlerLayer.DelegateForCrossThradingGroupBcast(BroadCastGroupRMSMessages);
                mobjBcastSocketLayer.SecurityMasterUpdateBcast += new clsBcastHandlerLayer.DelegateSecurityMasterUpdateBcast(mobjBcastSocketLayer_SecurityMasterUpdateBcast);
                mobjSocketLayer.TC_INT_LOCAL_OI_SERIES_CHANGE_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_LOCAL_OI_SERIES_CHANGE_RESP_Received);
                mobjSocketLayer.AT_MARGINPLUS_KYM_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_AT_MARGINPLUS_KYM_RESP_Received);
                mobjSocketLayer.TC_INT_ORDER_MARGIN_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_ORDER_MARGIN_RESP_Received);
                mobjSocketLayer.TC_INT_ORDER_2L_MARGIN_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_ORDER_2L_MARGIN_RESP_Received);
                mobjSocketLayer.TC_INT_RPRT_ORDER_LOG_OPERATOR_RESP_FTP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_RPRT_ORDER_LOG_OPERATOR_RESP_FTP_Received);
                mobjSocketLayer.TC_INT_RPRT_TRADES_DONE_OPERATOR_RESP_FTP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_RPRT_TRADES_DONE_OPERATOR_RESP_FTP_Received);
                mobjSocketLayer.TC_INT_RPRT_DAY_DEALER_NP_OPERATOR_RESP_FTP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_RPRT_DAY_DEALER_NP_OPERATOR_RESP_FTP_Received);



                #region ftpfilebcast
                // FTP file broadcasts go to mobjBcastSocketLayer_FtpFileBcast.
                mobjBcastSocketLayer.FtpFileBcast += new clsBcastHandlerLayer.DelegateForFtpFileUpdate(mobjBcastSocketLayer_FtpFileBcast);
                #endregion


                // The beep timer and soundEnabled are turned on together, so sound alerts start
                // enabled on every load.
                tmrSoundBeep.Enabled = true;
                soundEnabled = true;
                // UpdateOrdersST is added to downloadstorders, and then RegisterEvent is called on
                // the shared DB update object.
                downloadstorders += new DownloadSTOrders(UpdateOrdersST);
                clsBALCommon.gobjclsDbUpdate.RegisterEvent();

                // SOD_EOD_Status is set to EOD on every load, before any later status broadcast
                // can change it.
                clsBALCommon.gobjclsVariable.SOD_EOD_Status = clsConstantsEnums.SodEodStatus.EOD;
                // gobjclsUpdateRequest may be null here. In that case no refresh handler is
                // attached, and this form does not receive refreshSecList.
                if (clsBALCommon.gobjclsUpdateRequest != null)
                {
                    clsBALCommon.gobjclsUpdateRequest.refreshSecList += new clsUpdateRequest.RefreshSecurityList(gobjclsUpdateRequest_refreshSecList);
                }

                // Normal order types are inserted first and spread order types second, both before
                // the order indexes are dropped and possibly recreated.
                clsBALCommon.gobjclsFunction.InsertNormalOrderTypes();
                clsBALCommon.gobjclsFunction.InsertSpreadOrderTypes();
                // The order indexes are dropped on every load. They are recreated here only when
                // gstrAFI is set.
                clsBALCommon.gobjclsLogin.DropIndexesOrders();
               if (clsVariables.gstrAFI)
                {
                    clsBALCommon.gobjclsLogin.CreateIndexSlicing();

                }
    
                // The handlers cover modify/cancel client query, D2C1 order and trade header,
                // trades done, net position, activity log and GTD order responses.
                mobjSocketLayer.TC_EQTY_MOD_CAN_CLI_QRY_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_EQTY_MOD_CAN_CLI_QRY_RESP_Received);
                mobjSocketLayer.TC_INT_D2C1_ORD_TRD_RESP_HDR_Received+= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_D2C1_ORD_TRD_RESP_HDR_Received);
                mobjSocketLayer.TC_EQTY_D2C1_TRADESDONE_QRY_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_EQTY_D2C1_TRADESDONE_QRY_RESP_Received);
                mobjSocketLayer.TC_DRV_D2C1_NETPOS_QRY_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_DRV_D2C1_NETPOS_QRY_RESP_Received);
                mobjSocketLayer.TC_EQTY_ACTLOG_QRY_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_EQTY_ACTLOG_QRY_RESP_Received);
                mobjSocketLayer.TC_INT_GTD_ORDER_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_GTD_ORDER_RESP_Received);

                // Both the current and the Old remote-order population delegates are subscribed,
                // each to its own method.
                populateOrders += new PopulateOrders(PopulateRemoteOrders);
                populateOrdersOld += new PopulateOrdersOld(PopulateRemoteOrdersOld);
                // Research data can come from the broadcast layer or the selective broadcast, and
                // both feed the same handler method.
                mobjBcastSocketLayer.TC_INT_RESEARCH_DATA_Received += new clsBcastHandlerLayer.delForResearchData(mobjSocketLayer_TC_INT_RESEARCH_DATA_RESP_Received);
                mobjSelectiveBcast.TC_INT_RESEARCH_DATA_Received += new clsSelectiveBcast.DataReceivedEventHandler(mobjSocketLayer_TC_INT_RESEARCH_DATA_RESP_Received);


                // Only the operator user type gets the black-box socket layer and the client
                // authentication handler. For other users mobjBBSocketLayer keeps whatever value
                // it already had.
                if (clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.Equals(clsBALCommon.gobjclsLogin.UserType))
                {
                    mobjBBSocketLayer = new clsBBSockLayer();
                    mobjBBSocketLayer.blackBoxResp += new clsBBSockLayer.DataReceivedEventHandler(mobjBBSocketLayer_SendDataToBlackBox);
                    OnIVRSClientAuthentication += new IVRSClientAuthentication(OpenClientAuthenticationForIVRSLogin);
                }

                // Registry.SetValue creates the key if it is missing and sets the sequence value
                // to the string "0" on every load. The key name includes CurrentVersionNumber, so
                // each version keeps its own counter.
                Registry.SetValue("HKEY_CURRENT_USER\\Software\\VB and VBA Program Settings\\DTWS" + clsBALCommon.gobjclsVariable.CurrentVersionNumber + "\\MFOrderSequenceNo", "SequenceValue", "0");

                // These are the last steps, so any earlier exception leaves the window
                // unmaximized. They act on the global clsMain.gobjFrmMdi reference rather than on
                // this.
                clsMain.gobjFrmMdi.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                clsMain.gobjFrmMdi.Focus();
            }
            catch (Exception ex)
            {
                // Unlike the inner catch, criticality is passed as default(...), the enum's zero
                // value. No step after the failing one runs.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "MDI Load", string.Empty, ex, string.Empty, default(clsConstantsEnums.EnumCriticality), clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.IGNORESETCALCULATION);
            }
        }
    }

    #endregion
}
