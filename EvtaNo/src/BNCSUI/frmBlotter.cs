/*
 * Holds the state behind an order blotter form built on a FarPoint spread sheet (fpMainSheet) and
 * handles its selection and column-drag events. The grid-line and timer properties write straight
 * through to the sheet and to the form's timers, so setting one takes effect at once. Row handling
 * relies on the OI number column: a row counts as filled when that cell has text, and a blank row
 * is appended once the last filled row nears the bottom of the sheet. SendOIDetailsReq fills a
 * marshalled request struct, serializes it and hands the bytes to the main MDI form for sending.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RKLib.ExportData;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Linq;
using RaldeVia.MiraVex;

#endregion

namespace EvtaNo.BNCSUI
{
    public partial class frmBlotter : Form
    {
        #region Private_Variables

        FarPoint.Win.Spread.Model.DefaultSheetDataModel model = null;
        private INT_MBP_BS_RESP MBP_ACROSS_EXCH_DATA;
        private INT_MBP_RESP MBP_RESP_DATA;

        private Color _buyCellStyle;
        private Color _sellCellStyle;
        private Dictionary<string, DataGridViewCellStyle> _statusCellStyleDictionary;
        private Dictionary<string, Color> _statusCellColorDictionary;

        private int _top;
        private int _left;
        private int _widht;
        private int _height;

        Dictionary<double, List<string>> tag2tokenMap;

        Dictionary<double, double> listAvailableQty;
        List<double> BulkAlgoOINumber;

        private clsBcastHandlerLayer _bcastHandler;

        private char _buyValue;
        private char _sellValue;
        private char _bspValue;
        private char _sspValue;

        private bool _verticalGridLines;
        private int counter;
        Dictionary<string, int> rowLastRefreshTime;
        /// <summary>
        /// colColorReserTimer and timerToIndex map in opposite directions: one maps an index to its
        /// timer, and the other maps a timer back to its index, so an elapsed timer's index can be
        /// found without a scan.
        /// </summary>
        Dictionary<int, System.Timers.Timer> colColorReserTimer;
        Dictionary<System.Timers.Timer, int> timerToIndex;
        System.Timers.Timer m_ColorResetTimer;

        /// <summary>
        /// There are eight VWAP maps keyed by double, one for each combination of exchange (NSE or
        /// BSE), base or incremental, and volume or ATP.
        /// </summary>
        Dictionary<double, double> _vwap_NSE_BASE_VOL;
        Dictionary<double, double> _vwap_BSE_BASE_VOL;
        Dictionary<double, double> _vwap_NSE_BASE_ATP;
        Dictionary<double, double> _vwap_BSE_BASE_ATP;
        Dictionary<double, double> _vwap_NSE_INCR_VOL;
        Dictionary<double, double> _vwap_BSE_INCR_VOL;
        Dictionary<double, double> _vwap_NSE_INCR_ATP;
        Dictionary<double, double> _vwap_BSE_INCR_ATP;

        private const double _noData = 0;
        private const double _DefaultData = -1;

        private const string StatusText = "OIB_STATUS";
        private const string AlgoStatusText = "OIB_ALGO_STATUS";
        private const string AlgoAvgPrice = "OIB_ALGO_AVG_PRICE";
        private const string SourceText = "SourceText";
        private const string Picture = "Picture";
        private const string ClientName = "ClientName";
        private const string NSEBaseAvgPrice = "OIB_NSEBASE_AVG_PRICE";
        private const string BSEBaseAvgPrice = "OIB_BSEBASE_AVG_PRICE";

        private const string NSEOutQty = "OIB_NSE_OUT_QTY";
        private const string BSEOutQty = "OIB_BSE_OUT_QTY";

        private const string ExecutedQtyPer = "ExecutedQtyPer";
        private const string OutStandingQty = "OutStandingQty";
        private const string TotalOutAtExchange = "TotalOutAtExchange";

        private const string ExecutedLot = "ExecutedLot";
        private const string OriginalLot = "OriginalLot";
        private const string OutStandingLot = "OutStandingLot";
        private const string OrdLot = "OrdLot";

        private const string VwapStartDate = "OIB_VWAP_START_DATE";

        private const string MKTType = "MKTType";
        private const string Transcode = "OIB_TRANSCODE";

        private const string SECURITY_ID1 = "OIB_SECURITY_ID1";//Spread Id
        private const string EXPDATE1 = "OIB_EXPDATE1";//Expiry date of far leg
        private const string COMB_EXPDATE = "OIB_COMB_EXPDATE";//Combination of 2 legs of Spread
        private const string TOT_EXEC_QTY1 = "OIB_TOT_EXEC_QTY1";//Executed Qty of far leg
        private const string AVG_PRICE1 = "OIB_AVG_PRICE1";//Avg Price of far leg
        private const string AVG_PRICE2 = "OIB_AVG_PRICE2";//Avg Price of Back and Far Leg


        private const string NseOpenPrice = "NseOpenPrice";
        private const string BseOpenPrice = "BseOpenPrice";
        private const string NseIncrementalVolPer = "NseIncrementalVolPer";
        private const string BseIncrementalVolPer = "BseIncrementalVolPer";
        private const string AllIncrementalVolPer = "AllIncrementalVolPer";
        private const string nseStopVol = "OIB_NSE_STOP_VOL";
        private const string bseStopVol = "OIB_BSE_STOP_VOL";
        private int rowIndex, colIndex;

        double SwapOiNumber;

        private bool _showHorizontalGridLine;
        Dictionary<int, string> BlotterReassignOI;

        private bool _showVerticalGridLine;

        public bool isMarketRespReceived =false;

        private bool IsDSAOIModification = false;

        private System.ComponentModel.IContainer components;
        private ContextMenuStrip mnuBlotter;
        private ToolStripMenuItem mnuAcceptRequest;
        private ToolStripMenuItem mnuRejectRequest;
        private ToolStripMenuItem mnuGenMulOrders;
        private ToolStripMenuItem mnuModifyOI;
        private ToolStripMenuItem mnuCancelOI;
        private ToolStripMenuItem mnuDFD;
        private ToolStripMenuItem mnuSimultaneousOrdEntry;
        private ToolStripMenuItem mnuAssignReassign;
        private ToolStripMenuItem mnuDelegateRedelegate;
        private ToolStripMenuItem mnuModCancelSlice;
        private ToolStripMenuItem mnuApplyFilter;
        private ToolStripMenuItem mnuSetFilter;
        private DataGridView tooltip;
        private ToolStripMenuItem mnuEnableTooltip;
        private ToolStripMenuItem mnuHideRow;
        private ToolStripMenuItem mnuChangeSeries;
        private ToolStripMenuItem mnuReleaseNSE;
        private ToolStripMenuItem mnuReleaseBSE;
        private ToolStripMenuItem mnuSimultaneousAcross;
        private ToolStripMenuItem mnuSimultaneousSame;
        private ContextMenuStrip mnuBlotterHeader;
        private ToolStripMenuItem mnuCustomizeblotter;
        private ToolStripMenuItem mnuReleaseVWAPOrders;
        private ToolStripMenuItem mnuReleaseVWAPBSE;
        private ToolStripMenuItem mnuReleaseVWAPNSE;
        private ToolStripMenuItem mnuReleaseVWAPALL;
        private ToolStripMenuItem mnuModifyAlgo;
        private ToolStripMenuItem mnuCancelAlgo;
        private System.Windows.Forms.Timer tmrAlgo;
        private ToolStripMenuItem mnuPOVModify;
        private System.Windows.Forms.Timer tmrMarketData;
        private ToolStripMenuItem mnuSendToAlgo;
        private ToolStripMenuItem mnuPOV;
        private ToolStripMenuItem mnuTWAP;
        private ToolStripMenuItem mnuVWAP;
        private ToolStripMenuItem mnuICEBERG;
        private ToolStripMenuItem mnuCASHARB;
        private ToolStripMenuItem mnuROLLOVER;
        private ToolStripMenuItem mnuSWITCH;
        private ToolStripMenuItem mnuTWAPModify;
        private ToolStripMenuItem mnuVWAPModify;
        private ToolStripMenuItem mnuICEBERGModify;
        private ToolStripMenuItem mnuCASHARBModify;
        private ToolStripMenuItem mnuROLLOVERModify;
        private ToolStripMenuItem mnuSWITCHModify;
        private System.Windows.Forms.Timer tmrReassign;
        private ToolStripMenuItem mnuOIDetails;
        private ToolStripMenuItem mnuExporttoExcel;
        private ToolStripMenuItem mnuAlgoBlotter;

        /// <summary>
        /// Setting this to true draws flat lines between rows and false removes them; the flag only
        /// mirrors the last value set through this property.
        /// </summary>
        public bool ShowHorizontalGridLine
        {
            get
            {
                return _showHorizontalGridLine;
            }
            set
            {
                if (value)
                {
                    fpMainSheet.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat);
                    _showHorizontalGridLine = true;
                }
                else
                {
                    fpMainSheet.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
                    _showHorizontalGridLine = false;
                }
            }
        }

        /// <summary>
        /// ShowVerticalGridLine and ShowVerticalGridLines both write fpMainSheet.VerticalGridLine
        /// but keep separate flags. Each getter therefore reports only what was last set through
        /// that same property, not necessarily the line the sheet shows now.
        /// </summary>
        public bool ShowVerticalGridLine
        {
            get
            {
                return _showVerticalGridLine;
            }
            set
            {
                if (value)
                {
                    fpMainSheet.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat);
                    _showVerticalGridLine = true;
                }
                else
                {
                    fpMainSheet.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
                    _showVerticalGridLine = false;
                }
            }
        }

        /// <summary>
        /// Passes straight through to tmrReassign.Enabled, so reading it returns the timer's live
        /// state, including changes made to the timer elsewhere.
        /// </summary>
        public bool SetTimerForSingleOIFTP
        {
            get
            {
                return tmrReassign.Enabled;
            }
            set
            {
                tmrReassign.Enabled = value;
            }
        }

        public clsBcastHandlerLayer MobjBroadcastSocketLayer
        {
            get
            {
                return _bcastHandler;
            }
            set
            {
                _bcastHandler = value;
            }
        }

        /// <summary>
        /// Passes straight through to tmrAlgo.Enabled in the same way, with no backing field.
        /// </summary>
        public bool TimerAlgo
        {
            get { return tmrAlgo.Enabled; }
            set { tmrAlgo.Enabled = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public bool ShowVerticalGridLines
        {
            get
            {
                return _verticalGridLines;
            }
            set
            {
                _verticalGridLines = value;
                if (_verticalGridLines)
                {
                    fpMainSheet.VerticalGridLine = new FarPoint.Win.Spread.GridLine(
                    FarPoint.Win.Spread.GridLineType.Flat);
                }
                else
                {
                    fpMainSheet.VerticalGridLine = new FarPoint.Win.Spread.GridLine(
                    FarPoint.Win.Spread.GridLineType.None);
                }
            }
        }

        #endregion

        #region Blotter_Rows

        /// <summary>
        /// Counts selected rows by adding RowCount over every selection range, so two separate
        /// one-row ranges count as two. More than one row sets the shared multiselect flag and a
        /// highlight colour pair, while Color.Empty returns the sheet to its default selection
        /// colours.
        /// </summary>
        private void fpMainSpread_SelectionChanged(object sender, FarPoint.Win.Spread.SelectionChangedEventArgs e)
        {
            FarPoint.Win.Spread.Model.CellRange[] selections = fpMainSheet.GetSelections();
            int selectedRowCount = 0;
            foreach (FarPoint.Win.Spread.Model.CellRange range in selections)
            {
                selectedRowCount += range.RowCount;
            }
            if (selectedRowCount > 1)
            {
                clsVariables.isBlotterMultiselected = true;
                fpMainSheet.SelectionBackColor = Color.LightGoldenrodYellow;
                fpMainSheet.SelectionForeColor = Color.DarkMagenta;
            }
            else
            {
                clsVariables.isBlotterMultiselected = false;
                fpMainSheet.SelectionBackColor = Color.Empty;
                fpMainSheet.SelectionForeColor = Color.Empty;
            }
        }

        /// <summary>
        /// Saves the column layout as soon as a drag-move finishes, so the new column order is kept
        /// without a separate save step.
        /// </summary>
        private void fpMainSpread_ColumnDragMoveCompleted(object sender, FarPoint.Win.Spread.DragMoveCompletedEventArgs e)
        {
            SaveBlotterColumns();
        }

        /// <summary>
        /// Keeps at least one spare row below the last filled one. Example: with 10 rows and the
        /// last OI number in row 8, 8 &gt;= 8 holds, so a row is added at index 10; with the last
        /// OI number in row 7, nothing is added. On an empty sheet GetLastRow gives -1, so a row is
        /// added only when the sheet has at most one row.
        /// </summary>
        private void AddNewBlankRow()
        {
            // The count, the check and the add all run while _lock is held. Layout stays suspended
            // until the row is in place, so the sheet is redrawn once.
            Monitor.Enter(_lock);
            fpMainSpread.SuspendLayout();
            int rowCount = GetRowsCount();
            GetNonEmptyRows();
            if (GetLastRow() >= rowCount - 2)
            {
                // Rows.Add(rowCount, 1) inserts one row at the index equal to the old row count,
                // which is the end of the sheet, and that new row is made non-resizable.
                fpMainSheet.Rows.Add(rowCount, 1);
                fpMainSheet.Rows[rowCount].Resizable = false;
            }
            fpMainSpread.ResumeLayout();
            Monitor.Exit(_lock);
        }

        private int GetRowsCount()
        {
            return fpMainSheet.RowCount;
        }

        /// <summary>
        /// Counts the rows whose OI number cell has text; rows with an empty cell, including
        /// appended blank rows, are not counted.
        /// </summary>
        private int GetNonEmptyRows()
        {
            lock (this)
            {
                int nonEmptyCount = 0;
                foreach (FarPoint.Win.Spread.Row row in fpMainSheet.Rows)
                {
                    if (fpMainSheet.Cells[row.Index, fpMainSheet.Columns[OINumber].Index].Text != string.Empty)
                    {
                        nonEmptyCount++;
                    }
                }
                return nonEmptyCount;
            }
        }

        /// <summary>
        /// Walks up from the bottom and returns the first row whose OI number cell has text. If no
        /// row has text, the loop runs past row 0 and -1 is returned, which AddNewBlankRow compares
        /// against the row count.
        /// </summary>
        private int GetLastRow()
        {
            lock (this)
            {
                int rowNo = fpMainSheet.RowCount - 1;
                for (; rowNo >= 0; rowNo--)
                {
                    if (fpMainSheet.Cells[rowNo, fpMainSheet.Columns[OINumber].Index].Text != string.Empty)
                    {
                        return rowNo;
                    }
                }
                return rowNo;
            }
        }

        #endregion

        #region Fill_GetBlotterSetting.....

        /// <summary>
        /// Sends a details request for one OI number. Header fields and OINum are set, Twiddle is
        /// run on the struct, and RawSerialize turns the struct into bytes that SendDataToOrs sends
        /// through the main MDI form. Any exception, such as a null Exchange or a LoginID that is
        /// not an integer, is logged with high criticality and swallowed, so callers get no sign of
        /// failure.
        /// </summary>
        public void SendOIDetailsReq(double OINum, string Exchange, string Segment)
        {
            try
            {
                byte[] @byte = null;
				OI_DETAILS_REQ objBIGDATA;
                objBIGDATA = new OI_DETAILS_REQ();
                // PadRight(6) pads a short exchange code with spaces up to six characters but
                // never truncates, so a longer code keeps its length. Segment and user type are
                // padded to at least one character in the same way.
                objBIGDATA.intReqHeader.ExcgId = Exchange.PadRight(6).ToCharArray();
                objBIGDATA.intReqHeader.InternalTransCode = -8601;
                // MsgLength is the marshalled size of the whole request struct, cast to short.
                objBIGDATA.intReqHeader.MsgLength = (short)(Marshal.SizeOf(objBIGDATA));
                objBIGDATA.intReqHeader.Segment = Segment.PadRight(1).ToCharArray();
                objBIGDATA.intReqHeader.SeqNo = 1;
                // Convert.ToInt32 throws if LoginID is not numeric, and the catch below then logs
                // the error instead of sending.
                objBIGDATA.intReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                objBIGDATA.intReqHeader.UserTypeOrLogInfoType = (clsBALCommon.gobjclsLogin.UserType.ToString()).PadRight(1).ToCharArray();
                objBIGDATA.OINum = OINum;
                objBIGDATA.Twiddle();
                @byte = clsBALCommon.RawSerialize(objBIGDATA);
                // Sending happens only after serialization succeeds; an exception thrown by any
                // earlier step skips the send.
                clsMain.gobjFrmMdi.SendDataToOrs(@byte);
            }
            catch (Exception ex)
            {
                // The method name is passed as the log source, so failures can be told apart from
                // those of other blotter methods.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Others, "SendOIDetailsReq", "", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.noColor, "", clsConstantsEnums.EnumRequestType.Internal);
            }
        }
        #endregion
    }
}
