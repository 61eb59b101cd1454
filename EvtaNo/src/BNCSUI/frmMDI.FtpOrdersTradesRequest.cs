/*
 * Sends full order-book refresh requests to the order server for equity, derivatives and currency,
 * and opens the switch-order, switch/STP query and quick SIP template forms. The refresh confirms
 * with the user and resets the six per-exchange download status flags and three shared order lists
 * on the main MDI instance. It then builds one request per chosen segment, clears that segment's
 * local order stores, serialises the request and sends it through SendDataToOrs without waiting
 * for replies. The form-opening methods share loaded-state flags in clsVariables: each closes or
 * unloads any existing instance, then builds, owns and shows a fresh one.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using FarPoint.Win;
using static RaldeVia.MiraVex.clsConstantsEnums;
using DateTime = System.DateTime; // not clsConstantsEnums.DateTime, the "Datetime" column name

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {
        #region Update Request
        /// <summary>
        /// Returns false only when the user answers No to the prompt. Every other path returns
        /// true, including one where an exception is caught and logged. Each exchange/segment
        /// argument counts only if the matching clsVariables switch for that exchange is also on.
        /// </summary>
        private bool FtpFileUpdateOrdersTradesRequest(bool _NSE, bool _NSEDrv, bool _NSECdx, bool _BSE, bool _BSEDrv, bool _BSECdx, bool _all)
        {
            // Stays true unless the user declines, so a true result means requests were attempted,
            // not that they succeeded.
            bool _retVal = true;
            string _scCode = string.Empty;
            // These three positions start at 0 and are not changed in this method, so every
            // request below goes out with SeqNumber 0.
            int _nseEqPos = 0;
            int _nseDrvPos = 0;
            int _nseCdxPos = 0;

            // Index 0 is equity, 1 is derivatives and 2 is currency, matching the switch cases in
            // the send loop.
            bool[] _reqSeg = new bool[4];

            try
            {
                // Declining returns before any shared state is touched, so status flags and order
                // lists from a previous run stay as they were.
                if (MessageBox.Show("Updation of Orders and Trades may take some time. Would you like to continue ?", clsBALCommon.gobjclsVariable.MessageboxTitle, MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    _retVal = false;
                    return _retVal;
                }

                // All six exchange/segment statuses start at NONE so that any pair not requested
                // below is left at NONE rather than at a stale REQUESTED.
                clsMain.gobjFrmMdi.mblnNseFileDrvOrdDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnBseFileDrvOrdDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnNseFileEqOrdDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnBseFileEqOrdDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnNseFileCdxOrdDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnBseFileCdxOrdDone = DownladStatus.NONE;

                // Replaces the shared order lists with empty ones before any request is sent, so
                // entries from an earlier update are dropped.
                clsMain.gobjFrmMdi.mlstFileEqOrd = new List<InteractiveStructure.INT_FILE_WISE_ORDERS_UPD_RESP>();
                clsMain.gobjFrmMdi.mlstFileDrvOrd = new List<InteractiveStructure.INT_FILE_WISE_ORDERS_UPD_RESP>();
                clsMain.gobjFrmMdi.mlstFileCdxOrd = new List<InteractiveStructure.INT_FILE_WISE_ORDERS_UPD_RESP>();


                // A new bool array already holds false; this loop only resets indices 0 and 1, and
                // index 2 keeps its default false until set below.
                for (int i = 0; i <= 1; i++)
                {
                    _reqSeg[i] = false;
                }

                // A segment is requested when at least one of its exchanges is both enabled and
                // asked for. Example: gblnNSE false, gblnBSE true and _BSE true marks equity even
                // though _NSE is false.
                if ((clsVariables.gblnBSE && _BSE) || (clsVariables.gblnNSE && _NSE))
                {
                    _reqSeg[0] = true;
                }
                if ((clsVariables.gblnBSEDrv && _BSEDrv) || (clsVariables.gblnNSEDrv && _NSEDrv))
                {
                    _reqSeg[1] = true;
                }
                if ((clsVariables.gblnBSECdx && _BSECdx) || (clsVariables.gblnNSECdx && _NSECdx))
                {
                    _reqSeg[2] = true;
                }

                // Both shared flags are raised before the requests go out and are not lowered
                // again in this method.
                clsBALCommon.gobjclsVariable.avoidupdatefordelegation = true;
                clsBALCommon.gobjclsVariable.AoidDBUpdate = true;
               

                //ORD Req
                Thread.Sleep(250);


                // One pass per segment. Segments not marked in _reqSeg are skipped, so no request,
                // table clearing or status change happens for them.
                for (int i = 0; i <= 2; i++)
                {
                    if (!_reqSeg[i])
                    {
                        continue;
                    }

                    byte[] _reqByteFileOrd = null;
                    // A new request object for each segment keeps Exchange, Exch and the other
                    // fields from carrying over between segments.
                    OrdersFileRequest _reqFileOrd = new OrdersFileRequest();
                    switch (i)
                    {

                        //Order
                        case 0:
                            // Equity uses segment code "E" and the equity file-wise orders
                            // transcode.
                            _scCode = "E";
                            _reqFileOrd.Transcode =Convert.ToInt16( clsConstantsEnums.EnumInternalTranscode.FILE_WISE_ORDERS_UPDATE_REQUEST);
                            // With both exchanges enabled, asking for both sends a single request
                            // with Exchange "NSE" and Exch "ALL" and marks both statuses
                            // REQUESTED. Asking for one sends that exchange alone and leaves the
                            // other at NONE.
                            if (clsVariables.gblnBSE == true && clsVariables.gblnNSE == true)
                            {
                                if (_NSE == true && _BSE == true)
                                {
                                    _reqFileOrd.Exchange = "NSE";
                                    _reqFileOrd.Exch = "ALL";
                                    clsMain.gobjFrmMdi.mblnNseFileEqOrdDone = DownladStatus.REQUESTED;
                                    clsMain.gobjFrmMdi.mblnBseFileEqOrdDone = DownladStatus.REQUESTED;
                                }
                                else if (_NSE == true && _BSE == false)
                                {
                                    _reqFileOrd.Exchange = "NSE";
                                    _reqFileOrd.Exch = "NSE";
                                    clsMain.gobjFrmMdi.mblnNseFileEqOrdDone = DownladStatus.REQUESTED;
                                    clsMain.gobjFrmMdi.mblnBseFileEqOrdDone = DownladStatus.NONE;
                                }
                                else if (_NSE == false && _BSE == true)
                                {
                                    _reqFileOrd.Exchange = "BSE";
                                    _reqFileOrd.Exch = "BSE";
                                    clsMain.gobjFrmMdi.mblnNseFileEqOrdDone = DownladStatus.NONE;
                                    clsMain.gobjFrmMdi.mblnBseFileEqOrdDone = DownladStatus.REQUESTED;
                                }
                            }
                            else
                            {
                                // With only one exchange enabled, a request goes out only if the
                                // caller asked for that exchange. Otherwise both statuses are set
                                // to NONE and continue skips the rest of the pass, so nothing is
                                // sent for this segment.
                                if (clsVariables.gblnNSE == true && clsVariables.gblnBSE == false)
                                {
                                    if (_NSE == true)
                                    {
                                        _reqFileOrd.Exchange = "NSE";
                                        _reqFileOrd.Exch = "NSE";
                                        clsMain.gobjFrmMdi.mblnNseFileEqOrdDone = DownladStatus.REQUESTED;
                                        clsMain.gobjFrmMdi.mblnBseFileEqOrdDone = DownladStatus.NONE;
                                    }
                                    else
                                    {
                                        clsMain.gobjFrmMdi.mblnNseFileEqOrdDone = DownladStatus.NONE;
                                        clsMain.gobjFrmMdi.mblnBseFileEqOrdDone = DownladStatus.NONE;
                                        continue;
                                    }
                                }

                                else if (clsVariables.gblnNSE == false && clsVariables.gblnBSE == true)
                                {
                                    if (_BSE == true)
                                    {
                                        _reqFileOrd.Exchange = "BSE";
                                        _reqFileOrd.Exch = "BSE";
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
                            // Exits the switch with Exchange, Exch and _scCode set. The common
                            // request fields are filled after the switch.
                            break;


                        // Derivatives follow the same exchange rules as equity, with code "D", the
                        // derivatives transcode and the Drv status flags.
                        case 1:
                            _scCode = "D";
                            _reqFileOrd.Transcode = Convert.ToInt16( clsConstantsEnums.EnumInternalTranscode.DRV_FILE_WISE_ORDERS_UPDATE_REQUEST);
                            if (clsVariables.gblnBSEDrv == true && clsVariables.gblnNSEDrv == true)
                            {
                                if (_NSEDrv == true && _BSEDrv == true)
                                {
                                    _reqFileOrd.Exchange = "NSE";
                                    _reqFileOrd.Exch = "ALL";
                                    clsMain.gobjFrmMdi.mblnNseFileDrvOrdDone = DownladStatus.REQUESTED;
                                    clsMain.gobjFrmMdi.mblnBseFileDrvOrdDone = DownladStatus.REQUESTED;
                                }
                                else if (_NSEDrv == true && _BSEDrv == false)
                                {
                                    _reqFileOrd.Exchange = "NSE";
                                    _reqFileOrd.Exch = "NSE";
                                    clsMain.gobjFrmMdi.mblnNseFileDrvOrdDone = DownladStatus.REQUESTED;
                                    clsMain.gobjFrmMdi.mblnBseFileDrvOrdDone = DownladStatus.NONE;
                                }
                                else if (_NSEDrv == false && _BSEDrv == true)
                                {
                                    _reqFileOrd.Exchange = "BSE";
                                    _reqFileOrd.Exch = "BSE";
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
                                        _reqFileOrd.Exchange = "NSE";
                                        _reqFileOrd.Exch = "NSE";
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

                                else if (clsVariables.gblnNSEDrv == false && clsVariables.gblnBSEDrv == true)
                                {
                                    if (_BSEDrv == true)
                                    {
                                        _reqFileOrd.Exchange = "BSE";
                                        _reqFileOrd.Exch = "BSE";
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
                            break;

                        //Currency
                        case 2:
                            _scCode = "F";
                            _reqFileOrd.Transcode =Convert.ToInt16( clsConstantsEnums.EnumInternalTranscode.CDX_FILE_WISE_ORDERS_UPDATE_REQUEST);
                            if (clsVariables.gblnBSECdx == true && clsVariables.gblnNSECdx == true)
                            {
                                if (_NSECdx == true && _BSECdx == true)
                                {
                                    _reqFileOrd.Exchange = "NSE";
                                    _reqFileOrd.Exch = "ALL";
                                    clsMain.gobjFrmMdi.mblnNseFileCdxOrdDone = DownladStatus.REQUESTED;
                                    clsMain.gobjFrmMdi.mblnBseFileCdxOrdDone = DownladStatus.REQUESTED;
                                }
                                else if (_NSECdx == true && _BSECdx == false)
                                {
                                    _reqFileOrd.Exchange = "NSE";
                                    _reqFileOrd.Exch = "NSE";
                                    clsMain.gobjFrmMdi.mblnNseFileCdxOrdDone = DownladStatus.REQUESTED;
                                    clsMain.gobjFrmMdi.mblnBseFileCdxOrdDone = DownladStatus.NONE;
                                }
                                else if (_NSECdx == false && _BSECdx == true)
                                {
                                    _reqFileOrd.Exchange = "BSE";
                                    _reqFileOrd.Exch = "BSE";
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
                                        _reqFileOrd.Exchange = "NSE";
                                        _reqFileOrd.Exch = "NSE";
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

                                else if (clsVariables.gblnNSECdx == false && clsVariables.gblnBSECdx == true)
                                {
                                    if (_BSECdx == true)
                                    {
                                        _reqFileOrd.Exchange = "BSE";
                                        _reqFileOrd.Exch = "BSE";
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
                            break;
                    }
                    // Segment carries the one-letter code chosen in the case above, and the tests
                    // that follow branch on it.
                    _reqFileOrd.Segment = _scCode;
                    // SeqNumber comes from the position variable for the segment. All three are
                    // still 0 at this point.
                    if (_scCode == "E")
                    {
                        _reqFileOrd.SeqNumber = _nseEqPos;
                    }
                    else if (_scCode == "D")
                    {
                        _reqFileOrd.SeqNumber = _nseDrvPos;
                    }
                    else if (_scCode == "F")
                    {
                        _reqFileOrd.SeqNumber = _nseCdxPos;
                    }
                    // excg stays empty for a combined "ALL" request and holds the single exchange
                    // name otherwise. That value is passed to TcpDeleteLdb.
                    string excg = string.Empty;
                    if (_reqFileOrd.Exch != "ALL")
                    {
                        excg = _reqFileOrd.Exch;
                    }
                    // The segment's order/trade store and its pending-order store are both cleared
                    // with "O" before the request is serialised and sent.
                    if (_reqFileOrd.Segment == "E")
                    {
                        TcpDeleteLdb(_ordersTradesE, excg, "O");
                        TcpDeleteLdb(_pendingOrders, excg, "O");
                    }
                    else if (_reqFileOrd.Segment == "D")
                    {
                        TcpDeleteLdb(_ordersTradesD, excg, "O");
                        TcpDeleteLdb(_pendingDrvOrders, excg, "O");
                    }

                    else if (_reqFileOrd.Segment == "F")
                    {
                        TcpDeleteLdb(_ordersTradesC, excg, "O");
                        TcpDeleteLdb(_pendingCdxOrders, excg, "O");
                    }

                    DateTime _dtlastUpdTime;
                    _dtlastUpdTime = default(DateTime);

                    // A fixed reference time is used instead of a stored last-update time, so
                    // every request carries the same LastUpdTime.
                    _dtlastUpdTime = new DateTime(1980, 12, 31, 0, 0, 0);

                    InteractiveStructure.INT_TIMESTAMP _intTimestamp;
                    _intTimestamp = default(InteractiveStructure.INT_TIMESTAMP);

                    // The four-digit year string is split, with the first two digits going into
                    // Century and the last two into Year. For the fixed year here that gives
                    // Century 19 and Year 80, while Day is 31, month 12 and the time fields are 0.
                    // Each char holds the numeric value, not a digit character.
                    _intTimestamp.Century = (char)Convert.ToInt16(_dtlastUpdTime.Year.ToString().Substring(0, 2));
                    _intTimestamp.Day = (char)_dtlastUpdTime.Day;
                    _intTimestamp.Hour = (char)_dtlastUpdTime.Hour;
                    _intTimestamp.Minute = (char)_dtlastUpdTime.Minute;
                    _intTimestamp.second = (char)_dtlastUpdTime.Second;
                    _intTimestamp.month = (char)_dtlastUpdTime.Month;
                    _intTimestamp.Year = (char)Convert.ToInt16(_dtlastUpdTime.Year.ToString().Substring(2, 2));
                    _intTimestamp.Filler = 'Z';

                    // EntityId comes from the global entity and Type from the logged-in user's
                    // type as text. Operation "U" and IncFull "F" are fixed, and the remaining
                    // fields are zero or empty.
                    _reqFileOrd.EntityId = clsVariables.gstrEntityID;
                    _reqFileOrd.LastUpdTime = _intTimestamp;
                    _reqFileOrd.Operation = "U";
                    _reqFileOrd.Type = clsBALCommon.gobjclsLogin.UserType.ToString();
                    _reqFileOrd.IncFull = "F";
                    _reqFileOrd.OiNo = 0;
                    _reqFileOrd.Reserved1 = string.Empty;
                    _reqFileOrd.Reserved2 = 0;

                   

                    // The request is serialised and sent through the main MDI instance. The loop
                    // moves on to the next segment without waiting for a response, so statuses
                    // stay at REQUESTED when the method returns.
                    _reqByteFileOrd = _reqFileOrd.SendOrdersFileRequest(); //requestfile Server
                    clsMain.gobjFrmMdi.SendDataToOrs(_reqByteFileOrd);
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the loop, is logged at criticality 3, and still leads to a
                // true return. Segments sent before the failure are not undone.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MANDATORY_LOG, "Update File wise TCP Request", string.Empty,
                    ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_3,
                    clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.RESPONSE);
            }
            return _retVal;
        }

        #endregion Update Request

        #region Switch

        /// <summary>
        /// Opens the switch order entry for a holding, identified by ISIN, exchange, settlement and
        /// client. The flag is cleared first, so the first branch always runs and a new
        /// frmSwitchOrder is built on every call. The form is shown only when its scheme is
        /// available, its switch flag is "Y" and its ELSS flag is "N". Any other result shows a
        /// message and returns, leaving the built form assigned but not shown.
        /// </summary>
        public void OpenSwitchOrderEntryFromDemat(string ISIN,double Quantity,string SwitchInd ,string clientId, string lsSett, string Exchange)
        {
            System.Text.StringBuilder _sbError = new System.Text.StringBuilder();
            clsVariables.isSwitchOrderLoaded = false;
            try
            {
                // _sbError collects the start time and scheme id. It is only written out when the
                // catch block logs an exception.
                _sbError.Append("Time of starting: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:ff"));
                _sbError.Append(Environment.NewLine + "Switch Click - Scheme Id: " + ISIN);
                if (clsVariables.isSwitchOrderLoaded == false)
                {
                    // The new form takes the shared socket layer and is owned by the MDI. It is
                    // populated and given the client id before its availability and flag
                    // properties are checked.
                    clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF = new frmSwitchOrder(mobjSocketLayer);
                    clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.PopulateSwitchOrderfromDemat(ISIN, Exchange, lsSett);
                    clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.SetClientId(clientId);
                    if (clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.PropIsSchemeAvailable == true)
                    {
                        if (clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.PropSwitchFlag == "Y")
                        {
                                if (clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.PropELSSFlag == "N")
                                {
                                    // Showing the form, focusing the amount box and setting
                                    // isSwitchOrderLoaded happen only when all three checks pass.
                                    clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.Show();
                                    clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.txtSwitchAmt.Focus();
                                    clsVariables.isSwitchOrderLoaded = true;
                                }
                                else
                                {
                                    MessageBox.Show("Switch is not allowed on ELSS Scheme.", clsVariables.gstrCaption, MessageBoxButtons.OK);
                                    return;
                                }
                        }
                        else
                        {
                            MessageBox.Show("Switch Out is not allowed on this Scheme.", clsVariables.gstrCaption, MessageBoxButtons.OK);
                            return;
                        }

                    }
                    else
                    {
                        MessageBox.Show("Scheme details are not present in database.", clsVariables.gstrCaption, MessageBoxButtons.OK);
                        return;
                    }

                 }
                else
                {
                    // Closes and releases the current form, then rebuilds it with the same checks
                    // and messages as the branch above.
                    clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.Close();
                    clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF = null;
                    clsVariables.isSwitchOrderLoaded = false;
                    if (clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF == null == true)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF = new frmSwitchOrder(mobjSocketLayer);
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.Owner = clsMain.gobjFrmMdi;
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.PopulateSwitchOrderfromDemat(ISIN, Exchange,lsSett);
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.SetClientId(clientId);
                        if (clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.PropIsSchemeAvailable == true)
                        {
                            if (clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.PropSwitchFlag == "Y")
                            {
                                    if (clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.PropELSSFlag == "N")
                                    {
                                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.Show();
                                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.txtSwitchAmt.Focus();
                                        clsVariables.isSwitchOrderLoaded = true;
                                    }
                                    else
                                    {
                                        MessageBox.Show("Switch is not allowed on ELSS Scheme.", clsVariables.gstrCaption, MessageBoxButtons.OK);
                                        return;
                                    }
                            }
                            else
                            {
                                MessageBox.Show("Switch Out is not allowed on this Scheme.", clsVariables.gstrCaption, MessageBoxButtons.OK);
                                return;
                            }

                        }
                        else
                        {
                            MessageBox.Show("Scheme details are not present in database.", clsVariables.gstrCaption, MessageBoxButtons.OK);
                            return;
                        }
                    }
                }

                // Reached only when the form was shown, since every failed check returns earlier.
                // The loop spins with DoEvents so the UI keeps processing messages until
                // isFolioRespReceived is true. This method never sets that flag, and if it is
                // already true there is no wait.
                if (clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.PropIsSchemeAvailable == true)
                {
                    while (clsVariables.isFolioRespReceived == false)
                    {
                        //Just keep looping
                        Application.DoEvents();
                    }
                    // After the folio response, the source folio and settlement type selectors are
                    // locked so they keep the values filled from the holding.
                    clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.cboFolioFrom.Enabled = false;
                    clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.cboSettType.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // The log uses the label "frmMDI:btnSwitch_Click" and includes the start time and
                // scheme id from _sbError.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MANDATORY_LOG, "frmMDI:btnSwitch_Click", _sbError.ToString(), ex,
                    string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_0,
                    clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.RESPONSE);

            }
        }

        /// <summary>
        /// Menu handler that only opens the switch query form. _sbError is never appended to, so a
        /// logged failure carries empty details.
        /// </summary>
        private void mnuSwitchOrderBook_Click(object sender, EventArgs e)
        {
            System.Text.StringBuilder _sbError = new System.Text.StringBuilder();
            try
            {
                OpenfrmSwitchQueryMF();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MANDATORY_LOG, "frmMDI:mnuSwitchOrderBook_Click", _sbError.ToString(), ex,
                    string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_0,
                    clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.RESPONSE);

            }

        }

        /// <summary>
        /// Closes any open switch query form and then creates, owns and shows a new one, so only
        /// one instance is shown at a time. The order book is handed the new query form before it
        /// is closed.
        /// </summary>
        public void OpenfrmSwitchQueryMF()
        {
            try
            {
                if (clsVariables.isSwitchQueryLoaded == true)
                {
                    gobjfrmSwitchOrderQueryMF.Close();
                    clsVariables.isSwitchQueryLoaded = false;
                }

                // After the close above, the flag is always false here, so a new query form is
                // created on every call.
                if (clsVariables.isSwitchQueryLoaded == false)
                {
                    gobjfrmSwitchOrderQueryMF = new frmSwitchOrderQuery(mobjSocketLayer);
                    gobjfrmSwitchOrderQueryMF.Owner = clsMain.gobjFrmMdi;
                    gobjfrmSwitchOrderQueryMF.ShowInTaskbar = false;
                    // Focus is requested on the exchange combo before Show, and the loaded flag is
                    // set before the form appears.
                    gobjfrmSwitchOrderQueryMF.cmbExcgId.Focus();
                    clsVariables.isSwitchQueryLoaded = true;
                    gobjfrmSwitchOrderQueryMF.Show();
                   
                    // generateQueryForm runs whenever a book form reference exists, even if that
                    // book was closed earlier. It runs before the book is closed below.
                    if (gobjfrmSwitchOrderBookMF != null)
                    {
                        gobjfrmSwitchOrderBookMF.generateQueryForm(gobjfrmSwitchOrderQueryMF);
                    }
                }

                //close order book if open
                if (clsVariables.isSwitchOrderBookLoaded == true)
                {
                    gobjfrmSwitchOrderBookMF.Close();
                    clsVariables.isSwitchOrderBookLoaded = false;
                }
                
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MANDATORY_LOG, "frmMDI", "OpenfrmSwitchQueryMF", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.CRITICALITY_0, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty,
                    clsConstantsEnums.EnumRequestType.RESPONSE);
            }
        }

        /// <summary>
        /// Mirrors OpenfrmSwitchQueryMF for STP orders, using the STP query/book forms and their
        /// own loaded flags.
        /// </summary>
        public void OpenfrmSTPOrderQueryMF()
        {
            try
            {
                if (clsVariables.isSTPOrderQueryLoaded == true)
                {
                    gobjfrmSTPOrderQueryMF.Close();
                    clsVariables.isSTPOrderQueryLoaded = false;
                    
                }

                if (clsVariables.isSTPOrderQueryLoaded == false)
                {
                    gobjfrmSTPOrderQueryMF = new frmSTPOrderQuery(mobjSocketLayer);
                    gobjfrmSTPOrderQueryMF.Owner = clsMain.gobjFrmMdi;
                    gobjfrmSTPOrderQueryMF.ShowInTaskbar = false;
                    gobjfrmSTPOrderQueryMF.cmbExcgId.Focus();
                    clsVariables.isSTPOrderQueryLoaded = true;
                    gobjfrmSTPOrderQueryMF.Show();

                    // As with the switch query, the STP book receives the new query form first and
                    // is closed afterwards if its loaded flag is set.
                    if (gobjfrmSTPOrderBookMF != null)
                    {
                        gobjfrmSTPOrderBookMF.generateQueryForm(gobjfrmSTPOrderQueryMF);
                    }
                }

                //close order book if open
                if (clsVariables.isSTPOrderBookLoaded == true)
                {
                    gobjfrmSTPOrderBookMF.Close();
                    clsVariables.isSTPOrderBookLoaded = false;
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MANDATORY_LOG, "frmMDI", "OpenfrmSTPOrderQueryMF", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.CRITICALITY_0, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty,
                    clsConstantsEnums.EnumRequestType.RESPONSE);
            }
        }

        #endregion Switch

        #region"Quick Sip Template"
        /// <summary>
        /// Does nothing unless gblnDIYSIPAllow is set. An existing template form that is not yet
        /// disposed is unloaded first, then a new one is created, owned by the MDI, centred on
        /// screen, shown and given focus.
        /// </summary>
        private void mnuCreateQuickSIPRequest_Click(object sender, EventArgs e)
        {
            try
            {
                if (clsVariables.gblnDIYSIPAllow)
                {
                    if (gobjfrmQuickSIPTemplate != null)
                    {
                        // The IsDisposed check keeps UnloadForm from being called on a form that
                        // has already been closed and disposed.
                        if (!gobjfrmQuickSIPTemplate.IsDisposed)
                        {
                            gobjfrmQuickSIPTemplate.UnloadForm();
                        }
                    }
                    gobjfrmQuickSIPTemplate = new frmQuickSIPTemplate();
                    gobjfrmQuickSIPTemplate.Owner = clsMain.gobjFrmMdi;
                    gobjfrmQuickSIPTemplate.StartPosition = FormStartPosition.CenterScreen;
                    gobjfrmQuickSIPTemplate.Show();
                    gobjfrmQuickSIPTemplate.SetFocus();
                }
            }
            catch (Exception ex)
            {
                // Exceptions from building or showing the template form are logged at criticality
                // 0 and not rethrown.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MANDATORY_LOG, "frmMDI", "mnuCreateQuickSIPRequest_Click", ex,
                    string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_0,
                    clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.RESPONSE);
            }

        }
        #endregion
    }
}
