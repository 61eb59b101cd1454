using System.ComponentModel;
using System.Windows.Forms;
 

namespace EvtaNo.BNCSUI
{
    partial class frmMarketWatch
    {
        #region Variable Declaration
          private IContainer components;  
          private System.Windows.Forms.ContextMenuStrip mnuMKTWatch;
          private System.Windows.Forms.ToolStripMenuItem mnuAddSecurity;
          private System.Windows.Forms.ToolStripMenuItem mnuAddMultipleSecurity;
          private System.Windows.Forms.ToolStripMenuItem mnuDeleteSecurity;
          private System.Windows.Forms.ToolStripMenuItem mnuCustomizeScreen;
          private System.Windows.Forms.CheckBox chkBlockPopup;
          public RaldeVia.DrataVex.MarketWatch.MWControl mwControl1;
          private System.Windows.Forms.ContextMenuStrip cmnuMarketWatch;
          private System.Windows.Forms.ToolStripMenuItem mnuAddModifySecurity;
          private System.Windows.Forms.ToolStripMenuItem mnuAddMultipleSecurities;
          private System.Windows.Forms.ToolStripMenuItem mnuDepthBar;
          private System.Windows.Forms.ToolStripMenuItem mnuDepthChain;
          private System.Windows.Forms.ToolStripMenuItem mnuCumulativeMBP;
          private System.Windows.Forms.ToolStripMenuItem mnuConsolidatedMBP;
          private System.Windows.Forms.ToolStripMenuItem mnuRename;
          private System.Windows.Forms.ToolStripMenuItem mnuCustomiseScreen;
          private System.Windows.Forms.ToolStripMenuItem mnuAddNewScreen;
          private System.Windows.Forms.ToolStripMenuItem mnuCloseScreen;
          private System.Windows.Forms.ToolStripMenuItem mnuDropSecurity;
          private System.Windows.Forms.ToolStripMenuItem mnuAddToExcel;
          private System.Windows.Forms.ToolStripMenuItem mnuSimultaneousOrderEntryAcrossExch;
          private System.Windows.Forms.ToolStripMenuItem mnuSimultaneousOrderEntrySameExch;
          private System.Windows.Forms.ToolStripMenuItem mnuSetAlert;
          private System.Windows.Forms.ToolStripMenuItem mnuAddToShowTicker;
          private System.Windows.Forms.ToolStripMenuItem mnuMWBasedOrderEntry;
          private System.Windows.Forms.ToolStripMenuItem mnuRepositionMW;
          private System.Windows.Forms.ToolStripMenuItem mnuCharting;
          private System.Windows.Forms.ToolStripMenuItem mnuSecurityMovement;
          private System.Windows.Forms.ToolStripMenuItem mnuEnableToolTip;
          System.Windows.Forms.Timer tmrSearchBufferReset;
          public clsBcastHandlerLayer MobjBroadcastSocketLayer
        {
            get
            {
                return mobjBroadcastSocketLayer;
            }
            set
            {
                mobjBroadcastSocketLayer = value;
            }
        }
       
        #endregion


        public bool EnableAlert
        {
            get
            {
                return mnuSetAlert.Enabled;
            }
            set
            {
                mnuSetAlert.Enabled = value;
            }
        }

        string mstrSearchBuffer = string.Empty;



        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


        #region Initialize Component

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mnuMKTWatch = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuAddSecurity = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAddMultipleSecurity = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeleteSecurity = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCustomizeScreen = new System.Windows.Forms.ToolStripMenuItem();
            this.chkBlockPopup = new System.Windows.Forms.CheckBox();
            this.mwControl1 = new RaldeVia.DrataVex.MarketWatch.MWControl();
            this.cmnuMarketWatch = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuAddToExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMWBasedOrderEntry = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAddModifySecurity = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAddMultipleSecurities = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDropSecurity = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAddNewScreen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCloseScreen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRename = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCustomiseScreen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRepositionMW = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSecurityMovement = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSimultaneousOrderEntryAcrossExch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSimultaneousOrderEntrySameExch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSetAlert = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCharting = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDepthBar = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDepthChain = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCumulativeMBP = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuConsolidatedMBP = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEnableToolTip = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAddToShowTicker = new System.Windows.Forms.ToolStripMenuItem();
            this.tmrSearchBufferReset = new System.Windows.Forms.Timer(this.components);
            this.mnuMKTWatch.SuspendLayout();
            this.cmnuMarketWatch.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuMKTWatch
            // 
            this.mnuMKTWatch.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuMKTWatch.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAddSecurity,
            this.mnuAddMultipleSecurity,
            this.mnuDeleteSecurity,
            this.mnuCustomizeScreen});
            this.mnuMKTWatch.Name = "contextMenuStrip1";
            this.mnuMKTWatch.Size = new System.Drawing.Size(217, 92);
            this.mnuMKTWatch.Opening += new System.ComponentModel.CancelEventHandler(this.mnuMKTWatch_Opening);
            // 
            // mnuAddSecurity
            // 
            this.mnuAddSecurity.Name = "mnuAddSecurity";
            this.mnuAddSecurity.Size = new System.Drawing.Size(216, 22);
            this.mnuAddSecurity.Text = "Add Security";
            // 
            // mnuAddMultipleSecurity
            // 
            this.mnuAddMultipleSecurity.Name = "mnuAddMultipleSecurity";
            this.mnuAddMultipleSecurity.Size = new System.Drawing.Size(216, 22);
            this.mnuAddMultipleSecurity.Text = "Add Multiple Security";
            // 
            // mnuDeleteSecurity
            // 
            this.mnuDeleteSecurity.Name = "mnuDeleteSecurity";
            this.mnuDeleteSecurity.Size = new System.Drawing.Size(216, 22);
            this.mnuDeleteSecurity.Text = "Delete Security";
            // 
            // mnuCustomizeScreen
            // 
            this.mnuCustomizeScreen.Name = "mnuCustomizeScreen";
            this.mnuCustomizeScreen.Size = new System.Drawing.Size(216, 22);
            this.mnuCustomizeScreen.Text = "Customize Screen";
            // 
            // chkBlockPopup
            // 
            this.chkBlockPopup.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.chkBlockPopup.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkBlockPopup.AutoSize = true;
            this.chkBlockPopup.BackColor = System.Drawing.SystemColors.Control;
            this.chkBlockPopup.Location = new System.Drawing.Point(526, 5);
            this.chkBlockPopup.Name = "chkBlockPopup";
            this.chkBlockPopup.Size = new System.Drawing.Size(6, 6);
            this.chkBlockPopup.TabIndex = 6;
            this.chkBlockPopup.UseVisualStyleBackColor = false;
            this.chkBlockPopup.Visible = false;
            // 
            // mwControl1
            // 
            this.mwControl1.ContextMenuStrip = this.cmnuMarketWatch;
            this.mwControl1.CountToPaint = 0;
            this.mwControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mwControl1.DvUnderlyingSecurities = null;
            this.mwControl1.KeyStartcount = 0;
            this.mwControl1.Left1 = 0;
            this.mwControl1.Location = new System.Drawing.Point(0, 0);
            this.mwControl1.MinimumRows = 15;
            this.mwControl1.MinimumSpreadCount = 100;
            this.mwControl1.Name = "mwControl1";
            this.mwControl1.ShowToolTip = true;
            this.mwControl1.Size = new System.Drawing.Size(569, 275);
            this.mwControl1.TabIndex = 5;
            this.mwControl1.Top1 = 0;
            this.mwControl1.TwsDateTimeFormat = null;
            this.mwControl1.UpColor = System.Drawing.Color.Green;
            this.mwControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mwControl1_KeyDown);
            // 
            // cmnuMarketWatch
            // 
            this.cmnuMarketWatch.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmnuMarketWatch.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAddToExcel,
            this.mnuMWBasedOrderEntry,
            this.mnuAddModifySecurity,
            this.mnuAddMultipleSecurities,
            this.mnuDropSecurity,
            this.mnuAddNewScreen,
            this.mnuCloseScreen,
            this.mnuRename,
            this.mnuCustomiseScreen,
            this.mnuRepositionMW,
            this.mnuSecurityMovement,
            this.mnuSimultaneousOrderEntryAcrossExch,
            this.mnuSimultaneousOrderEntrySameExch,
            this.mnuSetAlert,
            this.mnuCharting,
            this.mnuDepthBar,
            this.mnuDepthChain,
            this.mnuCumulativeMBP,
            this.mnuConsolidatedMBP,
            this.mnuEnableToolTip,
            this.mnuAddToShowTicker});
            this.cmnuMarketWatch.Name = "cmnuMarketWatch";
            this.cmnuMarketWatch.Size = new System.Drawing.Size(307, 466);
            this.cmnuMarketWatch.Opening += new System.ComponentModel.CancelEventHandler(this.cmnuMarketWatch_Opening);
            this.cmnuMarketWatch.MouseLeave += new System.EventHandler(this.cmnuMarketWatch_MouseLeave);
            // 
            // mnuAddToExcel
            // 
            this.mnuAddToExcel.Name = "mnuAddToExcel";
            this.mnuAddToExcel.Size = new System.Drawing.Size(306, 22);
            this.mnuAddToExcel.Text = "Add to Excel";
            this.mnuAddToExcel.Visible = false;
            this.mnuAddToExcel.Click += new System.EventHandler(this.mnuAddToExcel_Click);
            // 
            // mnuMWBasedOrderEntry
            // 
            this.mnuMWBasedOrderEntry.Name = "mnuMWBasedOrderEntry";
            this.mnuMWBasedOrderEntry.Size = new System.Drawing.Size(306, 22);
            this.mnuMWBasedOrderEntry.Text = "MW Based Order Entry";
            this.mnuMWBasedOrderEntry.Visible = false;
            this.mnuMWBasedOrderEntry.Click += new System.EventHandler(this.mnuMWBasedOrderEntry_Click);
            // 
            // mnuAddModifySecurity
            // 
            this.mnuAddModifySecurity.Name = "mnuAddModifySecurity";
            this.mnuAddModifySecurity.Size = new System.Drawing.Size(306, 22);
            this.mnuAddModifySecurity.Text = "Add/Modify Security";
            this.mnuAddModifySecurity.Click += new System.EventHandler(this.mnuAddModifySecurity_Click);
            // 
            // mnuAddMultipleSecurities
            // 
            this.mnuAddMultipleSecurities.Name = "mnuAddMultipleSecurities";
            this.mnuAddMultipleSecurities.Size = new System.Drawing.Size(306, 22);
            this.mnuAddMultipleSecurities.Text = "Add Multiple Securities";
            this.mnuAddMultipleSecurities.Click += new System.EventHandler(this.mnuAddMultipleSecurities_Click);
            // 
            // mnuDropSecurity
            // 
            this.mnuDropSecurity.Name = "mnuDropSecurity";
            this.mnuDropSecurity.Size = new System.Drawing.Size(306, 22);
            this.mnuDropSecurity.Text = "Drop Security";
            this.mnuDropSecurity.Click += new System.EventHandler(this.mnuDropSecurity_Click);
            // 
            // mnuAddNewScreen
            // 
            this.mnuAddNewScreen.Name = "mnuAddNewScreen";
            this.mnuAddNewScreen.Size = new System.Drawing.Size(306, 22);
            this.mnuAddNewScreen.Text = "Add New Screen";
            this.mnuAddNewScreen.Click += new System.EventHandler(this.mnuAddNewScreen_Click);
            // 
            // mnuCloseScreen
            // 
            this.mnuCloseScreen.Name = "mnuCloseScreen";
            this.mnuCloseScreen.Size = new System.Drawing.Size(306, 22);
            this.mnuCloseScreen.Text = "Close Screen";
            this.mnuCloseScreen.Click += new System.EventHandler(this.mnuCloseScreen_Click);
            // 
            // mnuRename
            // 
            this.mnuRename.Name = "mnuRename";
            this.mnuRename.Size = new System.Drawing.Size(306, 22);
            this.mnuRename.Text = "Rename";
            this.mnuRename.Click += new System.EventHandler(this.mnuRename_Click);
            // 
            // mnuCustomiseScreen
            // 
            this.mnuCustomiseScreen.Name = "mnuCustomiseScreen";
            this.mnuCustomiseScreen.Size = new System.Drawing.Size(306, 22);
            this.mnuCustomiseScreen.Text = "Customise Screen";
            this.mnuCustomiseScreen.Click += new System.EventHandler(this.mnuCustomiseScreen_Click);
            // 
            // mnuRepositionMW
            // 
            this.mnuRepositionMW.Name = "mnuRepositionMW";
            this.mnuRepositionMW.Size = new System.Drawing.Size(306, 22);
            this.mnuRepositionMW.Text = "RepositionMW";
            this.mnuRepositionMW.Visible = false;
            this.mnuRepositionMW.Click += new System.EventHandler(this.mnuRepositionMW_Click);
            // 
            // mnuSecurityMovement
            // 
            this.mnuSecurityMovement.Name = "mnuSecurityMovement";
            this.mnuSecurityMovement.Size = new System.Drawing.Size(306, 22);
            this.mnuSecurityMovement.Text = "Security Movement";
            this.mnuSecurityMovement.Visible = false;
            this.mnuSecurityMovement.Click += new System.EventHandler(this.mnuSecurityMovement_Click);
            // 
            // mnuSimultaneousOrderEntryAcrossExch
            // 
            this.mnuSimultaneousOrderEntryAcrossExch.Name = "mnuSimultaneousOrderEntryAcrossExch";
            this.mnuSimultaneousOrderEntryAcrossExch.Size = new System.Drawing.Size(306, 22);
            this.mnuSimultaneousOrderEntryAcrossExch.Text = "Simultaneous Order Entry Across Exch";
            this.mnuSimultaneousOrderEntryAcrossExch.Click += new System.EventHandler(this.mnuSimultaneousOrderEntryAcrossExch_Click);
            // 
            // mnuSimultaneousOrderEntrySameExch
            // 
            this.mnuSimultaneousOrderEntrySameExch.Name = "mnuSimultaneousOrderEntrySameExch";
            this.mnuSimultaneousOrderEntrySameExch.Size = new System.Drawing.Size(306, 22);
            this.mnuSimultaneousOrderEntrySameExch.Text = "Simultaneous Order Entry Same Exch";
            this.mnuSimultaneousOrderEntrySameExch.Click += new System.EventHandler(this.mnuSimultaneousOrderEntrySameExch_Click);
            // 
            // mnuSetAlert
            // 
            this.mnuSetAlert.Enabled = false;
            this.mnuSetAlert.Name = "mnuSetAlert";
            this.mnuSetAlert.Size = new System.Drawing.Size(306, 22);
            this.mnuSetAlert.Text = "Set Alert";
            this.mnuSetAlert.Click += new System.EventHandler(this.mnuSetAlert_Click);
            // 
            // mnuCharting
            // 
            this.mnuCharting.Name = "mnuCharting";
            this.mnuCharting.Size = new System.Drawing.Size(306, 22);
            this.mnuCharting.Text = "Market Movement";
            this.mnuCharting.Click += new System.EventHandler(this.mnuCharting_Click);
            // 
            // mnuDepthBar
            // 
            this.mnuDepthBar.Name = "mnuDepthBar";
            this.mnuDepthBar.Size = new System.Drawing.Size(306, 22);
            this.mnuDepthBar.Text = "Depth Bar";
            this.mnuDepthBar.Click += new System.EventHandler(this.mnuDepthBar_Click);
            // 
            // mnuDepthChain
            // 
            this.mnuDepthChain.Name = "mnuDepthChain";
            this.mnuDepthChain.Size = new System.Drawing.Size(306, 22);
            this.mnuDepthChain.Text = "Depth Chain";
            this.mnuDepthChain.Click += new System.EventHandler(this.mnuDepthChain_Click);
            // 
            // mnuCumulativeMBP
            // 
            this.mnuCumulativeMBP.Name = "mnuCumulativeMBP";
            this.mnuCumulativeMBP.Size = new System.Drawing.Size(306, 22);
            this.mnuCumulativeMBP.Text = "Cumulative MBP";
            this.mnuCumulativeMBP.Click += new System.EventHandler(this.mnuCumulativeMBP_Click);
            // 
            // mnuConsolidatedMBP
            // 
            this.mnuConsolidatedMBP.Name = "mnuConsolidatedMBP";
            this.mnuConsolidatedMBP.Size = new System.Drawing.Size(306, 22);
            this.mnuConsolidatedMBP.Text = "Consolidated MBP";
            this.mnuConsolidatedMBP.Click += new System.EventHandler(this.mnuConsolidatedMBP_Click);
            // 
            // mnuEnableToolTip
            // 
            this.mnuEnableToolTip.Name = "mnuEnableToolTip";
            this.mnuEnableToolTip.Size = new System.Drawing.Size(306, 22);
            this.mnuEnableToolTip.Text = "EnableTooltip";
            this.mnuEnableToolTip.Click += new System.EventHandler(this.mnuEnableToolTip_Click);
            // 
            // mnuAddToShowTicker
            // 
            this.mnuAddToShowTicker.Name = "mnuAddToShowTicker";
            this.mnuAddToShowTicker.Size = new System.Drawing.Size(306, 22);
            this.mnuAddToShowTicker.Text = "Add to/Show Ticker";
            this.mnuAddToShowTicker.Visible = false;
            this.mnuAddToShowTicker.Click += new System.EventHandler(this.mnuAddToShowTicker_Click);
            // 
            // tmrSearchBufferReset
            // 
            this.tmrSearchBufferReset.Interval = 350;
            this.tmrSearchBufferReset.Tick += new System.EventHandler(this.tmrSearchBufferReset_Tick);
            // 
            // frmMarketWatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(569, 275);
            this.Controls.Add(this.chkBlockPopup);
            this.Controls.Add(this.mwControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmMarketWatch";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "frmMarketWatch";
            this.Load += new System.EventHandler(this.frmMarketWatch_Load);
            this.Activated += new System.EventHandler(this.frmMarketWatch_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMarketWatch_FormClosed);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmMarketWatch_KeyUp);
            this.Move += new System.EventHandler(this.frmMarketWatch_Move);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMarketWatch_KeyDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMarketWatch_FormClosing);
            this.Resize += new System.EventHandler(this.frmMarketWatch_Resize);
            this.ResizeEnd += new System.EventHandler(this.frmMarketWatch_ResizeEnd);
            this.mnuMKTWatch.ResumeLayout(false);
            this.cmnuMarketWatch.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
