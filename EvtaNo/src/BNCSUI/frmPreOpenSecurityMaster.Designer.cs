namespace EvtaNo.BNCSUI
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using RaldeVia.MiraVex;

    public class frmPreOpenSecurityMaster : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private FarPoint.Win.Spread.FpSpread fpPreOpenSecMaster;
        private FarPoint.Win.Spread.SheetView fpPreOpenSecMaster_Sheet1;
        private System.Windows.Forms.Label lblRelisted;
        private System.Windows.Forms.Label lblIPO;

        protected override System.Windows.Forms.CreateParams CreateParams
        {
            [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                System.Windows.Forms.CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        public frmPreOpenSecurityMaster()
        {
            InitializeComponent();
        }

        private void frmPreOpenSecurityMaster_Load(object sender, EventArgs e)
        {
            System.Windows.Forms.Form frmTemp = this;
            clsUICommon.GetFormSettings(ref frmTemp, RaldeVia.MiraVex.clsConstantsEnums.EnumFormWindowType.Modal);
            InitializeSpread();
            this.fpPreOpenSecMaster.AllowColumnMove = false;
        }

        private void InitializeSpread()
        {
            try
            {
                QueryInitialize();
                SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);
                SettingsManager.LoadFarPointColumnSettting(this.fpPreOpenSecMaster_Sheet1, "PreOpenSecMaster");
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.gblLOG_BlLayer, "frmPreOpenSecurityMaster", "InitializeSpread", ex, "",
                    RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.gblCRITICALITY_HIGH, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.gblERESPCOLOR_BLACK, "",
                        RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.gblREQ_OTHERS);                    
            }
        }

        private void QueryInitialize()
        {
            try
            {
                System.Data.DataTable dtPreOpenSec = clsBALCommon.gobjclsFunction.ExecuteReaderMasters("SELECT s.PE_SEM_EXCHID,s.PE_SEM_SMST_SECURITYID,s.PE_SEM_STATUS FROM PRE_OPEN_SECURITY_MASTER s WHERE s.PE_SEM_STATUS IN('R','I') order by s.PE_SEM_EXCHID,s.PE_SEM_STATUS,s.PE_SEM_SMST_SECURITYID");

                if (dtPreOpenSec != null)
                {
                    if (dtPreOpenSec.Rows.Count > 0)
                    {
                        this.fpPreOpenSecMaster_Sheet1.DataSource = dtPreOpenSec;
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("No Records Found", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                lblRelisted.Text = "R: Relisted";
                lblIPO.Text = "I : IPO";
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.gblLOG_BlLayer, "frmPreOpenSecurityMaster", "QueryInitialize", ex, "",
                      RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.gblCRITICALITY_HIGH, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.gblERESPCOLOR_BLACK, "",
                          RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.gblREQ_OTHERS);
            }
        }

        private void frmPreOpenSecurityMaster_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                SettingsManager.SaveFarPointColumnSettting(this.fpPreOpenSecMaster_Sheet1, "PreOpenSecMaster");
                SettingsManager.SaveSettings();
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
            }
            catch (System.Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.gblLOG_BlLayer, "frmPreOpenSecurityMaster", "frmPreOpenSecurityMaster_FormClosing", ex, "",
                     RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.gblCRITICALITY_HIGH, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.gblERESPCOLOR_BLACK, "",
                         RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.gblREQ_OTHERS);             
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.fpPreOpenSecMaster = new FarPoint.Win.Spread.FpSpread();
            this.fpPreOpenSecMaster_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.lblRelisted = new System.Windows.Forms.Label();
            this.lblIPO = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.fpPreOpenSecMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpPreOpenSecMaster_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // fpPreOpenSecMaster
            // 
            this.fpPreOpenSecMaster.AccessibleDescription = global::TraderWorkstation.Resources.rsPelvaTec.frmAlgoSwitch_gbSwitch;
            this.fpPreOpenSecMaster.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpPreOpenSecMaster.Location = new System.Drawing.Point(2, 0);
            this.fpPreOpenSecMaster.Name = "fpPreOpenSecMaster";
            this.fpPreOpenSecMaster.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpPreOpenSecMaster_Sheet1});
            this.fpPreOpenSecMaster.Size = new System.Drawing.Size(231, 220);
            this.fpPreOpenSecMaster.TabIndex = 0;
            // 
            // fpPreOpenSecMaster_Sheet1
            // 
            this.fpPreOpenSecMaster_Sheet1.Reset();
            this.fpPreOpenSecMaster_Sheet1.SheetName = "Sheet1";
            // 
            // lblRelisted
            // 
            this.lblRelisted.AutoSize = true;
            this.lblRelisted.Location = new System.Drawing.Point(9, 223);
            this.lblRelisted.Name = "lblRelisted";
            this.lblRelisted.Size = new System.Drawing.Size(15, 13);
            this.lblRelisted.TabIndex = 1;
            this.lblRelisted.Text = "R";
            // 
            // lblIPO
            // 
            this.lblIPO.AutoSize = true;
            this.lblIPO.Location = new System.Drawing.Point(10, 238);
            this.lblIPO.Name = "lblIPO";
            this.lblIPO.Size = new System.Drawing.Size(12, 13);
            this.lblIPO.TabIndex = 2;
            this.lblIPO.Text = "I";
            // 
            // frmPreOpenSecurityMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(234, 251);
            this.Controls.Add(this.lblIPO);
            this.Controls.Add(this.lblRelisted);
            this.Controls.Add(this.fpPreOpenSecMaster);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPreOpenSecurityMaster";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Special Pre Open Security Master";
            this.Load += new System.EventHandler(this.frmPreOpenSecurityMaster_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPreOpenSecurityMaster_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.fpPreOpenSecMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpPreOpenSecMaster_Sheet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
