/*
 * Clears locally held order data and asks for it again through clsMain.gobjFrmMdi.SendDataToOrs.
 * FtpFileUpdateOrdersTradesRequest takes four segments in turn. For each one it works out which
 * exchanges are both enabled in clsVariables and picked by the caller. It then empties the
 * matching local order tables through TcpDeleteLdb, marks the per-exchange download flags on
 * gobjFrmMdi as REQUESTED and sends one OrdersFileRequest. SendTCPRequestForClientOrderBook
 * empties the client order book, AUDIT_TRAIL and ALGO_OIB tables, then sends four
 * INT_UPDATE_COMMON_REQ packets. Both methods first ask the user to confirm, and both log caught
 * exceptions instead of rethrowing them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using System.Runtime.InteropServices;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using EvtaNo.BNCSUI;

namespace EvtaNo.BNCSUI
{
    public partial class frmUpdateRequest : Form
    {
        /// <summary>
        /// Returns false only when the user answers No to the prompt. Every other path returns
        /// true, including one where an exception was caught and logged part way through, so true
        /// does not mean every segment was requested. A caller's pick only counts when the matching
        /// clsVariables flag is also set.
        /// </summary>
        public bool FtpFileUpdateOrdersTradesRequest(bool _NSE, bool _NSEDrv, bool _NSECdx, bool _BSE, bool _BSEDrv, bool _BSECdx, bool _MCXCmd, bool _NCDEXCmd, bool _all)
        {
            bool status = true;
            // Holds the letter chosen by the switch (E, D, F or G) so the code after the switch
            // can set Segment, pick the sequence value and choose which tables to clear.
            string segment = string.Empty;
            int eqSeq = 0;
            int drvSeq = 0;
            int cdxSeq = 0;
            int cmdSeq = 0;

            try
            {
                // Answering No returns before anything is touched, so flags, response lists and
                // local tables keep their earlier state.
                if (MessageBox.Show("Updation of Orders and Trades may take some time. Would you like to continue ?", clsMain.gobjclsVariable.MessageboxTitle, MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    status = false;
                    return status;
                }

                // All eight download flags go back to NONE before any is set to REQUESTED. An
                // exchange that is not requested in this run therefore never keeps a REQUESTED
                // left from an earlier run.
                clsMain.gobjFrmMdi.mblnNseFileDrvOrdDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnBseFileDrvOrdDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnNseFileEqOrdDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnBseFileEqOrdDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnNseFileCdxOrdDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnBseFileCdxOrdDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnMcxFileCmdOrdDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnNCdexFileCmdOrdDone = DownladStatus.NONE;

                // The four response lists on gobjFrmMdi are replaced by empty lists, one each for
                // Eq, Drv, Cdx and Cmd, in the same order as segments E, D, F and G.
                clsMain.gobjFrmMdi.mlstFileEqOrd = new List<INT_FILE_WISE_ORDERS_UPD_RESP>();
                clsMain.gobjFrmMdi.mlstFileDrvOrd = new List<INT_FILE_WISE_ORDERS_UPD_RESP>();
                clsMain.gobjFrmMdi.mlstFileCdxOrd = new List<INT_FILE_WISE_ORDERS_UPD_RESP>();
                clsMain.gobjFrmMdi.mlstFileCmdOrd = new List<INT_FILE_WISE_ORDERS_UPD_RESP>();

                // Clears the four arr slots using the shared _tCounter field. Slot 0 stands for
                // segment E, 1 for D, 2 for F and 3 for G, matching the switch cases below.
                this._tCounter = 0;
                while (this._tCounter <= 3)
                {
                    this.arr[this._tCounter] = false;
                    this._tCounter++;
                }

                // A slot is set when at least one exchange of that segment is both enabled and
                // picked. For example, if only NSE is enabled and the caller passes only _BSE as
                // true, arr[0] stays false and nothing is sent for segment E.
                if ((clsVariables.gblnBSE == true && _BSE == true) ||
                    (clsVariables.gblnNSE == true && _NSE == true))
                {
                    this.arr[0] = true;
                }
                if ((clsVariables.gblnBSEDrv == true && _BSEDrv == true) ||
                    (clsVariables.gblnNSEDrv == true && _NSEDrv == true))
                {
                    this.arr[1] = true;
                }
                if ((clsVariables.gblnBSECdx == true && _BSECdx == true) ||
                   (clsVariables.gblnNSECdx == true && _NSECdx == true))
                {
                    this.arr[2] = true;
                }
                if ((clsVariables.gblnMCXCmd == true && _MCXCmd == true) ||
                   (clsVariables.gblnNCDEXCmd == true && _NCDEXCmd == true))
                {
                    this.arr[3] = true;
                }

                // Both settings are set to true before any request goes out. They are not reset
                // here, so they stay true after the method returns, even when it returns through
                // the catch.
                clsMain.gobjclsVariable.avoidupdatefordelegation = true;
                clsMain.gobjclsVariable.AoidDBUpdate = true;

                // The loop counts with the _tCounter field rather than a local, so once the loop
                // finishes normally the field holds 4.
                for (this._tCounter = 0; this._tCounter <= 3; this._tCounter++)
                {
                    this._transcode = 0;

                    // A slot left false sends nothing, and its two flags stay at the NONE set by
                    // the reset above.
                    if (arr[this._tCounter])
                    {
                        byte[] data = null;

                        // A new request object is built for each segment, so no field value
                        // carries over from the previous segment's request.
                        OrdersFileRequest objDrvOrderReq = new OrdersFileRequest();

                        switch (this._tCounter)
                        {
                            case 0:
                                segment = "E";
                                // Each segment asks its file-wise order update, as the logon's
                                // download list does.
                                objDrvOrderReq.Transcode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_FILE_WISE_ORDERS_UPD_REQ);

                                // When both exchanges are enabled, the pick decides the request.
                                // With both picked, Exchange is NSE and Exch is ALL, so one
                                // request covers both and both flags become REQUESTED. With one
                                // picked, Exchange and Exch both name that exchange and only its
                                // flag is REQUESTED.
                                if (clsVariables.gblnBSE == true && clsVariables.gblnNSE == true)
                                {
                                    if (_NSE == true && _BSE == true)
                                    {
                                        objDrvOrderReq.Exchange = "NSE";
                                        objDrvOrderReq.Exch = "ALL";
                                        clsMain.gobjFrmMdi.mblnNseFileEqOrdDone = DownladStatus.REQUESTED;
                                        clsMain.gobjFrmMdi.mblnBseFileEqOrdDone = DownladStatus.REQUESTED;
                                    }
                                    else
                                        if (_NSE == true && _BSE == false)
                                        {
                                            objDrvOrderReq.Exchange = "NSE";
                                            objDrvOrderReq.Exch = "NSE";
                                            clsMain.gobjFrmMdi.mblnNseFileEqOrdDone = DownladStatus.REQUESTED;
                                            clsMain.gobjFrmMdi.mblnBseFileEqOrdDone = DownladStatus.NONE;
                                        }
                                        else
                                            if (_NSE == false && _BSE == true)
                                            {
                                                objDrvOrderReq.Exchange = "BSE";
                                                objDrvOrderReq.Exch = "BSE";
                                                clsMain.gobjFrmMdi.mblnNseFileEqOrdDone = DownladStatus.NONE;
                                                clsMain.gobjFrmMdi.mblnBseFileEqOrdDone = DownladStatus.REQUESTED;
                                            }
                                }
                                else
                                {
                                    // When only one of the two exchanges is enabled, a request
                                    // goes out only if that exchange was picked. Otherwise both
                                    // flags are set to NONE and continue moves to the next slot,
                                    // skipping the table deletes and the send.
                                    if (clsVariables.gblnNSE == true && clsVariables.gblnBSE == false)
                                    {
                                        if (_NSE == true)
                                        {
                                            objDrvOrderReq.Exchange = "NSE";
                                            objDrvOrderReq.Exch = "NSE";
                                            clsMain.gobjFrmMdi.mblnNseFileEqOrdDone = DownladStatus.REQUESTED;
                                            clsMain.gobjFrmMdi.mblnBseFileEqOrdDone = DownladStatus.NONE;
                                        }
                                        else
                                        {
                                            clsMain.gobjFrmMdi.mblnNseFileEqOrdDone = DownladStatus.NONE;
                                            clsMain.gobjFrmMdi.mblnBseFileEqOrdDone = DownladStatus.NONE;
                                            // continue jumps to the next _tCounter value, so the
                                            // code after the switch (Segment, deletes, send) does
                                            // not run for this slot.
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        if (clsVariables.gblnNSE == false && clsVariables.gblnBSE == true)
                                        {
                                            if (_BSE == true)
                                            {
                                                objDrvOrderReq.Exchange = "BSE";
                                                objDrvOrderReq.Exch = "BSE";
                                                clsMain.gobjFrmMdi.mblnNseFileEqOrdDone = DownladStatus.NONE;
                                                clsMain.gobjFrmMdi.mblnBseFileEqOrdDone = DownladStatus.REQUESTED;
                                            }
                                            else
                                            {
                                                clsMain.gobjFrmMdi.mblnNseFileEqOrdDone = DownladStatus.NONE;
                                                clsMain.gobjFrmMdi.mblnBseFileEqOrdDone = DownladStatus.NONE;
                                                continue;
                                            }
                                        }
                                    }
                                }

                                break;
                            // Segment D follows the same decision table as segment E, using the
                            // Drv flags and the derivative transcode.
                            case 1:
                                segment = "D";
                                objDrvOrderReq.Transcode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_FILE_WISE_ORDERS_UPD_REQ);
                                if (clsVariables.gblnBSEDrv == true && clsVariables.gblnNSEDrv == true)
                                {
                                    if (_NSEDrv == true && _BSEDrv == true)
                                    {
                                        objDrvOrderReq.Exchange = "NSE";
                                        objDrvOrderReq.Exch = "ALL";
                                        clsMain.gobjFrmMdi.mblnNseFileDrvOrdDone = DownladStatus.REQUESTED;
                                        clsMain.gobjFrmMdi.mblnBseFileDrvOrdDone = DownladStatus.REQUESTED;
                                    }
                                    else
                                        if (_NSEDrv == true && _BSEDrv == false)
                                        {
                                            objDrvOrderReq.Exchange = "NSE";
                                            objDrvOrderReq.Exch = "NSE";
                                            clsMain.gobjFrmMdi.mblnNseFileDrvOrdDone = DownladStatus.REQUESTED;
                                            clsMain.gobjFrmMdi.mblnBseFileDrvOrdDone = DownladStatus.NONE;
                                        }
                                        else
                                            if (_NSEDrv == false && _BSEDrv == true)
                                            {
                                                objDrvOrderReq.Exchange = "BSE";
                                                objDrvOrderReq.Exch = "BSE";
                                                clsMain.gobjFrmMdi.mblnNseFileDrvOrdDone = DownladStatus.NONE;
                                                clsMain.gobjFrmMdi.mblnBseFileDrvOrdDone = DownladStatus.REQUESTED;
                                            }
                                }
                                else
                                {
                                    if (clsVariables.gblnNSEDrv == true && clsVariables.gblnBSEDrv == false)
                                    {
                                        if (_NSEDrv == true)
                                        {
                                            objDrvOrderReq.Exchange = "NSE";
                                            objDrvOrderReq.Exch = "NSE";
                                            clsMain.gobjFrmMdi.mblnNseFileDrvOrdDone = DownladStatus.REQUESTED;
                                            clsMain.gobjFrmMdi.mblnBseFileDrvOrdDone = DownladStatus.NONE;
                                        }
                                        else
                                        {
                                            clsMain.gobjFrmMdi.mblnNseFileDrvOrdDone = DownladStatus.NONE;
                                            clsMain.gobjFrmMdi.mblnBseFileDrvOrdDone = DownladStatus.NONE;
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        if (clsVariables.gblnNSEDrv == false && clsVariables.gblnBSEDrv == true)
                                        {
                                            if (_BSEDrv == true)
                                            {
                                                objDrvOrderReq.Exchange = "BSE";
                                                objDrvOrderReq.Exch = "BSE";
                                                clsMain.gobjFrmMdi.mblnNseFileDrvOrdDone = DownladStatus.NONE;
                                                clsMain.gobjFrmMdi.mblnBseFileDrvOrdDone = DownladStatus.REQUESTED;
                                            }
                                            else
                                            {
                                                clsMain.gobjFrmMdi.mblnNseFileDrvOrdDone = DownladStatus.NONE;
                                                clsMain.gobjFrmMdi.mblnBseFileDrvOrdDone = DownladStatus.NONE;
                                                continue;
                                            }
                                        }
                                    }
                                }

                                break;
                            // Segment F follows the same decision table as segment E, using the
                            // Cdx flags and the Cdx transcode.
                            case 2:
                                segment = "F";
                                objDrvOrderReq.Transcode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_CDX_FILE_WISE_ORDERS_UPD_REQ);
                                if (clsVariables.gblnBSECdx == true && clsVariables.gblnNSECdx == true)
                                {
                                    if (_NSECdx == true && _BSECdx == true)
                                    {
                                        objDrvOrderReq.Exchange = "NSE";
                                        objDrvOrderReq.Exch = "ALL";
                                        clsMain.gobjFrmMdi.mblnNseFileCdxOrdDone = DownladStatus.REQUESTED;
                                        clsMain.gobjFrmMdi.mblnBseFileCdxOrdDone = DownladStatus.REQUESTED;
                                    }
                                    else
                                        if (_NSECdx == true && _BSECdx == false)
                                        {
                                            objDrvOrderReq.Exchange = "NSE";
                                            objDrvOrderReq.Exch = "NSE";
                                            clsMain.gobjFrmMdi.mblnNseFileCdxOrdDone = DownladStatus.REQUESTED;
                                            clsMain.gobjFrmMdi.mblnBseFileCdxOrdDone = DownladStatus.NONE;
                                        }
                                        else
                                            if (_NSECdx == false && _BSECdx == true)
                                            {
                                                objDrvOrderReq.Exchange = "BSE";
                                                objDrvOrderReq.Exch = "BSE";
                                                clsMain.gobjFrmMdi.mblnNseFileCdxOrdDone = DownladStatus.NONE;
                                                clsMain.gobjFrmMdi.mblnBseFileCdxOrdDone = DownladStatus.REQUESTED;
                                            }
                                }
                                else
                                {
                                    if (clsVariables.gblnNSECdx == true && clsVariables.gblnBSECdx == false)
                                    {
                                        if (_NSECdx == true)
                                        {
                                            objDrvOrderReq.Exchange = "NSE";
                                            objDrvOrderReq.Exch = "NSE";
                                            clsMain.gobjFrmMdi.mblnNseFileCdxOrdDone = DownladStatus.REQUESTED;
                                            clsMain.gobjFrmMdi.mblnBseFileCdxOrdDone = DownladStatus.NONE;
                                        }
                                        else
                                        {
                                            clsMain.gobjFrmMdi.mblnNseFileCdxOrdDone = DownladStatus.NONE;
                                            clsMain.gobjFrmMdi.mblnBseFileCdxOrdDone = DownladStatus.NONE;
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        if (clsVariables.gblnNSECdx == false && clsVariables.gblnBSECdx == true)
                                        {
                                            if (_BSECdx == true)
                                            {
                                                objDrvOrderReq.Exchange = "BSE";
                                                objDrvOrderReq.Exch = "BSE";
                                                clsMain.gobjFrmMdi.mblnNseFileCdxOrdDone = DownladStatus.NONE;
                                                clsMain.gobjFrmMdi.mblnBseFileCdxOrdDone = DownladStatus.REQUESTED;
                                            }
                                            else
                                            {
                                                clsMain.gobjFrmMdi.mblnNseFileCdxOrdDone = DownladStatus.NONE;
                                                clsMain.gobjFrmMdi.mblnBseFileCdxOrdDone = DownladStatus.NONE;
                                                continue;
                                            }
                                        }
                                    }
                                }
                                break;
                            // Segment G pairs MCX with NCDEX. MCX takes the place that NSE has in
                            // the other cases, so with both picked Exchange is MCX and Exch is
                            // ALL.
                            case 3:
                                segment = "G";
                                objDrvOrderReq.Transcode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_MCX_FILE_WISE_ORDERS_UPD_REQ);
                                if (clsVariables.gblnMCXCmd == true && clsVariables.gblnNCDEXCmd == true)
                                {
                                    if (_MCXCmd == true && _NCDEXCmd == true)
                                    {
                                        objDrvOrderReq.Exchange = "MCX";
                                        objDrvOrderReq.Exch = "ALL";
                                        clsMain.gobjFrmMdi.mblnMcxFileCmdOrdDone = DownladStatus.REQUESTED;
                                        clsMain.gobjFrmMdi.mblnNCdexFileCmdOrdDone = DownladStatus.REQUESTED;
                                    }
                                    else
                                        if (_MCXCmd == true && _NCDEXCmd == false)
                                        {
                                            objDrvOrderReq.Exchange = "MCX";
                                            objDrvOrderReq.Exch = "MCX";
                                            clsMain.gobjFrmMdi.mblnMcxFileCmdOrdDone = DownladStatus.REQUESTED;
                                            clsMain.gobjFrmMdi.mblnNCdexFileCmdOrdDone = DownladStatus.NONE;
                                        }
                                        else
                                            if (_MCXCmd == false && _NCDEXCmd == true)
                                            {
                                                objDrvOrderReq.Exchange = "NCDEX";
                                                objDrvOrderReq.Exch = "NCDEX";
                                                clsMain.gobjFrmMdi.mblnMcxFileCmdOrdDone = DownladStatus.NONE;
                                                clsMain.gobjFrmMdi.mblnNCdexFileCmdOrdDone = DownladStatus.REQUESTED;
                                            }
                                }
                                else
                                {
                                    if (clsVariables.gblnMCXCmd == true && clsVariables.gblnNCDEXCmd == false)
                                    {
                                        if (_MCXCmd == true)
                                        {
                                            objDrvOrderReq.Exchange = "MCX";
                                            objDrvOrderReq.Exch = "MCX";
                                            clsMain.gobjFrmMdi.mblnMcxFileCmdOrdDone = DownladStatus.REQUESTED;
                                            clsMain.gobjFrmMdi.mblnNCdexFileCmdOrdDone = DownladStatus.NONE;
                                        }
                                        else
                                        {
                                            clsMain.gobjFrmMdi.mblnMcxFileCmdOrdDone = DownladStatus.NONE;
                                            clsMain.gobjFrmMdi.mblnNCdexFileCmdOrdDone = DownladStatus.NONE;
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        if (clsVariables.gblnMCXCmd == false && clsVariables.gblnNCDEXCmd == true)
                                        {
                                            if (_NCDEXCmd == true)
                                            {
                                                objDrvOrderReq.Exchange = "NCDEX";
                                                objDrvOrderReq.Exch = "NCDEX";
                                                clsMain.gobjFrmMdi.mblnMcxFileCmdOrdDone = DownladStatus.NONE;
                                                clsMain.gobjFrmMdi.mblnNCdexFileCmdOrdDone = DownladStatus.REQUESTED;
                                            }
                                            else
                                            {
                                                clsMain.gobjFrmMdi.mblnMcxFileCmdOrdDone = DownladStatus.NONE;
                                                clsMain.gobjFrmMdi.mblnNCdexFileCmdOrdDone = DownladStatus.NONE;
                                                continue;
                                            }
                                        }
                                    }
                                }
                                break;
                        }

                        // Segment takes the letter from the case that ran, and SeqNumber is taken
                        // from the local value kept for that same letter.
                        objDrvOrderReq.Segment = segment;
                        if (segment == "E")
                            objDrvOrderReq.SeqNumber = eqSeq;
                        else if (segment == "D")
                            objDrvOrderReq.SeqNumber = drvSeq;
                        else if (segment == "F")
                            objDrvOrderReq.SeqNumber = cdxSeq;
                        else if (segment == "G")
                            objDrvOrderReq.SeqNumber = cmdSeq;

                        // Exch ALL becomes an empty string, which makes TcpDeleteLdb drop every
                        // row of the table. A single exchange limits the delete to that exchange's
                        // rows. For example, Exch BSE with type O deletes rows where ORD_EXCH_ID
                        // is BSE.
                        string exch = string.Empty;
                        if (objDrvOrderReq.Exch != "ALL")
                            exch = objDrvOrderReq.Exch;
                        // Each segment clears two tables, its orders table and its pending orders
                        // table. This happens before that segment's request is sent. Segments E, D
                        // and G take the table names from fields, while F uses the literal names
                        // CDX_ORDERS and PENDING_CDX_ORDERS.
                        if (objDrvOrderReq.Segment == "E")
                        {
                            TcpDeleteLdb(_ordersTradesE, exch, "O");
                            TcpDeleteLdb(_pendingOrdersE, exch, "O");
                        }
                        else if (objDrvOrderReq.Segment == "D")
                        {
                            TcpDeleteLdb(_ordersTradesD, exch, "O");
                            TcpDeleteLdb(_pendingOrdersD, exch, "O");
                        }
                        else if (objDrvOrderReq.Segment == "F")
                        {
                            TcpDeleteLdb("CDX_ORDERS", exch, "O");
                            TcpDeleteLdb("PENDING_CDX_ORDERS", exch, "O");
                        }
                        else if (objDrvOrderReq.Segment == "G")
                        {
                            TcpDeleteLdb(_ordersTradesCmd, exch, "O");
                            TcpDeleteLdb(_pendingOrdersCmd, exch, "O");
                            
                        }

                        // The first value is overwritten at once. LastUpdTime is a fixed
                        // timestamp, not the current time, so every request sent here carries the
                        // same one.
                        DateTime sendtime = new DateTime();
                        sendtime = new DateTime(1980, 12, 31, 0, 0, 0);
                        INT_TIMESTAMP sendINT_TIMESTAMP = new INT_TIMESTAMP();
                        // Century is the first two digits of the year string, turned into a number
                        // and then into the char with that code. Year (set below) is done the same
                        // way from the last two digits. Day, Hour, Minute, second and month are
                        // also stored as char codes equal to their values, so a day of 5 becomes
                        // the char with code 5, not the digit character 5.
                        sendINT_TIMESTAMP.Century = Convert.ToChar(Convert.ToInt16(sendtime.Year.ToString().Substring(0, 2)));
                        sendINT_TIMESTAMP.Day = Convert.ToChar(sendtime.Day);
                        sendINT_TIMESTAMP.Hour = Convert.ToChar(sendtime.Hour);
                        sendINT_TIMESTAMP.Minute = Convert.ToChar(sendtime.Minute);
                        sendINT_TIMESTAMP.second = Convert.ToChar(sendtime.Second);
                        sendINT_TIMESTAMP.month = Convert.ToChar(sendtime.Month);
                        sendINT_TIMESTAMP.Year = Convert.ToChar(Convert.ToInt16(sendtime.Year.ToString().Substring(2, 2)));
                        // Only this request sets Filler. The LastUpdTime built in
                        // SendTCPRequestForClientOrderBook leaves Filler unassigned.
                        sendINT_TIMESTAMP.Filler = 'Z';

                        // The remaining fields are fixed for every segment: the entity id from
                        // clsVariables, Type as the string form of the login's UserType, Operation
                        // U, IncFull F, and zero or empty values for OiNo and both Reserved
                        // fields.
                        objDrvOrderReq.EntityId = clsVariables.gstrEntityID;
                        objDrvOrderReq.LastUpdTime = sendINT_TIMESTAMP;
                        objDrvOrderReq.Operation = "U";
                        objDrvOrderReq.Type = clsMain.gobjclsLogin.UserType.ToString();
                        objDrvOrderReq.IncFull = "F";
                        objDrvOrderReq.OiNo = 0;
                        objDrvOrderReq.Reserved1 = string.Empty;
                        objDrvOrderReq.Reserved2 = 0;

                        // SendOrdersFileRequest turns the request into bytes, which are sent at
                        // once. Up to four sends happen per call, one for each slot that is set
                        // and not skipped by continue.
                        data = objDrvOrderReq.SendOrdersFileRequest();
                        clsMain.gobjFrmMdi.SendDataToOrs(data);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends the loop at the segment where it happened, so later segments
                // are neither cleared nor requested. Flags already set to REQUESTED stay that way,
                // and status is still true.
                clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INFORMATION_LOG, "frmUpdateRequest", "FtpFileUpdateOrdersTradesRequest", ex);
            }
            return status;
        }

        /// <summary>
        /// Builds a DELETE statement for tableName and runs it. An empty exchange means no WHERE
        /// clause, so the whole table is emptied. Otherwise type O filters on ORD_EXCH_ID and any
        /// other type filters on TRD_EXCH_ID. Failures are logged and swallowed, so callers carry
        /// on, and may send their request, even when the delete did not run.
        /// </summary>
        private void TcpDeleteLdb(string tableName, string exchange, string type)
        {
            try
            {

                string qry;
                // The exchange must be an empty string rather than null, because null fails this
                // test and reaches Trim. That throws, and the exception is logged in the catch
                // below. When exchange is empty, type is not looked at.
                if (exchange == string.Empty)
                    qry = "Delete from " + tableName;
                else
                    if (type == "O")
                    qry = "Delete from " + tableName + " where ORD_EXCH_ID = '" + exchange.Trim().Replace("'", "''") + "' ";
                else
                    qry = "Delete from " + tableName + " where TRD_EXCH_ID = '" + exchange.Trim().Replace("'", "''") + "' ";
                // The exchange value is trimmed and any single quote in it is doubled before it is
                // placed in the statement, which is then run through CommonDatabaseQuery.
                clsMain.gobjclsFunction.CommonDatabaseQuery(qry);
            }
            catch (Exception ex)
            {
                clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INFORMATION_LOG, "frmUpdateRequest", "TcpDeleteLdb", ex);
            }
        }

        /// <summary>
        /// After confirmation, clears three local tables and sends four requests, one for each mix
        /// of two transcodes and two segments. Nothing is returned, so callers cannot tell whether
        /// the user declined, whether any request failed, or whether nothing was sent.
        /// </summary>
        public void SendTCPRequestForClientOrderBook()
        {
            byte[] data = null;
            INT_UPDATE_COMMON_REQ objCommonREQ = new INT_UPDATE_COMMON_REQ();
            // This fixed timestamp is encoded into LastUpdTime for all four packets.
            DateTime _timestamp = new DateTime(1889, 12, 31, 0, 0, 0);
            try
            {
                // Answering No leaves the CSV step, the tables and the flags untouched.
                if (MessageBox.Show("Updation of Client Order Book may take some time. Would you like to continue ?", clsMain.gobjclsVariable.MessageboxTitle, MessageBoxButtons.YesNo) == DialogResult.No)
                    return;
                
                // CreateCSV is called for ORDER_INSTRUCTION and ALGO_OIB, each with 0. Both calls
                // happen before the tables below are cleared.
                clsMain.gobjclsFunction.CreateCSV("ORDER_INSTRUCTION",0);
                clsMain.gobjclsFunction.CreateCSV("ALGO_OIB", 0);

                // An empty exchange argument makes each call delete all rows of the table. The
                // empty type is never looked at on that path.
                TcpDeleteLdb(_clientOrderBook, "", "");
                TcpDeleteLdb("AUDIT_TRAIL", "","");
                TcpDeleteLdb("ALGO_OIB", "","");

                // The packets go out in this order: ORD_HST for E, ORD_HST for D, OBK_ALG_MIS for
                // E, then OBK_ALG_MIS for D.
                for (int opType = 1; opType <= 2; opType++)
                {
                    for (int segmentType = 1; segmentType <= 2; segmentType++)
                    {
                        // The same struct is reused for all four packets. The header fields
                        // assigned here are written again on every pass.
                        objCommonREQ.IntReqHeader.SeqNo = 1000;
                        // ExcgId is NSE padded with spaces to six characters, whichever segment or
                        // transcode the packet carries.
                        objCommonREQ.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                        // Convert.ToInt32 throws if UserId is not numeric. That exception reaches
                        // the catch below before any packet is sent, but only after the tables
                        // have already been cleared.
                        objCommonREQ.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsMain.gobjclsLogin.UserId);

                        objCommonREQ.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsMain.gobjclsLogin.UserType).ToCharArray();
                        if (opType == 1)
                            objCommonREQ.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.ORD_HST);
                        else
                            objCommonREQ.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.OBK_ALG_MIS);
                        
                        // MsgLength is the marshalled size of the whole struct, header included,
                        // taken before Twiddle runs. Convert.ToInt16 would throw if that size ever
                        // went above 32767.
                        objCommonREQ.IntReqHeader.MsgLength = Convert.ToInt16(Marshal.SizeOf(objCommonREQ));

                        // Segment is set, and both flags for that segment are marked REQUESTED,
                        // only when at least one exchange of the segment is enabled in
                        // clsVariables.
                        if (segmentType == 1)
                        {
                            if (clsVariables.gblnBSE == true || clsVariables.gblnNSE == true)
                            {
                                objCommonREQ.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                                clsMain.gobjFrmMdi.mblnEqOIDone = DownladStatus.REQUESTED;
                                clsMain.gobjFrmMdi.mblnEqAlgoOIDone = DownladStatus.REQUESTED;
                            }
                        }
                        else
                        {
                            if (clsVariables.gblnBSEDrv == true || clsVariables.gblnNSEDrv == true)
                            {
                                objCommonREQ.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                                clsMain.gobjFrmMdi.mblnDrvOIDone = DownladStatus.REQUESTED;
                                clsMain.gobjFrmMdi.mblnDrvAlgoOIDone = DownladStatus.REQUESTED;
                            }
                        }

                        // Uses the same char-code encoding as FtpFileUpdateOrdersTradesRequest:
                        // century and two-digit year from the year string, and each other part as
                        // the char whose code equals its value.
                        objCommonREQ.LastUpdTime.Century = Convert.ToChar(Convert.ToInt16(_timestamp.Year.ToString().Substring(0, 2)));
                        objCommonREQ.LastUpdTime.Day = Convert.ToChar(_timestamp.Day);
                        objCommonREQ.LastUpdTime.Hour = Convert.ToChar(_timestamp.Hour);
                        objCommonREQ.LastUpdTime.Minute = Convert.ToChar(_timestamp.Minute);
                        objCommonREQ.LastUpdTime.second = Convert.ToChar(_timestamp.Second);
                        objCommonREQ.LastUpdTime.month = Convert.ToChar(_timestamp.Month);
                        objCommonREQ.LastUpdTime.Year = Convert.ToChar(Convert.ToInt16(_timestamp.Year.ToString().Substring(2, 2)));

                        // Twiddle is called on the filled struct on every pass, right before
                        // RawSerialize builds the bytes from it.
                        objCommonREQ.Twiddle();

                        // Each pass serializes the struct and sends it at once, so the four
                        // packets leave one at a time in loop order.
                        data = clsMain.RawSerialize(objCommonREQ);
                        clsMain.gobjFrmMdi.SendDataToOrs(data);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and the method returns. Tables already cleared stay
                // empty, and packets already sent are not recalled.
                clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INFORMATION_LOG, "frmUpdateRequest", "SendTCPRequestForClientOrderBook", ex);
            }
        }

    }
}
