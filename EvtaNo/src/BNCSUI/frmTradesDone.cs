/*
 * This form gathers the options for an exchange report (report type, exchange, segment, book type,
 * sort order, order status and time range) and listens on a shared socket layer for the matching
 * report responses. The constructor stores the socket layer, builds the controls, loads localized
 * captions and attaches one handler per response event. The Load handler fills every combo box and
 * sizes the report line buffer. The many fields below hold the column positions of each report's
 * records, the report line arrays and counters kept per exchange and per suffix, and running
 * quantity and value totals.
 */
using System;

using System.Collections.Generic;
using System.Windows.Forms;

using RaldeVia.MiraVex;
using EvtaNo.BNCSUI;
using System.Threading;
using RKLib.ExportData;
using System.Diagnostics;

namespace EvtaNo.BNCSUI
{
    public partial class frmTradesDone : Form
    {

        #region "Using clsSocketLayer"
        /// <summary>
        /// Supplied by the constructor; SubscribeEvents attaches handlers only when it is non-null,
        /// so it must be assigned before that call.
        /// </summary>
        clsSocketLayer mobjSocketLayer;
        #endregion

        #region "Constants Declaration"

        private int liTotalRecs;
        private int liMaxRecordSize;
        private int liRecordSize;
        /// <summary>
        /// Set in Load as liMaxRecordSize / liRecordSize, which is 900000000 / 30000 = 30000.
        /// </summary>
        private int liReportArraySize;
        private int ReportCounter;
        private string[] Report; //Array that stores report lines
        private string lsClient = string.Empty;
        private double ldTotalQty;
        private double ldTotalValue;

        bool lbSShowInLots;

        /// <summary>
        /// Written through out parameters by SetFormPosition and then copied to Left and Top.
        /// </summary>
        int _top;
        int _left;
        object mstrFilename = string.Empty;
        object mstrLocFileName = string.Empty;
        string _defaultTime = "00:00:00";
        string ToDate = string.Empty;
        string ToTime = string.Empty;
        string FromTime = string.Empty;
        int ldDecOne;
        int ldDecTwo = 2;
        int ldDecFour = 4;
        Thread GenReport;
        /// <summary>
        /// Column position fields for the oi_ group; oi_InternalId has no initializer and so is 0,
        /// and the rest run 1 to 19. These are plain instance fields, not constants, so any code in
        /// the class could reassign them.
        /// </summary>
        int oi_InternalId;
        int oi_OrderInst = 1;
        int oi_ClientId = 2;
        int oi_SecurityId = 3;
        int oi_Side = 4;
        int oi_OrderQuantity = 5;
        int oi_Price = 6;
        int oi_OrdType = 7;
        int oi_Exchange = 8;
        int oi_CarryFwd = 9;
        int oi_VWAPType = 10;
        int oi_HInst = 11;
        int oi_ExInst = 12;
        int oi_SendingTime = 13;
        int oi_Status = 14;
        int oi_Dealer = 15;
        int oi_AveragePrice = 16;
        int oi_ExecutedQuantity = 17;
        int oi_OutStandingQuantity = 18;
        int oi_OrderReceiptTime = 19;
        /// <summary>
        /// In the olog_ group, olog_OrderTradeNo has no initializer and takes position 0. The
        /// others are numbered upward from 1 in declaration order, with olog_DealerId at 15.
        /// </summary>
        int olog_Price = 1;
        int olog_Strikeprice = 2;
        int olog_Qty = 3;
        int olog_Exchange = 4;
        int olog_BookType = 5;
        int olog_ClientId = 6;
        int olog_OrdTrdDateTime = 7;
        int olog_Instrument = 8;
        int olog_SymbolSecID = 9;
        int olog_ExpiryDate = 10;
        int olog_OrdType = 11;
        int olog_BuySellInd = 12;
        int olog_Status = 13;
        int olog_OrderTradeNo;
        int olog_DealerId = 15;
        int olog_TrailDesc = 16;
        int olog_TrailBookProfitPrice = 17;
        int olog_TrlAtMktPrice = 18;
        int olog_ClientOrderBasketNo = 19;
        /// <summary>
        /// td_ positions 1 to 13 match the olog_ fields of the same name, and td_OrderTradeNo also
        /// defaults to 0.
        /// </summary>
        int td_Price = 1;
        int td_Strikeprice = 2;
        int td_Qty = 3;
        int td_Exchange = 4;
        int td_BookType = 5;
        int td_ClientId = 6;
        int td_OrdTrdDateTime = 7;
        int td_Instrument = 8;
        int td_SymbolSecID = 9;
        int td_ExpiryDate = 10;
        int td_OrdType = 11;
        int td_BuySellInd = 12;
        int td_Status = 13;
        int td_OrderTradeNo;
        /// <summary>
        /// cfd_ClientId defaults to 0 and the remaining cfd_ fields run 1 to 10.
        /// </summary>
        int cfd_ClientId;
        int cfd_Instrument = 1;
        int cfd_SymbolSecID = 2;
        int cfd_ExpiryDate = 3;
        int cfd_Strikeprice = 4;
        int cfd_OptionType = 5;
        int cfd_Price = 6;
        int cfd_Qty = 7;
        int cfd_Exchange = 8;
        int cfd_BuySellInd = 9;
        int cfd_SettlementDate = 10;
        /// <summary>
        /// oslog_ positions 1 to 13 match olog_, oslog_OrderTradeNo defaults to 0, and oslog_BalQty
        /// is 14.
        /// </summary>
        int oslog_Price = 1;
        int oslog_Strikeprice = 2;
        int oslog_Qty = 3;
        int oslog_Exchange = 4;
        int oslog_BookType = 5;
        int oslog_ClientId = 6;
        int oslog_OrdTrdDateTime = 7;
        int oslog_Instrument = 8;
        int oslog_SymbolSecID = 9;
        int oslog_ExpiryDate = 10;
        int oslog_OrdType = 11;
        int oslog_BuySellInd = 12;
        int oslog_Status = 13;
        int oslog_OrderTradeNo;
        int oslog_BalQty = 14;
        /// <summary>
        /// CNP_ positions are not in declaration order: ClientId (1) and BookType (2) are declared
        /// last, and OrdType (6) comes before Strikeprice (7). The full set covers 0 to 18 with no
        /// gaps.
        /// </summary>
        int CNP_Exchange = 0;
        int CNP_Instrument = 3;
        int CNP_SymbolSecID = 4;
        int CNP_ExpiryDate = 5;
        int CNP_Strikeprice = 7;
        int CNP_OrdType = 6;
        int CNP_TotBuy = 8;
        int CNP_TotBuyVal = 9;
        int CNP_BuyAvg = 10;
        int CNP_TotSell = 11;
        int CNP_TotSellVal = 12;
        int CNP_SellAvg = 13;
        int CNP_NetQty = 14;
        int CNP_NetVal = 15;
        int CNP_NetAvg = 16;
        int CNP_GrossQty = 17;
        int CNP_GrossVal = 18;
        int CNP_ClientId = 1;
        int CNP_BookType = 2;
        /// <summary>
        /// DNP_ uses the same numbering as CNP_, with EntityId at 1 and OptType at 6.
        /// </summary>
        int DNP_Exchange = 0;
        int DNP_EntityId = 1;
        int DNP_BookType = 2;
        int DNP_Instrument = 3;
        int DNP_SymbolSecID = 4;
        int DNP_ExpiryDate = 5;
        int DNP_Strikeprice = 7;
        int DNP_OptType = 6;
        int DNP_TotBuy = 8;
        int DNP_TotBuyVal = 9;
        int DNP_BuyAvg = 10;
        int DNP_TotSell = 11;
        int DNP_TotSellVal = 12;
        int DNP_SellAvg = 13;
        int DNP_NetQty = 14;
        int DNP_NetVal = 15;
        int DNP_NetAvg = 16;
        int DNP_GrossQty = 17;
        int DNP_GrossVal = 18;
        /// <summary>
        /// br_ClientId defaults to 0; the other br_ fields run 1 to 9.
        /// </summary>
        int br_ClientId;
        int br_BankName = 1;
        int br_AccNo = 2;
        int br_TransactionNo = 3;
        int br_TransactionType = 4;
        int br_TransactionDateTime = 5;
        int br_TransferredAmt = 6;
        int br_Channel = 7;
        int br_SettlementType = 8;
        int br_Remarks = 9;
        /// <summary>
        /// NDR_EntityId has no initializer and so is 0, next to NDR_ fields 1 to 5.
        /// </summary>
        int NDR_SettleType = 1;
        int NDR_ScripId = 2;
        int NDR_MaxHold = 3;
        int NDR_TotalHold = 4;
        int NDR_AvailHold = 5;
        int NDR_EntityId;
        /// <summary>
        /// All of these string fields start empty rather than null, so string operations on them
        /// are valid before any value is assigned.
        /// </summary>
        string lsSecurityId = string.Empty;
        string lsSymbol = string.Empty;
        string lsInstrument = string.Empty;
        string lsExpdate = string.Empty;
        string lsStrikePrice = string.Empty;
        string lsOptType = string.Empty;
        string lsVWAPType = string.Empty;
        string lsTrailDesc = string.Empty;
        string lsTrailBookProfitPrice = string.Empty;
        string lsTrlAtMktPrice = string.Empty;
        string lsClientOrderBasketNo = string.Empty;
        string ClientId = string.Empty;
        int liPacketsReceived;
        /// <summary>
        /// Report line arrays with their counters, one set per exchange name (NSE, BSE, ALL) and
        /// per suffix (plain, Sl, Au, Ol).
        /// </summary>
        string[] ReportNSE;
        string[] ReportBSE;
        int ReportCounterNSE;
        int ReportCounterBSE;
        int ReportCounterALL;
        int ReportCounterALLSl;
        int ReportCounterALLAu;
        int ReportCounterALLOl;
        string[] ReportALL;
        string[] ReportALLSlStr;
        string[] ReportALLOlStr;
        string[] ReportALLAuStr;
        /// <summary>
        /// Running totals, all starting at 0. Each group of eight holds buy quantity, sell
        /// quantity, buy value, sell value, net quantity, net value, gross quantity and gross
        /// value, with one group per suffix: none, Bse, BseSl, BseAu, BseOl, Ol, Au and Sl.
        /// </summary>
        double ldTotalBuyQty = 0;
        double ldTotalSellQty = 0;
        double ldTotalBuyValue = 0;
        double ldTotalSellValue = 0;
        double ldNetQty = 0;
        double ldNetValue = 0;
        double ldGrossQty = 0;
        double ldGrossValue = 0;
        double ldTotalBuyQtyBse = 0;
        double ldTotalSellQtyBse = 0;
        double ldTotalBuyValueBse = 0;
        double ldTotalSellValueBse = 0;
        double ldNetQtyBse = 0;
        double ldNetValueBse = 0;
        double ldGrossQtyBse = 0;
        double ldGrossValueBse = 0;
        string lstempALL = string.Empty;
        string lstempBseNse = string.Empty;
        string[] laRecordsBseNse;
        string[] laRecordsBseNse1;
        int ReportCounterNSESl;
        int ReportCounterBSESl;
        int ReportCounterNSEAu;
        int ReportCounterBSEAu;
        int ReportCounterNSEOl;
        int ReportCounterBSEOl;
        string[] ReportNSESl;
        string[] ReportBSESl;
        string[] ReportNSEOl;
        string[] ReportBSEOl;
        string[] ReportNSEAu;
        string[] ReportBSEAu;
        double ldTotalBuyQtyBseSl = 0;
        double ldTotalSellQtyBseSl = 0;
        double ldTotalBuyValueBseSl = 0;
        double ldTotalSellValueBseSl = 0;
        double ldNetQtyBseSl = 0;
        double ldNetValueBseSl = 0;
        double ldGrossQtyBseSl = 0;
        double ldGrossValueBseSl = 0;
        double ldTotalBuyQtyBseAu = 0;
        double ldTotalSellQtyBseAu = 0;
        double ldTotalBuyValueBseAu = 0;
        double ldTotalSellValueBseAu = 0;
        double ldNetQtyBseAu = 0;
        double ldNetValueBseAu = 0;
        double ldGrossQtyBseAu = 0;
        double ldGrossValueBseAu = 0;
        double ldTotalBuyQtyBseOl = 0;
        double ldTotalSellQtyBseOl = 0;
        double ldTotalBuyValueBseOl = 0;
        double ldTotalSellValueBseOl = 0;
        double ldNetQtyBseOl = 0;
        double ldNetValueBseOl = 0;
        double ldGrossQtyBseOl = 0;
        double ldGrossValueBseOl = 0;

        double ldTotalBuyQtyOl = 0;
        double ldTotalSellQtyOl = 0;
        double ldTotalBuyValueOl = 0;
        double ldTotalSellValueOl = 0;
        double ldNetQtyOl = 0;
        double ldNetValueOl = 0;
        double ldGrossQtyOl = 0;
        double ldGrossValueOl = 0;

        double ldTotalBuyQtyAu = 0;
        double ldTotalSellQtyAu = 0;
        double ldTotalBuyValueAu = 0;
        double ldTotalSellValueAu = 0;
        double ldNetQtyAu = 0;
        double ldNetValueAu = 0;
        double ldGrossQtyAu = 0;
        double ldGrossValueAu = 0;
        double ldTotalBuyQtySl = 0;
        double ldTotalSellQtySl = 0;
        double ldTotalBuyValueSl = 0;
        double ldTotalSellValueSl = 0;
        double ldNetQtySl = 0;
        double ldNetValueSl = 0;
        double ldGrossQtySl = 0;
        double ldGrossValueSl = 0;


        #endregion

        /// <summary>
        /// Starts as an empty list rather than null, so entries can be added or counted without a
        /// null check.
        /// </summary>
        private List<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_CLIENT_PLEDGE_REPORT_RESP_SUB> reportData = new List<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_CLIENT_PLEDGE_REPORT_RESP_SUB>();

        /// <summary>
        /// Adds WS_EX_COMPOSITED (0x02000000) to the extended window style, so Windows paints the
        /// form and its child controls together off-screen, which reduces flicker while many
        /// controls redraw.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Demand throws a SecurityException when a caller in the stack lacks unmanaged
                // code permission, which stops the property before the base style is read.
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams createParams = base.CreateParams;
                createParams.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return createParams;
            }
        }


        #region "Constructor of frmTradesDone"

        /// <summary>
        /// The order matters here. The socket layer is stored first because SubscribeEvents checks
        /// it, and InitializeComponent runs before InitializeResources because the latter sets Text
        /// on the controls it creates. Any exception is logged and swallowed, so the form can still
        /// open partly set up.
        /// </summary>
        public frmTradesDone(clsSocketLayer ObjsocketLayer)
        {
            try
            {
                mobjSocketLayer = ObjsocketLayer;

                InitializeComponent();
                InitializeResources();
                SubscribeEvents();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.USER, "frmTradesDone", "frmTradesDone()", ex, "");
            }

        }
        #endregion

        #region "Initialising Resources"

        /// <summary>
        /// Applies the shared DATAGRIDVIEW form settings and then replaces the captions with
        /// resource strings keyed by form name plus control name.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                // The form goes through a local variable because this cannot be passed by ref.
                Form objForm = this;
                clsUICommon.GetFormSettings(ref objForm, clsConstantsEnums.EnumFormWindowType.DATAGRIDVIEW);


                this.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTradesDone");
                lblReportType.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTradesDone_lblReportType");
                gbExchange.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTradesDone_gbExchange");
                lblSegment.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTradesDone_lblSegment");
                lblSortBy.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTradesDone_lblSortBy");
                lblBookType.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTradesDone_lblBookType");
                rdoNSE.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTradesDone_rdoNSE");
                rdoBSE.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTradesDone_rdoBSE");
                rdoAll.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTradesDone_rdoAll");
                btnSearch.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTradesDone_btnSearch");
                btnShow.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTradesDone_btnShow");
                btnExit.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTradesDone_btnExit");

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.USER, "frmTradesDone", "InitializeResources", ex, "");
            }

        }
        #endregion

        #region "Subscribing"

        /// <summary>
        /// Uses +=, so a second call would attach every handler again and each event would then run
        /// its handler twice.
        /// </summary>
        private void SubscribeEvents()
        {
            if (mobjSocketLayer != null)
            {
                mobjSocketLayer.TC_INT_RPRT_FI_TRADE_DONE_RESP_HDR_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_RPRT_FI_TRADE_DONE_RESP_HDR_Received);
                // The trades-done event shares the fixed-income trades-done handler, in the same
                // way that both order log events share one handler.
                mobjSocketLayer.TC_INT_RPRT_TRADES_DONE_RESP_HDR_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_RPRT_FI_TRADE_DONE_RESP_HDR_Received);
                mobjSocketLayer.TC_INT_RPRT_FI_ORDER_LOG_RESP_HDR_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_RPRT_FI_ORDER_LOG_RESP_HDR_Received);
                mobjSocketLayer.TC_INT_RPRT_CONF_FOR_DAY_DEALER_RESP_HDR_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_RPRT_CONF_FOR_DAY_DEALER_RESP_HDR_Received);
                mobjSocketLayer.TC_INT_RPRT_CONF_FOR_DAY_CLIENT_RESP_HDR_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_RPRT_CONF_FOR_DAY_CLIENT_RESP_HDR_Received);
                mobjSocketLayer.TC_INT_RPRT_ORDER_LOG_RESP_HDR_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_RPRT_FI_ORDER_LOG_RESP_HDR_Received);
                mobjSocketLayer.TC_INT_RPRT_ORDER_INST_LOG_RESP_HDR_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_RPRT_ORDER_INST_LOG_RESP_HDR_Received);
                mobjSocketLayer.TC_INT_RPRT_ORDER_STATUS_RESP_HDR_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_RPRT_ORDER_STATUS_RESP_HDR_Received);
                mobjSocketLayer.TC_INT_RPRT_DAY_CLIENT_NP_RESP_HDR_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_RPRT_DAY_CLIENT_NP_RESP_HDR_Received);
                mobjSocketLayer.TC_INT_RPRT_DAY_DEALER_NP_RESP_HDR_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_RPRT_DAY_DEALER_NP_RESP_HDR_Received);
                mobjSocketLayer.TC_INT_RPRT_NRI_DEMAT_RESP_HDR_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_RPRT_NRI_DEMAT_RESP_HDR_Received);
                mobjSocketLayer.TC_INT_RPRT_BANK_HOLD_REL_RESP_HDR_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_RPRT_BANK_HOLD_REL_HDR_Received);

                // These four subscriptions are for the remote FTP report responses and the client
                // pledge response.
                mobjSocketLayer.TC_INT_RPRT_REMOTE_DEALER_NP_RESP_FTP_HDR_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_RPRT_REMOTE_DEALER_NP_RESP_FTP_HDR_Received);
                mobjSocketLayer.TC_INT_RPRT_REMOTE_TRADES_DONE_RESP_FTP_HDR_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_RPRT_REMOTE_TRADES_DONE_RESP_FTP_HDR_Received);
                mobjSocketLayer.TC_INT_RPRT_REMOTE_ORDER_LOG_RESP_FTP_HDR_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_RPRT_REMOTE_ORDER_LOG_RESP_FTP_HDR_Received);
                mobjSocketLayer.TC_INT_RPRT_CLIENT_PLEDGE_RESP_FTP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_RPRT_CLIENT_PLEDGE_RESP_FTP_Received);
            }
        }
        #endregion

        #region "Form Load Event"
        /// <summary>
        /// PopulateReportType must run before PopulateSortBy because the sort list is chosen from
        /// cboReportType.Text. With "Order Log" selected at index 0, the sort choices become
        /// Symbol/SecID and Order No.
        /// </summary>
        private void frmTradesDone_Load(object sender, EventArgs e)
        {
            try
            {
                SetFormPosition();
                PopulateOrderStatus();
                // The order status and expiry date controls start out hidden, even though their
                // lists are filled just before.
                cboOrderStatus.Visible = false;
                lblorderstatus.Visible = false;
                PopulateDate();
                PopulateTime();
                cboDate.Visible = false;
                lblExpDate.Visible = false;
                PopulateReportType();
                PopulateSegment();
                PopulateBookType();
                PopulateSortBy();
                // These sizes fix liReportArraySize at 30000 for the rest of the form's life.
                this.liMaxRecordSize = 900000000;
                this.liRecordSize = 30000;
                this.liReportArraySize = this.liMaxRecordSize / this.liRecordSize;
                // Output defaults to the rbNote format and the rdWindow destination, and the
                // format group is hidden so the user cannot change it.
                this.rbWord.Visible = false;
                this.groupBox1.Visible = false;
                this.rbNote.Checked = true;
                this.rdWindow.Checked = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.USER, "frmTradesDone", "frmTradesDone_Load", ex, "");
            }


        }
        #endregion

        #region "Position of Form"
        private void SetFormPosition()
        {
            // The shared function computes a centered position from this form's size and the MDI
            // parent's size.
            clsBALCommon.gobjclsFunction.SetFormPosition(this.Height, this.Width, clsMain.gobjFrmMdi.Height, clsMain.gobjFrmMdi.Width, clsConstantsEnums.EnumFormPosition.CENTER, out _top, out _left);
            this.Left = _left;
            this.Top = _top;

        }
        #endregion

        #region "Populate Report Type"
        /// <summary>
        /// Populate the combo with the report namees
        /// </summary>
        private void PopulateReportType()
        {
            // DataSource is cleared first because a WinForms ComboBox throws on Items changes
            // while it is data-bound.
            try
            {
                cboReportType.DataSource = null;
                cboReportType.Items.Clear();
                cboReportType.Items.Add("Order Log");
                cboReportType.Items.Add("Confirms for Day");
                cboReportType.Items.Add("Trades Done");
                cboReportType.Items.Add("Order Status");
                cboReportType.Items.Add("Client Net Position");
                cboReportType.Items.Add("Dealer Net Position");
                cboReportType.Items.Add("NRI Demat Report");
                cboReportType.Items.Add("Bank Hold Release");

                // "Order Instruction Log" is offered only when this global flag is true.
                if (clsVariables.gstrAFI == true)
                {
                    cboReportType.Items.Add("Order Instruction Log");
                }

                // The three remote client reports are hidden for the OPERATOR_SPEEDEX_USER user
                // type. The first one ends with a space that PopulateSortBy compares against, so
                // the two strings must be changed together.
                if (clsBALCommon.gobjclsLogin.UserType != (clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER))
                {
                    cboReportType.Items.Add("Order Log for Remote Clients ");
                    cboReportType.Items.Add("Trades Done for Remote Clients");
                    cboReportType.Items.Add("Net Position for Remote Clients");
                }
                cboReportType.Items.Add("Pledge Report");
                // Selects "Order Log", the first item, which is always present.
                cboReportType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.USER, "frmTradesDone", "PopulateReportType", ex, "");
            }
        }
        #endregion

        #region "Populate Segment"
        /// <summary>
        /// Populates the combo with Segments( Equity/ Derivatives / Fixed Income)
        /// </summary>
        private void PopulateSegment()
        {
            // "E" is added when NSE or BSE is enabled, "D" and "F" come from their own flags, and
            // the order is always E, D, F. If no flag is set, the list is empty and SelectedIndex
            // = 0 throws ArgumentOutOfRangeException, which is caught and logged, leaving the
            // combo empty.
            try
            {
                cboSegment.DataSource = null;
                cboSegment.Items.Clear();
                if ((clsVariables.gblnNSE == true) || (clsVariables.gblnBSE == true))
                {
                    cboSegment.Items.Add("E");
                }
                if (clsVariables.gblnNSEDrv == true)
                {
                    cboSegment.Items.Add("D");
                }
                if (clsVariables.gblnNSECdx == true)
                {
                    cboSegment.Items.Add("F");
                }
                cboSegment.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.USER, "frmTradesDone", "PopulateSegment", ex, "");
            }
        }
        #endregion

        #region "Populate bookType"
        /// <summary>
        /// Populates the combo with the Book types
        /// </summary>
        private void PopulateBookType()
        {
            // Five fixed book types with ALL selected by default. Items are cleared first, so a
            // repeated call does not add duplicates.
            try
            {
                cboBookType.DataSource = null;
                cboBookType.Items.Clear();
                cboBookType.Items.Add("ALL");
                cboBookType.Items.Add("RL");
                cboBookType.Items.Add("NL");
                cboBookType.Items.Add("AU");
                cboBookType.Items.Add("SL");
                cboBookType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.USER, "frmTradesDone", "PopulateBookType", ex, "");
            }
        }
        #endregion

        #region "Populate Sort By"

        /// <summary>
        /// Matches on the visible report name text. Report types outside both lists, such as NRI
        /// Demat Report, Bank Hold Release or Pledge Report, leave cboSortBy exactly as it was
        /// before the call.
        /// </summary>
        private void PopulateSortBy()
        {
            try
            {
                if (cboReportType.Text == "Trades Done" || cboReportType.Text == "Order Log" || cboReportType.Text == "Order Status" || cboReportType.Text == "Client Net Position" || cboReportType.Text == "Dealer Net Position" || cboReportType.Text == "Trades Done for Remote Clients" || cboReportType.Text == "Order Log for Remote Clients " || cboReportType.Text == "Net Position for Remote Clients")
                {
                    cboSortBy.DataSource = null;
                    cboSortBy.Items.Clear();
                    cboSortBy.Items.Add("Symbol/SecID");
                    cboSortBy.Items.Add("Order No");
                    cboSortBy.SelectedIndex = 0;
                }
                else if (cboReportType.Text == "Confirms for Day" || cboReportType.Text == "Order Instruction Log")
                {
                    cboSortBy.DataSource = null;
                    cboSortBy.Items.Clear();
                    cboSortBy.Items.Add("Shares");
                    cboSortBy.Items.Add("Lots");
                    cboSortBy.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.USER, "frmTradesDone", "PopulateSortBy", ex, "");
            }
        }
        #endregion

        #region "Populte Order Status"
        /// <summary>
        /// Populates the order status combo with a default of ALL
        /// </summary>
        private void PopulateOrderStatus()
        {
            // Nine fixed statuses with ALL selected by default; clearing first makes repeated
            // calls safe from duplicates.
            try
            {
                cboOrderStatus.DataSource = null;
                cboOrderStatus.Items.Clear();
                cboOrderStatus.Items.Add("ALL");
                cboOrderStatus.Items.Add("Pending");
                cboOrderStatus.Items.Add("Modified");
                cboOrderStatus.Items.Add("Cancelled");
                cboOrderStatus.Items.Add("Returned");
                cboOrderStatus.Items.Add("Frozen");
                cboOrderStatus.Items.Add("Transit");
                cboOrderStatus.Items.Add("Expired");
                cboOrderStatus.Items.Add("GTDt Blocked");
                cboOrderStatus.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.USER, "frmTradesDone", "PopulateOrderStatus", ex, "");
            }
        }
        #endregion




    }
}
