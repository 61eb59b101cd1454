/*
 * Implements a market-watch grid on a FarPoint Spread sheet whose rows are filled a batch at a
 * time from the DataTable in dtUnderlyingSecurities. RegisterScrollBarEvents sets the sheet to 500
 * rows and hooks the scroll, mouse-wheel and selection handlers. Each handler writes a batch size
 * into the shared clsBALCommon.gobjclsVariable.UnderlyingPaintingCount and then calls
 * PaintUnderlyingSecurities. That method paints rows from mintkeyStartcount up to countToPaint
 * under a lock on mwThread and moves both counters forward. Once every row has been painted, it
 * sets IsPaintingReq to false and unhooks the same three handlers. The constructor builds the cell
 * types, images, dictionaries and sheet styling before any painting can happen.
 */
#pragma warning disable 108

namespace RaldeVia.DrataVex.MarketWatch
{
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Timers;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using RaldeVia.MiraVex;
using System.Threading;
using FarPoint.Win.Spread;
using System.Drawing.Drawing2D;
using FarPoint.Win.Spread.CellType;
using System.Security.Permissions;

   
    public partial class MWControl : System.Windows.Forms.UserControl
    {
        #region Private Members
        private const int AGE = 2;

        private Dictionary<string, string> ltag2tagMap;

        public event OpenMktWatch RaiseEventMktWtch;

        
        public event DelegateForSystemMsgs RaiseForSystemMessages;

        public event AddBPStoken RaiseEventAddBPStoken;

        public event ActivateMktWatch OnActivateMktWatch;

        public event KeyPreviewMktWatch OnKeyPreviewMktWatch;

        public event System.Windows.Forms.KeyEventHandler MWKeyDown;
        public event System.Windows.Forms.KeyEventHandler MWKeyUp;
        public event System.Windows.Forms.MouseEventHandler MWMouseDown;
        public event System.Windows.Forms.MouseEventHandler MWMouseUp;
        public event System.EventHandler MWMouseClick;
        public event FarPoint.Win.Spread.SelectionChangedEventHandler MWSelectionChanged;
        public event FarPoint.Win.Spread.CellClickEventHandler MWCellClick;

        public event SendBytestoStreamer RaiseEventSendBytestoStreamer;


        public event SubscribeAdditionalTokens SubscribeTokens;

        private int left;
        private int top;

        /// <summary>
        /// Plain accessors over the left and top fields; no code here reads those fields.
        /// </summary>
        public int Left1
        {
            get { return left; }
            set { left = value; }
        }

        public int Top1
        {
            get { return top; }
            set { top = value; }
        }
        public event OnMktWatchName RaiseEventMktWatchName;

        private int counter;


        private int mintHoldCol;
        private int mintHoldRow;


        /// <summary>
        /// Holds only the stored colour. The constructor sets the starting value to RGB(0,128,0),
        /// and nothing here applies it to cells.
        /// </summary>
        [Category("Custom Properties"),
        Description("The background color when the value appreciates."),
        DefaultValue(typeof(System.Drawing.Color), "Blue")]
        public System.Drawing.Color UpColor
        {
            get { return _upColor; }
            set { _upColor = value; }
        }
        
        [Category("Custom Properties"),
        Description("The background color when the value depreciates."),
        DefaultValue(typeof(System.Drawing.Color), "Red")]
        public System.Drawing.Color DownColor
        {
            get { return _downColor; }
            set { _downColor = value; }
        }

        /// <summary>
        /// The constructor sets this to 100 and uses it for the sheet's first RowCount. Setting it
        /// afterwards only stores the number and does not resize the sheet.
        /// </summary>
        [Category("Custom Properties"),
        Description("Minimium number of rows that are always displayed."),
        DefaultValue(10)]
        public int MinimumRows
        {
            get { return _minimumRows; }
            set {  _minimumRows = value; }
        }

        /// <summary>
        /// The setter replaces the sheet's vertical GridLine at once: Flat when true, None when
        /// false. The constructor writes the backing field and the sheet directly, without going
        /// through this setter.
        /// </summary>
        [Category("Custom Properties"),
        Description("Display vertical grid lines."),
        DefaultValue(false)]
        public bool ShowVerticalGridLines
        {
            get { return _verticalGridLines; }
            set 
            {
                _verticalGridLines = value;
                if (_verticalGridLines == true)
                {
                    fpMainSheet.VerticalGridLine = new GridLine(FarPoint.Win.Spread.GridLineType.Flat);

                }
                else
                {
                    fpMainSheet.VerticalGridLine = new GridLine(FarPoint.Win.Spread.GridLineType.None);
                }
            }
        }

        /// <summary>
        /// Same pattern as ShowVerticalGridLines, applied to the sheet's horizontal GridLine.
        /// </summary>
        [Category("Custom Properties"),
        Description("Display horizontal grid lines."),
        DefaultValue(false)]
        public bool ShowHorizontalGridLines
        {
            get { return _horizontalGridLines; }
            set 
            { 
                _horizontalGridLines = value;
                if (_horizontalGridLines == true)
                {
                    fpMainSheet.HorizontalGridLine = new GridLine(FarPoint.Win.Spread.GridLineType.Flat);
                }
                else
                {
                    fpMainSheet.HorizontalGridLine = new GridLine(FarPoint.Win.Spread.GridLineType.None);
                }
            }

        }

        /// <summary>
        /// Only stores the string. The constructor configures the date-time cell type from
        /// clsVariables.TWSDateFormatMktwatch, not from this property.
        /// </summary>
        [Category("Custom Properties"),
        Description("DateTime Format"),
        DefaultValue("dd/MM/yyyy HH:mm:ss")]
        public string TwsDateTimeFormat
        {
            get { return _twsDateTimeFormat; }
            set { _twsDateTimeFormat = value; }
        }

        private System.Drawing.Color _upColor;
        private System.Drawing.Color _downColor;
        private System.Drawing.Color _alternateRowColor;
        private System.Drawing.Color _alternateFirstRowColor;
        private int _minimumRows;
        private bool _verticalGridLines;
        private bool _horizontalGridLines;

        private System.Drawing.Image UpImage;
        private System.Drawing.Image DownImage;
        private System.Drawing.Image NewsIndImage;
        public Dictionary<string, System.Drawing.Color> exchangeColorMap;


        /// <summary>
        /// Created in the constructor: numberCellType shows 3 decimals, and integerCellType and
        /// integerCellTypeQty show 0. integerCellTypeQty also gets a thousands separator according
        /// to the user setting and a range of plus or minus 99999999999999.
        /// </summary>
        private NumberCellType numberCellType;
        private NumberCellType integerCellType;
        private NumberCellType integerCellTypeQty;
        /// <summary>
        /// Both double types share the same range and have no separator. Their decimal places come
        /// from two separate clsVariables settings that the constructor reads once.
        /// </summary>
        private NumberCellType doubleCellType;
        private NumberCellType doubleCellType1;
        private TextCellType textCellType;
        private DateTimeCellType datetimeCellType;
        bool EnableAutoSort;
        HeaderTags AutoSortColumn;
        bool SortAscending;
        /// <summary>
        /// Allocated with two slots in the constructor.
        /// </summary>
        FarPoint.Win.Spread.SortInfo[] sortInfo;

        #endregion Private Members

        private string _twsDateTimeFormat;

        private System.Timers.Timer m_ColorResetTimer;
        /// <summary>
        /// Public layout numbers kept with the control; nothing in this class reads them.
        /// </summary>
        public int _formleft=-5;
        public int _formtop=355;
        public int _formheight=260;
        public int _formwidth=900;
        public int _formtopRetail = 20;
        public int _formheightRetail = 400;
        public FarPoint.Win.Spread.FpSpread fpMainSpread;
        private int ColOnMouse;
        private RaldeVia.MiraVex.clsStreamerBCast mobjStreamerBCast;
        private int rowIndex;
        private IContainer components;
        private Panel pnlToolTip;
        private DataGridView dgTooltip;
        /// <summary>
        /// Index of the next row in dtUnderlyingSecurities.DefaultView to paint.
        /// PaintUnderlyingSecurities moves it forward, and KeyStartcount exposes it.
        /// </summary>
        private int mintkeyStartcount;
        /// <summary>
        /// Exclusive upper bound of the rows requested so far. A caller that loads a new table can
        /// reset it here, together with KeyStartcount.
        /// </summary>
        public int CountToPaint
        {
            get { return countToPaint; }
            set { countToPaint = value; }
        }
        private int countToPaint;
        private DataTable dtUnderlyingSecurities;
        private System.Drawing.FontStyle mktWtchFontStyle;

        /// <summary>
        /// Paints the next batch of rows. The batch size is read from UnderlyingPaintingCount,
        /// which each event handler sets just before calling. Rows are read through DefaultView, so
        /// any sort or filter on the view decides their order. Each row gets a formatted expiry,
        /// option fields and a segment check, and is then passed to
        /// AddDetailsForUnderlyingSecurities. Worked example with 23 rows and a batch of 10: three
        /// calls paint rows 0–9, 10–19 and 20–22, and the fourth call finds countToPaint equal to
        /// 23 and unhooks the handlers.
        /// </summary>
        public void PaintUnderlyingSecurities()
        {
            int lintCounter = 0;
            int lintRows = 0;
            string strTokenNo, strSymbol, strExCode, strSecType, strExSubType, strSecCode, strOptionType, strExpiryDate, strStrikePrice;
            strTokenNo = strSymbol = strExCode = strSecType = strExSubType = strSecCode = strOptionType = strExpiryDate = strStrikePrice = string.Empty;
            // A new list is made on each call, so SubscribeTokens receives only the tokens from
            // the current batch.
            List<BcastEntry> BroadcastDetails = new List<BcastEntry>();
            try
            {
                // If the table is null, this throws. The outer catch then logs the error, and
                // nothing is painted.
                lintRows = dtUnderlyingSecurities.Rows.Count;
                // Compares the bound left by the previous batch, so the handlers are unhooked on
                // the call that follows the last painted batch. Removing the three delegates
                // matches what RegisterScrollBarEvents adds, and stops further scrolling from
                // calling back into this method.
                if (countToPaint >= lintRows)
                {
                    IsPaintingReq = false;
                    fpMainSpread.VerticalScrollBar.Scroll -= new System.Windows.Forms.ScrollEventHandler(this.VerticalScrollBar_Scroll);
                    fpMainSpread.MouseWheel -= new System.Windows.Forms.MouseEventHandler(this.fpMainSpread_MouseWheel);
                    fpMainSpread.SelectionChanged -= new FarPoint.Win.Spread.SelectionChangedEventHandler(this.fpMainSpread_SelectionChanged);
                    return;
                }
                // The batch size is added to the start index. A result past the table's end is
                // clamped below, so the last batch can be short.
                countToPaint = mintkeyStartcount + clsBALCommon.gobjclsVariable.UnderlyingPaintingCount;

                int lintPaintCount = 0;
               
                
                if (countToPaint >= lintRows)
                {
                    countToPaint = lintRows;
                }

                // Serializes painting with any other code that locks mwThread. The lock is
                // released in the finally block, so an exception inside the loop still frees it
                // before the outer catch logs the error.
                System.Threading.Monitor.Enter(mwThread);
                try
                {
                // This counts down across the batch so SubscribeTokens fires on the batch's last
                // full step. With a batch of 10 it starts at 9 and reaches 0 on the tenth row,
                // which sends the whole accumulated list at once. If a batch is cut short by the
                // row count, the list is sent on that batch's last row instead.
                lintPaintCount = clsBALCommon.gobjclsVariable.UnderlyingPaintingCount - 1;
                for (lintCounter = mintkeyStartcount; lintCounter < countToPaint; lintCounter++)
                {

                    // Cleared on every row, so an equity or cash-segment row never carries over
                    // another row's expiry, option type or strike.
                    strExpiryDate = strOptionType = strStrikePrice = string.Empty;
                    strExCode = dtUnderlyingSecurities.DefaultView[lintCounter].Row["SEM_EXM_EXCH_ID"].ToString();
                    strTokenNo = dtUnderlyingSecurities.DefaultView[lintCounter].Row["SEM_EXCH_SECURITY_ID"].ToString();
                    strSymbol = dtUnderlyingSecurities.DefaultView[lintCounter].Row["SYMBOL"].ToString();
                    strSecType = dtUnderlyingSecurities.DefaultView[lintCounter].Row["INSTRUMENT_NAME"].ToString();

                    // Tokens are collected for subscription only when the registry broadcast mode
                    // equals TBLBASED. In any other mode, rows are painted without subscribing.
                    clsConstantsEnums.EnumBCastMode lenumBCastMode = clsConstantsEnums.EnumBCastMode.TBLBASED;
                    if (lenumBCastMode.Equals(clsVariables.RegistryBCastMode))
                    {
                        BcastEntry lobjTemp = new BcastEntry();
                        lobjTemp.exchId = strExCode;
                        lobjTemp.Token = strTokenNo;
                        lobjTemp.SecId = strSecType;
                        BroadcastDetails.Add(lobjTemp);
                        if (SubscribeTokens != null && (lintPaintCount == 0 || lintCounter == countToPaint - 1))
                        {
                            SubscribeTokens(BroadcastDetails);
                        }

                    }
                    DateTime date;
                    // Equity rows never get an expiry. For other types, the text must first parse
                    // as a date. It is then re-read with Convert.ToDateTime, which uses the same
                    // current culture, and written as two-digit day, three-letter month and
                    // four-digit year in upper case.
                    if (strSecType != "EQUITY" && DateTime.TryParse(dtUnderlyingSecurities.DefaultView[lintCounter].Row["EXPIRY_DATE"].ToString(), out date))
                    {
                        strExpiryDate = Convert.ToDateTime(dtUnderlyingSecurities.DefaultView[lintCounter].Row["EXPIRY_DATE"].ToString()).ToString("dd MMM yyyy").ToUpper();

                    }
                    // The coll_OPTIONS lookup uses the trimmed instrument name. Only types it
                    // flags as true get an option type and strike price.
                    if (clsBALCommon.gobjclsVariable.coll_OPTIONS[strSecType.Trim()])
                    {
                        strOptionType = dtUnderlyingSecurities.DefaultView[lintCounter].Row["OPTION_TYPE"].ToString();
                        strStrikePrice = dtUnderlyingSecurities.DefaultView[lintCounter].Row["STRIKE_PRICE"].ToString();
                    }
                    // When GetSegment maps the instrument to "C", the expiry and option fields are
                    // blanked, overriding anything filled above. The ContainsKey check keeps
                    // unknown instruments from being looked up.
                    if(clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(strSecType) &&  clsBALCommon.gobjclsVariable.GetSegment[strSecType]=="C" )
                    {
                        strExpiryDate="";
                        strOptionType="";
                        strStrikePrice="";
                    }
                    string strFlag="NL";
                    AddDetailsForUnderlyingSecurities(strExCode, strTokenNo, strSymbol, strStrikePrice, strExpiryDate, strOptionType, strSecType, strFlag);

                    // Counts down once per row; SubscribeTokens fires when this reaches zero.
                    lintPaintCount = lintPaintCount - 1;
                }
                // Set only when the loop completes. If a row throws, this line is skipped and
                // mintkeyStartcount stays where it was, while countToPaint has already moved
                // forward.
                mintkeyStartcount = lintCounter;
                }
                finally
                {
                    System.Threading.Monitor.Exit(mwThread);
                }
            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MARKET_WATCH, "MWControl", "PaintUnderlyingSecurities", err, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.WARNING, string.Empty, clsConstantsEnums.EnumRequestType.LOG);
            }
        }

        /// <summary>
        /// Scrolling paints the next 10 rows. The batch size goes into the shared global first,
        /// because PaintUnderlyingSecurities reads it from there.
        /// </summary>
        private void VerticalScrollBar_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            try
            {
                clsBALCommon.gobjclsVariable.UnderlyingPaintingCount = 10;
                PaintUnderlyingSecurities();

            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MARKET_WATCH, "MWControl", "VerticalScrollBar_Scroll", err, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.WARNING, string.Empty, clsConstantsEnums.EnumRequestType.LOG);
            }

        }

        /// <summary>
        /// Swapping the table does not reset the paging counters; those are set through
        /// KeyStartcount and CountToPaint.
        /// </summary>
        public DataTable DvUnderlyingSecurities
        {
            get { return dtUnderlyingSecurities; }
            set { dtUnderlyingSecurities = value; }
        }
        /// <summary>
        /// Reads and writes the sheet's RowCount directly, so setting it resizes the grid.
        /// </summary>
        public int MinimumSpreadCount
        { 
           get { return fpMainSheet.RowCount; }
            set { fpMainSheet.RowCount = value; }
        }

        /// <summary>
        /// Grows the sheet to 500 rows, hooks the three paint triggers and marks painting as
        /// required. Each call adds a further copy of each handler, while PaintUnderlyingSecurities
        /// removes only one copy of each when it finishes.
        /// </summary>
        public void RegisterScrollBarEvents()
        {
            this.MinimumSpreadCount = 500;
            fpMainSpread.VerticalScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VerticalScrollBar_Scroll);
            fpMainSpread.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.fpMainSpread_MouseWheel);
            fpMainSpread.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(this.fpMainSpread_SelectionChanged);

            IsPaintingReq = true;

        }

        /// <summary>
        /// A selection change paints a larger batch of 25 rows. The size is written to the global
        /// before the call, as in the scroll handler.
        /// </summary>
        private void fpMainSpread_SelectionChanged(object sender, FarPoint.Win.Spread.SelectionChangedEventArgs e)
        {
            try
            {
                clsBALCommon.gobjclsVariable.UnderlyingPaintingCount = 25;
                PaintUnderlyingSecurities();

            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MARKET_WATCH, "MWControl", "fpMainSpread_SelectionChanged", err, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.WARNING, string.Empty, clsConstantsEnums.EnumRequestType.LOG);
            }
        }

        /// <summary>
        /// The mouse wheel paints 10 rows, the same batch as the scroll bar.
        /// </summary>
        private void fpMainSpread_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                clsBALCommon.gobjclsVariable.UnderlyingPaintingCount = 10;
                PaintUnderlyingSecurities();

            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MARKET_WATCH, "MWControl", "fpMainSpread_MouseWheel", err, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.WARNING, string.Empty, clsConstantsEnums.EnumRequestType.LOG);
            }
        }

        /// <summary>
        /// Starts as true.
        /// </summary>
        private bool _showToolTip = true;

        /// <summary>
        /// The attribute demands full trust from callers. The body runs inside one try block, so a
        /// failure at any step is logged and the remaining setup for that step onward is skipped.
        /// </summary>
        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        public MWControl()
        {
            try
            {
                // Must run first, because every later line configures fpMainSpread and
                // fpMainSheet.
                this.InitializeComponent();

                _downColor = System.Drawing.Color.Red;
                _upColor = System.Drawing.Color.FromArgb(0, 128, 0);
                _minimumRows = 100;
                _horizontalGridLines = false;
                _verticalGridLines = false;
                var resources = new System.ComponentModel.ComponentResourceManager(typeof(MWControl));


                // GetManifestResourceStream returns null when the resource name is not found, and
                // Image.FromStream then throws. That exception lands in the catch below, and the
                // rest of construction is skipped.
                UpImage = System.Drawing.Image.FromStream(this.GetType().Assembly.GetManifestResourceStream("MWControl.Resources.Up3.bmp"));
                DownImage = System.Drawing.Image.FromStream(this.GetType().Assembly.GetManifestResourceStream("MWControl.Resources.Down3.bmp"));
                NewsIndImage = System.Drawing.Image.FromStream(this.GetType().Assembly.GetManifestResourceStream("MWControl.Resources.news_broadcast.bmp"));

                this._alternateRowColor = System.Drawing.Color.FromArgb(224, 240, 253);

                this.numberCellType = new NumberCellType();
                this.numberCellType.DecimalPlaces = 3;

                this.integerCellType = new NumberCellType();
                this.integerCellTypeQty = new NumberCellType();

                this.integerCellType.DecimalPlaces = 0;
                this.integerCellTypeQty.DecimalPlaces = 0;
                // The user's comma-separator setting is read once here. A later change to it does
                // not affect this cell type.
                if (clsBALCommon.gobjclsVariable.UserCommaSeperator)
                {
                    this.integerCellTypeQty.ShowSeparator = true;
                }
                else
                {
                    this.integerCellTypeQty.ShowSeparator = false;
                }
                this.integerCellTypeQty.MinimumValue = (double)-99999999999999.0;
                this.integerCellTypeQty.MaximumValue = (double)99999999999999.0;


                this.textCellType = new TextCellType();

                // The lookup tables are created before InitStyle and before any painting, so code
                // that runs later can read them without null checks.
                this.rowLastRefreshTime = new Dictionary<string, int>();
                this.EnableAutoSort = false;
                this.sortInfo = new FarPoint.Win.Spread.SortInfo[2];
                this.SortAscending = true;
                this.token2tagMap = new Dictionary<string, List<string>>();
                this.colColorReserTimer = new Dictionary<int, System.Timers.Timer>();
                this.timerToIndex = new Dictionary<System.Timers.Timer, int>();
                this.exchangeColorMap = new Dictionary<string, System.Drawing.Color>();
                this.MKTWatch_BPS_Map = new Dictionary<string, List<string>>();
                // Sizes the grid to the 100-row default set above. RegisterScrollBarEvents later
                // raises this to 500.
                this.fpMainSheet.RowCount = _minimumRows;

                // Initialize the Spread component style with default styles.
                this.InitStyle();

                // Writes the sheet's grid lines directly, matching the false values stored in the
                // backing fields above.
                this.fpMainSheet.VerticalGridLine = new GridLine(FarPoint.Win.Spread.GridLineType.None);
                this.fpMainSheet.HorizontalGridLine = new GridLine(FarPoint.Win.Spread.GridLineType.None);
                this.fpMainSheet.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;

                this.doubleCellType = new NumberCellType();
                this.doubleCellType.MinimumValue = -99999999999999.0;
                this.doubleCellType.MaximumValue = 99999999999999.0;
                // The decimal places are read once from clsVariables when the control is built.
                this.doubleCellType.DecimalPlaces = clsVariables.DecimalSettingcurvalueMktWatch;

                this.doubleCellType.ShowSeparator = false;

                this.doubleCellType1 = new NumberCellType();
                this.doubleCellType1.MinimumValue = -99999999999999.0;
                this.doubleCellType1.MaximumValue = 99999999999999.0;
                this.doubleCellType1.DecimalPlaces = clsVariables.DecimalSettingvalueMktWatch;

                this.doubleCellType1.ShowSeparator = false;


                this.datetimeCellType = new DateTimeCellType();
                // Switches to a user-defined pattern taken from clsVariables, parsed with the
                // invariant culture so the result does not depend on the machine's regional
                // settings.
                this.datetimeCellType.DateTimeFormat = FarPoint.Win.Spread.CellType.DateTimeFormat.UserDefined;
                this.datetimeCellType.UserDefinedFormat = clsVariables.TWSDateFormatMktwatch;
                this.datetimeCellType.SetCurrentCulture(System.Globalization.CultureInfo.InvariantCulture);

                FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer lobjRenderer = new FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer(
                   System.Drawing.Color.FromArgb(224, 240, 253),
                    System.Drawing.Color.FromArgb(224, 240, 253),
                    System.Drawing.Color.FromArgb(224, 240, 253),
                    System.Drawing.Color.FromArgb(224, 240, 253),
                    System.Drawing.Color.FromArgb(224, 240, 253),
                     System.Drawing.Color.FromArgb(224, 240, 253));

                lobjRenderer.WordWrap = false;

                // Both alternating-row entries get the same colour, so the rows show no striping.
                this.fpMainSheet.AlternatingRows[0].BackColor = System.Drawing.Color.Black;
                this.fpMainSheet.AlternatingRows[1].BackColor = System.Drawing.Color.Black;

                fpMainSpread.FocusRenderer = new MyFocusIndicator();
                // This renderer is used for the first column-header row: light gray, no word wrap,
                // centred, in bold 8-point Verdana.
                FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer lobjRendererHeaderScrollRow = new FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer(System.Drawing.Color.LightGray,
                      System.Drawing.Color.LightGray,
                      System.Drawing.Color.LightGray,
                      System.Drawing.Color.LightGray,
                      System.Drawing.Color.LightGray,
                      System.Drawing.Color.LightGray);
                 

                lobjRendererHeaderScrollRow.WordWrap = false;
                this.fpMainSheet.ColumnHeader.Rows[0].Renderer = lobjRendererHeaderScrollRow;
                this.fpMainSpread.ActiveSheet.ColumnHeader.Rows[0].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                this.fpMainSpread.ActiveSheet.ColumnHeader.Rows[0].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
                this.fpMainSpread.ActiveSheet.ColumnHeader.Rows[0].Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
                // The horizontal and vertical scroll bars first share this skin's default
                // renderer. The vertical bar's renderer is replaced further down.
                FarPoint.Win.Spread.SpreadSkin lobjSkin = new FarPoint.Win.Spread.SpreadSkin();
                lobjSkin.ScrollBarRenderer = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
                this.fpMainSpread.HorizontalScrollBar.Renderer = lobjSkin.ScrollBarRenderer;
                this.fpMainSpread.VerticalScrollBar.Renderer = lobjSkin.ScrollBarRenderer;
                fpMainSpread.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Always;
                fpMainSpread.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Always;

                FarPoint.Win.Spread.CellType.ColumnHeaderRenderer columnHeaderRenderer1 = new FarPoint.Win.Spread.CellType.ColumnHeaderRenderer();
                FarPoint.Win.Spread.CellType.RowHeaderRenderer rowHeaderRenderer1 = new FarPoint.Win.Spread.CellType.RowHeaderRenderer();
                FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
                FarPoint.Win.Spread.GradientSelectionRenderer gradientSelectionRenderer1 = new FarPoint.Win.Spread.GradientSelectionRenderer();
                // Four named styles are built for the column header, row header, corner and data
                // area. They are added to the sheet and then referenced by spreadSkin1 below.
                FarPoint.Win.Spread.NamedStyle namedStyle1 = new FarPoint.Win.Spread.NamedStyle("HeaderDefault");
                FarPoint.Win.Spread.NamedStyle namedStyle2 = new FarPoint.Win.Spread.NamedStyle("RowHeaderDefault");
                FarPoint.Win.Spread.NamedStyle namedStyle3 = new FarPoint.Win.Spread.NamedStyle("CornerDefault");
                FarPoint.Win.Spread.CellType.CornerRenderer cornerRenderer1 = new FarPoint.Win.Spread.CellType.CornerRenderer();
                FarPoint.Win.Spread.NamedStyle namedStyle4 = new FarPoint.Win.Spread.NamedStyle("DataAreaDefault");
                FarPoint.Win.Spread.CellType.GeneralCellType generalCellType1 = new FarPoint.Win.Spread.CellType.GeneralCellType();
                FarPoint.Win.Spread.SpreadSkin spreadSkin1 = new FarPoint.Win.Spread.SpreadSkin();
                FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
                FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
                namedStyle1.BackColor = System.Drawing.SystemColors.Control;
                namedStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
                namedStyle1.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                namedStyle1.Renderer = columnHeaderRenderer1;
                namedStyle1.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
                namedStyle2.BackColor = System.Drawing.SystemColors.Control;
                namedStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
                namedStyle2.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                namedStyle2.Renderer = rowHeaderRenderer1;
                namedStyle2.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
                namedStyle3.BackColor = System.Drawing.SystemColors.Control;
                namedStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
                namedStyle3.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                namedStyle3.Renderer = cornerRenderer1;
                namedStyle3.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
                namedStyle4.BackColor = System.Drawing.SystemColors.Window;
                namedStyle4.CellType = generalCellType1;
                namedStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
                namedStyle4.Renderer = generalCellType1;
                this.fpMainSheet.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] {
                namedStyle1,
                namedStyle2,
                namedStyle3,
                namedStyle4});
                this.fpMainSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.fpMainSpread.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Always;
                this.fpMainSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
                this.fpMainSheet});
                this.fpMainSpread.Size = new System.Drawing.Size(340, 182);
                spreadSkin1.ColumnHeaderDefaultStyle = namedStyle1;
                spreadSkin1.CornerDefaultStyle = namedStyle3;
                spreadSkin1.DefaultStyle = namedStyle4;
                spreadSkin1.FocusRenderer = defaultFocusIndicatorRenderer1;
                spreadSkin1.Name = "CustomSkin2";
                spreadSkin1.RowHeaderDefaultStyle = namedStyle2;
                spreadSkin1.ScrollBarRenderer = defaultScrollBarRenderer1;
                // With opacity 0, the selection gradient is drawn fully transparent.
                gradientSelectionRenderer1.Opacity = 0;
                spreadSkin1.SelectionRenderer = gradientSelectionRenderer1;
                // The skin is applied after all four named styles and the focus and scrollbar
                // renderers have been set on it.
                this.fpMainSpread.Skin = spreadSkin1;
                this.fpMainSpread.TabIndex = 2;
                // The vertical bar keeps only its line buttons and thumb, and the policy below
                // never shows it.
                this.fpMainSpread.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
                this.fpMainSpread.VerticalScrollBar.Name = "";
                this.fpMainSpread.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
                this.fpMainSpread.VerticalScrollBar.TabIndex = 5;
                this.fpMainSpread.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
                this.fpMainSpread.VisualStyles = FarPoint.Win.VisualStyles.Off;
                // Home and End are mapped to no action while the grid has focus, so these keys do
                // not move the active cell.
                this.fpMainSpread.GetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused).Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
                this.fpMainSpread.GetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused).Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
                this.fpMainSpread.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.fpMainSpread_PreviewKeyDown);
            }

            catch (Exception Err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MARKET_WATCH, "MWControl", "MWControl", Err, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.WARNING, string.Empty, clsConstantsEnums.EnumRequestType.LOG);
            }


        }
    
        /// <summary>
        /// Exposes the paging start index, so a caller can rewind or reposition the next batch.
        /// </summary>
        public int KeyStartcount
        {
            get { return mintkeyStartcount; }
            set { mintkeyStartcount = value; }
        }
        /// <summary>
        /// Set to true by RegisterScrollBarEvents and to false once PaintUnderlyingSecurities has
        /// painted every row.
        /// </summary>
        private bool IsPaintingReq;
     

#pragma warning restore 108
    }
#pragma warning restore 108
}
