/*
 * Shows a grid of stock index figures for the NSE and BSE exchanges, fetched through the shared
 * socket layer. Loading the form, or pressing Refresh, sends one request for each exchange that
 * the global flags allow. A header response then allocates that exchange's record buffer and
 * zeroes its counters, and each data response appends its records to the buffer. When a data
 * packet with Datatype "T" arrives, the grid grows and ShowMIIData writes the buffered records
 * from the shared rowNum onward, so one exchange's rows follow the other's. Close and Escape
 * detach the two socket handlers and clear the main window's reference to this form.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using TraderWorkstation.Resources;

namespace EvtaNo.BNCSUI
{
    public partial class frmIndInq : System.Windows.Forms.Form
    {

        /// <summary>
        /// Socket layer passed in by the caller. Its two MII response events are subscribed on load
        /// and unsubscribed on Close or Escape.
        /// </summary>
        clsSocketLayer mobjSocket;

        /// <summary>
        /// Per-exchange record buffers. Each stays null until a header response for that exchange
        /// allocates it with NoOfPacket * 5 slots. A data packet handled before that hits the null
        /// array, and the catch in the data handler only logs it.
        /// </summary>
        SUB_MULTI_INDEX_RESP[] _mulNSEIndexRespArray;
        SUB_MULTI_INDEX_RESP[] _mulBSEIndexRespArray;

        /// <summary>
        /// Running count of records taken from data packets since the last header or "T" flush. The
        /// copy loop uses it as its offset, and the flush adds this many rows to the grid.
        /// </summary>
        private int _nseIndexCnt; // to ckeck how many rcvd
        private int _bseIndexCnt; // how many rcvd
        /// <summary>
        /// Number of filled slots in the NSE and BSE buffers. ShowMIIData reads this many records
        /// and then sets the count back to 0.
        /// </summary>
        private int _nseTotRecs; // how many  rcvd
        private int _bseTotRecs;
        /// <summary>
        /// Next grid row to write. Both exchanges share it, so their rows stack one after the
        /// other. It is reset to 0 wherever the grid is cleared or the form closes.
        /// </summary>
        private int rowNum;


        //Grid ColConstants for Spot 

        private int _exch = 1;
        /// <summary>
        /// Grid column positions run from 0 to 12, one for each of the 13 columns set in
        /// InitializeResources. The index name goes in column 0 and the exchange in column 1.
        /// </summary>
        private int _index = 0;
        private int _currInd = 2;
        private int _highVal = 3;
        private int _lowVal = 4;
        private int _open = 5;
        private int _close = 6;
        private int _pctChange = 7;
        private int _yearHigh = 8;
        private int _yearLow = 9;
        private int _ups = 10;
        private int _downs = 11;
        private int _datenTime = 12;

        /// <summary>
        /// InitializeResources runs after InitializeComponent because it sets texts and grid
        /// settings on the controls created there.
        /// </summary>
        public frmIndInq(clsSocketLayer mobjSocket)
        {
            InitializeComponent();
            InitializeResources();

            // The buffers are allocated only by header responses; see
            // mobjSocket_TC_INT_MII_HEADER_RESP.
            _mulNSEIndexRespArray = null;
            _mulBSEIndexRespArray = null;

            this.mobjSocket = mobjSocket;


        }

        /// <summary>
        /// Adds one more bit to the extended window style of every handle this form creates.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Demands unmanaged-code permission before the base parameters are read; if the
                // demand fails, the getter throws instead of returning parameters.
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams cp = base.CreateParams;
                cp.ExStyle = cp.ExStyle | 33554432;
                return cp;
            }
        }


      


     

        /// <summary>
        /// The counters are zeroed before the handlers are attached, so the first packets start
        /// from an empty state.
        /// </summary>
        private void frmIndInq_Load(object sender, EventArgs e)
        {
            _nseIndexCnt = 0;
            _bseIndexCnt = 0;
            _nseTotRecs = 0;
            _bseTotRecs = 0;
            rowNum = 0;

            try
            {
                // The handlers are attached before any request is sent; an event raised before
                // this point would not reach this form.
                mobjSocket.TC_INT_MII_HEADER_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_MII_HEADER_RESP);
                mobjSocket.TC_INT_MII_DATA_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_MII_DATA_RESP);

                // For each exchange, at most one request goes out: the "E" segment when its equity
                // flag is set, otherwise "D" when its derivatives flag is set. With neither flag,
                // nothing is sent for that exchange.
                if (clsVariables.gblnNSE) SendMIIReq("NSE", "E");
                else if (clsVariables.gblnNSEDrv) SendMIIReq("NSE", "D");
                if (clsVariables.gblnBSE) SendMIIReq("BSE", "E");
                else if (clsVariables.gblnBSEDrv) SendMIIReq("BSE", "D");
                SettingsManager.SetFormPosition(this, new RaldeVia.MiraVex.clsConstantsEnums.EnumFormPosition());

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                       clsConstantsEnums.EnumLogFOR.UI,
                       "frmIndInq " + this.Name,
                       String.Empty, ex, String.Empty,
                       clsConstantsEnums.EnumCriticality.Critical,
                       clsConstantsEnums.EnumRespOutputColor.Row1,
                       String.Empty,
                       clsConstantsEnums.EnumRequestType.SendMessage);
            }
        }

        /// <summary>
        /// Builds an internal request header for one exchange and segment, serializes it to raw
        /// bytes and sends it through the main window. Any exception is logged with no criticality
        /// and not rethrown, so the caller goes on to the next exchange.
        /// </summary>
        private void SendMIIReq(string privilage, string segment)
        {


            try
            {
                INT_REQUEST_HEADER objhead;
                objhead = new INT_REQUEST_HEADER();
                // These are fixed-width char fields. The exchange name is space-padded to 6 chars
                // ("NSE" becomes "NSE   "), and the segment is padded to 1.
                objhead.ExcgId = privilage.PadRight(6).ToCharArray();
                objhead.Segment  = segment.PadRight(1).ToCharArray();
                // The transaction code is the enum value narrowed to Int16 for the header field.
                objhead.InternalTransCode  = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TCINTMIIREQ);
                // The length is the marshalled size of the header itself, since the header is the
                // only thing serialized for this request.
                objhead.MsgLength = (System.Int16)Marshal.SizeOf(objhead);
                objhead.SeqNo = 1010;
                objhead.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                objhead.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // Twiddle is called after every field is set and before RawSerialize, so it works
                // on the finished values.
                objhead.Twiddle();

                // Serialization happens only after Twiddle; this byte array is what SendDataToOrs
                // receives.
                byte[] sendBytes = clsBALCommon.RawSerialize(objhead);
                clsMain.gobjFrmMdi.SendDataToOrs(sendBytes);

            }
            catch (Exception e)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                     clsConstantsEnums.EnumLogFOR.UI,
                     String.Empty,
                     String.Empty, e, String.Empty,
                     clsConstantsEnums.EnumCriticality.None,
                     clsConstantsEnums.EnumRespOutputColor.Row1,
                     String.Empty,
                     clsConstantsEnums.EnumRequestType.SendMessage);
            }
        }




        /// <summary>
        /// Initialize Resources for given form vide Language indepedant
        /// </summary>
        private void InitializeResources()
        {
            try
            {

                Form frm = this;
                // Applies the shared modal-form settings. The form is passed by ref because the
                // helper takes a Form reference.
                clsUICommon.GetFormSettings(ref frm, clsConstantsEnums.EnumFormWindowType.Modal);

                btnRefresh.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmIndInq_btnRefresh");
                btnClose.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmIndInq_btnClose");

                // Saved column settings are loaded under the key "MulIndexInquiry" first. The
                // assignments that follow then leave the grid with 13 columns and no rows.
                SettingsManager.LoadFarPointColumnSettting(fpsIndInq_Sheet1, "MulIndexInquiry");
                fpsIndInq_Sheet1.ColumnCount = 13;
                fpsIndInq_Sheet1.RowCount = 0;
                // Centers the text of the column header row.
                fpsIndInq_Sheet1.ColumnHeader.Rows[0].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;


            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                      clsConstantsEnums.EnumLogFOR.UI,
                      string.Empty,
                      String.Empty, ex, String.Empty,
                      clsConstantsEnums.EnumCriticality.None,
                      clsConstantsEnums.EnumRespOutputColor.Row1,
                      string.Empty,
                      clsConstantsEnums.EnumRequestType.SendMessage);
            }

        }
        
        /// <summary>
        /// Writes the buffered records of one exchange into the grid, one row per record, starting
        /// at rowNum and advancing it. The caller must already have raised RowCount enough to hold
        /// them. An exchId other than "NSE" or "BSE" writes nothing.
        /// </summary>
        private void ShowMIIData(string exchId)
        {
            try
            {
                if (exchId == "NSE")
                {
                    
                    // Reads _nseTotRecs slots rather than the array length, so unfilled trailing
                    // slots of the NoOfPacket*5 buffer are skipped.
                    for (int idx = 0; idx < _nseTotRecs; idx++)
                    {
                        // The name is uppercased before the comparison, so any casing of INDIA VIX
                        // matches. That row passes 4 as the Moneyformat precision argument for
                        // every value column; all other NSE rows pass 2.
                        if (clsBALCommon.gobjclsFunction.getString(_mulNSEIndexRespArray[idx].IndexName).ToUpper() == "INDIA VIX")
                        {
                            fpsIndInq_Sheet1.Cells[rowNum, _index].Value = clsBALCommon.gobjclsFunction.getString(_mulNSEIndexRespArray[idx].IndexName);
                            fpsIndInq_Sheet1.Cells[rowNum, _exch].Value = clsBALCommon.gobjclsFunction.getString(_mulNSEIndexRespArray[idx].ExchId);
                            if (_mulNSEIndexRespArray[idx].IndexVal.ToString() != string.Empty)
                            {
                                fpsIndInq_Sheet1.Cells[rowNum, _currInd].Value = clsBALCommon.gobjclsFunction.Moneyformat((_mulNSEIndexRespArray[idx].IndexVal).ToString(), 4);
                            }
                            if (_mulNSEIndexRespArray[idx].HighIndexVal.ToString() != string.Empty)
                            {
                                fpsIndInq_Sheet1.Cells[rowNum, _highVal].Value = clsBALCommon.gobjclsFunction.Moneyformat((_mulNSEIndexRespArray[idx].HighIndexVal).ToString(), 4);
                            }
                            if (_mulNSEIndexRespArray[idx].LowIndexVal.ToString() != string.Empty)
                            {
                                fpsIndInq_Sheet1.Cells[rowNum, _lowVal].Value = clsBALCommon.gobjclsFunction.Moneyformat((_mulNSEIndexRespArray[idx].LowIndexVal).ToString(), 4);
                            }
                            if (_mulNSEIndexRespArray[idx].OpeningIndex.ToString() != string.Empty)
                            {
                                fpsIndInq_Sheet1.Cells[rowNum, _open].Value = clsBALCommon.gobjclsFunction.Moneyformat((_mulNSEIndexRespArray[idx].OpeningIndex).ToString(), 4);
                            }
                            if (_mulNSEIndexRespArray[idx].ClosingIndex.ToString() != string.Empty)
                            {
                                fpsIndInq_Sheet1.Cells[rowNum, _close].Value = clsBALCommon.gobjclsFunction.Moneyformat((_mulNSEIndexRespArray[idx].ClosingIndex).ToString(), 4);

                            }
                            if (_mulNSEIndexRespArray[idx].PctChange.ToString() != string.Empty)
                            {
                                fpsIndInq_Sheet1.Cells[rowNum, _pctChange].Value = clsBALCommon.gobjclsFunction.Moneyformat((_mulNSEIndexRespArray[idx].PctChange).ToString(), 4);
                            }
                            if (_mulNSEIndexRespArray[idx].YearlyHigh.ToString() != string.Empty)
                            {
                                fpsIndInq_Sheet1.Cells[rowNum, _yearHigh].Value = clsBALCommon.gobjclsFunction.Moneyformat((_mulNSEIndexRespArray[idx].YearlyHigh).ToString(), 4);
                            }
                            if (_mulNSEIndexRespArray[idx].YearlyLow.ToString() != string.Empty)
                            {
                                fpsIndInq_Sheet1.Cells[rowNum, _yearLow].Value = clsBALCommon.gobjclsFunction.Moneyformat((_mulNSEIndexRespArray[idx].YearlyLow).ToString(), 4);
                            }

                            if (_mulNSEIndexRespArray[idx].NoUps.ToString() != string.Empty)
                            {
                                // Advance and decline counts are written as plain strings, without
                                // Moneyformat.
                                fpsIndInq_Sheet1.Cells[rowNum, _ups].Value = (_mulNSEIndexRespArray[idx].NoUps).ToString();
                            }
                            if (_mulNSEIndexRespArray[idx].NoDowns.ToString() != string.Empty)
                            {
                                fpsIndInq_Sheet1.Cells[rowNum, _downs].Value = (_mulNSEIndexRespArray[idx].NoDowns).ToString();
                            }
                            if (_mulNSEIndexRespArray[idx].IndexTime.Year.ToString() != string.Empty)
                            {
                                // The index time goes through ConvertToDateTime and is stored in
                                // its string form.
                                fpsIndInq_Sheet1.Cells[rowNum, _datenTime].Value = clsBALCommon.ConvertToDateTime(_mulNSEIndexRespArray[idx].IndexTime).ToString();
                            }
                        }
                        else
                        {
                            fpsIndInq_Sheet1.Cells[rowNum, _index].Value = clsBALCommon.gobjclsFunction.getString(_mulNSEIndexRespArray[idx].IndexName);
                            fpsIndInq_Sheet1.Cells[rowNum, _exch].Value = clsBALCommon.gobjclsFunction.getString(_mulNSEIndexRespArray[idx].ExchId);
                            if (_mulNSEIndexRespArray[idx].IndexVal.ToString() != string.Empty)
                            {
                                fpsIndInq_Sheet1.Cells[rowNum, _currInd].Value = clsBALCommon.gobjclsFunction.Moneyformat((_mulNSEIndexRespArray[idx].IndexVal).ToString(), 2);
                            }
                            if (_mulNSEIndexRespArray[idx].HighIndexVal.ToString() != string.Empty)
                            {
                                fpsIndInq_Sheet1.Cells[rowNum, _highVal].Value = clsBALCommon.gobjclsFunction.Moneyformat((_mulNSEIndexRespArray[idx].HighIndexVal).ToString(), 2);
                            }
                            if (_mulNSEIndexRespArray[idx].LowIndexVal.ToString() != string.Empty)
                            {
                                fpsIndInq_Sheet1.Cells[rowNum, _lowVal].Value = clsBALCommon.gobjclsFunction.Moneyformat((_mulNSEIndexRespArray[idx].LowIndexVal).ToString(), 2);
                            }
                            if (_mulNSEIndexRespArray[idx].OpeningIndex.ToString() != string.Empty)
                            {
                                fpsIndInq_Sheet1.Cells[rowNum, _open].Value = clsBALCommon.gobjclsFunction.Moneyformat((_mulNSEIndexRespArray[idx].OpeningIndex).ToString(), 2);
                            }
                            if (_mulNSEIndexRespArray[idx].ClosingIndex.ToString() != string.Empty)
                            {
                                fpsIndInq_Sheet1.Cells[rowNum, _close].Value = clsBALCommon.gobjclsFunction.Moneyformat((_mulNSEIndexRespArray[idx].ClosingIndex).ToString(), 2);

                            }
                            if (_mulNSEIndexRespArray[idx].PctChange.ToString() != string.Empty)
                            {
                                fpsIndInq_Sheet1.Cells[rowNum, _pctChange].Value = clsBALCommon.gobjclsFunction.Moneyformat((_mulNSEIndexRespArray[idx].PctChange).ToString(), 2);
                            }
                            if (_mulNSEIndexRespArray[idx].YearlyHigh.ToString() != string.Empty)
                            {
                                fpsIndInq_Sheet1.Cells[rowNum, _yearHigh].Value = clsBALCommon.gobjclsFunction.Moneyformat((_mulNSEIndexRespArray[idx].YearlyHigh).ToString(), 2);
                            }
                            if (_mulNSEIndexRespArray[idx].YearlyLow.ToString() != string.Empty)
                            {
                                fpsIndInq_Sheet1.Cells[rowNum, _yearLow].Value = clsBALCommon.gobjclsFunction.Moneyformat((_mulNSEIndexRespArray[idx].YearlyLow).ToString(), 2);
                            }

                            if (_mulNSEIndexRespArray[idx].NoUps.ToString() != string.Empty)
                            {
                                fpsIndInq_Sheet1.Cells[rowNum, _ups].Value = (_mulNSEIndexRespArray[idx].NoUps).ToString();
                            }
                            if (_mulNSEIndexRespArray[idx].NoDowns.ToString() != string.Empty)
                            {
                                fpsIndInq_Sheet1.Cells[rowNum, _downs].Value = (_mulNSEIndexRespArray[idx].NoDowns).ToString();
                            }
                            if (_mulNSEIndexRespArray[idx].IndexTime.Year.ToString() != string.Empty)
                            {
                                fpsIndInq_Sheet1.Cells[rowNum, _datenTime].Value = clsBALCommon.ConvertToDateTime(_mulNSEIndexRespArray[idx].IndexTime).ToString();
                            }
                        }
                        // Each record takes one grid row. For example, starting at rowNum 0 with 8
                        // records leaves rowNum at 8 for the next exchange.
                        rowNum++;
                    }
                    // Clears the filled count so the same records are not written again. The
                    // buffer itself stays until the next header replaces it.
                    _nseTotRecs = 0;
                }
                else if (exchId == "BSE")
                {
                    // BSE records have no special-case row; every value column passes 2 as the
                    // precision argument.
                    for (int idx = 0; idx < _bseTotRecs ; idx++)
                    {
                        fpsIndInq_Sheet1.Cells[rowNum, _index].Value = clsBALCommon.gobjclsFunction.getString(_mulBSEIndexRespArray[idx].IndexName);
                        fpsIndInq_Sheet1.Cells[rowNum, _exch].Value = clsBALCommon.gobjclsFunction.getString(_mulBSEIndexRespArray[idx].ExchId);
                        if (_mulBSEIndexRespArray[idx].IndexVal.ToString() != string.Empty)
                        {
                            fpsIndInq_Sheet1.Cells[rowNum, _currInd].Value = clsBALCommon.gobjclsFunction.Moneyformat((_mulBSEIndexRespArray[idx].IndexVal).ToString(), 2);
                        }
                        if (_mulBSEIndexRespArray[idx].HighIndexVal.ToString() != string.Empty)
                        {
                            fpsIndInq_Sheet1.Cells[rowNum, _highVal].Value = clsBALCommon.gobjclsFunction.Moneyformat((_mulBSEIndexRespArray[idx].HighIndexVal).ToString(), 2);
                        }
                        if (_mulBSEIndexRespArray[idx].LowIndexVal.ToString() != string.Empty)
                        {
                            fpsIndInq_Sheet1.Cells[rowNum, _lowVal].Value = clsBALCommon.gobjclsFunction.Moneyformat((_mulBSEIndexRespArray[idx].LowIndexVal).ToString(), 2);
                        }
                        if (_mulBSEIndexRespArray[idx].OpeningIndex.ToString() != string.Empty)
                        {
                            fpsIndInq_Sheet1.Cells[rowNum, _open].Value = clsBALCommon.gobjclsFunction.Moneyformat((_mulBSEIndexRespArray[idx].OpeningIndex).ToString(), 2);
                        }
                        if (_mulBSEIndexRespArray[idx].ClosingIndex.ToString() != string.Empty)
                        {
                            fpsIndInq_Sheet1.Cells[rowNum, _close].Value = clsBALCommon.gobjclsFunction.Moneyformat((_mulBSEIndexRespArray[idx].ClosingIndex).ToString(), 2);

                        }
                        if (_mulBSEIndexRespArray[idx].PctChange.ToString() != string.Empty)
                        {
                            fpsIndInq_Sheet1.Cells[rowNum, _pctChange].Value = clsBALCommon.gobjclsFunction.Moneyformat((_mulBSEIndexRespArray[idx].PctChange).ToString(), 2);
                        }
                        if (_mulBSEIndexRespArray[idx].YearlyHigh.ToString() != string.Empty)
                        {
                            fpsIndInq_Sheet1.Cells[rowNum, _yearHigh].Value = clsBALCommon.gobjclsFunction.Moneyformat((_mulBSEIndexRespArray[idx].YearlyHigh).ToString(), 2);
                        }
                        if (_mulBSEIndexRespArray[idx].YearlyLow.ToString() != string.Empty)
                        {
                            fpsIndInq_Sheet1.Cells[rowNum, _yearLow].Value = clsBALCommon.gobjclsFunction.Moneyformat((_mulBSEIndexRespArray[idx].YearlyLow).ToString(), 2);
                        }

                        if (_mulBSEIndexRespArray[idx].NoUps.ToString() != string.Empty)
                        {
                            fpsIndInq_Sheet1.Cells[rowNum, _ups].Value = (_mulBSEIndexRespArray[idx].NoUps).ToString();
                        }
                        if (_mulBSEIndexRespArray[idx].NoDowns.ToString() != string.Empty)
                        {
                            fpsIndInq_Sheet1.Cells[rowNum, _downs].Value = (_mulBSEIndexRespArray[idx].NoDowns).ToString();
                        }
                        if (_mulBSEIndexRespArray[idx].IndexTime.Year.ToString() != string.Empty)
                        {
                            fpsIndInq_Sheet1.Cells[rowNum, _datenTime].Value = clsBALCommon.ConvertToDateTime(_mulBSEIndexRespArray[idx].IndexTime).ToString();
                        }
                        rowNum++;
                    }
                    _bseTotRecs = 0;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.UI,
                    "frmIndInq",
                    "ShowMIIData",
                    ex, String.Empty,
                    clsConstantsEnums.EnumCriticality.None,
                    clsConstantsEnums.EnumRespOutputColor.Row1,
                    string.Empty,
                    clsConstantsEnums.EnumRequestType.SendMessage);
            }
        }

        /// <summary>
        /// Clears the counters and all grid rows before re-requesting, so new responses start
        /// writing at row 0. The buffers are reallocated by the header responses that follow.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            _nseIndexCnt = 0;
            _bseIndexCnt = 0;
            _nseTotRecs = 0;
            _bseTotRecs = 0;
            rowNum = 0;
            fpsIndInq_Sheet1.RowCount = 0;

            try
            {
                // Uses the same exchange and segment choice as on load.
                if (clsVariables.gblnNSE) this.SendMIIReq("NSE", "E");
                else if (clsVariables.gblnNSEDrv) SendMIIReq("NSE", "D");
                if (clsVariables.gblnBSE) this.SendMIIReq("BSE", "E");
                else if (clsVariables.gblnBSEDrv) SendMIIReq("BSE", "D");
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                      clsConstantsEnums.EnumLogFOR.UI,
                      "frmIndInq " + this.Name,
                      String.Empty, ex, String.Empty,
                      clsConstantsEnums.EnumCriticality.Critical,
                      clsConstantsEnums.EnumRespOutputColor.Row1,
                      String.Empty,
                      clsConstantsEnums.EnumRequestType.SendMessage);
            }
        }

        /// <summary>
        /// Detaches both handlers before closing, so no socket event reaches this form after it
        /// closes. Removing a freshly created delegate works because delegates compare equal by
        /// target and method.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            _nseIndexCnt = 0;
            _bseIndexCnt = 0;
            _nseTotRecs = 0;
            _bseTotRecs = 0;
            rowNum = 0;
            mobjSocket.TC_INT_MII_HEADER_RESP -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_MII_HEADER_RESP);
            mobjSocket.TC_INT_MII_DATA_RESP -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_MII_DATA_RESP);
            // Closes the form through the main window's stored reference, which must still point
            // at this form. The reference is then set to null, as FormClosing also does.
            clsMain.gobjFrmMdi.gobjfrmIndInq.Close();
            clsMain.gobjFrmMdi.gobjfrmIndInq = null;
        }

        /// <summary>
        /// Its signature matches the data handler, so the handler can re-invoke itself on the UI
        /// thread.
        /// </summary>
        public delegate void DelegateForCrossThrading(byte[] bytes);

        /// <summary>
        /// Parses one data packet and appends its records to that exchange's buffer. On a "T"
        /// packet, it also flushes the buffer into the grid.
        /// </summary>
        private void mobjSocket_TC_INT_MII_DATA_RESP(byte[] data)
        {
            try
            {
                // Socket events may fire off the UI thread. The handler re-enters itself through
                // Invoke, which blocks until the UI thread has run it, and then returns.
                if (this.InvokeRequired)
                {
                    this.Invoke(new DelegateForCrossThrading(mobjSocket_TC_INT_MII_DATA_RESP), new object[] { data });
                    return;
                }

                int idx;
                MULTI_INDEX_RESP objindresponse;
                objindresponse = new MULTI_INDEX_RESP();
                // The newly constructed instance is replaced at once by the structure built from
                // the received bytes.
                objindresponse = StructureFactory <MULTI_INDEX_RESP >.GetStructure(data);
                objindresponse.Twiddle();


                // The exchange id is trimmed, so an id padded with trailing spaces still equals
                // "NSE".
                if (clsBALCommon.gobjclsFunction.getString(objindresponse.IntRespHeader.ExcgId).Trim() == "NSE")
                {
                    if (objindresponse.IntRespHeader.ErrorId == 0)
                    {

                        // Copies noOfRecs records from the packet, in order, after those already
                        // stored. Example: with _nseIndexCnt 5, _nseTotRecs 5 and noOfRecs 3, idx
                        // runs from 6 to 8, packet slots 0 to 2 go to buffer slots 5 to 7, and
                        // _nseIndexCnt becomes 8.
                        for (idx = _nseIndexCnt + 1; idx <= objindresponse.noOfRecs + _nseIndexCnt; idx++)
                        {
                            _mulNSEIndexRespArray[_nseTotRecs] = objindresponse.ObjMultiIndex[idx-_nseIndexCnt-1];
                            _nseTotRecs++;
                        }
                         // On this path both counters rise by noOfRecs, so they stay equal.
                         _nseIndexCnt = objindresponse.noOfRecs + _nseIndexCnt;
                      }
                      else
                      {
                          // A nonzero ErrorId drops the filled count, so a later flush writes no
                          // NSE rows. _nseIndexCnt keeps its value.
                          _nseTotRecs = 0;
                      }

                }
                else if (clsBALCommon.gobjclsFunction.getString(objindresponse.IntRespHeader.ExcgId).Trim() == "BSE")
                {

                    if (objindresponse.IntRespHeader.ErrorId == 0)
                    {

                        // Same append as in the NSE branch, but into the BSE buffer.
                        for (idx = _bseIndexCnt + 1; idx <= objindresponse.noOfRecs + _bseIndexCnt; idx++)
                        {
                            _mulBSEIndexRespArray[_bseTotRecs] = objindresponse.ObjMultiIndex[idx-_bseIndexCnt-1];
                            _bseTotRecs++;
                        }
                        _bseIndexCnt = objindresponse.noOfRecs + _bseIndexCnt;
                    }
                    else
                    {
                        // Same as the NSE error path: the BSE filled count is dropped and
                        // _bseIndexCnt is kept.
                        _bseTotRecs = 0;
                    }

                }
              
                //show data on grid
                if (objindresponse.Datatype.ToString() == "T")
                {
                    // Reached only when the packet's Datatype reads "T". Before writing, the grid
                    // grows by the exchange's accumulated record count; for example, it holds 14
                    // rows after 8 NSE records and 6 BSE records.
                    if (clsBALCommon.gobjclsFunction.getString(objindresponse.IntRespHeader.ExcgId).Trim() == "NSE")
                    {
                        fpsIndInq_Sheet1.RowCount = fpsIndInq_Sheet1.RowCount + _nseIndexCnt;
                    }
                    else
                    {
                        fpsIndInq_Sheet1.RowCount = fpsIndInq_Sheet1.RowCount + _bseIndexCnt;
                    }

                    // ShowMIIData writes from rowNum, which earlier flushes have already advanced,
                    // so this exchange's rows come after the other's.
                    ShowMIIData(clsBALCommon.gobjclsFunction.getString(objindresponse.IntRespHeader.ExcgId).Trim());

                    if (clsBALCommon.gobjclsFunction.getString(objindresponse.IntRespHeader.ExcgId).Trim() == "NSE")
                    {
                        // Both counters are reset after the flush, so the next run of data packets
                        // starts again at slot 0.
                        _nseIndexCnt = 0;
                        _nseTotRecs = 0;
                    }
                    else
                    {
                        _bseIndexCnt = 0;
                        _bseTotRecs = 0;
                    }
                }
            }

            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.UI,
                    "frmIndInq " + this.Name,
                    String.Empty, ex, String.Empty,
                    clsConstantsEnums.EnumCriticality.Critical,
                    clsConstantsEnums.EnumRespOutputColor.Row1,
                    String.Empty,
                    clsConstantsEnums.EnumRequestType.SendMessage);
            }

        }

        /// <summary>
        /// Handles the header that comes before an exchange's data packets. On ErrorId 0, it
        /// allocates that exchange's buffer with NoOfPacket * 5 slots (4 packets give 20) and
        /// zeroes its counters.
        /// </summary>
        private void mobjSocket_TC_INT_MII_HEADER_RESP(byte[] data)
        {
            try
            {
                MULTI_INDEX_HEADER_RESP objMIIResHeader;
                objMIIResHeader = new MULTI_INDEX_HEADER_RESP();
                objMIIResHeader = StructureFactory<MULTI_INDEX_HEADER_RESP>.GetStructure(data);
                objMIIResHeader.Twiddle();

                // Only ErrorId 0 allocates a buffer. ErrorId 5 and every other value show the same
                // information message and leave the buffers as they were.
                if (objMIIResHeader.IntRespHeader.ErrorId == 0)
                {
                    if (clsBALCommon.gobjclsFunction.getString(objMIIResHeader.IntRespHeader.ExcgId).Trim() == "BSE")
                    {
                        // The capacity is NoOfPacket times 5, so together the data packets for
                        // this header can fill at most that many slots.
                        _mulBSEIndexRespArray = new SUB_MULTI_INDEX_RESP[objMIIResHeader.NoOfPacket * 5];
                        _bseIndexCnt = 0;
                        _bseTotRecs = 0;
                    }
                    if (clsBALCommon.gobjclsFunction.getString(objMIIResHeader.IntRespHeader.ExcgId).Trim() == "NSE")
                    {
                        _mulNSEIndexRespArray = new SUB_MULTI_INDEX_RESP[objMIIResHeader.NoOfPacket * 5];
                        _nseIndexCnt = 0;
                        _nseTotRecs = 0;
                    }
                 }
                else if (objMIIResHeader.IntRespHeader.ErrorId == 5)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Data for 1 or more Exchange not present", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                else
                {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Data for 1 or more Exchange not present", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }


            }
            catch (Exception ex)
            {
                // An exception here is shown to the user in a message box as well as logged.
                MessageBox.Show(ex.Message);
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.UI, ex);
            }

        }

        /// <summary>
        /// Receives Escape even when a child control has focus, because KeyPreview is set on the
        /// form.
        /// </summary>
        private void frmIndInq_KeyDown(object sender, KeyEventArgs e)
        {
            // Same teardown as btnClose_Click: counters reset, both handlers detached, form closed
            // and the main window's reference cleared.
            if (e.KeyCode == Keys.Escape)
            {
                _nseIndexCnt = 0;
                _bseIndexCnt = 0;
                _nseTotRecs = 0;
                _bseTotRecs = 0;
                rowNum = 0;
                mobjSocket.TC_INT_MII_HEADER_RESP -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_MII_HEADER_RESP);
                mobjSocket.TC_INT_MII_DATA_RESP -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_MII_DATA_RESP);
                clsMain.gobjFrmMdi.gobjfrmIndInq.Close();
                clsMain.gobjFrmMdi.gobjfrmIndInq = null;
            }
        }

        /// <summary>
        /// Clears the main window's reference on every close path, including ones that do not go
        /// through btnClose or Escape.
        /// </summary>
        private void frmIndInq_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                clsMain.gobjFrmMdi.gobjfrmIndInq = null;


            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "CLosing " + this.Name, String.Empty, ex, String.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Row1, String.Empty, clsConstantsEnums.EnumRequestType.SendMessage);
            }
        }

        private void frmIndInq_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Passes this form's handle to SetForegroundWindow, then hands the form to the
                // main window's ReleaseMyForm; a failure in either is logged as critical.
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "CLosed " + this.Name, "", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Row1, "", clsConstantsEnums.EnumRequestType.SendMessage);
            }
        }
            }
}
