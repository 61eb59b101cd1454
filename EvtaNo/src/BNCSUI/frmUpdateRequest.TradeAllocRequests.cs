/*
 * Sends download requests to the order routing server through the MDI form and prepares local
 * tables for the data that comes back. Each request builds an interactive structure with a header
 * and a last-update time, logs it, calls Twiddle, serialises it to bytes and hands it to
 * SendDataToOrs. Before a request goes out, the rows it will replace are deleted. Download status
 * flags on clsMain.gobjFrmMdi and the FTP flags in clsVariables are set to REQUESTED or changed
 * here. ValidateOINumber accepts an order instruction id only if an order_instruction row with
 * status 'Dealing' exists for it.
 */
using System;
using System.Data;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using System.Runtime.InteropServices;
namespace EvtaNo.BNCSUI
{
    public partial class frmUpdateRequest : Form
    {
        /// <summary>
        /// Asks for confirmation, clears TRD_ALLOC and sends one trade allocation update request
        /// for exchange NSE, segment E.
        /// </summary>
        void SendTCPRequestForTradeAllocs()
        {
            // The update button is disabled before the confirmation prompt appears.
            btnUpdate.Enabled = false;
            string ls_SqlQuery = string.Empty;
            byte[] lbytBuffer = null;
            RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_UPDATE_COMMON_REQ aStructObject = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_UPDATE_COMMON_REQ();
            // 31 December 1889, built from its parts so it does not depend on the current culture.
            DateTime ldtLastRefTime = new DateTime(1889, 12, 31, 0, 0, 0);
            try
            {
                if (MessageBox.Show("Updation of Trade Allocations may take some time. Would you like to continue ?", clsMain.gobjclsVariable.MessageboxTitle, System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }

                // The table is emptied before the request is built. An exception after this point
                // still leaves TRD_ALLOC empty, because the catch block only logs.
                ls_SqlQuery = "delete from TRD_ALLOC";

                clsMain.gobjclsFunction.CommonDatabaseQuery(ls_SqlQuery);






                aStructObject.IntReqHeader.SeqNo = 0;



                aStructObject.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsMain.gobjclsLogin.UserId);
                aStructObject.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsMain.gobjclsLogin.UserType).ToCharArray();
                aStructObject.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.UPDATE_TRD_ALLOCS_REQ);
                // Marshal.SizeOf gives the marshalled size of the whole structure in bytes.
                // Convert.ToInt16 throws an OverflowException above 32767, and the catch block
                // below logs it.
                aStructObject.IntReqHeader.MsgLength = Convert.ToInt16(Marshal.SizeOf(aStructObject));
                // PadRight(6) turns "NSE" into "NSE   ", six characters to fill the fixed-width
                // exchange field.
                aStructObject.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                aStructObject.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();

                // The year is split into two parts. For 1889, Substring(0, 2) gives "18", so
                // Century holds char 18. Substring(2, 2) gives "89", so Year holds char 89. Day,
                // month and the time parts are stored as raw numeric chars, not digits.
                aStructObject.LastUpdTime.Century = (char)Convert.ToInt16(ldtLastRefTime.Year.ToString().Substring(0, 2));
                aStructObject.LastUpdTime.Day = (char)ldtLastRefTime.Day;
                aStructObject.LastUpdTime.Hour = (char)ldtLastRefTime.Hour;
                aStructObject.LastUpdTime.Minute = (char)ldtLastRefTime.Minute;
                aStructObject.LastUpdTime.second = (char)ldtLastRefTime.Second;
                aStructObject.LastUpdTime.month = (char)ldtLastRefTime.Month;
                aStructObject.LastUpdTime.Year = (char)Convert.ToInt16(ldtLastRefTime.Year.ToString().Substring(2, 2));
                aStructObject.LastUpdTime.Filler = 'Z';

                // The structure is logged before Twiddle is called, so the log shows the fields as
                // they were assigned.
                clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BusinessLayer, this.ToString(), "Update TCP Request", null, clsMain.gobjclsFunction.StructureToString(aStructObject),
                                                            clsConstantsEnums.EnumCriticality.ERROR,
                                                            clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.Query);


                // The steps must run in this order: Twiddle, serialise, then send. All fields have
                // to be set before Twiddle runs.
                aStructObject.Twiddle();
                lbytBuffer = clsMain.RawSerialize(aStructObject);
                clsMain.gobjFrmMdi.SendDataToOrs(lbytBuffer);

                // The status becomes REQUESTED only if SendDataToOrs returns without throwing.
                clsMain.gobjFrmMdi.mblnTrdAllocDnload = DownladStatus.REQUESTED; 
               
            }
            catch (Exception ex)
            {
                clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BusinessLayer, "frmUpdateRequest", "SendTCPRequestForTradeAllocs", ex, string.Empty,
                                                            clsConstantsEnums.EnumCriticality.ERROR,
                                                            clsConstantsEnums.EnumRespOutputColor.RED);
            }
        }

        /// <summary>
        /// Writes CSV files, deletes the local order rows for one order instruction id and sends
        /// equity and derivative download requests. Requests are only sent when orderwise is false.
        /// </summary>
        void FtpUpdateOrdersTradesOIWise(bool _NSE, bool _NSEDrv, bool _BSE, bool _BSEDrv, bool _all, double _oiNumber, bool orderwise)
        {

            
           
            byte[] lbytBuffer = null;
            RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_DOWNLOAD_ORDEROIWISE_REQ aStructObject = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_DOWNLOAD_ORDEROIWISE_REQ();
            string ls_SqlQuery = string.Empty;
            DateTime ldtLastRefTime = new DateTime(1889, 12, 31, 0, 0, 0);
            string ls_Exchange = "";
            string ls_Segment = "";
            try
            {
                // The derivative CSVs depend only on the global derivative flags, not on the
                // _NSEDrv or _BSEDrv arguments. The deletes below need the argument, the global
                // flag and a non-orderwise call all at once.
                if ((clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv))
                {
                    clsMain.gobjclsFunction.CreateCSV(_ordersTradesD, _oiNumber);
                    clsMain.gobjclsFunction.CreateCSV(_pendingOrdersD, _oiNumber);

                    // Here & on bools is a logical AND that evaluates both sides, and it binds
                    // tighter than &&. The test therefore reads (_NSEDrv & gblnNSEDrv) &&
                    // !orderwise.
                    if (_NSEDrv & clsVariables.gblnNSEDrv && !orderwise)
                    {
                        // The double is turned into text with ToString. An id of 12345 produces
                        // "... ORD_INTERNALREFID= 12345".
                        ls_SqlQuery = "Delete from DRV_ORDERS where  ORD_INTERNALREFID= " + _oiNumber.ToString() + "";
                        clsMain.gobjclsFunction.CommonDatabaseQuery(ls_SqlQuery);

                        ls_SqlQuery = "Delete from Pending_DRV_ORDERS where  ORD_INTERNALREFID= " + _oiNumber.ToString() + "";
                        clsMain.gobjclsFunction.CommonDatabaseQuery(ls_SqlQuery);
                    }

                    if (_BSEDrv & clsVariables.gblnBSEDrv && !orderwise)
                    {
                        ls_SqlQuery = "Delete from DRV_ORDERS where  ORD_INTERNALREFID= " + _oiNumber.ToString() + "";
                        clsMain.gobjclsFunction.CommonDatabaseQuery(ls_SqlQuery);

                        ls_SqlQuery = "Delete from Pending_DRV_ORDERS where  ORD_INTERNALREFID= " + _oiNumber.ToString() + "";
                        clsMain.gobjclsFunction.CommonDatabaseQuery(ls_SqlQuery);
                    }
                }
                // The equity CSVs and deletes need at least one global equity flag and at least
                // one of the _BSE or _NSE arguments.
                if (clsVariables.gblnBSE || clsVariables.gblnNSE)
                {
                    if (_BSE || _NSE)
                    {
                        clsMain.gobjclsFunction.CreateCSV(_ordersTradesE, _oiNumber);
                        clsMain.gobjclsFunction.CreateCSV(_pendingOrdersE, _oiNumber);

                        if (!orderwise)
                        {
                            ls_SqlQuery = "Delete from ORDERS where  ORD_INTERNALREFID= " + _oiNumber.ToString() + "";
                            clsMain.gobjclsFunction.CommonDatabaseQuery(ls_SqlQuery);

                            ls_SqlQuery = "Delete from Pending_ORDERS where  ORD_INTERNALREFID= " + _oiNumber.ToString() + "";
                            clsMain.gobjclsFunction.CommonDatabaseQuery(ls_SqlQuery);
                        }
                    }
                }


                // All four FTP flags start as true. The loop below sets to false only the NSE flag
                // of each segment it sends a request for. With orderwise true, all four stay true
                // and nothing is sent.
                clsVariables.gbDrvOrdersBSE_UpdateFtp = true;
                clsVariables.gbDrvOrdersNSE_UpdateFtp = true;
                clsVariables.gbEqOrdersBSE_UpdateFtp = true;
                clsVariables.gbEqOrdersNSE_UpdateFtp = true;
                if (!orderwise)
                {
                    // arr[0] selects the equity request and arr[1] the derivative request. Both
                    // are reset before each call so that values from an earlier call are not
                    // carried over.
                    arr[0] = false;
                    arr[1] = false;
                    // & binds tighter than ||, so this reads (gblnBSE & _BSE) || (gblnNSE & _NSE).
                    // If either exchange qualifies, both the NSE and BSE equity statuses become
                    // REQUESTED.
                    if (clsVariables.gblnBSE & _BSE || clsVariables.gblnNSE & _NSE)
                    {
                        arr[0] = true;
                        clsMain.gobjFrmMdi.mblnNseEqOrdFTPDone = DownladStatus.REQUESTED;
                        clsMain.gobjFrmMdi.mblnBseEqOrdFTPDone = DownladStatus.REQUESTED;
                    }
                    if (clsVariables.gblnBSEDrv & _BSEDrv || clsVariables.gblnNSEDrv & _NSEDrv)
                    {
                        arr[1] = true;
                        clsMain.gobjFrmMdi.mblnNseDrvOrdFTPDone = DownladStatus.REQUESTED;
                        clsMain.gobjFrmMdi.mblnBseDrvOrdFTPDone = DownladStatus.REQUESTED;
                    }

                    // Example: id 12345, _NSE true, gblnNSE true, no derivatives. Only arr[0] is
                    // true, so one request is sent with segment "E", exchange "NSE", OINo 12345
                    // and OrderNo 0. gbEqOrdersNSE_UpdateFtp becomes false and the other three
                    // flags stay true.
                    for (int i = 0; i <= 1; i++)
                    {
                        // _transcode is reset on every pass. Each sent request then carries only
                        // the code chosen in that pass.
                        _transcode = 0;
                        if (arr[i])
                        {
                            if (i == 0)
                            {
                                ls_Segment = "E";
                                ls_Exchange = "NSE";
                                clsVariables.gbEqOrdersNSE_UpdateFtp = false;
                                _transcode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.UPDATE_ORDERS_TRADE_OIWISE_REQ);
                            }
                            else if (i == 1)
                            {
                                // The derivative request also uses exchange "NSE". Only the
                                // segment and the transcode differ from the equity request.
                                ls_Segment = "D";
                                ls_Exchange = "NSE";
                                clsVariables.gbDrvOrdersNSE_UpdateFtp = false;
                                _transcode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.UPDATE_ORDERS_TRADE_OIWISE_REQ_DRV);
                            }

                            // The same structure instance is reused on both passes. Every header
                            // field is reassigned before each send.
                            aStructObject.IntReqHeader.SeqNo = 1000;
                            aStructObject.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsMain.gobjclsLogin.UserId);
                            aStructObject.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsMain.gobjclsLogin.UserType).ToCharArray();
                            aStructObject.IntReqHeader.InternalTransCode = Convert.ToInt16(_transcode);
                            aStructObject.IntReqHeader.MsgLength = Convert.ToInt16(Marshal.SizeOf(aStructObject));
                            aStructObject.IntReqHeader.ExcgId = ls_Exchange.PadRight(6).ToCharArray();
                            aStructObject.IntReqHeader.Segment = ls_Segment.PadRight(1).ToCharArray();

                            aStructObject.LastUpdTime.Century = (char)Convert.ToInt16(ldtLastRefTime.Year.ToString().Substring(0, 2));
                            aStructObject.LastUpdTime.Day = (char)ldtLastRefTime.Day;
                            aStructObject.LastUpdTime.Hour = (char)ldtLastRefTime.Hour;
                            aStructObject.LastUpdTime.Minute = (char)ldtLastRefTime.Minute;
                            aStructObject.LastUpdTime.second = (char)ldtLastRefTime.Second;
                            aStructObject.LastUpdTime.month = (char)ldtLastRefTime.Month;
                            aStructObject.LastUpdTime.Year = (char)Convert.ToInt16(ldtLastRefTime.Year.ToString().Substring(2, 2));
                            aStructObject.LastUpdTime.Filler = 'Z';

                            if (orderwise)
                            {
                                aStructObject.OrderNo = _oiNumber;
                                aStructObject.OINo = 0;
                            }
                            else
                            {
                                aStructObject.OrderNo = 0;
                                aStructObject.OINo = _oiNumber;
                            }

                            // Like the trade allocation request, each request is logged before
                            // Twiddle and then serialised and sent.
                            clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BusinessLayer, this.ToString(), "Update TCP Request", null, clsMain.gobjclsFunction.StructureToString(aStructObject),
                                                        clsConstantsEnums.EnumCriticality.ERROR,
                                                        clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.Query);


                            aStructObject.Twiddle();
                            lbytBuffer = clsMain.RawSerialize(aStructObject);
                            clsMain.gobjFrmMdi.SendDataToOrs(lbytBuffer);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BusinessLayer, "frmUpdateRequest", "FtpUpdateOrdersTradesOIWise", ex, string.Empty,
                                                           clsConstantsEnums.EnumCriticality.ERROR,
                                                           clsConstantsEnums.EnumRespOutputColor.RED);
            }
        }

        /// <summary>
        /// Returns true only for a non-blank numeric id that has a current 'Dealing' order
        /// instruction row. The user is warned for blank and non-numeric input, but not when no row
        /// is found.
        /// </summary>
        private bool ValidateOINumber(string oiNumber)
        {
            bool isValid = false;
            try
            {
                // A null argument throws here. The catch block logs it and false is returned.
                if (oiNumber.Trim() == string.Empty)
                {
                    clsMain.gobjclsFunction.MessageBoxShow("Please Enter Valid OMS ID", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return isValid;
                }

                double dblOINumber;
                // Any text that double.TryParse accepts in the current culture passes this check,
                // including values such as 12.5.
                isValid = double.TryParse(oiNumber, out dblOINumber);

                if (!isValid)
                {
                    clsMain.gobjclsFunction.MessageBoxShow("Please Enter only Numeric Value", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return isValid;
                }

                // The query returns the row for this id whose OIB_SL_NO is the highest among its
                // 'Dealing' rows, and only if that row is itself 'Dealing'.
                string ls_SqlQuery = " select OIB_INT_ORDINSTRUCT_ID,OIB_INSTRUMENT,OIB_EXCHANGE_ID";
                ls_SqlQuery += " from    order_instruction OO";
                ls_SqlQuery += " where OIB_INT_ORDINSTRUCT_ID    =   " + dblOINumber + " and OIB_STATUS='Dealing' and OIB_SL_NO=(select max(OIB_SL_NO) from ORDER_INSTRUCTION OS where OS.OIB_INT_ORDINSTRUCT_ID = OO.OIB_INT_ORDINSTRUCT_ID and OS.OIB_STATUS = 'Dealing' )";

                System.Data.DataTable ldtResult1 = clsMain.gobjclsFunction.CommonDatabaseQuery(ls_SqlQuery);

                // An empty result turns the successful parse back into false, with no message
                // shown.
                if (ldtResult1.Rows.Count == 0)
                {
                    isValid = false;
                }


            }
            catch (Exception ex)
            {
                clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BusinessLayer, "frmUpdateRequest", "ValidateOINumber", ex, string.Empty,
                                                           clsConstantsEnums.EnumCriticality.ERROR,
                                                           clsConstantsEnums.EnumRespOutputColor.RED);
            }
            return isValid;
        }
    }
}
