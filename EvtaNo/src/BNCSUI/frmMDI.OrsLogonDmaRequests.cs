/*
 * Handles messages from the order-routing socket layer on the main form. Three handlers turn
 * incoming OI request packets into FIX_OI_REQUEST structures and record each one with a status
 * label. A logon-response handler then takes either the reconnect path or the first-logon download
 * path, and a down handler warns the user. FtpUpdateOrdersTrades clears locally stored orders for
 * the chosen exchanges and segments, then sends one update request per selected segment through
 * SendDataToOrs. The four byte-array socket handlers marshal themselves onto the UI thread with
 * Invoke before touching the form. The OI handlers, the logon handler and the update method log
 * exceptions instead of rethrowing them.
 */
#region "Referance Used"

using System;
using System.Text;
using System.Windows.Forms;

using RaldeVia.MiraVex;
using System.Diagnostics;
using System.Net.NetworkInformation;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

using System.Runtime.InteropServices;

using Microsoft.VisualBasic;


using System.Xml.Serialization;

using RaldeVia.BRAVERELComponentLayer.InterLib;

#endregion
namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handles an OI request packet on the UI thread. It decodes the packet and, only when the
        /// header's ErrorId is 0, records it with status "Assigned" in the table. If the
        /// direct-send form is open and not disposed, it records it there too. Packets with a
        /// nonzero ErrorId are dropped without any log entry.
        /// </summary>
        private void mobjSocketLayer_TC_INT_OI_DMA_REQ(byte[] data)
        {
            // Socket events arrive off the UI thread. Invoke re-enters this same method on the UI
            // thread and blocks until it finishes, and the return keeps the body from also running
            // on the socket thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(this.mobjSocketLayer_TC_INT_OI_DMA_REQ), new object[] { data });
                return;
            }

            FIX_OI_REQUEST mstrFixOIReq1 = new FIX_OI_REQUEST();
            //To convert the received bytes to Structure
            try
            {
                // Twiddle is called before any field is read, so the ErrorId check and both
                // inserts see the structure as it stands after that call. A byte array that cannot
                // be converted surfaces as an exception caught below.
                mstrFixOIReq1 = StructureFactory<FIX_OI_REQUEST>.GetStructure(data);
                mstrFixOIReq1.Twiddle();
                if (mstrFixOIReq1.IntRespHeader.ErrorId == 0)
                {
                    Insert_OI_IntoTable(mstrFixOIReq1, "Assigned");
                    // The direct-send form is optional. The IsDisposed check avoids calling into a
                    // form that has been closed while its reference is still held.
                    if (gobjfrmDirectSend != null && !gobjfrmDirectSend.IsDisposed)
                    {
                        gobjfrmDirectSend.InsertNewOI(mstrFixOIReq1, "Assigned");
                    }
                }
            }
            catch (Exception ex)
            {
                // The log entry carries this handler's name, so failures from the three OI
                // handlers can be told apart.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Interactive, "frmMDI", this.Name + "mobjSocketLayer_TC_INT_OI_DMA_REQ", ex, string.Empty, clsConstantsEnums.EnumCriticality.H, clsConstantsEnums.EnumRespOutputColor.Black);
            }
        }

        /// <summary>
        /// Same flow as the assigned-request handler, but both the table and the direct-send form
        /// receive the status "AmendReq".
        /// </summary>
        private void mobjSocketLayer_TC_INT_OI_DMA_MOD_REQ(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(this.mobjSocketLayer_TC_INT_OI_DMA_MOD_REQ), new object[] { data });
                return;
            }

            FIX_OI_REQUEST mstrFixOIReq1 = new FIX_OI_REQUEST();
            //To convert the received bytes to Structure
            try
            {
                mstrFixOIReq1 = StructureFactory<FIX_OI_REQUEST>.GetStructure(data);
                mstrFixOIReq1.Twiddle();
                if (mstrFixOIReq1.IntRespHeader.ErrorId == 0)
                {
                    Insert_OI_IntoTable(mstrFixOIReq1, "AmendReq");
                    if (gobjfrmDirectSend != null && !gobjfrmDirectSend.IsDisposed)
                    {
                        gobjfrmDirectSend.InsertNewOI(mstrFixOIReq1, "AmendReq");
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Interactive, "frmMDI", this.Name + "mobjSocketLayer_TC_INT_OI_DMA_MOD_REQ", ex, string.Empty, clsConstantsEnums.EnumCriticality.H, clsConstantsEnums.EnumRespOutputColor.Black);
            }
        }

        /// <summary>
        /// Same flow again with status "CancelReq". The three OI handlers differ only in that label
        /// and in the method name written to the log.
        /// </summary>
        private void mobjSocketLayer_TC_INT_OI_DMA_CAN_REQ(byte[] data)
        {

            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(this.mobjSocketLayer_TC_INT_OI_DMA_CAN_REQ), new object[] { data });
                return;
            }

            FIX_OI_REQUEST mstrFixOIReq1 = new FIX_OI_REQUEST();
            //To convert the received bytes to Structure
            try
            {
                mstrFixOIReq1 = StructureFactory<FIX_OI_REQUEST>.GetStructure(data);
                mstrFixOIReq1.Twiddle();
                if (mstrFixOIReq1.IntRespHeader.ErrorId == 0)
                {
                    Insert_OI_IntoTable(mstrFixOIReq1, "CancelReq");
                    if (gobjfrmDirectSend != null && !gobjfrmDirectSend.IsDisposed)
                    {
                        gobjfrmDirectSend.InsertNewOI(mstrFixOIReq1, "CancelReq");
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Interactive, "frmMDI", this.Name + "mobjSocketLayer_TC_INT_OI_DMA_CAN_REQ", ex, string.Empty, clsConstantsEnums.EnumCriticality.H, clsConstantsEnums.EnumRespOutputColor.Black);
            }
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal: A'B becomes
        /// A''B. Null becomes an empty string.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds and runs one DELETE on the given table. An empty exchange deletes every row.
        /// Otherwise type "O" filters on ORD_EXCH_ID and any other type filters on TRD_EXCH_ID,
        /// using the trimmed and quote-escaped exchange. The table name is inserted as passed.
        /// </summary>
        private void TcpDeleteLdb(string tableName, string exchange, string type)
        {
            string str;

            if (exchange == string.Empty)
            {
                str = "Delete from " + tableName + "";
            }
            else if (type == "O")
            {
                str = "Delete from " + tableName + " where ORD_EXCH_ID = '" + EscapeSqlLiteral(exchange.Trim()) + "' ";
            }
            else
            {
                str = "Delete from " + tableName + " where TRD_EXCH_ID = '" + EscapeSqlLiteral(exchange.Trim()) + "' ";
            }
            clsBALCommon.gobjclsFunction.CommonDatabaseQuery(str);
        }

        /// <summary>
        /// Refreshes orders in two phases. First it deletes local rows for each requested exchange
        /// and segment, calling CommitRestartTranscation after each group. It then sends one
        /// INT_UPDATE_COMMON_REQ per segment that is both requested and enabled in clsVariables.
        /// The delete phase finishes before any request is sent.
        /// </summary>
        private void FtpUpdateOrdersTrades(bool _NSE, bool _NSEDrv, bool _BSE, bool _BSEDrv, bool _all)
        {
            byte[] bytes = null;
            INT_UPDATE_COMMON_REQ structUPD = new INT_UPDATE_COMMON_REQ();
            try
            {
                // The sentinel date is built from its parts, so it does not depend on the current
                // culture.
                DateTime _nullDT = new DateTime(1889, 12, 31, 0, 0, 0);
                // Users whose UserType is 'H' have their rows deleted by entity ID with inline
                // SQL. Other users go through TcpDeleteLdb on the tables held in the form's
                // fields.
                char _organisation = 'H';

                // Index map for the send loop below: 0 = BSE equity, 1 = BSE derivatives, 2 = NSE
                // equity, 3 = NSE derivatives.
                bool[] blnArray = new bool[4];
                int intMsgType;
                int i = 0;
                string _exch = string.Empty;
                string _seg = string.Empty;

                //DELETING TABLES.
                Debug.WriteLine(System.DateTime.Now);
                // Derivative tables are touched only when at least one derivative exchange is
                // enabled. Each requested derivative exchange is then deleted separately and
                // followed by its own CommitRestartTranscation call.
                if (clsVariables.gblnBSEDrv | clsVariables.gblnNSEDrv)
                {
                    if (_NSEDrv)
                    {
                        if (clsBALCommon.gobjclsLogin.UserType == _organisation)
                        {
                            string str_fr_drv_delete_nse = "Delete from DRV_ORDERS where ORD_EPM_EM_ENTITY_ID = '" + EscapeSqlLiteral(clsVariables.gstrEntityID) + "' and ORD_EXCH_ID='NSE'";
                            clsBALCommon.gobjclsFunction.CommonDatabaseQuery(str_fr_drv_delete_nse);

                            str_fr_drv_delete_nse = "Delete from PENDING_DRV_ORDERS where ORD_EPM_EM_ENTITY_ID = '" + EscapeSqlLiteral(clsVariables.gstrEntityID) + "' and ORD_EXCH_ID='NSE'";
                            clsBALCommon.gobjclsFunction.CommonDatabaseQuery(str_fr_drv_delete_nse);
                        }
                        else
                        {
                            TcpDeleteLdb(_ordersTradesD, "NSE", "O");
                            TcpDeleteLdb(_pendingDrvOrders, "NSE", "O");
                        }
                        clsBALCommon.gobjclsFunction.CommitRestartTranscation();
                    }

                    if (_BSEDrv)
                    {
                        if (clsBALCommon.gobjclsLogin.UserType == _organisation)
                        {
                            string str_fr_drv_delete_bse = "Delete from DRV_ORDERS where ORD_EPM_EM_ENTITY_ID = '" + EscapeSqlLiteral(clsVariables.gstrEntityID) + "' and ORD_EXCH_ID='BSE'";
                            clsBALCommon.gobjclsFunction.CommonDatabaseQuery(str_fr_drv_delete_bse);

                            str_fr_drv_delete_bse = "Delete from PENDING_DRV_ORDERS where ORD_EPM_EM_ENTITY_ID = '" + EscapeSqlLiteral(clsVariables.gstrEntityID) + "' and ORD_EXCH_ID='BSE'";
                            clsBALCommon.gobjclsFunction.CommonDatabaseQuery(str_fr_drv_delete_bse);
                        }
                        else
                        {
                            TcpDeleteLdb(_ordersTradesD, "BSE", "O");
                            TcpDeleteLdb(_pendingDrvOrders, "BSE", "O");
                        }
                        clsBALCommon.gobjclsFunction.CommitRestartTranscation();
                    }
                }

                if (clsVariables.gblnBSE || clsVariables.gblnNSE)
                {
                    // With both equity exchanges enabled and both requested, _exch stays empty,
                    // which means no exchange filter. The entity's whole ORDERS and PENDING_ORDERS
                    // sets are cleared, or for other users the whole tables through TcpDeleteLdb.
                    if (clsVariables.gblnBSE & clsVariables.gblnNSE & _BSE & _NSE)
                    {
                        _exch = string.Empty;
                    }
                    else
                    {
                        // When only one flag is set, _exch names that exchange. If both are
                        // requested but one exchange is not enabled, the enabled one is used, so
                        // only its rows are cleared here.
                        if (_NSE)
                        {
                            _exch = "NSE";
                        }
                        // Example: with _NSE false, _BSE true and BSE not enabled, !_NSE is true,
                        // so _exch becomes "BSE".
                        if (_BSE && (clsVariables.gblnBSE || !_NSE))
                        {
                            _exch = "BSE";
                        }
                    }
                    // No equity rows are deleted unless an equity flag was passed, even when an
                    // equity exchange is enabled.
                    if (_NSE || _BSE)
                    {
                        if (clsBALCommon.gobjclsLogin.UserType == _organisation)
                        {
                            if (_exch == string.Empty)
                            {
                                string str_fr_drv_delete_bse = "Delete from ORDERS where ORD_EPM_EM_ENTITY_ID = '" + EscapeSqlLiteral(clsVariables.gstrEntityID) + "' ";
                                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(str_fr_drv_delete_bse);

                                str_fr_drv_delete_bse = "Delete from PENDING_ORDERS where ORD_EPM_EM_ENTITY_ID = '" + EscapeSqlLiteral(clsVariables.gstrEntityID) + "' ";
                                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(str_fr_drv_delete_bse);
                            }
                            else
                            {
                                // _exch here can only be "NSE" or "BSE" as set above, which is why
                                // it is concatenated without escaping.
                                string str_fr_drv_delete_bse = "Delete from ORDERS where ORD_EPM_EM_ENTITY_ID = '" + EscapeSqlLiteral(clsVariables.gstrEntityID) + "' and ORD_EXCH_ID='" + _exch + "'";
                                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(str_fr_drv_delete_bse);

                                str_fr_drv_delete_bse = "Delete from PENDING_ORDERS where ORD_EPM_EM_ENTITY_ID = '" + EscapeSqlLiteral(clsVariables.gstrEntityID) + "' and ORD_EXCH_ID='" + _exch + "'";
                                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(str_fr_drv_delete_bse);
                            }
                        }
                        else
                        {
                            TcpDeleteLdb(_ordersTradesE, _exch, "O");
                            TcpDeleteLdb(_pendingOrders, _exch, "O");
                        }
                        clsBALCommon.gobjclsFunction.CommitRestartTranscation();

                    }
                }

                Debug.WriteLine(System.DateTime.Now);

                // All four flags are first set true. Each is then cleared only when its segment's
                // request is built in the loop below, so a segment not requested this time ends up
                // true.
                clsVariables.gbDrvOrdersBSE_UpdateFtp = true;
                clsVariables.gbDrvOrdersNSE_UpdateFtp = true;
                clsVariables.gbEqOrdersBSE_UpdateFtp = true;
                clsVariables.gbEqOrdersNSE_UpdateFtp = true;

                for (i = 0; i <= 3; i++)
                {
                    blnArray[i] = false;
                }
                // A segment is selected only when its exchange is enabled and its flag was passed.
                // Its download status on the main form is set to REQUESTED before the request goes
                // out.
                if (clsVariables.gblnBSE & _BSE)
                {
                    blnArray[0] = true;
                    clsMain.gobjFrmMdi.mblnBseEqOrdFTPDone = DownladStatus.REQUESTED;
                }
                if (clsVariables.gblnBSEDrv & _BSEDrv)
                {
                    blnArray[1] = true;
                    clsMain.gobjFrmMdi.mblnBseDrvOrdFTPDone = DownladStatus.REQUESTED;
                }
                if (clsVariables.gblnNSE & _NSE)
                {
                    blnArray[2] = true;
                    clsMain.gobjFrmMdi.mblnNseEqOrdFTPDone = DownladStatus.REQUESTED;
                }
                if (clsVariables.gblnNSEDrv & _NSEDrv)
                {
                    blnArray[3] = true;
                    clsMain.gobjFrmMdi.mblnNseDrvOrdFTPDone = DownladStatus.REQUESTED;
                }

                // intMsgType is reset on every pass, and only selected indexes build and send a
                // message.
                for (i = 0; i <= 3; i++)
                {
                    intMsgType = 0;
                    if (blnArray[i])
                    {
                        switch (i)
                        {
                            case 0:
                                _seg = "E";
                                _exch = "BSE";
                                clsVariables.gbEqOrdersBSE_UpdateFtp = false;
                                // gstrAFI chooses between the two update transcodes: the _OR_MSG
                                // variant when true, the plain one when false. The same rule
                                // applies to the equity and derivative cases.
                                if (clsVariables.gstrAFI)
                                {
                                    intMsgType = System.Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.UPD_EQ_OR_MSG);
                                }
                                else
                                {
                                    intMsgType = System.Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.UPD_EQ);
                                }
                                break;
                            case 1:
                                _seg = "D";
                                _exch = "BSE";
                                clsVariables.gbDrvOrdersBSE_UpdateFtp = false;
                                if (clsVariables.gstrAFI)
                                {
                                    intMsgType = System.Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.UPD_FO_OR_MSG);
                                }
                                else
                                {
                                    intMsgType = System.Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.UPD_FO);
                                }
                                break;
                            case 2:
                                _seg = "E";
                                _exch = "NSE";
                                clsVariables.gbEqOrdersNSE_UpdateFtp = false;
                                if (clsVariables.gstrAFI)
                                {
                                    intMsgType = System.Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.UPD_EQ_OR_MSG);
                                }
                                else
                                {
                                    intMsgType = System.Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.UPD_EQ);
                                }
                                break;
                            case 3:
                                _seg = "D";
                                _exch = "NSE";
                                clsVariables.gbDrvOrdersNSE_UpdateFtp = false;
                                if (clsVariables.gstrAFI)
                                {
                                    intMsgType = System.Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.UPD_FO_OR_MSG);
                                }
                                else
                                {
                                    intMsgType = System.Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.UPD_FO);
                                }
                                break;
                        }

                        // structUPD is one value reused for every segment. Each pass assigns the
                        // header and time fields below before logging and serializing.
                        structUPD.IntReqHeader.SeqNo = 1000;
                        structUPD.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                        structUPD.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                        structUPD.IntReqHeader.InternalTransCode = System.Convert.ToInt16(intMsgType);
                        // MsgLength is the marshalled size of the whole request structure, taken
                        // before Twiddle runs.
                        structUPD.IntReqHeader.MsgLength = Convert.ToInt16(Marshal.SizeOf(structUPD));
                        structUPD.IntReqHeader.ExcgId = _exch.PadRight(6).ToCharArray();
                        structUPD.IntReqHeader.Segment = _seg.PadRight(1).ToCharArray();
                        // The sentinel date is written field by field. Year 1889 gives Century 18
                        // from "18" and Year 89 from "89". Day is 31, month 12, and hour, minute
                        // and second are 0, each stored as a char value.
                        structUPD.LastUpdTime.Century = (char)Convert.ToInt16(_nullDT.Year.ToString().Substring(0, 2));
                        structUPD.LastUpdTime.Day = (char)_nullDT.Day;
                        structUPD.LastUpdTime.Hour = (char)_nullDT.Hour;
                        structUPD.LastUpdTime.Minute = (char)_nullDT.Minute;
                        structUPD.LastUpdTime.second = (char)_nullDT.Second;
                        structUPD.LastUpdTime.month = (char)_nullDT.Month;
                        structUPD.LastUpdTime.Year = (char)Convert.ToInt16(_nullDT.Year.ToString().Substring(2, 2));
                        structUPD.LastUpdTime.Filler = 'Z';
                        // The request is logged in readable form before Twiddle and serialization
                        // change it.
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Interactive, this.ToString(), "Update TCP Request", null, clsBALCommon.gobjclsFunction.StructureToString(structUPD), clsConstantsEnums.EnumCriticality.H, clsConstantsEnums.EnumRespOutputColor.Cadetblue, string.Empty, clsConstantsEnums.EnumRequestType.CS);

                        // Twiddle runs before RawSerialize, so the bytes passed to SendDataToOrs
                        // have the post-Twiddle layout.
                        structUPD.Twiddle();
                        bytes = clsBALCommon.RawSerialize(structUPD);
                        clsMain.gobjFrmMdi.SendDataToOrs(bytes);
                    }
                }

            }
            catch (Exception ex)
            {
                // An exception skips any segments not yet sent. It is logged and not rethrown.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Interactive, "Update TCP Request", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.H, clsConstantsEnums.EnumRespOutputColor.Black);
            }
        }

        /// <summary>
        /// Handles the ORS logon response on the UI thread. The common steps stop the auto-relogon
        /// timer, clear the retry count for the ORS login type and set FTP parameters from the
        /// connected ORS. RelayReConnect then chooses between the reconnect path and the
        /// first-logon download path.
        /// </summary>
        private void mobjSocketLayer_TC_INT_LOGON_RSP(byte[] pRelayDataReceived)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(this.mobjSocketLayer_TC_INT_LOGON_RSP), new object[] { pRelayDataReceived });
                return;
            }

            StringBuilder _sbLogging = new StringBuilder();
            try
            {
                _sbLogging.Append("Time of starting: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:fffffff"));
                // isConnectionSuccessful is set false at the start of every logon response.
                // _sbLogging gathers the common steps into a single log entry written after
                // SetFTPParameters.
                clsVariables.isConnectionSuccessful = false;
                _sbLogging.Append(Environment.NewLine + "Checking for timer:RelayDataReceived");

                clsBALCommon.gobjclsFunction.StopTmrAutoReLogon();
                _sbLogging.Append(Environment.NewLine + "After stopping logon timer.");
                clsBALCommon.gobjclsFunction.ClearNoOfTriesWithNoTimer(clsConstantsEnums.LoginType.ToORS);
                _sbLogging.Append(Environment.NewLine + "Clearing no of tries");
                clsBALCommon.gobjclsFunction.SetFTPParameters(mobjSocketLayer.ConnectedORS());
                _sbLogging.Append(Environment.NewLine + "Set FTP Parameters");
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Interactive, "clsLogin:mobjSocketLayer_TC_INT_LOGON_RSP", _sbLogging.ToString());
                // RelayConnected is set before branching, so both paths run with the relay marked
                // connected.
                clsBALCommon.gobjclsVariable.RelayConnected = true;

                if (clsBALCommon.gobjclsVariable.RelayReConnect == true)
                {
                    // The lost, reconnecting and error flags are cleared before
                    // SetConnectionStatus, so the status it shows reflects the new connection.
                    clsVariables.isReconnectingOrs = false;
                    clsVariables.isConnectionLost = false;
                    clsVariables.isOrsErrorReceived = false;
                    // Reconnect  Relogin
                    clsMain.gobjFrmMdi.SetConnectionStatus();    // Status set

                    // User type "T" is asked to update orders and trades. User type "O" with a
                    // non-null, non-empty client ID is asked to relogin the client. Everyone else
                    // gets the plain success message.
                    if (clsVariables.gstrUserType == "T")
                        clsBALCommon.gobjclsSystemMessages.SendSystemMessage("Connection to ORS established successfully.Please Update Orders and Trades");
                    else if (clsVariables.gstrClientId != string.Empty && clsVariables.gstrClientId != null)
                    {
                        if (clsVariables.gstrUserType == "O")
                            clsBALCommon.gobjclsSystemMessages.SendSystemMessage("Connection to ORS established successfully.Please Relogin the Client");
                        else
                            clsBALCommon.gobjclsSystemMessages.SendSystemMessage("Connection to ORS established successfully.");
                    }
                    else
                        clsBALCommon.gobjclsSystemMessages.SendSystemMessage("Connection to ORS established successfully.");

                    if (clsBALCommon.gobjclsVariable.RelayReConnect == true)
                    {
                        // Users with MF-only privilege skip this refresh. For user types "T" and
                        // "H", AFI mode re-requests orders and trades; otherwise Matrix or Both
                        // broadcast mode reconnects selective broadcast. Any open update-request
                        // form is then closed and its reference dropped.
                        if (clsVariables.gbOnlyMFPriv == false)
                        {
                            if (clsVariables.gstrUserType == "T" ||
                            clsVariables.gstrUserType == "H")
                            {
                                if (clsVariables.gstrAFI)
                                {
                                    ReconnectUpdateOrdersTrades();

                                }
                                else if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Matrix ||
                                    clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Both)
                                {
                                    mobjSelectiveBcast.MatrixSelectiveConnect(clsBALCommon.gobjclsLogin.ValidateStreamer());
                                }
                                if (gobjfrmUpdateRequest != null)
                                {
                                    gobjfrmUpdateRequest.Close();
                                    gobjfrmUpdateRequest = null;
                                }
                            }
                        }
                        // && binds tighter than ||, so the Matrix condition applies only to AXIS;
                        // NORBENO always takes this branch.
                        if (clsVariables.gstrOrganisation == "NORBENO" || clsVariables.gstrOrganisation == "AXIS" && clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Matrix)
                        {
                            // Removing the handler before adding it keeps it from being attached
                            // twice across repeated reconnects. The keep-alive response timers are
                            // stopped before the keep-alive timer is started again.
                            mobjSocketLayer.TC_INT_KEEPALIVE_RESP -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_KEEPALIVE_RESP);
                            mobjSocketLayer.TC_INT_KEEPALIVE_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_KEEPALIVE_RESP);
                            clsMain.gobjFrmMdi.StopKeepAliveRespThreadingTimer();
                            if (clsVariables.gbPublicChk || clsVariables.gbSelectiveChk)
                            {
                                clsMain.gobjFrmMdi.StopKeepAliveSelectiveRespThreadingTimer();
                            }
                            clsMain.gobjFrmMdi.StartKeepAliveThreadingTimer();
                        }
                    }
                    // Cleared so the next logon response takes the first-logon path unless
                    // RelayReConnect is set again.
                    clsBALCommon.gobjclsVariable.RelayReConnect = false;
                }
                else
                {
                    // Connection established from Server's
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "MDI:RequestForDownload", "MDI:RequestForDownload Started:" + System.DateTime.Now.ToString("dd MMM yyyy HH:mm s fffffff"), null, string.Empty, clsConstantsEnums.EnumCriticality.H, clsConstantsEnums.EnumRespOutputColor.Cadetblue, "Logging", clsConstantsEnums.EnumRequestType.Logging);
                    // A transaction is started before any download is requested.
                    clsBALCommon.gobjclsFunction.StartTranscation();

                    if (clsVariables.gstrUserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())

                        RequestToDownload(string.Empty);
                    else
                        InitializeTcpDownloads(); // the operator downloads nothing: the logon's wait starts and ends at once

                    // Selective broadcast is connected only in Matrix or Both mode.
                    // gbStreamerReconnect chooses ConnectToStreamer over a direct
                    // MatrixSelectiveConnect.
                    if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Matrix ||
                        clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Both)
                    {
                        #region " Making Selective Connection"
                        if (clsVariables.gbStreamerReconnect)
                            ConnectToStreamer();
                        else
                            mobjSelectiveBcast.MatrixSelectiveConnect(clsBALCommon.gobjclsLogin.ValidateStreamer());
                        #endregion
                    }

                    // isRelayLogon is set once the download requests and the selective connect
                    // have been issued. isConnectionLost is cleared just before the status is
                    // refreshed.
                    clsBALCommon.gobjclsVariable.isRelayLogon = true;

                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "MDI:RequestForDownload", "MDI:RequestForDownload Done:" + System.DateTime.Now.ToString("dd MMM yyyy HH:mm s fffffff"), null, string.Empty, clsConstantsEnums.EnumCriticality.H, clsConstantsEnums.EnumRespOutputColor.Cadetblue, "Logging", clsConstantsEnums.EnumRequestType.Logging);
                    clsVariables.isConnectionLost = false;
                    clsMain.gobjFrmMdi.SetConnectionStatus();    // Status set
                }
            }
            catch (Exception ex)
            {
                // A failure in either path is only logged. Flags set before the failure keep their
                // new values.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Interactive, ex);
            }
        }

        /// <summary>
        /// Runs when the ORS connection drops. The warning is shown only when the socket layer's
        /// current port is FirstPort; on any other port this method does nothing.
        /// </summary>
        private void mobjSocketLayer_TC_INT_ORS_DOWN()
        {
            #region " Connecting & Reconnecting to ORSs"
            if (mobjSocketLayer.CurrentPort == clsConstantsEnums.EnumReconnectToServer.FirstPort)
            {
                #region " Both ORSs are down"

                clsBALCommon.gobjclsFunction.MessageBoxShow("NO_CONNECTION", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                #endregion
            }
            #endregion
        }
    }
}
