/*
 * Sets up part of a form that shows a FarPoint grid of update requests with Update and Close
 * buttons. It also holds the table-name strings, exchange flags and column-index constants that
 * the form's other members use. The constructor first builds the controls, then lets
 * InitializeResources size the grid by login type and place the buttons and form height under it.
 * Next it puts a Yes/No check box type on the grid's second column, and InitializeColumns locks
 * the first column of a fixed set of rows. CreateParams turns on composited painting for the whole
 * window, and InitializeColumns reuses order-column indices as grid row numbers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;

using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using TormeDex;



namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Class to update masters & processes orders
    /// </summary>
    public partial class frmUpdateRequest : Form
    {
        #region Private constants

        private const char _salesTrader = 'H';
        private const char _traderUser = 'T';
        private int _tCounter;
        private int _transcode;
        // use this constants for comparison, not specific string

        private const string _fullDownload = "Full Download";
        private const string _oiWiseDownload = "OI Wise Download";
        private const string _orderWiseDownload = "Order No. Wise Download";
        private int _top;
        private int _left;
        /// <summary>
        /// String keys for tables and masters, each compared by its exact text, so editing a
        /// literal changes which name matches; the three camel-case security master keys use a
        /// different letter pattern from the upper-case table names.
        /// </summary>
        private const string _clientMaster = "CLIENT_MASTER";
        private const string _ordersTradesE = "ORDERS";
        private const string _pendingOrdersE = "PENDING_ORDERS";
        private const string _ordersTradesD = "DRV_ORDERS";
        private const string _ordersTradesC = "CDX_ORDERS";
        private const string _ordersTradesCmd = "CMD_ORDERS";
        private const string _pendingOrdersD = "PENDING_DRV_ORDERS";
        private const string _pendingOrdersC = "PENDING_CDX_ORDERS";
        private const string _pendingOrdersCmd = "PENDING_CMD_ORDERS";
        private const string _securityMaster = "SECURITY_EXCH_MAP";
        private const string _spreadMaster = "SPREAD_CMB_MASTER";
        private const string _clientOrderBook = "ORDER_INSTRUCTION";
        private const string _tradeAllocs = "TRD_ALLOCS";
        private const string _drvPositions = "DRV_POSITIONS";
        private const string _MLBPositions = "MLB_POSITIONS";
        private const string _CDXPositions = "CDX_POSITIONS";
        private const string _CMDPositions = "CMD_POSITIONS";
        private const string _portfolioMaster = "PORTFOLIO_MASTER";
        private const string _equSecurityMaster = "EquSecurityMaster";
        private const string _drvSecurityMaster = "DrvSecurityMaster";
        private const string _cmdSecurityMaster = "CmdSecurityMaster";
        private const string _grabOI = "GRAB_OI";
        private const string _obligations = "OBLIGATIONS";
        private const string _mfShemeMaster = "MF_SCHEME_MASTER";
        private const string _mfSipMaster = "MFE_SIP_MASTER";
        private const string _mfdSipMaster = "MFD_SIP_MASTER";
        private const string _mfExchOpTime = "MF_EXCH_SERIES_OPERATION_TIME";
        private const string _ofbSecurityMaster = "OFB_SECURITY_MASTER";
        private const string _preOpenMaster = "PRE_OPEN_SECURITY_MASTER";
        private const string _MFDSSM = "MFD_SCHEME_SWITCH_MASTER";
        private const string _MFESSM = "MFE_SCHEME_SWITCH_MASTER";
        private const string _quickSIPMaster = "QUICK_SIP_TEMPLATE_MASTER";
        private const string _quickSIPDetailsMaster = "QUICK_SIP_TEMPLATE_DETAILS";
        private const string _mfAMCMaster = "AMC_MASTER";
        private const string _mfSIPParameters = "SIP_MASTER";
        private const string _EquParticipantMaster = "PARTICIPANT_MASTER";
        private const string _DrvParticipantMaster = "DRV_PARTICIPANT_MASTER";
        private const string _CdxParticipantMaster = "CDX_PARTICIPANT_MASTER";
        private const string _CmdParticipantMaster = "CMD_PARTICIPANT_MASTER";

        /// <summary>
        /// _ordersTradesCdx holds the same text as _ordersTradesC, and _pendingOrdersCdx the same
        /// as _pendingOrdersC, so either constant of each pair matches the same name.
        /// </summary>
        private const string _ordersTradesCdx = "CDX_ORDERS";
        private const string _pendingOrdersCdx = "PENDING_CDX_ORDERS";
        private const string _cdxSecurityMaster = "CDXSecurityMaster";



        #endregion Private constants

        #region Controls Local Variables

        /// <summary>
        /// One flag per exchange segment plus _all; as bool fields they all start false until set.
        /// </summary>
        private bool _NSE;
        private bool _NSEDrv;
        private bool _BSE;
        private bool _BSEDrv;
        private bool _all;
        private bool _NSECdx;
        private bool _BSECdx;
        private bool _MCXCmd;
        private bool _NCDEXCmd;

        /// <summary>
        /// A single check box cell type shared by the whole second column; the constructor sets its
        /// Yes and No display texts before assigning it.
        /// </summary>
        private FarPoint.Win.Spread.CellType.CheckBoxCellType lchkType = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
        /// <summary>
        /// Starts as an empty string rather than null, so instance string methods called on it
        /// before any assignment do not throw.
        /// </summary>
        private string _deleteExch=string.Empty ;
        /// <summary>
        /// Fixed-size flag arrays of 8 and 9 entries; every entry starts false, and an index past 7
        /// or 8 respectively throws IndexOutOfRangeException.
        /// </summary>
        private bool[] arr = new bool[8];
        private bool[] secMastExch = new bool[9];

        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnClose;
        private FarPoint.Win.Spread.FpSpread fpsUpdateRequest;
        private FarPoint.Win.Spread.SheetView fpsUpdateRequest_Sheet1;
        private System.Windows.Forms.Timer tmr_update;

        #endregion Controls Local Variables

        #region Get Column index Private Constant

        /// <summary>
        /// Client master column positions, running contiguously from 0 to 26.
        /// </summary>
        private const int CM_ENTITY_ID = 0;
        private const int CM_NAME = 1;
        private const int CM_CLIENT_TYPE = 2;
        private const int CM_VERIFICATION_CODE = 3;
        private const int ED_DP_AVAIL_STAT_FLG = 4;
        private const int cRoundTrimFlg = 5;
        private const int iDiscQty = 6;
        private const int iDecimalPoints = 7;
        private const int ED_DP_HAIRCUT_PCT = 8;
        private const int CM_CONTROLLER_ID = 9;
        private const int NSE_Eq_Custodian_Id = 10;
        private const int NSE_Drv_Custodian_Id = 11;
        private const int BSE_Eq_Custodian_Id = 12;
        private const int BSE_Drv_Custodian_Id = 13;
        private const int Default_Exch = 14;
        private const int cRetailFIFlg = 15;
        private const int EM_INSTRUMENT = 16;
        private const int MARGIN_CC_PRIV_FLAG = 17;
        private const int RP_LMT_STRATERGY = 18;
        private const int EM_FAMILY_ID = 19;
        private const int EM_ACC_TYPE = 20;
        private const int EM_EXCH_CLIENT_ID = 21;
        private const int EM_RLTN_MNGR = 22;
        private const int CM_CA_CLIENT_TYPE = 23;
        private const int CM_BANK_SET_Account = 24;
        private const int CM_DP_SET_Account = 25;
        private const int EM_INTRADAY_PRODUCT_PRIVILEGE = 26;
        #endregion

        #region contract columns index

        /// <summary>
        /// Contract columns from 0 to 27: the first leg's instrument fields sit at 2 to 8 and the
        /// second leg's mirror them at 9 to 15, with lot and tick values at 21 to 23 for the first
        /// leg and 24 to 26 for the second.
        /// </summary>
        private const int SCM_SECURITY_ID1 = 0;
        private const int SCM_SECURITY_ID2 = 1;
        private const int SCM_INSTRUMENT_NAME1 = 2;
        private const int SCM_SYMBOL1 = 3;
        private const int SCM_SERIES1 = 4;
        private const int SCM_EXPIRY_DATE1 = 5;
        private const int SCM_STRIKE_PRICE1 = 6;
        private const int SCM_OPTION_TYPE1 = 7;
        private const int SCM_CA_LEVEL1 = 8;
        private const int SCM_INSTRUMENT_NAME2 = 9;
        private const int SCM_SYMBOL2 = 10;
        private const int SCM_SERIES2 = 11;
        private const int SCM_EXPIRY_DATE2 = 12;
        private const int SCM_STRIKE_PRICE2 = 13;
        private const int SCM_OPTION_TYPE2 = 14;
        private const int SCM_CA_LEVEL2 = 15;
        private const int REFERNCE_PRICE = 16;
        private const int DAYLOW_PRICEDIFF_RANGE = 17;
        private const int DAYHIGH_PRICEDIFF_RANGE = 18;
        private const int OPLOW_PRICEDIFF_RANGE = 19;
        private const int OPHIGH_PRICEDIFF_RANGE = 20;
        private const int SCM_BOARD_LOTQTY1 = 21;
        private const int SCM_MINIMUM_LOTQTY1 = 22;
        private const int SCM_TICKSIZE1 = 23;
        private const int SCM_BOARD_LOTQTY2 = 24;
        private const int SCM_MINIMUM_LOTQTY2 = 25;
        private const int SCM_TICKSIZE2 = 26;
        private const int SCM_COMB_EXP = 27;

        #endregion

        #region Order columns index

        /// <summary>
        /// Order column positions from 0 to 64; InitializeColumns also uses 30 to 38 as grid row
        /// numbers, and InitializeResources adds OIB_EXECUTION_TIME (50) into the form height.
        /// </summary>
        private const int OIB_INT_ORDINSTRUCT_ID = 0;
        private const int OIB_SL_NO = 1;
        private const int OIB_CLORD_ID = 2;
        private const int OIB_ORIGCLORD_ID = 3;
        private const int OIB_USER_ID = 4;
        private const int OIB_DEALER_ID = 5;
        private const int OIB_CLIENT_ID = 6;
        private const int OIB_TRANSCODE = 7;
        private const int OIB_STATUS = 8;
        private const int OIB_EXCHANGE_ID = 9;
        private const int OIB_SECURITY_ID = 10;
        private const int OIB_SYMBOL = 11;
        private const int OIB_INSTRUMENT = 12;
        private const int OIB_EXPDATE = 13;
        private const int OIB_OPTION_TYPE = 14;
        private const int OIB_STRIKE_PRICE = 15;
        private const int OIB_PRODUCT = 16;
        private const int OIB_SIDE = 17;
        private const int OIB_QUANTITY = 18;
        private const int OIB_PREV_EXEC_QTY = 19;
        private const int OIB_NSE_OUT_QTY = 20;
        private const int OIB_BSE_OUT_QTY = 21;
        private const int OIB_ORDER_TYPE = 22;
        private const int OIB_PRICE = 23;
        private const int OIB_CURRENCY = 24;
        private const int OIB_TIMEINFORCE = 25;
        private const int OIB_DEALING_INSTRUCTION = 26;
        private const int OIB_ERROR_CODE = 27;
        private const int OIB_ORDER_RECEIPT_TIME = 28;
        private const int OIB_INT_TRANSACTTIME = 29;
        private const int OIB_TRANSACTTIME = 30;
        private const int OIB_VWAP_TYPE = 31;
        private const int OIB_VWAP_START_DATE = 32;
        private const int OIB_VWAPST = 33;
        private const int OIB_VWAPET = 34;
        private const int OIB_SEQNO = 35;
        private const int OIB_dBseVWAvgPrice = 36;
        private const int OIB_dNseVWAvgPrice = 37;
        private const int OIB_dAllVWAvgPrice = 38;
        private const int OIB_NSEBASE_VOL = 39;
        private const int OIB_BSEBASE_VOL = 40;
        private const int OIB_CARRY_FORWARD = 41;
        private const int OIB_D2 = 42;
        private const int OIB_TOT_EXEC_QTY = 43;
        private const int OIB_AVG_PRICE = 44;
        private const int OIB_SOURCE_FLAG = 45;
        private const int OIB_SALESTRADER_ID = 46;
        private const int OIB_DSALESTRADER_ID = 47;
        private const int OIB_DISC_QTY = 48;
        private const int OIB_SETTLOR = 49;
        private const int OIB_EXECUTION_TIME = 50;
        private const int OIB_AUTO_FORWARD = 51;
        private const int OIB_NSEBASE_AVG_PRICE = 52;
        private const int OIB_BSEBASE_AVG_PRICE = 53;

        /// <summary>
        /// Continues the same numbering from 54 to 64 with trigger, spread and second-leg fields,
        /// so a new column belongs at 65.
        /// </summary>
        private const int OIB_TRIGGER_PRICE = 54;
        private const int OIB_SERIES_ID = 55;
        private const int OIB_NSE_STOP_VOL = 56;
        private const int OIB_BSE_STOP_VOL = 57;
        private const int OIB_SPREAD_IND = 58;
        private const int OIB_SECURITY_ID1 = 59;
        private const int OIB_EXPDATE1 = 60;
        private const int OIB_COMB_EXPDATE = 61;
        private const int OIB_TOT_EXEC_QTY1 = 62;
        private const int OIB_AVG_PRICE1 = 63;
        private const int OIB_AVG_PRICE2 = 64;

        #endregion

        #region security columns index

        //security master column index
        private const int SEM_SMST_SECURITY_ID = 0;
        /// <summary>
        /// Security master column positions from 0 to 29; the first one, SEM_SMST_SECURITY_ID, is
        /// 0.
        /// </summary>
        private const int INSTRUMENT_NAME = 1;
        private const int SYMBOL = 2;
        private const int EXPIRY_DATE = 3;
        private const int STRIKE_PRICE = 4;
        private const int OPTION_TYPE = 5;
        private const int SEM_EXM_EXCH_ID = 6;
        private const int SEM_EXCH_SECURITY_ID = 7;
        private const int SEM_DEMAT_FLG = 8;
        private const int SEM_DERIVATIVE_FLG = 9;
        private const int SEM_ASSET_TOKEN = 10;
        private const int MKT_LOT = 11;
        private const int SETTLEMENT_PRICE = 12;
        private const int SERIES = 13;
        private const int SEM_PRICE_RANGE = 14;
        private const int SEM_ISSUED_CAPITAL = 15;
        private const int SEM_MW_TM_DRV_LIMIT = 16;
        private const int ISIN = 17;
        private const int COLLATERAL_FLAG = 18;
        private const int HAIRCUT = 19;
        private const int SEM_EXCH_IDENT = 20;
        private const int SEM_VOLATILITY = 21;
        private const int DIVIDEND = 22;
        private const int SEM_REUTERS_CODE = 23;
        private const int SEM_BLOOMBERG_CODE = 24;
        private const int SEM_DIV_RECORD_DATE = 25;
        private const int SEM_DIV_EX_DATE = 26;
        private const int OPTION_SERIES = 27;
        private const int SMST_SECURITY_NAME = 28;
        private const int NSE_FREEZE_QUANTITY = 29;
        #endregion

        #region position columns index
        /// <summary>
        /// Position columns from 0 to 7.
        /// </summary>
        private const int POS_ENTITY_ID = 0;
        private const int POS_CONTRACT_ID = 1;
        private const int POS_EXCH_ID = 2;
        private const int POS_CUM_BUY_QTY = 3;
        private const int POS_CUM_SELL_QTY = 4;
        private const int POS_CUM_BUY_VALUE = 5;
        private const int POS_CUM_SELL_VALUE = 6;
        private const int POS_ACC_TYPE = 7;
        /// <summary>
        /// Has the same index, 1, as POS_CONTRACT_ID, so both constants address the same column.
        /// </summary>
        private const int POS_SEM_SMT_SECURITY_ID = 1;
        #endregion

        #region Portfolio Master columns index

        /// <summary>
        /// Portfolio master column positions from 0 to 5.
        /// </summary>
        private const int PM_PORTFOLIO_NAME = 0;
        private const int PM_EXCHANGE_ID = 1;
        private const int PM_SEM_SMST_SECURITY_ID = 2;
        private const int PM_DERIVATIVE_FLAG = 3;
        private const int PM_ISSUE_SIZE = 4;
        private const int PM_PORTFOLIO_TYPE = 5;

        #endregion

        #region Mutual Fund Scheme Master columns index

        /// <summary>
        /// AMC master columns, ID at 0 and name at 1.
        /// </summary>
        private const int AMC_ID = 0;
        private const int AMC_NAME = 1;

        #endregion

        #region Pre Open Master columns index

        /// <summary>
        /// Pre-open master columns from 0 to 3: exchange, series, then start and end time.
        /// </summary>
        private const int MEST_EXCH_ID = 0;
        private const int MEST_SERIES = 1;
        private const int MEST_START_TIME = 2;
        private const int MEST_END_TIME = 3;

        #endregion

        #region SIP Master columns index

        /// <summary>
        /// SIP parameter master columns from 0 to 8.
        /// </summary>
        private const int SM_SIP_PARAM_TYPE = 0;
        private const int SM_SIP_PARAM_ID = 1;
        private const int SM_SIP_PARAM_INT_CODE = 2;
        private const int SM_SIP_PARAM_DESC = 3;
        private const int SM_SIP_VALUE = 4;
        private const int SM_IDENTIFICATION_CODE = 5;
        private const int SM_ENABLED_FLG = 6;
        private const int SM_UPDATED_BY = 7;
        private const int SM_UPDATED_DATE = 8;

        #endregion

        #region MF Scheme SIP Master columns index & Declaration

        /// <summary>
        /// Scheme SIP master columns from 0 to 11.
        /// </summary>
        private const int MSM_SCHEME_ID = 0;
        private const int MSM_SIP_SWP_TYPE = 1;
        private const int MSM_FREQUENCY_TYPE = 2;
        private const int MSM_MIN_PERIOD = 3;
        private const int MSM_MIN_AMT = 4;
        private const int MSM_MAX_PERIOD = 5;
        private const int MSM_MAX_AMT = 6;
        private const int MSM_START_DAY = 7;
        private const int MSM_ADD_MULTIPLE = 8;
        private const int MSM_MIN_UNITS = 9;
        private const int MSM_MAX_UNITS = 10;
        private const int MSM_UNIT_MULTIPLE = 11;
        #endregion

        #region Scheme Switch Master columns index

        /// <summary>
        /// Scheme switch master columns from 0 to 5.
        /// </summary>
        private const int MSS_SCHEME_ID = 0;
        private const int MSS_ALLOWED_SWITCH_SCHEME_ID = 1;
        private const int MSS_FROM_DATE = 2;
        private const int MSS_TO_DATE = 3;
        private const int MSS_STATUS = 4;
        private const int MSS_RECORD_STATUS = 5;

        /// <summary>
        /// Declared without an initializer, so it is null until something assigns a list; adding to
        /// it first throws NullReferenceException.
        /// </summary>
        private List<string> listOfTablesForFTPUpdate;
        #endregion Get Column index Private Constant


        /// <summary>
        /// This funcation adds WS_EX_COMPOSITED style to all the controls of ths form
        /// </summary>
        protected override CreateParams CreateParams
        {
            // Link demand: the immediate caller of this getter must hold UnmanagedCode permission
            // under code access security.
            [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                // Starts from the base parameters so the styles already set stay in place; only
                // one extended style bit is ORed in.
                CreateParams cp = base.CreateParams;
                // With composited painting, Windows paints the window and its child controls
                // bottom to top with double buffering, which cuts flicker when the grid and
                // buttons redraw.
                cp.ExStyle |= 0x02000000;    // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
        /// <summary>
        /// Initializes the held spread resources.
        /// </summary>
        private void InitializeResources()
        {
            // Any exception is logged and swallowed, so a failure leaves the form with whatever
            // sizes and texts were set before it.
            try
            {
                // The form goes into a local because GetFormSettings takes it by ref, and this
                // cannot be passed by ref in a class.
                Form objForm;
                objForm = this;

                // Grid height by login: 219 when the AFI flag is set, 274 for the speedex operator
                // type, else 364; the flag is tested first, so it wins even for that operator.
                if (clsVariables.gstrAFI)
                {
                    fpsUpdateRequest.Height = 219;
                }
                else if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    fpsUpdateRequest.Height = 274;
                }
                else
                {
                    fpsUpdateRequest.Height = 364;
                }

                // Both buttons sit 5 pixels under the grid; this must follow the height choice,
                // because Bottom equals Top plus Height.
                btnClose.Top = fpsUpdateRequest.Bottom + 5;
                btnUpdate.Top = fpsUpdateRequest.Bottom + 5;

                // Form height is grid height plus button height plus 50, the value of
                // OIB_EXECUTION_TIME; for example, a 364 grid and a 23-high button give 437.
                Height = fpsUpdateRequest.Height + btnClose.Height + OIB_EXECUTION_TIME;

                // Runs after the height is computed and passes the form by ref with the fixed-size
                // window type.
                clsUICommon.GetFormSettings(ref objForm, clsConstantsEnums.EnumFormWindowType.FixedSize);

                // Button captions come from resource strings keyed by form and control name, so
                // caption changes belong in the resources, not here.
                btnUpdate.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmUpdateRequest_btnUpdate");
                btnClose.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmUpdateRequest_btnClose");
            }
            catch (Exception ex)
            {
                // Logged as Major with red output and not rethrown, so the constructor carries on
                // with the next step.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI,
                       "frmUpdateRequest", "InitializeResources",
                       ex, "", clsConstantsEnums.EnumCriticality.Major,
                       clsConstantsEnums.EnumRespOutputColor.Red, "To be decided",
                       clsConstantsEnums.EnumRequestType.TOOL);
            }
        }


        /// <summary>
        /// Initializes the columns.
        /// </summary>
        private void InitializeColumns()
        {
            // Any exception is logged and swallowed, so cells after the failing one stay unlocked.
            try
            {

                // Locks the first column of rows 0, 1, 9 and 17 through 29 by literal row number:
                // 16 cells, leaving rows 2 to 8 and 10 to 16 editable.
                fpsUpdateRequest_Sheet1.Cells[0, 0].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[1, 0].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[9, 0].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[17, 0].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[18, 0].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[19, 0].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[20, 0].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[21, 0].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[22, 0].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[23, 0].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[24, 0].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[25, 0].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[26, 0].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[27, 0].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[28, 0].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[29, 0].Locked = true;

                // These constants equal 30 to 38, directly after the literal rows, so rows 17 to
                // 38 form one locked block and 25 cells are locked in all.
                fpsUpdateRequest_Sheet1.Cells[OIB_TRANSACTTIME, 0].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[OIB_VWAP_TYPE, 0].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[OIB_VWAP_START_DATE, 0].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[OIB_VWAPST, 0].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[OIB_VWAPET, 0].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[OIB_SEQNO, 0].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[OIB_dBseVWAvgPrice, 0].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[OIB_dNseVWAvgPrice, 0].Locked = true;
                fpsUpdateRequest_Sheet1.Cells[OIB_dAllVWAvgPrice, 0].Locked = true;


            }
            catch (Exception ex)
            {
                // Logged the same way as in InitializeResources, so a failed lock does not stop
                // the form from opening.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI,
                       "frmUpdateRequest", "InitializeColumns",
                       ex, "", clsConstantsEnums.EnumCriticality.Major,
                       clsConstantsEnums.EnumRespOutputColor.Red, "To be decided",
                       clsConstantsEnums.EnumRequestType.TOOL);

            }

        }


    /// <summary>
    /// Order matters: InitializeComponent creates the grid and buttons that the later calls size,
    /// set and lock, so it must run first. The check box texts are set before the cell type is
    /// assigned, and the column locks come last.
    /// </summary>
    public frmUpdateRequest()
        {
            InitializeComponent();

            // Runs before the column setup, so the grid height and button positions are fixed
            // before any cell types or locks are applied.
            InitializeResources();
            // Set on the shared cell type before it goes onto the column, so every cell in that
            // column shows Yes or No.
            lchkType.TextTrue = "Yes";
            lchkType.TextFalse = "No";

            // Index 1 is the second column; InitializeColumns locks column 0, so the check boxes
            // here are not among the locked cells.
            fpsUpdateRequest_Sheet1.Columns[1].CellType = lchkType;
            InitializeCustomSpreadSettings();
            // Runs last, so its locks on column 0 are applied after the custom spread settings.
            InitializeColumns();
        }
    }
}
