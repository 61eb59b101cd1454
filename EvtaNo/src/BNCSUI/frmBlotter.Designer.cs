using System;
using System.Windows.Forms;
using System.Drawing;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex;
using System.Collections.Generic;
using System.Timers;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using TraderWorkstation.Resources;

namespace EvtaNo.BNCSUI
{
    public partial class frmBlotter : Form
    {
        /// <summary>
        /// Static, so one lock object is shared by every blotter window in the process.
        /// </summary>
        static object _lock = new object();
        static object blotterThread = new object();


        /// <summary>
        /// Builds the grid, context menus and timers. The three Windows Forms timers tick on the UI
        /// thread every 15 s (algo), 10 s (market data) and 30 s (reassign), so their handlers must
        /// return quickly or the grid stalls. The sheet selects one whole row at a time.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.fpMainSpread = new FarPoint.Win.Spread.FpSpread();
            this.mnuBlotter = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuAcceptRequest = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHideRow = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSetFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuApplyFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDFD = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChangeSeries = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRejectRequest = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAssignReassign = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDelegateRedelegate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReleaseNSE = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReleaseBSE = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSimultaneousOrdEntry = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSimultaneousAcross = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSimultaneousSame = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSendToAlgo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPOV = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTWAP = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuVWAP = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuICEBERG = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCASHARB = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuROLLOVER = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSWITCH = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuModifyAlgo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPOVModify = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTWAPModify = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuVWAPModify = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuICEBERGModify = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCASHARBModify = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuROLLOVERModify = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSWITCHModify = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCancelAlgo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAlgoBlotter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGenMulOrders = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReleaseVWAPOrders = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReleaseVWAPBSE = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReleaseVWAPNSE = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReleaseVWAPALL = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuModifyOI = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCancelOI = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOIDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuModCancelSlice = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTradeAggregation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuModTrdAggregationType = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEnableTooltip = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExporttoExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.fpMainSheet = new FarPoint.Win.Spread.SheetView();
            this.tooltip = new System.Windows.Forms.DataGridView();
            this.mnuBlotterHeader = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuCustomizeblotter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveAlgoBlotterSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tmrAlgo = new System.Windows.Forms.Timer(this.components);
            this.tmrMarketData = new System.Windows.Forms.Timer(this.components);
            this.tmrReassign = new System.Windows.Forms.Timer(this.components);
            this.mnuAlgoActivityLog = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.fpMainSpread)).BeginInit();
            this.mnuBlotter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpMainSheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tooltip)).BeginInit();
            this.mnuBlotterHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // fpMainSpread
            // 
            this.fpMainSpread.AccessibleDescription = rsPelvaTec.frmSystemMessages_Action;
            this.fpMainSpread.ContextMenuStrip = this.mnuBlotter;
            this.fpMainSpread.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpMainSpread.Location = new System.Drawing.Point(0, 0);
            this.fpMainSpread.Name = "fpMainSpread";
            this.fpMainSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpMainSheet});
            this.fpMainSpread.Size = new System.Drawing.Size(685, 191);
            this.fpMainSpread.TabIndex = 0;
            this.fpMainSpread.KeyUp += new System.Windows.Forms.KeyEventHandler(this.fpMainSpread_KeyUp);
            this.fpMainSpread.MouseLeave += new System.EventHandler(this.fpMainSpread_MouseLeave);
            this.fpMainSpread.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpMainSpread_KeyDown);
            this.fpMainSpread.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpMainSpread_CellClick);
            this.fpMainSpread.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(this.fpMainSpread_SelectionChanged);
            this.fpMainSpread.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpMainSpread_CellDoubleClick);
            this.fpMainSpread.ColumnDragMoveCompleted += fpMainSpread_ColumnDragMoveCompleted;
            // 
            // mnuBlotter
            // 
            this.mnuBlotter.Font = new System.Drawing.Font("Verdana", 7F);
            this.mnuBlotter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAcceptRequest,
            this.mnuHideRow,
            this.mnuSetFilter,
            this.mnuApplyFilter,
            this.mnuDFD,
            this.mnuChangeSeries,
            this.mnuRejectRequest,
            this.mnuAssignReassign,
            this.mnuDelegateRedelegate,
            this.mnuReleaseNSE,
            this.mnuReleaseBSE,
            this.mnuSimultaneousOrdEntry,
            this.mnuSendToAlgo,
            this.mnuModifyAlgo,
            this.mnuCancelAlgo,
            this.mnuAlgoBlotter,
            this.mnuGenMulOrders,
            this.mnuReleaseVWAPOrders,
            this.mnuModifyOI,
            this.mnuCancelOI,
            this.mnuOIDetails,
            this.mnuModCancelSlice, 
            this.mnuTradeAggregation,
            this.mnuModTrdAggregationType,
            this.mnuEnableTooltip,
            this.mnuExporttoExcel,
            this.mnuAlgoActivityLog});
            this.mnuBlotter.Name = "mnuBlotter";
            this.mnuBlotter.ShowItemToolTips = false;
            this.mnuBlotter.Size = new System.Drawing.Size(248, 620);
            this.mnuBlotter.Opening += new System.ComponentModel.CancelEventHandler(this.mnuBlotter_Opening);
            // 
            // mnuAcceptRequest
            // 
            this.mnuAcceptRequest.Name = "mnuAcceptRequest";
            this.mnuAcceptRequest.Size = new System.Drawing.Size(247, 22);
            this.mnuAcceptRequest.Text = "Accept Request";
            this.mnuAcceptRequest.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mnuAcceptRequest.Click += new System.EventHandler(this.mnuAcceptRequest_Click);
            // 
            // mnuHideRow
            // 
            this.mnuHideRow.Name = "mnuHideRow";
            this.mnuHideRow.Size = new System.Drawing.Size(247, 22);
            this.mnuHideRow.Text = "Hide Row";
            this.mnuHideRow.Click += new System.EventHandler(this.mnuHideRow_Click);
            // 
            // mnuSetFilter
            // 
            this.mnuSetFilter.Name = "mnuSetFilter";
            this.mnuSetFilter.Size = new System.Drawing.Size(247, 22);
            this.mnuSetFilter.Text = "Set Filter";
            this.mnuSetFilter.Click += new System.EventHandler(this.mnuSetFilter_Click);
            // 
            // mnuApplyFilter
            // 
            this.mnuApplyFilter.Name = "mnuApplyFilter";
            this.mnuApplyFilter.Size = new System.Drawing.Size(247, 22);
            this.mnuApplyFilter.Text = "Apply Filter";
            this.mnuApplyFilter.Click += new System.EventHandler(this.mnuApplyFilter_Click);
            // 
            // mnuDFD
            // 
            this.mnuDFD.Name = "mnuDFD";
            this.mnuDFD.Size = new System.Drawing.Size(247, 22);
            this.mnuDFD.Text = "Done For Day";
            this.mnuDFD.Click += new System.EventHandler(this.mnuDFD_Click);
            // 
            // mnuChangeSeries
            // 
            this.mnuChangeSeries.Name = "mnuChangeSeries";
            this.mnuChangeSeries.Size = new System.Drawing.Size(247, 22);
            this.mnuChangeSeries.Text = "Change Series";
            this.mnuChangeSeries.Click += new System.EventHandler(this.mnuChangeSeries_Click);
            // 
            // mnuRejectRequest
            // 
            this.mnuRejectRequest.Name = "mnuRejectRequest";
            this.mnuRejectRequest.Size = new System.Drawing.Size(247, 22);
            this.mnuRejectRequest.Text = "Reject Request";
            this.mnuRejectRequest.Click += new System.EventHandler(this.mnuRejectRequest_Click);
            // 
            // mnuAssignReassign
            // 
            this.mnuAssignReassign.Name = "mnuAssignReassign";
            this.mnuAssignReassign.Size = new System.Drawing.Size(247, 22);
            this.mnuAssignReassign.Text = "Assign/Reassign";
            this.mnuAssignReassign.Click += new System.EventHandler(this.mnuAssignReassign_Click);
            // 
            // mnuDelegateRedelegate
            // 
            this.mnuDelegateRedelegate.Name = "mnuDelegateRedelegate";
            this.mnuDelegateRedelegate.Size = new System.Drawing.Size(247, 22);
            this.mnuDelegateRedelegate.Text = "Delegate/Redelegate";
            this.mnuDelegateRedelegate.Click += new System.EventHandler(this.mnuDelegateRedelegate_Click);
            // 
            // mnuReleaseNSE
            // 
            this.mnuReleaseNSE.Name = "mnuReleaseNSE";
            this.mnuReleaseNSE.Size = new System.Drawing.Size(247, 22);
            this.mnuReleaseNSE.Text = "Release NSE Order(s)";
            this.mnuReleaseNSE.Click += new System.EventHandler(this.mnuReleaseNSE_Click);
            // 
            // mnuReleaseBSE
            // 
            this.mnuReleaseBSE.Name = "mnuReleaseBSE";
            this.mnuReleaseBSE.Size = new System.Drawing.Size(247, 22);
            this.mnuReleaseBSE.Text = "Release BSE Order(s)";
            this.mnuReleaseBSE.Click += new System.EventHandler(this.mnuReleaseBSE_Click);
            // 
            // mnuSimultaneousOrdEntry
            // 
            this.mnuSimultaneousOrdEntry.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuSimultaneousOrdEntry.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSimultaneousAcross,
            this.mnuSimultaneousSame});
            this.mnuSimultaneousOrdEntry.Name = "mnuSimultaneousOrdEntry";
            this.mnuSimultaneousOrdEntry.Size = new System.Drawing.Size(247, 22);
            this.mnuSimultaneousOrdEntry.Text = "Simultaneous Order Entry";
            // 
            // mnuSimultaneousAcross
            // 
            this.mnuSimultaneousAcross.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuSimultaneousAcross.Name = "mnuSimultaneousAcross";
            this.mnuSimultaneousAcross.Size = new System.Drawing.Size(162, 22);
            this.mnuSimultaneousAcross.Text = "Across Exchange";
            this.mnuSimultaneousAcross.Click += new System.EventHandler(this.mnuSimultaneousAcross_Click);
            // 
            // mnuSimultaneousSame
            // 
            this.mnuSimultaneousSame.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuSimultaneousSame.Name = "mnuSimultaneousSame";
            this.mnuSimultaneousSame.Size = new System.Drawing.Size(162, 22);
            this.mnuSimultaneousSame.Text = "Same Exchange";
            this.mnuSimultaneousSame.Click += new System.EventHandler(this.mnuSimultaneousSame_Click);
            // 
            // mnuSendToAlgo
            // 
            this.mnuSendToAlgo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPOV,
            this.mnuTWAP,
            this.mnuVWAP,
            this.mnuICEBERG,
            this.mnuCASHARB,
            this.mnuROLLOVER,
            this.mnuSWITCH});
            this.mnuSendToAlgo.Name = "mnuSendToAlgo";
            this.mnuSendToAlgo.Size = new System.Drawing.Size(247, 22);
            this.mnuSendToAlgo.Text = "Send To Algo";
            // 
            // mnuPOV
            // 
            this.mnuPOV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuPOV.Name = "mnuPOV";
            this.mnuPOV.Size = new System.Drawing.Size(152, 22);
            this.mnuPOV.Text = "POV";
            this.mnuPOV.Click += new System.EventHandler(this.mnuPOV_Click_1);
            // 
            // mnuTWAP
            // 
            this.mnuTWAP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuTWAP.Name = "mnuTWAP";
            this.mnuTWAP.Size = new System.Drawing.Size(152, 22);
            this.mnuTWAP.Text = "TWAP";
            this.mnuTWAP.Click += new System.EventHandler(this.mnuTWAP_Click);
            // 
            // mnuVWAP
            // 
            this.mnuVWAP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuVWAP.Name = "mnuVWAP";
            this.mnuVWAP.Size = new System.Drawing.Size(152, 22);
            this.mnuVWAP.Text = "VWAP";
            this.mnuVWAP.Click += new System.EventHandler(this.mnuVWAP_Click);
            // 
            // mnuICEBERG
            // 
            this.mnuICEBERG.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuICEBERG.Name = "mnuICEBERG";
            this.mnuICEBERG.Size = new System.Drawing.Size(152, 22);
            this.mnuICEBERG.Text = "ICEBERG";
            this.mnuICEBERG.Click += new System.EventHandler(this.mnuICEBERG_Click);
			// 
			// mnuCASHARB
			// 
			this.mnuCASHARB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
			this.mnuCASHARB.Name = "mnuCASHARB";
			this.mnuCASHARB.Size = new System.Drawing.Size(152, 22);
			this.mnuCASHARB.Text = "CASHARB";
			this.mnuCASHARB.Click += new System.EventHandler(this.mnuCASHARB_Click);
			// 
			// mnuROLLOVER
			// 
			this.mnuROLLOVER.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
			this.mnuROLLOVER.Name = "mnuROLLOVER";
			this.mnuROLLOVER.Size = new System.Drawing.Size(152, 22);
			this.mnuROLLOVER.Text = "ROLLOVER";
			this.mnuROLLOVER.Click += new System.EventHandler(this.mnuROLLOVER_Click);
            // 
            // mnuSWITCH
            // 
            this.mnuSWITCH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuSWITCH.Name = "mnuSWITCH";
            this.mnuSWITCH.Size = new System.Drawing.Size(152, 22);
            this.mnuSWITCH.Text = "SWITCH";
            this.mnuSWITCH.Click += new System.EventHandler(this.mnuSWITCH_Click);
            // 
            // mnuModifyAlgo
            // 
            this.mnuModifyAlgo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPOVModify,
            this.mnuTWAPModify,
            this.mnuVWAPModify,
            this.mnuICEBERGModify,
            this.mnuCASHARBModify,
            this.mnuROLLOVERModify,
            this.mnuSWITCHModify});
            this.mnuModifyAlgo.Name = "mnuModifyAlgo";
            this.mnuModifyAlgo.Size = new System.Drawing.Size(247, 22);
            this.mnuModifyAlgo.Text = "Modify Algo";
            // 
            // mnuPOVModify
            // 
            this.mnuPOVModify.Name = "mnuPOVModify";
            this.mnuPOVModify.Size = new System.Drawing.Size(129, 22);
            this.mnuPOVModify.Text = "POV";
            this.mnuPOVModify.Click += new System.EventHandler(this.mnuPOVModify_Click);
            // 
            // mnuTWAPModify
            // 
            this.mnuTWAPModify.Name = "mnuTWAPModify";
            this.mnuTWAPModify.Size = new System.Drawing.Size(129, 22);
            this.mnuTWAPModify.Text = "TWAP";
            this.mnuTWAPModify.Click += new System.EventHandler(this.mnuTWAPModify_Click);
            // 
            // mnuVWAPModify
            // 
            this.mnuVWAPModify.Name = "mnuVWAPModify";
            this.mnuVWAPModify.Size = new System.Drawing.Size(129, 22);
            this.mnuVWAPModify.Text = "VWAP";
            this.mnuVWAPModify.Click += new System.EventHandler(this.mnuVWAPModify_Click);
            // 
            // mnuICEBERGModify
            // 
            this.mnuICEBERGModify.Name = "mnuICEBERGModify";
            this.mnuICEBERGModify.Size = new System.Drawing.Size(129, 22);
            this.mnuICEBERGModify.Text = "ICEBERG";
            this.mnuICEBERGModify.Click += new System.EventHandler(this.mnuICEBERGModify_Click);
            // 
            // mnuCASHARBModify
            // 
            this.mnuCASHARBModify.Name = "mnuCASHARBModify";
            this.mnuCASHARBModify.Size = new System.Drawing.Size(129, 22);
            this.mnuCASHARBModify.Text = "CASHARB";
            this.mnuCASHARBModify.Click += new System.EventHandler(this.mnuCASHARBModify_Click);
            // 
            // mnuROLLOVERModify
            // 
            this.mnuROLLOVERModify.Name = "mnuROLLOVERModify";
            this.mnuROLLOVERModify.Size = new System.Drawing.Size(129, 22);
            this.mnuROLLOVERModify.Text = "ROLLOVER";
            this.mnuROLLOVERModify.Click += new System.EventHandler(this.mnuROLLOVERModify_Click);
            // 
            // mnuSWITCHModify
            // 
            this.mnuSWITCHModify.Name = "mnuSWITCHModify";
            this.mnuSWITCHModify.Size = new System.Drawing.Size(129, 22);
            this.mnuSWITCHModify.Text = "SWITCH";
            this.mnuSWITCHModify.Click += new System.EventHandler(this.mnuSWITCHModify_Click);
            // 
            // mnuCancelAlgo
            // 
            this.mnuCancelAlgo.Name = "mnuCancelAlgo";
            this.mnuCancelAlgo.Size = new System.Drawing.Size(247, 22);
            this.mnuCancelAlgo.Text = "Cancel Algo";
            this.mnuCancelAlgo.Click += new System.EventHandler(this.mnuCancelAlgo_Click);
            // 
            // mnuAlgoBlotter
            // 
            this.mnuAlgoBlotter.Name = "mnuAlgoBlotter";
            this.mnuAlgoBlotter.Size = new System.Drawing.Size(247, 22);
            this.mnuAlgoBlotter.Text = "Algo Blotter";
            this.mnuAlgoBlotter.Click += new System.EventHandler(this.mnuAlgoBlotter_Click);
            // 
            // mnuGenMulOrders
            // 
            this.mnuGenMulOrders.Name = "mnuGenMulOrders";
            this.mnuGenMulOrders.Size = new System.Drawing.Size(247, 22);
            this.mnuGenMulOrders.Text = "Generate Multiple Orders";
            this.mnuGenMulOrders.Click += new System.EventHandler(this.mnuGenMulOrders_Click);
            // 
            // mnuReleaseVWAPOrders
            // 
            this.mnuReleaseVWAPOrders.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuReleaseVWAPBSE,
            this.mnuReleaseVWAPNSE,
            this.mnuReleaseVWAPALL});
            this.mnuReleaseVWAPOrders.Name = "mnuReleaseVWAPOrders";
            this.mnuReleaseVWAPOrders.Size = new System.Drawing.Size(247, 22);
            this.mnuReleaseVWAPOrders.Text = "Release VWAP Orders";
            // 
            // mnuReleaseVWAPBSE
            // 
            this.mnuReleaseVWAPBSE.Name = "mnuReleaseVWAPBSE";
            this.mnuReleaseVWAPBSE.Size = new System.Drawing.Size(90, 22);
            this.mnuReleaseVWAPBSE.Text = "BSE";
            this.mnuReleaseVWAPBSE.Click += new System.EventHandler(this.mnuReleaseVWAPBSE_Click);
            // 
            // mnuReleaseVWAPNSE
            // 
            this.mnuReleaseVWAPNSE.Name = "mnuReleaseVWAPNSE";
            this.mnuReleaseVWAPNSE.Size = new System.Drawing.Size(90, 22);
            this.mnuReleaseVWAPNSE.Text = "NSE";
            this.mnuReleaseVWAPNSE.Click += new System.EventHandler(this.mnuReleaseVWAPNSE_Click);
            // 
            // mnuReleaseVWAPALL
            // 
            this.mnuReleaseVWAPALL.Name = "mnuReleaseVWAPALL";
            this.mnuReleaseVWAPALL.Size = new System.Drawing.Size(90, 22);
            this.mnuReleaseVWAPALL.Text = "ALL";
            this.mnuReleaseVWAPALL.Click += new System.EventHandler(this.mnuReleaseVWAPALL_Click);
            // 
            // mnuModifyOI
            // 
            this.mnuModifyOI.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuModifyOI.Name = "mnuModifyOI";
            this.mnuModifyOI.Size = new System.Drawing.Size(247, 22);
            this.mnuModifyOI.Text = "Modify /Re Open Order Instruction ";
            this.mnuModifyOI.Click += new System.EventHandler(this.mnuModifyOI_Click);
            // 
            // mnuCancelOI
            // 
            this.mnuCancelOI.Name = "mnuCancelOI";
            this.mnuCancelOI.Size = new System.Drawing.Size(247, 22);
            this.mnuCancelOI.Text = "Cancel Order Instruction";
            this.mnuCancelOI.Click += new System.EventHandler(this.mnuCancelOI_Click);
            // 
            // mnuOIDetails
            // 
            this.mnuOIDetails.Name = "mnuOIDetails";
            this.mnuOIDetails.Size = new System.Drawing.Size(247, 22);
            this.mnuOIDetails.Text = "OI Details";
            this.mnuOIDetails.Click += new System.EventHandler(this.mnuOIDetails_Click);
            // 
            // mnuModCancelSlice
            // 
            this.mnuModCancelSlice.Name = "mnuModCancelSlice";
            this.mnuModCancelSlice.Size = new System.Drawing.Size(247, 22);
            this.mnuModCancelSlice.Text = "Modify/Cancel Sliced Orders";
            this.mnuModCancelSlice.Click += new System.EventHandler(this.mnuModCancelSlice_Click);
            // 
            //  mnuTradeAggregation
            // 
            this.mnuTradeAggregation.Name = "mnuTradeAggregation";
            this.mnuTradeAggregation.Size = new System.Drawing.Size(247, 22);
            this.mnuTradeAggregation.Text = "Trade Aggregation";
            this.mnuTradeAggregation.Click += this.mnuTradeAggregation_Click;
            // 
            // mnuModTrdAggregationType
            // 
            this.mnuModTrdAggregationType.Name = "mnuModTrdAggregationType";
            this.mnuModTrdAggregationType.Size = new System.Drawing.Size(247, 22);
            this.mnuModTrdAggregationType.Text = "Modify Trade Aggregation Type";
            this.mnuModTrdAggregationType.Click += this.mnuModTrdAggregationType_Click;
            // 
            //  mnuEnableTooltip
            // 
            this.mnuEnableTooltip.Name = "mnuEnableTooltip";
            this.mnuEnableTooltip.Size = new System.Drawing.Size(247, 22);
            this.mnuEnableTooltip.Text = "Enable Tooltip";
            this.mnuEnableTooltip.Click += new System.EventHandler(this.mnuEnableTooltip_Click);
           
            // mnuExporttoExcel
            // 
            this.mnuExporttoExcel.Name = "mnuExporttoExcel";
            this.mnuExporttoExcel.ShortcutKeys = (System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Control);

            this.mnuExporttoExcel.Size = new System.Drawing.Size(247, 22);
            this.mnuExporttoExcel.Text = "Export to Excel";
            this.mnuExporttoExcel.Click += new System.EventHandler(this.mnuExporttoExcel_Click);
            this.fpMainSheet.Reset();
            this.fpMainSheet.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpMainSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpMainSheet.OperationMode = FarPoint.Win.Spread.OperationMode.ExtendedSelect;
            this.fpMainSheet.RangeGroupBackgroundColor = System.Drawing.Color.Transparent;
            this.fpMainSheet.RowHeader.Columns.Default.Resizable = false;
            this.fpMainSheet.SelectionBackColor = System.Drawing.Color.Transparent;
            this.fpMainSheet.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.fpMainSheet.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            // Formulas and custom names are stored with A1 reference style
            this.fpMainSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // tooltip
            // 
            this.tooltip.AllowUserToAddRows = false;
            this.tooltip.AllowUserToDeleteRows = false;
            this.tooltip.AllowUserToResizeColumns = false;
            this.tooltip.AllowUserToResizeRows = false;
            this.tooltip.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tooltip.Enabled = false;
            this.tooltip.Location = new System.Drawing.Point(302, 29);
            this.tooltip.Name = "tooltip";
            this.tooltip.ReadOnly = true;
            this.tooltip.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tooltip.Size = new System.Drawing.Size(201, 111);
            this.tooltip.TabIndex = 1;
            this.tooltip.Visible = false;
            // 
            // mnuBlotterHeader
            // 
            this.mnuBlotterHeader.Font = new System.Drawing.Font("Verdana", 7F);
            this.mnuBlotterHeader.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCustomizeblotter,
            this.mnuSaveAlgoBlotterSettingsToolStripMenuItem});
            this.mnuBlotterHeader.Name = "mnuBlotterHeader";
            this.mnuBlotterHeader.ShowItemToolTips = false;
            this.mnuBlotterHeader.Size = new System.Drawing.Size(211, 48);
            this.mnuBlotterHeader.Opening += new System.ComponentModel.CancelEventHandler(this.mnuBlotterHeader_Opening);
            this.mnuBlotterHeader.MouseLeave += new System.EventHandler(this.mnuBlotterHeader_MouseLeave);
            // 
            // mnuCustomizeblotter
            // 
            this.mnuCustomizeblotter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuCustomizeblotter.Font = new System.Drawing.Font("Verdana", 7F);
            this.mnuCustomizeblotter.Name = "mnuCustomizeblotter";
            this.mnuCustomizeblotter.Size = new System.Drawing.Size(210, 22);
            this.mnuCustomizeblotter.Text = "Customize Blotter";
            this.mnuCustomizeblotter.Click += new System.EventHandler(this.mnuCustomizeblotter_Click);
            // 
            // mnuSaveAlgoBlotterSettingsToolStripMenuItem
            // 
            this.mnuSaveAlgoBlotterSettingsToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuSaveAlgoBlotterSettingsToolStripMenuItem.Name = "mnuSaveAlgoBlotterSettingsToolStripMenuItem";
            this.mnuSaveAlgoBlotterSettingsToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.mnuSaveAlgoBlotterSettingsToolStripMenuItem.Text = "Save AlgoBlotter Settings";
            this.mnuSaveAlgoBlotterSettingsToolStripMenuItem.Visible = false;
            this.mnuSaveAlgoBlotterSettingsToolStripMenuItem.Click += new System.EventHandler(this.mnuSaveAlgoBlotterSettingsToolStripMenuItem_Click);
            // 
            // tmrAlgo
            // 
            this.tmrAlgo.Interval = 15000;
            this.tmrAlgo.Tick += new System.EventHandler(this.tmrAlgo_Tick);
            // 
            // tmrMarketData
            // 
            this.tmrMarketData.Interval = 10000; 
            this.tmrMarketData.Tick += new System.EventHandler(this.tmrMarketData_Tick);
            // 
            // tmrReassign
            // 
            this.tmrReassign.Interval = 30000;
            this.tmrReassign.Tick += new System.EventHandler(this.tmrReassign_Tick);
            // 
            // mnuAlgoActivityLog
            // 
            this.mnuAlgoActivityLog.Name = "mnuAlgoActivityLog";
            this.mnuAlgoActivityLog.Size = new System.Drawing.Size(247, 22);
            this.mnuAlgoActivityLog.Text = "Algo Activity Log";
            this.mnuAlgoActivityLog.Click += this.mnuAlgoActivityLog_Click;
            // 
            // frmBlotter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(685, 191);
            this.ControlBox = false;
            this.Controls.Add(this.tooltip);
            this.Controls.Add(this.fpMainSpread);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBlotter";
            this.ShowInTaskbar = false;
            this.Text = "Order Blotter";
            this.Load += new System.EventHandler(this.frmBlotter_Load);
            this.Activated += new System.EventHandler(this.frmBlotter_Activated);
            this.FormClosing += new FormClosingEventHandler(this.frmBlotter_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.fpMainSpread)).EndInit();
            this.mnuBlotter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpMainSheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tooltip)).EndInit();
            this.mnuBlotterHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private ToolStripMenuItem mnuTradeAggregation;
        private ToolStripMenuItem mnuModTrdAggregationType;
        private ToolStripMenuItem mnuSaveAlgoBlotterSettingsToolStripMenuItem;
        private ToolStripMenuItem mnuAlgoActivityLog;

        /// <summary>
        /// Order side. Buy is 0 and Sell is 1, so reordering the members changes any stored or
        /// compared integer value.
        /// </summary>
        public enum BuySellIndicator
        {
            /// <summary>Identifies Buy Order </summary>
            Buy,
            /// <summary>Identifies Sell Order</summary>
            Sell
        }

        private delegate void DelegateCrosThreading(double oiNumber);
        private delegate void DelegateCrossThreading(double oiNumber);
        private delegate void DelegateThreading(double oiNumber);
        private delegate void DisplayAlgoAvrPriceCrossThreading(double OINumber, double algoChildOIBNumber);

        /// <summary>
        /// Holds four per-exchange and per-segment flags for one internal OI number.
        /// </summary>
        private struct OIWiseStruct
        {
            public bool nseEqu;
            public bool bseEqu;
            public bool nseDrv;
            public bool bseDrv;
            public double internalOINumber;
        }

        private delegate void TImerCick(object sender, System.Timers.ElapsedEventArgs e);
        private delegate bool UIThreadResp();
        private delegate void UpdateBLotter();
        private delegate void UpdateBlotterDetailCrossThreading(double OINumber);

        /// <summary>
        /// Holds the full price and volume next to their incremental values for one OI number and
        /// exchange.
        /// </summary>
        private struct VWAPStructure
        {
            public double intOInumber;
            public string exchange;
            public double price;
            public double volume;
            public double incrementalPrice;
            public double incrementalVolume;
            public bool incrementalUpdate;
        }

        /// <summary>
        /// Chooses which VWAP figure is meant. The members are numbered from 0 in declared order.
        /// </summary>
        private enum VwapDataType
        {
            Volume,
            Price,
            IncrVol,
            IncrPrice
        }

        private delegate void delShowPopup(string lsstr);
        private delegate void delegateToAvoidCrossThread();


    }
}
