/*
 * Shows one portfolio's securities as a three-column heat map grid, where each cell is shaded by a
 * percentage computed from live exchange broadcasts. Choosing a portfolio in the combo box runs
 * Apply. Apply unregisters the previous portfolio's tokens, loads the new portfolio's rows from
 * the database, sizes the grid and form, and calls PopulateData to register each token with the
 * broadcast handler and the streamer. PopulateData builds two dictionaries: one maps a token to
 * its record index, the other maps that index to the label SetData writes into the matching cell.
 * Broadcast handlers move to the UI thread before touching the grid, and closing the form
 * unregisters the tokens and unsubscribes from both broadcast events.
 */
#region Namespaces
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib.BroadcastStructures;
#endregion

namespace EvtaNo.BNCSUI
{
    public class frmHeatMap : Form
    {
        #region Form Variables
        /// <summary>
        /// Source of both broadcast events and of the AddTokenIdToBcast/RemoveTokenIdFromBcast
        /// calls; it comes in through the constructor, which subscribes to it at once.
        /// </summary>
        private clsBcastHandlerLayer mobjBroadCastSocket;
        /// <summary>
        /// Receive the centred position computed in SetFormPosition; they are fields only because
        /// they serve as out targets.
        /// </summary>
        private int _top;
        private int _left;
        /// <summary>
        /// Distinct portfolio names bound to cboPortfolio.
        /// </summary>
        private DataTable dtPortfolio;
        /// <summary>
        /// Rows of the portfolio currently shown. RemoveTokenID walks these rows to unregister
        /// tokens, so Apply must call it before this table is replaced.
        /// </summary>
        private DataTable dtSecurities;
        /// <summary>
        /// Name of the portfolio whose tokens are registered; empty means none, which Apply and
        /// FormClosed use to skip RemoveTokenID. Apply also compares it with the combo text, so
        /// reselecting the shown portfolio does nothing.
        /// </summary>
        private string currentPortfolio = string.Empty;
        /// <summary>
        /// Builds the streamer request byte arrays; PopulateData creates it when null, and
        /// RemoveTokenID replaces it.
        /// </summary>
        private RaldeVia.MiraVex.clsStreamerBCast mobjStreamerBCast;
        public static int liStreamerEqNSECnt = 0;
        public static int liStreamerDrvNSECnt = 0;
        public static int liStreamerEqBSECnt = 0;
        public static int liStreamerDrvBSECnt = 0;
        public static int liStreamerDrvSPREADCnt = 0;
        public static int liStreamerCDXNSECnt = 0;
        public static int liBulkStreamerEqNSECnt = 0;
        public static int liBulkStreamerDrvNSECnt = 0;
        public static int liBulkStreamerEqBSECnt = 0;
        public static int liBulkStreamerDrvBSECnt = 0;
        public static int liBulkStreamerDrvSPREADCnt = 0;
        public static int liBulkStreamerCDXNSECnt = 0;
        public static int liStreamerCDXSPREADCnt = 0;
        /// <summary>
        /// Maps a record index (the row position in dtSecurities) to the label built in
        /// PopulateData; the same index fixes the grid cell at row index / 3, column index % 3.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, string> Records2SecurityDetails = new System.Collections.Generic.Dictionary<int, string>();
        /// <summary>
        /// Maps the exchange security id, as text, to its record index, so a broadcast record whose
        /// Token_Id converts to the same text can be found. A repeated id in one portfolio makes
        /// Add throw inside PopulateData, ending its loop.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, int> Token2Records = new System.Collections.Generic.Dictionary<string, int>();

        private System.ComponentModel.IContainer components = null;
        internal FarPoint.Win.Spread.FpSpread fpsPortfolio;
        internal FarPoint.Win.Spread.SheetView fpsPortfolio_Sheet;
        internal System.Windows.Forms.GroupBox gbControls;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnExit;
        public RaldeVia.BRAVERELComponentLayer.ExtendedControls.ComboBoxEx cboPortfolio;
        internal System.Windows.Forms.Label lblPortfolioName;
        internal FarPoint.Win.Spread.FpSpread fpsColorBox;
        internal FarPoint.Win.Spread.SheetView fpsColorBox_Sheet;
        #endregion

        #region Form Properties
        /// <summary>
        /// Adds WS_EX_COMPOSITED to the window's extended style so Windows paints the form and its
        /// child controls double-buffered, which limits flicker while cells repaint from
        /// broadcasts. The unmanaged-code permission is demanded first and throws if callers lack
        /// it.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                const int WS_EX_COMPOSITED = 0x02000000;
                System.Security.Permissions.SecurityPermission soSP = new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode);
                soSP.Demand();
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= WS_EX_COMPOSITED;
                return cp;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// InitializeComponent must run first because InitializeResources writes text into its
        /// controls. Subscribing here means broadcasts can arrive before any portfolio is loaded;
        /// they change nothing then because Token2Records is still empty.
        /// </summary>
        public frmHeatMap(clsBcastHandlerLayer mobjBroadCastSocket)
        {
            this.mobjBroadCastSocket=mobjBroadCastSocket;
            InitializeComponent();
            InitializeResources();
            SubscribeEvents();
        }
        #endregion         

        #region Form Evants
        /// <summary>
        /// Colours are set before PopulatePortfolio because selecting the first portfolio leads to
        /// Apply and then, through broadcasts, to SetData, which reads the legend colours. The
        /// Apply button is hidden because changing the combo selection already calls Apply.
        /// </summary>
        private void frmHeatMap_Load(object sender, EventArgs e)
        {
            try
            {                
                SetFormPosition();                
                InitializeColors();
                PopulatePortfolio();
                btnApply.Visible = false;
            }
            catch (Exception ex)
            {
                // Like most methods here, failures are logged with the form and method name and
                // then swallowed, so an exception leaves the form partly set up instead of closing
                // it.
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.Form,
                    "frmHeatMap",
                    "frmHeatMap_Load",
                    ex,
                    string.Empty,
                    clsConstantsEnums.EnumCriticality.High,
                    clsConstantsEnums.EnumRespOutputColor.Black,
                    string.Empty,
                    clsConstantsEnums.EnumRequestType.NOTAPPLICABLE);
            }
        }
        #endregion

        #region Form Methods
        /// <summary>
        /// Sets the text to the controls from the resource file
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                Form frmForm = this;
                // Goes through a local because the helper takes the form by ref, and this cannot
                // be passed by ref.
                clsUICommon.GetFormSettings(ref frmForm, clsConstantsEnums.EnumFormWindowType.Window);
                //Form Text
                this.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmHeatMap");
                //Buttons
                btnApply.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmHeatMap_btnApply");
                btnExit.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmHeatMap_btnExit");
                //Label
                lblPortfolioName.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmHeatMap_lblPortfolioName");
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.Form,
                    "frmHeatMap",
                    "InitializeResources",
                    ex,
                    string.Empty,
                    clsConstantsEnums.EnumCriticality.High,
                    clsConstantsEnums.EnumRespOutputColor.Black,
                    string.Empty,
                    clsConstantsEnums.EnumRequestType.NOTAPPLICABLE);
            }
        }

        /// <summary>
        ///Method that will initialize the spreads. 
        /// </summary>
        public void InitializeSpread()
        {
            try
            {
                // Loads saved column settings for the portfolio grid under the "HeatMap" key
                // before the spread behaviour flags are set.
                SettingsManager.LoadFarPointColumnSettting(fpsPortfolio_Sheet, "HeatMap");

                fpsPortfolio.AllowColumnMove = false;
                fpsPortfolio.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
                fpsPortfolio.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;

                fpsColorBox.AllowColumnMove = false;
                fpsColorBox.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
                fpsColorBox.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
                // Legend tooltips appear after 500 ms; their text comes from
                // fpsColorBox_TextTipFetch.
                fpsColorBox.TextTipDelay = 500;
                fpsColorBox.TextTipPolicy = FarPoint.Win.Spread.TextTipPolicy.Fixed;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Form, "frmHeatMap", "InitializeSpread", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.NOTAPPLICABLE);
            }
        }

        /// <summary>
        /// Fills the 20 legend cells. Columns 0 to 9 get red starting at 250 and dropping by 15 per
        /// column, so column 9 is 115. Columns 10 to 19 get blue starting at 100 and rising by 15,
        /// so column 19 is 235. SetData copies these cell colours, so the legend is the only colour
        /// source for the grid.
        /// </summary>
        private void InitializeColors()
        {
            try
            {
                int red = 250;
                int blue = 100;
                for (int Column = 0; Column < 20; Column++)
                {
                    if (Column < 10)
                    {
                        //Red shades for losses
                        fpsColorBox_Sheet.Cells[0, Column].BackColor = Color.FromArgb(red - (Column * 15), 0, 0);
                    }
                    else
                    {
                        //Blue shades for gains
                        fpsColorBox_Sheet.Cells[0, Column].BackColor = Color.FromArgb(0, 0, blue + (((Column - 10)) * 15));
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Form, "frmHeatMap", "InitializeColors", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.NOTAPPLICABLE);
            }
        }
        
        /// <summary>
        /// Registration of  events 
        /// </summary>
        private void SubscribeEvents()
        {
            // Both handlers use the same record lookup; they differ only in the price field the
            // percentage is computed against.
            mobjBroadCastSocket.OnMBPBcastArrival += new clsBcastHandlerLayer.TC_MBP_BCAST_EventHandler(mobjBroadCastSocket_OnMBPBcastArrival);
            mobjBroadCastSocket.OnMKTPICBcastArrival += new clsBcastHandlerLayer.TC_EQU_BSE_MARKET_PIC_BCAST_EventHandler(mobjBroadCastSocket_OnMKTPICBcastArrival);
        }

        /// <summary>
        /// Unregistration of  events 
        /// </summary>
        private void UnSubscribeEvents()
        {
            // Removing a newly created delegate works because delegate equality compares target
            // and method, so these match the instances added in SubscribeEvents.
            mobjBroadCastSocket.OnMBPBcastArrival -= new clsBcastHandlerLayer.TC_MBP_BCAST_EventHandler(mobjBroadCastSocket_OnMBPBcastArrival);            
            mobjBroadCastSocket.OnMKTPICBcastArrival -= new clsBcastHandlerLayer.TC_EQU_BSE_MARKET_PIC_BCAST_EventHandler(mobjBroadCastSocket_OnMKTPICBcastArrival);            
        }
        
        /// <summary>
        ///Sets the Top, Left postion & Size of the Form.
        /// </summary>
        private void SetFormPosition()
        {
            // Centres the form within the MDI parent's height and width. Apply calls this again
            // after resizing so the form stays centred.
            clsBALCommon.gobjclsFunction.SetFormPosition(this.Height, this.Width, clsMain.gobjFrmMdi.Height, clsMain.gobjFrmMdi.Width, clsConstantsEnums.EnumFormPosition.CENTER, out _top, out _left);
            this.Left = _left;
            this.Top = _top;
        }
        /// <summary>
        /// Getting the Portfolio details from database and populates into the combo boxes.
        /// </summary>
        private void PopulatePortfolio()
        {
            try
            {
                // Distinct names only, so each portfolio appears once even though PORTFOLIO_MASTER
                // holds one row per security.
                dtPortfolio = clsBALCommon.gobjclsFunction.ExecuteReader("select distinct PM_PORTFOLIO_NAME from PORTFOLIO_MASTER");
                // DataSource is cleared before the display and value members are set, then bound
                // again, so the binding uses the new member names.
                cboPortfolio.DataSource = null;
                cboPortfolio.DisplayMember = "PM_PORTFOLIO_NAME";
                cboPortfolio.ValueMember = "PM_PORTFOLIO_NAME";
                cboPortfolio.DataSource = dtPortfolio;

                // With no portfolios nothing is selected and Apply never runs, so the grid keeps
                // its single empty row.
                if (cboPortfolio.Items.Count > 0)
                {
                    cboPortfolio.SelectedIndex = 0; //To initiate selected index change....
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Form, "frmHeatMap", "PopulatePortfolio", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.NOTAPPLICABLE);
            }
        }

        /// <summary>
        /// Apply is the core method in form
        /// </summary>
        private void Apply()
        {
            try
            {
                string SqlStr_; //To create query

                // Work happens only when the combo shows a name that differs from
                // currentPortfolio, so picking the shown portfolio again keeps its registrations
                // and cells.
                if (cboPortfolio.Text != string.Empty)
                {
                    if (currentPortfolio != cboPortfolio.Text) //Do if there is change....
                    {
                        if (currentPortfolio != string.Empty)
                        {
                            // Unregisters the previous tokens while dtSecurities still holds the
                            // previous rows; clearing first would leave those tokens registered.
                            RemoveTokenID();
                        }

                        currentPortfolio = string.Empty;
                        dtSecurities = null;
                        // Both maps are emptied along with the rows, so broadcasts for old tokens
                        // no longer match any record.
                        fpsPortfolio_Sheet.Rows.Clear();
                        Records2SecurityDetails.Clear();
                        Token2Records.Clear();

                        currentPortfolio = cboPortfolio.Text;

                        // Joins each portfolio entry to its exchange mapping on security id,
                        // derivative flag and exchange, sorted by security id. Single quotes in
                        // the name are doubled to form the SQL literal.
                        SqlStr_ = "select PM_PORTFOLIO_NAME, PM_SEM_SMST_SECURITY_ID, PM_DERIVATIVE_FLAG, PM_EXCHANGE_ID, SEM_EXCH_SECURITY_ID, " +
                                            "INSTRUMENT_NAME, SYMBOL, EXPIRY_DATE, STRIKE_PRICE, OPTION_TYPE " +
                                            "from PORTFOLIO_MASTER, SECURITY_EXCH_MAP " +
                                            "where PM_PORTFOLIO_NAME = '" + currentPortfolio.Replace("'", "''") + "' and " +
                                            "SEM_SMST_SECURITY_ID = PM_SEM_SMST_SECURITY_ID and " +
                                            "SEM_DERIVATIVE_FLG = PM_DERIVATIVE_FLAG and " +
                                            "SEM_EXM_EXCH_ID = PM_EXCHANGE_ID " +
                                            "order by PM_SEM_SMST_SECURITY_ID";

                        // A null result is handled like an empty portfolio by the check below.
                        dtSecurities = clsBALCommon.gobjclsFunction.ExecuteReader(SqlStr_);

                        if (dtSecurities != null && dtSecurities.Rows.Count > 0)
                        {
                            this.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmHeatMap") + " " + currentPortfolio;
                            // Three securities per row plus one row: 7 securities give 7 / 3 + 1 =
                            // 3 rows, and 6 also give 3 rows, the last one empty.
                            fpsPortfolio_Sheet.Rows.Count = (dtSecurities.Rows.Count / 3) + 1;

                            // Rows are 25 pixels high, as set in the designer, so up to 20 rows
                            // are shown in full (3 rows make 75 pixels). Beyond 20 rows the grid
                            // is capped at 500 pixels with a vertical scroll bar.
                            if (fpsPortfolio_Sheet.Rows.Count <= 20)
                            {
                                fpsPortfolio.Height = (fpsPortfolio_Sheet.Rows.Count * 25);
                                fpsPortfolio.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
                            }
                            else
                            {
                                fpsPortfolio.Height = 500;
                                fpsPortfolio.VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
                            }

                            // Form height is the control group (41 in the designer) plus the grid
                            // plus 20; for three rows that is 41 + 75 + 20 = 136.
                            this.Height = gbControls.Height + fpsPortfolio.Height + 20;
                            SetFormPosition();
                            PopulateData();
                        }
                        else
                        {
                            // An empty portfolio still gets its name in the title and a single
                            // empty 25-pixel row.
                            this.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmHeatMap") + " " + currentPortfolio;
                            fpsPortfolio_Sheet.Rows.Count = 1;

                            if (fpsPortfolio_Sheet.Rows.Count <= 20)
                            {
                                fpsPortfolio.Height = (fpsPortfolio_Sheet.Rows.Count * 25);
                                fpsPortfolio.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
                            }
                            else
                            {
                                fpsPortfolio.Height = 500;
                                fpsPortfolio.VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
                            }

                            this.Height = gbControls.Height + fpsPortfolio.Height + 20;
                            SetFormPosition();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Form, "frmHeatMap", "Apply", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.NOTAPPLICABLE);
            }
        }

        /// <summary>
        /// Removes the Token Ids of the current portfolio from the broadcast.
        /// </summary>
        private void RemoveTokenID()
        {
            try
            {
                string ExchangeID = string.Empty;
                string SecurityID = string.Empty;
                string InstrumentName = string.Empty;
                // A new streamer object replaces any earlier one, and another is created for each
                // unregister request sent below.
                mobjStreamerBCast = new clsStreamerBCast();

                string strSegment = string.Empty;
                string strStramerMBPToken = string.Empty;

                // Every step in this method happens only in BROADCAST or BOTH mode. In other modes
                // the loop reads the rows, but no token is removed from the broadcast handler or
                // the streamer.
                if ((clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BROADCAST) || (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BOTH))
                {
                    clsMain.gobjFrmMdi.initializeArrays();
                }

                for (int i = 0; i < dtSecurities.Rows.Count; i++)
                {
                    ExchangeID = dtSecurities.Rows[i]["PM_EXCHANGE_ID"].ToString();
                    SecurityID = dtSecurities.Rows[i]["SEM_EXCH_SECURITY_ID"].ToString();
                    InstrumentName = dtSecurities.Rows[i]["INSTRUMENT_NAME"].ToString();

                    if ((clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BROADCAST) || (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BOTH))
                    {
                        mobjBroadCastSocket.RemoveTokenIdFromBcast(ExchangeID, SecurityID, InstrumentName);
                        // The streamer key is the trimmed exchange id, then the segment, then the
                        // trimmed security id, the same key PopulateData registers under;
                        // GetSegment is looked up by the trimmed instrument name.
                        strSegment = clsBALCommon.gobjclsVariable.GetSegment[InstrumentName.Trim()];
                        strStramerMBPToken = ExchangeID.Trim() + strSegment + SecurityID.Trim();

                        // Only tokens found in the streamer's MBP collection get an unregister
                        // request.
                        if (clsVariables.Streamer_MBP_RegUnReg_Coll.ContainsKey(strStramerMBPToken) == true)
                        {
                            if ((clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BROADCAST) || (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BOTH))
                            {
                                mobjStreamerBCast = new clsStreamerBCast();
                                byte[] lbyaResultMBP = null;
                                lbyaResultMBP = mobjStreamerBCast.UnRegTokenIdFromStreamer(ExchangeID, SecurityID, InstrumentName, "NL");
                                //send the output to streamer
                                clsMain.gobjFrmMdi.SendDataToStreamer(lbyaResultMBP);
                            }
                        }

                    }
                }
                if ((clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BROADCAST) || (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BOTH))
                {
                    // After all the per-token requests, the MDI form sends one closing unrequest
                    // to the streamer.
                    clsMain.gobjFrmMdi.SendStreamerUnRequest();
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Form, "frmHeatMap", "RemoveTokenID", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.NOTAPPLICABLE);
            }
        }

        /// <summary>
        /// Fetch the data and populates into the heat map.
        /// </summary>
        private void PopulateData()
        {            
            try
            {                
                // Row and Column walk the grid left to right, three cells per row, matching index
                // / 3 and index % 3 in SetData.
                int Row = 0;
                int Column = 0;

                string SecurityDetails = string.Empty;
                string ExchangeID = string.Empty;
                string SecurityID = string.Empty;
                string InstrumentName = string.Empty;

                string strSegment = string.Empty;
                string strStramerMBPToken = string.Empty;

                // initializeArrays on the MDI form runs once before the streamer requests, in the
                // same modes that send them.
                if ((clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BROADCAST) || (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BOTH))
                {                    
                    clsMain.gobjFrmMdi.initializeArrays();                    
                }

                // Reused if RemoveTokenID already created one for the previous portfolio.
                if (mobjStreamerBCast == null)
                {
                    mobjStreamerBCast = new clsStreamerBCast();
                }

                for (int i = 0; i < dtSecurities.Rows.Count; i++)
                {
                    // The label is exchange, instrument and symbol separated by spaces. A DBNull
                    // column passes the null checks and prints as empty text through ToString.
                    SecurityDetails = (dtSecurities.Rows[i]["PM_EXCHANGE_ID"] == null ? string.Empty : dtSecurities.Rows[i]["PM_EXCHANGE_ID"].ToString()) + " "
                                    + (dtSecurities.Rows[i]["INSTRUMENT_NAME"] == null ? string.Empty : dtSecurities.Rows[i]["INSTRUMENT_NAME"].ToString()) + " "
                                    + (dtSecurities.Rows[i]["SYMBOL"] == null ? string.Empty : dtSecurities.Rows[i]["SYMBOL"].ToString()) + " ";

                    // Futures add the expiry date; options add expiry, strike price and option
                    // type.
                    if (clsBALCommon.gobjclsVariable.coll_FUTURES[dtSecurities.Rows[i]["INSTRUMENT_NAME"].ToString().Trim()] == true)
                    {
                        SecurityDetails = SecurityDetails + (dtSecurities.Rows[i]["EXPIRY_DATE"] == null ? string.Empty : dtSecurities.Rows[i]["EXPIRY_DATE"].ToString()) + " ";
                    }

                    if (clsBALCommon.gobjclsVariable.coll_OPTIONS[dtSecurities.Rows[i]["INSTRUMENT_NAME"].ToString().Trim()] == true)
                    {
                        SecurityDetails = SecurityDetails + (dtSecurities.Rows[i]["EXPIRY_DATE"] == null ? string.Empty : dtSecurities.Rows[i]["EXPIRY_DATE"].ToString()) + " "
                                        + (dtSecurities.Rows[i]["STRIKE_PRICE"] == null ? string.Empty : dtSecurities.Rows[i]["STRIKE_PRICE"].ToString()) + " "
                                        + (dtSecurities.Rows[i]["OPTION_TYPE"] == null ? string.Empty : dtSecurities.Rows[i]["OPTION_TYPE"].ToString()) + " ";
                    }

                    // Keyed by i, so the label's cell follows directly from the key.
                    Records2SecurityDetails.Add(i, SecurityDetails);

                    ExchangeID = dtSecurities.Rows[i]["PM_EXCHANGE_ID"].ToString();
                    SecurityID = dtSecurities.Rows[i]["SEM_EXCH_SECURITY_ID"].ToString();
                    InstrumentName = dtSecurities.Rows[i]["INSTRUMENT_NAME"].ToString();

                    //Add the MBP
                    mobjBroadCastSocket.AddTokenIdToBcast(ExchangeID, SecurityID, InstrumentName);
                    if ((clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BROADCAST) || (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BOTH))
                    {
                        int iResult_MBP = 0;
                        int iCheckAllowedSecurities_MBP = 0;
                        byte[] lbyaResultMBP = null;

                        strSegment = clsBALCommon.gobjclsVariable.GetSegment[InstrumentName.Trim()];
                        strStramerMBPToken = ExchangeID.Trim() + strSegment + SecurityID.Trim();
                        // Counts tokens already registered with the streamer across both
                        // collections; it is recounted after this token is added and compared with
                        // SecuritiesAllowed.
                        iCheckAllowedSecurities_MBP = clsVariables.Streamer_Token_RegUnReg_Coll.Count + clsVariables.Streamer_MBP_RegUnReg_Coll.Count;

                        // Tokens already in the MBP collection are not registered again.
                        if (clsVariables.Streamer_MBP_RegUnReg_Coll.ContainsKey(strStramerMBPToken) == false)
                        {
                            iResult_MBP = mobjStreamerBCast.AddTokenToMBPColl(ExchangeID.Trim(), strSegment, SecurityID.Trim());
                            if (iResult_MBP == 1)
                            {
                                iCheckAllowedSecurities_MBP = clsVariables.Streamer_Token_RegUnReg_Coll.Count + clsVariables.Streamer_MBP_RegUnReg_Coll.Count;
                                // With SecuritiesAllowed at 100, a total of 111 lands here. The
                                // token is taken back, a message is shown and the method returns,
                                // so later rows get no label, no token mapping and no
                                // registration.
                                if (iCheckAllowedSecurities_MBP > clsVariables.SecuritiesAllowed + 10)
                                {
                                    iResult_MBP = mobjStreamerBCast.RemoveTokenFromMBPColl(ExchangeID, strSegment, SecurityID);
                                    clsBALCommon.gobjclsFunction.MessageBoxShow("Market Data subscription limit : " + clsVariables.SecuritiesAllowed.ToString() + " has exhausted. Please unsubscribe(delete from market watch) some scrips to add new scrips. ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    return;
                                }
                                // A total strictly between the limit and the limit plus ten (105
                                // when the limit is 100) moves the token into the buffer
                                // collection. Whether a register request then goes out depends on
                                // what AddtoBufferColl returns.
                                if (iCheckAllowedSecurities_MBP > clsVariables.SecuritiesAllowed && iCheckAllowedSecurities_MBP < clsVariables.SecuritiesAllowed + 10)
                                {
                                    iResult_MBP = mobjStreamerBCast.RemoveTokenFromMBPColl(ExchangeID, strSegment, SecurityID);
                                    iResult_MBP = mobjStreamerBCast.AddtoBufferColl(ExchangeID, strSegment, SecurityID);
                                }
                                if (iResult_MBP == 1)
                                {
                                    // Builds the streamer request with the "R" flag; the MDI form
                                    // forwards the bytes.
                                    lbyaResultMBP = mobjStreamerBCast.StreamerMBPRegUnRegRequest(ExchangeID, strSegment, SecurityID, "R");                                    

                                    //send the output to streamer
                                    clsMain.gobjFrmMdi.SendDataToStreamer(lbyaResultMBP);
                                }
                            }
                        }
                    }

                    //Add the Token id & record number..
                    Token2Records.Add(SecurityID, i);

                    // Shows the plain label until the first broadcast for the token replaces it
                    // with the percentage text and colours.
                    fpsPortfolio_Sheet.Cells[Row, Column].Text = Records2SecurityDetails[i];
                    Column++;

                    // After three cells the column resets and the row advances: records 0, 1 and 2
                    // fill row 0, and record 3 starts row 1.
                    if (Column % 3 == 0)
                    {
                        Column = 0;
                        Row++;
                    }
                    
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Form, "frmHeatMap", "PopulateData", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.NOTAPPLICABLE);
            }            
        }

        /// <summary>
        /// Writes the label into the cell for the record index and colours it by percentage band.
        /// The change is clamped to ±10 and then truncated toward zero: 2.7 gives band 2 and legend
        /// column 12, -9.5 gives -9 and column 0, and 14 gives 10 and column 19.
        /// </summary>
        private void SetData(int index, string securityDetails, double percentChange)
        {
            try
            {
                int Row = 0;
                int Column = 0;
                int Mode = 0;
                int Range = 0;
                Color fontColor = Color.FromArgb(0, 0, 0);
                Color backColor = Color.White;

                Row = index / 3;
                Mode = index % 3;

                // For a non-negative index Mode is 0, 1 or 2, so Column always equals index % 3.
                if (Mode == 0)
                {
                    Column = 0;
                }
                else if (Mode == 1)
                {
                    Column = 1;
                }
                else
                {
                    Column = 2;
                }

                fpsPortfolio_Sheet.Cells[Row, Column].Text = securityDetails;
                
                if (percentChange < -10.0)
                {
                    Range = -10;
                }
                else if (percentChange > 10.0)
                {
                    Range = 10;
                }
                else
                {
                    Range = (int)percentChange;
                }

                switch (Range)
                {
                    case -10:                        
                    case -9:
                        fontColor = fpsColorBox_Sheet.Cells[0, 0].BackColor;
                        break;
                    case -8:
                        fontColor = fpsColorBox_Sheet.Cells[0, 1].BackColor;
                        break;
                    case -7:
                        fontColor = fpsColorBox_Sheet.Cells[0, 2].BackColor;
                        break;
                    case -6:
                        fontColor = fpsColorBox_Sheet.Cells[0, 3].BackColor;
                        break;
                    case -5:
                        fontColor = fpsColorBox_Sheet.Cells[0, 4].BackColor;
                        break;
                    case -4:
                        fontColor = fpsColorBox_Sheet.Cells[0, 5].BackColor;
                        break;
                    case -3:
                        fontColor = fpsColorBox_Sheet.Cells[0, 6].BackColor;
                        break;
                    case -2:
                        fontColor = fpsColorBox_Sheet.Cells[0, 7].BackColor;
                        break;
                    case -1:
                        fontColor = fpsColorBox_Sheet.Cells[0, 8].BackColor;
                        break;
                    case 0:
                        // Band 0 is split by sign. -0.4 uses legend column 9 and 0.4 uses column
                        // 10. Exactly zero gets white and black, which are swapped when applied
                        // below, giving black text on white.
                        if (percentChange == 0)
                        {
                            fontColor = Color.White;
                            backColor = Color.Black;
                        }
                        else if (percentChange < 0)
                        {
                            fontColor = fpsColorBox_Sheet.Cells[0, 9].BackColor;
                        }
                        else
                        {
                            fontColor = fpsColorBox_Sheet.Cells[0, 10].BackColor;
                        }
                        break;
                    case 1:
                        fontColor = fpsColorBox_Sheet.Cells[0, 11].BackColor;
                        break;
                    case 2:
                        fontColor = fpsColorBox_Sheet.Cells[0, 12].BackColor;
                        break;
                    case 3:
                        fontColor = fpsColorBox_Sheet.Cells[0, 13].BackColor;
                        break;
                    case 4:
                        fontColor = fpsColorBox_Sheet.Cells[0, 14].BackColor;
                        break;
                    case 5:
                        fontColor = fpsColorBox_Sheet.Cells[0, 15].BackColor;
                        break;
                    case 6:
                        fontColor = fpsColorBox_Sheet.Cells[0, 16].BackColor;
                        break;
                    case 7:
                        fontColor = fpsColorBox_Sheet.Cells[0, 17].BackColor;
                        break;
                    case 8:
                        fontColor = fpsColorBox_Sheet.Cells[0, 18].BackColor;
                        break;
                    case 9:
                    case 10:
                        fontColor = fpsColorBox_Sheet.Cells[0, 19].BackColor;
                        break;

                }

                // The chosen shade becomes the cell background and backColor the text colour. Any
                // non-zero change gives white text on a shade; zero gives black text on white.
                fpsPortfolio_Sheet.Cells[Row, Column].BackColor = fontColor;
                fpsPortfolio_Sheet.Cells[Row, Column].ForeColor = backColor;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Form, "frmHeatMap", "SetData", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.NOTAPPLICABLE);
            }
        }
        
        /// <summary>
        /// This method will unload the form
        /// </summary>
        private void UnloadForm()
        {
            try
            {
                // Close raises FormClosed, where tokens are unregistered and events unsubscribed.
                this.Close();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Form, "frmHeatMap", "UnloadForm", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.NOTAPPLICABLE);
            }
        }
        #endregion
        
        #region Control Events
        /// <summary>
        /// Event for Apply button click.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            try
            {                
                Apply();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.Form,
                    "frmHeatMap",
                    "btnApply_Click",
                    ex,
                    string.Empty,
                    clsConstantsEnums.EnumCriticality.High,
                    clsConstantsEnums.EnumRespOutputColor.Black,
                    string.Empty,
                    clsConstantsEnums.EnumRequestType.NOTAPPLICABLE);
            }
        }

        /// <summary>
        /// Method called for updating the passed response structure values to spread.
        /// </summary>
        /// <param name="MBP"> Response data structure </param>
        private void mobjBroadCastSocket_OnMBPBcastArrival(INT_MBP_BCAST MBP)
        {
            // The event may be raised off the UI thread; UpdateFromNSEBroadcast does the
            // marshalling.
            UpdateFromNSEBroadcast(MBP);
        }

        /// <summary>
        /// Lets UpdateFromNSEBroadcast re-post itself to the UI thread with the same message.
        /// </summary>
        private delegate void BcastResponseNSE(INT_MBP_BCAST lobjMBP);

        /// <summary>
        /// Used to update the data to spread.
        /// </summary>
        /// <param name="lobjMBP">INT_MBP_BCAST</param>
        private void UpdateFromNSEBroadcast(INT_MBP_BCAST lobjMBP)
        {
            string securityDetails = string.Empty;
            double percentChange = 0;
            int index = 0;            
            try
            {
                // BeginInvoke queues the call on the UI thread and returns without waiting, so the
                // broadcast thread is not held while the grid repaints.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new BcastResponseNSE(UpdateFromNSEBroadcast), new object[] { lobjMBP });                    
                    return;
                }

                for (int i = 0; i < lobjMBP.NoOfRecords; i++)
                {
                    // Records whose token is not in the current portfolio are skipped. The token's
                    // ToString must equal the SEM_EXCH_SECURITY_ID text stored by PopulateData.
                    if (Token2Records.ContainsKey(lobjMBP.MboMbpData[i].Token_Id.ToString()) == true)
                    {
                        lock (this)
                        {
                            index = Token2Records[lobjMBP.MboMbpData[i].Token_Id.ToString()];
                            // The percentage is (LastTradedPrice − NetPriceChange) /
                            // NetPriceChange × 100; values of 105 and 100 give 5, shown with two
                            // decimals and a % sign after the label.
                            percentChange = ((Convert.ToDouble(lobjMBP.MboMbpData[i].LastTradedPrice) - Convert.ToDouble(lobjMBP.MboMbpData[i].NetPriceChange)) / (Convert.ToDouble(lobjMBP.MboMbpData[i].NetPriceChange))) * 100;
                            securityDetails = Records2SecurityDetails[index] + "(" + clsBALCommon.gobjclsFunction.Moneyformat(percentChange.ToString(), 2) + " %)";

                            SetData(index, securityDetails, percentChange);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Form, "frmHeatMap", "UpdateFromNSEBroadcast", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.NOTAPPLICABLE);
            }
        }


        /// <summary>
        /// Method called for updating the passed response structure values to spread.
        /// </summary>
        /// <param name="MKT_PIC"> Response data structure </param>
        private void mobjBroadCastSocket_OnMKTPICBcastArrival(INT_MKT_PIC_DETAIL_BCAST_BSE MKT_PIC)
        {
            UpdateFromBSEBroadcast(MKT_PIC);
        }        

        private delegate void BcastResponseBSE(INT_MKT_PIC_DETAIL_BCAST_BSE lobjMBP);
        /// <summary>
        /// Used to update the data to spread.
        /// </summary>
        /// <param name="lobjMBP">INT_MKT_PIC_DETAIL_BCAST_BSE</param>
        private void UpdateFromBSEBroadcast(INT_MKT_PIC_DETAIL_BCAST_BSE lobjMBP)
        {                       
            try
            {
                string securityDetails = string.Empty;
                double percentChange = 0;
                int index = 0;
                
                // Same marshalling to the UI thread as the NSE path.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new BcastResponseBSE(UpdateFromBSEBroadcast), new object[] { lobjMBP });
                    return;
                }

                for (int i = 0; i < lobjMBP.NoOfRecords; i++)
                {
                    if (Token2Records.ContainsKey(lobjMBP.MboMbpData[i].Token_Id.ToString()) == true)
                    {
                        lock (this)
                        {
                            index = Token2Records[lobjMBP.MboMbpData[i].Token_Id.ToString()];
                            // The percentage is measured against the close price: 98 against 100
                            // gives -2, which SetData places in legend column 7.
                            percentChange = ((Convert.ToDouble(lobjMBP.MboMbpData[i].LastTradedPrice) - Convert.ToDouble(lobjMBP.MboMbpData[i].ClosePrice)) / (Convert.ToDouble(lobjMBP.MboMbpData[i].ClosePrice))) * 100;
                            securityDetails = Records2SecurityDetails[index] + "(" + clsBALCommon.gobjclsFunction.Moneyformat(percentChange.ToString(), 2) + " %)";
                            
                            SetData(index, securityDetails, percentChange);
                        }
                    }
                }                
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Form, "frmHeatMap", "UpdateFromBSEBroadcast", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.NOTAPPLICABLE);
            }
        }

        /// <summary>
        /// Event for Portfolio combobox selected index changing
        /// </summary>
        private void cboPortfolio_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also runs when PopulatePortfolio selects the first entry, which loads the first
            // portfolio when the form opens.
            Apply();
        }

        /// <summary>
        /// Supplies the tooltip for each of the 20 legend cells; the column index is the same one
        /// SetData uses to pick a colour.
        /// </summary>
        private void fpsColorBox_TextTipFetch(object sender, TextTipFetchEventArgs e)
        {
            try
            {
                    e.ShowTip = true;
                    switch (e.Column)
                    {
                        case 0:
                            e.TipText = "-9% and Above";
                            break;

                        case 1:
                            e.TipText = "-9% to -8%";
                            break;

                        case 2:
                            e.TipText = "-8% to -7%";
                            break;

                        case 3:
                            e.TipText = "-7% to -6%";
                            break;

                        case 4:
                            e.TipText = "-6% to -5%";
                            break;

                        case 5:
                            e.TipText = "-5% to -4%";
                            break;

                        case 6:
                            e.TipText = "-4% to -3%";
                            break;

                        case 7:
                            e.TipText = "-3% to -2%";
                            break;

                        case 8:
                            e.TipText = "-2% to -1%";
                            break;

                        case 9:
                            e.TipText = "-1% to 0%";
                            break;

                        case 10:
                            e.TipText = "0% to 1%";
                            break;

                        case 11:
                            e.TipText = "1% to 2%";
                            break;

                        case 12:
                            e.TipText = "2% to 3%";
                            break;

                        case 13:
                            e.TipText = "3% to 4%";
                            break;

                        case 14:
                            e.TipText = "4% to 5%";
                            break;

                        case 15:
                            e.TipText = "5% to 6%";
                            break;

                        case 16:
                            e.TipText = "6% to 7%";
                            break;

                        case 17:
                            e.TipText = "7% to 8%";
                            break;

                        case 18:
                            e.TipText = "8% to 9%";
                            break;

                        case 19:
                            e.TipText = "9% and Above";
                            break;
                    }

                    // The tooltip appearance is set again on every fetch.
                    e.View.TextTipAppearance.BackColor = Color.LightYellow;
                    e.View.TextTipAppearance.ForeColor = Color.Black;
                
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.Form,
                    "frmHeatMap",
                    "fpsColorBox_TextTipFetch",
                    ex,
                    string.Empty,
                    clsConstantsEnums.EnumCriticality.High,
                    clsConstantsEnums.EnumRespOutputColor.Black,
                    string.Empty,
                    clsConstantsEnums.EnumRequestType.NOTAPPLICABLE);
            }
        }        

        /// <summary>
        /// Escape Key Event to Exit the Form.
        /// </summary>
        private void frmHeatMap_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape goes through UnloadForm, so cleanup happens in FormClosed as with any other
            // close.
            if (e.KeyCode == Keys.Escape)
            {
                UnloadForm();
            }
        }

        /// <summary>
        /// Exit Button Click Event to Exit the Form
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            try
            {
                UnloadForm();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.Form,
                    "frmHeatMap",
                    "btnExit_Click",
                    ex,
                    string.Empty,
                    clsConstantsEnums.EnumCriticality.High,
                    clsConstantsEnums.EnumRespOutputColor.Black,
                    string.Empty,
                    clsConstantsEnums.EnumRequestType.NOTAPPLICABLE);
            }
        }

        /// <summary>
        /// Form Closing Event to Exit the Form
        /// </summary>
        private void frmHeatMap_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Form Closed Event to clear and dispose the form level vairables..
        /// </summary>
        private void frmHeatMap_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Tokens are unregistered only if a portfolio was loaded, since RemoveTokenID
                // reads dtSecurities. Events are unsubscribed after that, and the MDI form's
                // reference to this window is then cleared.
                if (currentPortfolio != string.Empty)
                {
                    RemoveTokenID();
                }
                UnSubscribeEvents();
                clsMain.gobjFrmMdi.gobjfrmHeatMap = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                            clsConstantsEnums.EnumLogFOR.Form,
                            "frmHeatMap",
                            "frmHeatMap_FormClosed",
                            ex,
                            "",
                            clsConstantsEnums.EnumCriticality.High,
                            clsConstantsEnums.EnumRespOutputColor.Black,
                            "",
                            clsConstantsEnums.EnumRequestType.NOTAPPLICABLE);
            }
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes the designer's component container only when called through Dispose(), not from
        /// the finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The grid is docked at the top with three 250-pixel columns and
        /// 25-pixel rows, which Apply's height arithmetic relies on. The control group holding the
        /// 20-column legend is docked at the bottom. The combo, Exit, Apply and form events are
        /// wired here.
        /// </summary>
        private void InitializeComponent()
        {
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
            this.fpsPortfolio = new FarPoint.Win.Spread.FpSpread();
            this.fpsPortfolio_Sheet = new FarPoint.Win.Spread.SheetView();
            this.gbControls = new System.Windows.Forms.GroupBox();
            this.fpsColorBox = new FarPoint.Win.Spread.FpSpread();
            this.fpsColorBox_Sheet = new FarPoint.Win.Spread.SheetView();
            this.cboPortfolio = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.ComboBoxEx();
            this.lblPortfolioName = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fpsPortfolio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsPortfolio_Sheet)).BeginInit();
            this.gbControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpsColorBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsColorBox_Sheet)).BeginInit();
            this.SuspendLayout();
            // 
            // fpsPortfolio
            // 
            this.fpsPortfolio.AccessibleDescription = "fpsBuy, Sheet1, Row 0, Column 0, ";
            this.fpsPortfolio.BackColor = System.Drawing.SystemColors.Control;
            this.fpsPortfolio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpsPortfolio.Dock = System.Windows.Forms.DockStyle.Top;
            this.fpsPortfolio.FocusRenderer = new FarPoint.Win.Spread.EnhancedFocusIndicatorRenderer(1);
            this.fpsPortfolio.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpsPortfolio.Location = new System.Drawing.Point(0, 0);
            this.fpsPortfolio.Name = "fpsPortfolio";
            this.fpsPortfolio.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpsPortfolio.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.None;
            this.fpsPortfolio.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsPortfolio_Sheet});
            this.fpsPortfolio.Size = new System.Drawing.Size(752, 27);
            this.fpsPortfolio.TabIndex = 16;
            this.fpsPortfolio.TabStop = false;
            this.fpsPortfolio.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            // 
            // fpsPortfolio_Sheet
            // 
            this.fpsPortfolio_Sheet.Reset();
            this.fpsPortfolio_Sheet.SheetName = "Sheet1";
            this.fpsPortfolio_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsPortfolio_Sheet.ColumnCount = 3;
            this.fpsPortfolio_Sheet.RowCount = 1;
            this.fpsPortfolio_Sheet.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpsPortfolio_Sheet.ColumnHeader.Visible = false;
            this.fpsPortfolio_Sheet.Columns.Get(0).CellType = textCellType1;
            this.fpsPortfolio_Sheet.Columns.Get(0).Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpsPortfolio_Sheet.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpsPortfolio_Sheet.Columns.Get(0).Resizable = false;
            this.fpsPortfolio_Sheet.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpsPortfolio_Sheet.Columns.Get(0).Width = 250F;
            this.fpsPortfolio_Sheet.Columns.Get(1).CellType = textCellType2;
            this.fpsPortfolio_Sheet.Columns.Get(1).Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpsPortfolio_Sheet.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpsPortfolio_Sheet.Columns.Get(1).Resizable = false;
            this.fpsPortfolio_Sheet.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpsPortfolio_Sheet.Columns.Get(1).Width = 250F;
            this.fpsPortfolio_Sheet.Columns.Get(2).CellType = textCellType3;
            this.fpsPortfolio_Sheet.Columns.Get(2).Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpsPortfolio_Sheet.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpsPortfolio_Sheet.Columns.Get(2).Resizable = false;
            this.fpsPortfolio_Sheet.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpsPortfolio_Sheet.Columns.Get(2).Width = 250F;
            this.fpsPortfolio_Sheet.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.Black);
            this.fpsPortfolio_Sheet.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
            this.fpsPortfolio_Sheet.RowHeader.Columns.Default.Resizable = false;
            this.fpsPortfolio_Sheet.RowHeader.Visible = false;
            this.fpsPortfolio_Sheet.Rows.Default.Height = 25F;
            this.fpsPortfolio_Sheet.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.fpsPortfolio_Sheet.SelectionStyle = FarPoint.Win.Spread.SelectionStyles.None;
            this.fpsPortfolio_Sheet.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.fpsPortfolio_Sheet.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.Black);
            this.fpsPortfolio_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // gbControls
            // 
            this.gbControls.Controls.Add(this.fpsColorBox);
            this.gbControls.Controls.Add(this.cboPortfolio);
            this.gbControls.Controls.Add(this.lblPortfolioName);
            this.gbControls.Controls.Add(this.btnExit);
            this.gbControls.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbControls.Location = new System.Drawing.Point(0, 24);
            this.gbControls.Name = "gbControls";
            this.gbControls.Size = new System.Drawing.Size(752, 41);
            this.gbControls.TabIndex = 24;
            this.gbControls.TabStop = false;
            // 
            // fpsColorBox
            // 
            this.fpsColorBox.AccessibleDescription = "fpsColorBox, Sheet1, Row 0, Column 0, ";
            this.fpsColorBox.BackColor = System.Drawing.SystemColors.Control;
            this.fpsColorBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpsColorBox.FocusRenderer = new FarPoint.Win.Spread.EnhancedFocusIndicatorRenderer(1);
            this.fpsColorBox.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpsColorBox.Location = new System.Drawing.Point(8, 14);
            this.fpsColorBox.Name = "fpsColorBox";
            this.fpsColorBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpsColorBox.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.None;
            this.fpsColorBox.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsColorBox_Sheet});
            this.fpsColorBox.Size = new System.Drawing.Size(362, 18);
            this.fpsColorBox.TabIndex = 36;
            this.fpsColorBox.TabStop = false;
            this.fpsColorBox.TextTipPolicy = FarPoint.Win.Spread.TextTipPolicy.Fixed;
            this.fpsColorBox.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpsColorBox.TextTipFetch += new FarPoint.Win.Spread.TextTipFetchEventHandler(this.fpsColorBox_TextTipFetch);
            // 
            // fpsColorBox_Sheet
            // 
            this.fpsColorBox_Sheet.Reset();
            this.fpsColorBox_Sheet.SheetName = "Sheet1";
            this.fpsColorBox_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsColorBox_Sheet.ColumnCount = 20;
            this.fpsColorBox_Sheet.RowCount = 1;
            this.fpsColorBox_Sheet.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpsColorBox_Sheet.ColumnHeader.Visible = false;
            this.fpsColorBox_Sheet.Columns.Default.Width = 18F;
            this.fpsColorBox_Sheet.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
            this.fpsColorBox_Sheet.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
            this.fpsColorBox_Sheet.RowHeader.Columns.Default.Resizable = false;
            this.fpsColorBox_Sheet.RowHeader.Visible = false;
            this.fpsColorBox_Sheet.Rows.Default.Height = 16F;
            this.fpsColorBox_Sheet.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.fpsColorBox_Sheet.SelectionStyle = FarPoint.Win.Spread.SelectionStyles.None;
            this.fpsColorBox_Sheet.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.fpsColorBox_Sheet.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
            this.fpsColorBox_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // cboPortfolio
            // 
            this.cboPortfolio.BackColor = System.Drawing.SystemColors.Window;
            this.cboPortfolio.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.cboPortfolio.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboPortfolio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPortfolio.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPortfolio.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboPortfolio.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.cboPortfolio.Location = new System.Drawing.Point(483, 13);
            this.cboPortfolio.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboPortfolio.Name = "cboPortfolio";
            this.cboPortfolio.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboPortfolio.Size = new System.Drawing.Size(116, 21);
            this.cboPortfolio.TabIndex = 0;
            this.cboPortfolio.SelectedIndexChanged += new System.EventHandler(this.cboPortfolio_SelectedIndexChanged);
            // 
            // lblPortfolioName
            // 
            this.lblPortfolioName.AutoSize = true;
            this.lblPortfolioName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPortfolioName.Location = new System.Drawing.Point(386, 17);
            this.lblPortfolioName.Name = "lblPortfolioName";
            this.lblPortfolioName.Size = new System.Drawing.Size(91, 13);
            this.lblPortfolioName.TabIndex = 33;
            this.lblPortfolioName.Text = "Portfolio Name";
            this.lblPortfolioName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnExit.Location = new System.Drawing.Point(641, 11);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(68, 23);
            this.btnExit.TabIndex = 2;
            this.btnExit.Text = "E&xit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnApply
            // 
            this.btnApply.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApply.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnApply.Location = new System.Drawing.Point(679, 36);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(67, 23);
            this.btnApply.TabIndex = 1;
            this.btnApply.Text = "&Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // frmHeatMap
            // 
            this.AcceptButton = this.btnApply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(752, 65);
            this.Controls.Add(this.fpsPortfolio);
            this.Controls.Add(this.gbControls);
            this.Controls.Add(this.btnApply);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(758, 87);
            this.Name = "frmHeatMap";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Heat Map";
            this.Load += new System.EventHandler(this.frmHeatMap_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmHeatMap_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmHeatMap_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmHeatMap_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.fpsPortfolio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsPortfolio_Sheet)).EndInit();
            this.gbControls.ResumeLayout(false);
            this.gbControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpsColorBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsColorBox_Sheet)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
