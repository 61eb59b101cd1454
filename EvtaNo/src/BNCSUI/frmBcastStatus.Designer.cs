using System;
using System.Diagnostics;
using System.Drawing;
using System.IO.Compression;
using System.Threading;
using System.Windows.Forms;
using RaldeVia;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using InteractiveLib = RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using MiraVex = RaldeVia.MiraVex;
using BRAVERELComponentLayer = RaldeVia.BRAVERELComponentLayer;

namespace EvtaNo.BNCSUI
{
    [DesignerGenerated()]
    public class frmBcastStatus : Form
    {
        //Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;
        private string _zero = "0";
        private string _one = "1";

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.picNewOIIndicator = new System.Windows.Forms.PictureBox();
            this.cmsMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuStartSoundAlert = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStopSoundAlert = new System.Windows.Forms.ToolStripMenuItem();
            this.tmrSoundAlert = new System.Windows.Forms.Timer(this.components);

            this.lblnseeq = new System.Windows.Forms.Label();
            this.lblnsedrv = new System.Windows.Forms.Label();
            this.lblbseeq = new System.Windows.Forms.Label();
            this.lblbsedrv = new System.Windows.Forms.Label();
            this.lblfix = new System.Windows.Forms.Label();
            this.lblDMA = new System.Windows.Forms.Label(); 

            ((System.ComponentModel.ISupportInitialize)(this.picNewOIIndicator)).BeginInit();
            this.cmsMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // picNewOIIndicator
            // 
            this.picNewOIIndicator.ContextMenuStrip = this.cmsMenuStrip;
            this.picNewOIIndicator.Location = new System.Drawing.Point(244, -1);
            this.picNewOIIndicator.Name = "picNewOIIndicator";
            this.picNewOIIndicator.Size = new System.Drawing.Size(82, 58);
            this.picNewOIIndicator.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picNewOIIndicator.TabIndex = 0;
            this.picNewOIIndicator.TabStop = false;
         
            // 
            // cmsMenuStrip
            // 
            this.cmsMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuStartSoundAlert,
            this.mnuStopSoundAlert});
            this.cmsMenuStrip.Name = "cmsMenuStrip";
            this.cmsMenuStrip.Size = new System.Drawing.Size(169, 48);
            // 
            // mnuStartSoundAlert
            // 
            this.mnuStartSoundAlert.Name = "mnuStartSoundAlert";
            this.mnuStartSoundAlert.Size = new System.Drawing.Size(168, 22);
            this.mnuStartSoundAlert.Text = "Start Sound Alert";
            this.mnuStartSoundAlert.Click += new System.EventHandler(this.mnuStartSoundAlert_Click);
            // 
            // mnuStopSoundAlert
            // 
            this.mnuStopSoundAlert.Name = "mnuStopSoundAlert";
            this.mnuStopSoundAlert.Size = new System.Drawing.Size(168, 22);
            this.mnuStopSoundAlert.Text = "Stop Sound Alert";
            this.mnuStopSoundAlert.Click += new System.EventHandler(this.mnuStopSoundAlert_Click);
            // 
            // tmrSoundAlert
            // 
            this.tmrSoundAlert.Interval = 200;
            this.tmrSoundAlert.Tick += new System.EventHandler(this.tmrSoundAlert_Tick);

            // 
            // lblnseeq
            // 
            this.lblnseeq.AutoSize = true;
            this.lblnseeq.BackColor = System.Drawing.Color.Black;
            this.lblnseeq.ForeColor = System.Drawing.Color.White;
            this.lblnseeq.Location = new System.Drawing.Point(1, -1);
            this.lblnseeq.Name = "lblnseeq";
            this.lblnseeq.Size = new System.Drawing.Size(44, 13);
            this.lblnseeq.TabIndex = 1;
            this.lblnseeq.Text = "NSEEQ";
            // 
            // lblnsedrv
            // 
            this.lblnsedrv.AutoSize = true;
            this.lblnsedrv.BackColor = System.Drawing.Color.Black;
            this.lblnsedrv.ForeColor = System.Drawing.Color.White;
            this.lblnsedrv.Location = new System.Drawing.Point(51, -1);
            this.lblnsedrv.Name = "lblnsedrv";
            this.lblnsedrv.Size = new System.Drawing.Size(52, 13);
            this.lblnsedrv.TabIndex = 2;
            this.lblnsedrv.Text = "NSEDRV";
            // 
            // lblbseeq
            // 
            this.lblbseeq.AutoSize = true;
            this.lblbseeq.BackColor = System.Drawing.Color.Black;
            this.lblbseeq.ForeColor = System.Drawing.Color.White;
            this.lblbseeq.Location = new System.Drawing.Point(109, -1);
            this.lblbseeq.Name = "lblbseeq";
            this.lblbseeq.Size = new System.Drawing.Size(43, 13);
            this.lblbseeq.TabIndex = 3;
            this.lblbseeq.Text = "BSEEQ";
            // 
            // lblbsedrv
            // 
            this.lblbsedrv.AutoSize = true;
            this.lblbsedrv.BackColor = System.Drawing.Color.Black;
            this.lblbsedrv.ForeColor = System.Drawing.Color.White;
            this.lblbsedrv.Location = new System.Drawing.Point(158, -1);
            this.lblbsedrv.Name = "lblbsedrv";
            this.lblbsedrv.Size = new System.Drawing.Size(51, 13);
            this.lblbsedrv.TabIndex = 4;
            this.lblbsedrv.Text = "BSEDRV";
            // 
            // lblfix
            // 
            this.lblfix.AutoSize = true;
            this.lblfix.BackColor = System.Drawing.Color.Black;
            this.lblfix.ForeColor = System.Drawing.Color.White;
            this.lblfix.Location = new System.Drawing.Point(215, -1);
            this.lblfix.Name = "lblfix";
            this.lblfix.Size = new System.Drawing.Size(23, 13);
            this.lblfix.TabIndex = 5;
            this.lblfix.Text = "FIX";
            // 
            //lblDMA
            // 
            this.lblDMA.AutoSize = true;
            this.lblDMA.BackColor = System.Drawing.Color.Black;
            this.lblDMA.ForeColor = System.Drawing.Color.White;
            this.lblDMA.Location = new System.Drawing.Point(244, -1);
            this.lblDMA.Name = "lblDMA";
            this.lblDMA.Size = new System.Drawing.Size(22, 13);
            this.lblDMA.TabIndex = 6;
            this.lblDMA.Text = "EO";
            // 
            // frmBcastStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(333, 57);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "frmBcastStatus";
            this.Load += new System.EventHandler(this.frmBcastStatus_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.frmBcastStatus_MouseUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmBcastStatus_MouseDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBcastStatus_FormClosing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmBcastStatus_MouseMove);

            this.Controls.Add(this.lblDMA);
            this.Controls.Add(this.lblfix);
            this.Controls.Add(this.lblbsedrv);
            this.Controls.Add(this.lblbseeq);
            this.Controls.Add(this.lblnsedrv);
            this.Controls.Add(this.lblnseeq);
            this.Controls.Add(this.picNewOIIndicator);

            ((System.ComponentModel.ISupportInitialize)(this.picNewOIIndicator)).EndInit();
            this.cmsMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.PictureBox picNewOIIndicator;
        private bool lbSoundEnabled;
        internal System.Windows.Forms.ContextMenuStrip cmsMenuStrip;
        internal System.Windows.Forms.Timer tmrSoundAlert;
        internal System.Windows.Forms.ToolStripMenuItem mnuStartSoundAlert;
        internal System.Windows.Forms.ToolStripMenuItem mnuStopSoundAlert;
        int _top;
        int _width;
        int _left;
        int _height;
        private bool dragging = false;
        private Point dragCursorPoint;
        private Point dragFormPoint;
        System.Windows.Forms.Label lblnseeq;
        System.Windows.Forms.Label lblnsedrv;
        System.Windows.Forms.Label lblbseeq;
        System.Windows.Forms.Label lblbsedrv;
        System.Windows.Forms.Label lblfix;
        System.Windows.Forms.Label lblDMA;

        public frmBcastStatus()
        {

            //This call is required by the Windows Form Designer.
            InitializeComponent();

            //Add any initialization after the InitializeComponent() call
            InitializeResources();
            this.TopMost = true;
        }

        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x2000000; // WS_EX_COMPOSITED
                return cp;
            }
        }

        private void SetPosition()
        {
            this.Top = _top;
            this.Left = _left;
            this.Width = _width;
            this.Height = _height;
        }

        public void InitializeResources()
        {
            try
            {
                Form myForm = this;
                clsUICommon.GetFormSettings(ref myForm, MiraVex.clsConstantsEnums.EnumFormWindowType.BCastStatus);
                SettingsManager.LoadSettings(MiraVex.clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);
                SettingsManager.LoadGridPositionSettings(ref _top, ref _left, ref _width, ref _height, "BCastStatus");
            }
            catch (Exception ex)
            {
                MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.ERROR, "BCastStatus", "", ex, "", MiraVex.clsConstantsEnums.EnumCriticality.Priority3, MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, "", MiraVex.clsConstantsEnums.EnumRequestType.LocalCall);
            }
        }
      

        private void tmrSoundAlert_Tick(object sender, EventArgs e)
        {
            try
            {
                if ((lblDMA.ForeColor == Color.FromArgb(0, 255, 0)) && lbSoundEnabled)
                {
                    Console.Beep(1000, 10);
                }
                
                if (MiraVex.clsBALCommon.gobjclsVariable.lbOIflag)
                {
                    picNewOIIndicator.Image = (Image)(MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("new5", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo));
                    

                    if (lbSoundEnabled)
                    {
                        if (MiraVex.clsBALCommon.gobjclsVariable.BeepInterval * 1000 >= MiraVex.clsBALCommon.gobjclsVariable.mnImageCount * tmrSoundAlert.Interval)
                        {
                            Console.Beep(500, 10);
                            Console.Beep(1000, 100);
                            Console.Beep(1500, 100);

                        }
                        

                        if (MiraVex.clsBALCommon.gobjclsVariable.BeepStartInterval * 1000 <= MiraVex.clsBALCommon.gobjclsVariable.mnImageCount * tmrSoundAlert.Interval)
                        {
                            Console.Beep(500, 10);
                            Console.Beep(1000, 100);
                            Console.Beep(1500, 100);

                        }
                        
                    }
                }
                
            }
            catch (Exception ex)
            {
                MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.ERROR, "frmBcastStatus tmrSoundAlert_Tick", "frmBcastStatus : tmrSoundAlert_Tick", ex, "", MiraVex.clsConstantsEnums.EnumCriticality.Priority0, MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, "", MiraVex.clsConstantsEnums.EnumRequestType.LocalCall);
            }
        }

        private void frmBcastStatus_Load(object sender, EventArgs e)
        {
            tmrSoundAlert.Enabled = true;
            lbSoundEnabled = true;

            SetPosition();

            if (_left == 0 || _top == 0)
            {
                Location = new System.Drawing.Point(681, 1);
            }
            else if (_left < 100 || _top < -300 || _left > Screen.PrimaryScreen.WorkingArea.Width - 2000 || _top > Screen.PrimaryScreen.WorkingArea.Height - 1000)
            {
                Location = new System.Drawing.Point(681, 1);
            }
            else
            {
                Location = new System.Drawing.Point(_left, _top);
            }
          
        }

        private void mnuStartSoundAlert_Click(object sender, EventArgs e)
        {
            try
            {
                lbSoundEnabled = true;
            }
            catch (Exception ex)
            {
                MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.ERROR, "frmBcastStatus mnuStartSoundAlert_Click", "frmBcastStatus : mnuStartSoundAlert_Click", ex, "", MiraVex.clsConstantsEnums.EnumCriticality.Priority0, MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, "", MiraVex.clsConstantsEnums.EnumRequestType.LocalCall);
            }
        }

        private void mnuStopSoundAlert_Click(object sender, EventArgs e)
        {
            try
            {
                lbSoundEnabled = false;
            }
            catch (Exception ex)
            {
                MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.ERROR, "frmBcastStatus mnuStartSoundAlert_Click", "frmBcastStatus : mnuStartSoundAlert_Click", ex, "", MiraVex.clsConstantsEnums.EnumCriticality.Priority0, MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, "", MiraVex.clsConstantsEnums.EnumRequestType.LocalCall);
            }
        }

        private void FlgSetting()
        {
            int _exchanges = 0;
            try
            {
                if (MiraVex.clsVariables.gblnNSE)
                {
                    _exchanges += 1;
                    lblnseeq.Visible = true;
                    lblnseeq.Left = 0;
                }
                else
                {
                    lblnseeq.Visible = false;
                }
                
                if (MiraVex.clsVariables.gblnNSEDrv)
                {
                    _exchanges += 1;
                    lblnsedrv.Visible = true;
                    if (MiraVex.clsVariables.gblnNSE)
                    {
                        lblnsedrv.Left = 625;
                    }
                    else
                    {
                        lblnsedrv.Left = 0;
                    }
                }
                else
                {
                    lblnsedrv.Visible = false;
                }
                
                if (MiraVex.clsVariables.gblnBSE)
                {
                    _exchanges += 1;
                    lblbseeq.Visible = true;
                    if ((MiraVex.clsVariables.gblnNSE == false) && (MiraVex.clsVariables.gblnNSEDrv == false))
                    {
                        lblbseeq.Left = 0;
                    }

                    else if ((MiraVex.clsVariables.gblnNSE == false) || (MiraVex.clsVariables.gblnNSEDrv == false))
                    {
                        lblbseeq.Left = 750;
                    }
                    else if ((MiraVex.clsVariables.gblnNSE) && (MiraVex.clsVariables.gblnNSEDrv))
                    {
                        lblbseeq.Left = 1370;
                    }
                }
                else
                {
                    lblbseeq.Visible = false;
                }
                
                if (MiraVex.clsVariables.gblnBSEDrv)
                {
                    _exchanges += 1;
                    lblbsedrv.Visible = true;
                    if (MiraVex.clsVariables.gblnNSE == false && MiraVex.clsVariables.gblnNSEDrv == false && MiraVex.clsVariables.gblnBSE == false)
                    {
                        lblbsedrv.Left = 0;
                    }
                    
                    else if ((MiraVex.clsVariables.gblnNSE == false && MiraVex.clsVariables.gblnNSEDrv == false) || (MiraVex.clsVariables.gblnNSE == false && MiraVex.clsVariables.gblnBSE == false) || (MiraVex.clsVariables.gblnBSE == false && MiraVex.clsVariables.gblnNSEDrv == false))
                    {
                        lblbsedrv.Left = 750;
                    }
                    else if ((MiraVex.clsVariables.gblnNSE == false || MiraVex.clsVariables.gblnNSEDrv == false || MiraVex.clsVariables.gblnBSE == false))
                    {
                        lblbsedrv.Left = 1350;
                    }
                    else if (MiraVex.clsVariables.gblnNSE == true && MiraVex.clsVariables.gblnNSEDrv == true && MiraVex.clsVariables.gblnBSE == true)
                    {
                        
                        lblbsedrv.Left = 2000;
                    }
                }
                else
                {
                    lblbsedrv.Visible = false;
                }
                this.Height = 795;
                _exchanges = _exchanges + 1;

                lblfix.Visible = true;
                if (MiraVex.clsVariables.gblnNSE == false && MiraVex.clsVariables.gblnNSEDrv == false && MiraVex.clsVariables.gblnBSE == false && MiraVex.clsVariables.gblnBSEDrv == false)
                {
                    
                     lblfix.Left = 0;
                    picNewOIIndicator.Left = (lblfix.Left + lblfix.Width) - 300;
                }
                else if ((MiraVex.clsVariables.gblnNSE == true && MiraVex.clsVariables.gblnNSEDrv == false && MiraVex.clsVariables.gblnBSE == false && MiraVex.clsVariables.gblnBSEDrv == false) || (MiraVex.clsVariables.gblnNSE == false && MiraVex.clsVariables.gblnNSEDrv == true && MiraVex.clsVariables.gblnBSE == false && MiraVex.clsVariables.gblnBSEDrv == false) || (MiraVex.clsVariables.gblnNSE == false && MiraVex.clsVariables.gblnNSEDrv == false && MiraVex.clsVariables.gblnBSE == true && MiraVex.clsVariables.gblnBSEDrv == false) || (MiraVex.clsVariables.gblnNSE == false && MiraVex.clsVariables.gblnNSEDrv == false && MiraVex.clsVariables.gblnBSE == false && MiraVex.clsVariables.gblnBSEDrv == true))
                {
                     lblfix.Left = 750;
                    picNewOIIndicator.Left = (lblfix.Left + lblfix.Width) - 300;
                }
                else if ((MiraVex.clsVariables.gblnNSE == true && MiraVex.clsVariables.gblnNSEDrv == true && MiraVex.clsVariables.gblnBSE == false && MiraVex.clsVariables.gblnBSEDrv == false) || (MiraVex.clsVariables.gblnNSE == true && MiraVex.clsVariables.gblnNSEDrv == false && MiraVex.clsVariables.gblnBSE == true && MiraVex.clsVariables.gblnBSEDrv == false) || (MiraVex.clsVariables.gblnNSE == true && MiraVex.clsVariables.gblnNSEDrv == false && MiraVex.clsVariables.gblnBSE == false && MiraVex.clsVariables.gblnBSEDrv == true) || (MiraVex.clsVariables.gblnNSE == false && MiraVex.clsVariables.gblnNSEDrv == true && MiraVex.clsVariables.gblnBSE == true && MiraVex.clsVariables.gblnBSEDrv == false) || (MiraVex.clsVariables.gblnNSE == false && MiraVex.clsVariables.gblnNSEDrv == true && MiraVex.clsVariables.gblnBSE == false && MiraVex.clsVariables.gblnBSEDrv == true) || (MiraVex.clsVariables.gblnNSE == false && MiraVex.clsVariables.gblnNSEDrv == false && MiraVex.clsVariables.gblnBSE == true && MiraVex.clsVariables.gblnBSEDrv == true))
                {

                    lblfix.Left = 1500;
                    picNewOIIndicator.Left = (lblfix.Left + lblfix.Width) - 300;
                }
                else if ((MiraVex.clsVariables.gblnNSE == true && MiraVex.clsVariables.gblnNSEDrv == true && MiraVex.clsVariables.gblnBSE == true && MiraVex.clsVariables.gblnBSEDrv == false) || (MiraVex.clsVariables.gblnNSE == true && MiraVex.clsVariables.gblnNSEDrv == true && MiraVex.clsVariables.gblnBSE == false && MiraVex.clsVariables.gblnBSEDrv == true) || (MiraVex.clsVariables.gblnNSE == true && MiraVex.clsVariables.gblnNSEDrv == false && MiraVex.clsVariables.gblnBSE == true && MiraVex.clsVariables.gblnBSEDrv == true) || (MiraVex.clsVariables.gblnNSE == false && MiraVex.clsVariables.gblnNSEDrv == true && MiraVex.clsVariables.gblnBSE == true && MiraVex.clsVariables.gblnBSEDrv == true))
                {
                    lblfix.Left = 2000;
                    picNewOIIndicator.Left = (lblfix.Left + lblfix.Width) - 300;
                }
                else if (MiraVex.clsVariables.gblnNSE == true && MiraVex.clsVariables.gblnNSEDrv == true && MiraVex.clsVariables.gblnBSE == true && MiraVex.clsVariables.gblnBSEDrv == true)
                {
                   
                    lblfix.Left = 2825;
                    picNewOIIndicator.Left = (lblfix.Left + lblfix.Width) - 300;
                }
                lblDMA.Left = lblnseeq.Left;
                lblDMA.Visible = false; 
                AlignControls();
                switch (_exchanges)
                {
                    case 1:
                        this.Width = 1675;
                        break;
                    case 2:
                        this.Width = 2200;
                        break;
                    case 3:
                        this.Width = 2850;
                        break;

                    case 4:
                        this.Width = 3430;
                        break;
                    case 5:
                        this.Width = 4350;
                        break;
                }
            }
            catch (Exception ex)
            {
                MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.ERROR, "frmBcastStatus : FormfrmBcastStatus : Form", "frmBcastStatus : Form", ex, "", MiraVex.clsConstantsEnums.EnumCriticality.Priority0, MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, "", MiraVex.clsConstantsEnums.EnumRequestType.LocalCall);

            }
        }
      
        private void AlignControls()
        {
            try
            {
                lblbsedrv.Top = (this.Height - lblbsedrv.Height) / 2;
                lblnseeq.Top = lblbsedrv.Top;
                lblfix.Top = lblbsedrv.Top;
                lblnseeq.Top = lblbsedrv.Top;
                lblbseeq.Top = lblbsedrv.Top;
                picNewOIIndicator.Top = (this.Height - picNewOIIndicator.Height) / 2;
                lblDMA.Top = lblnseeq.Top + lblnseeq.Height;
            }
            catch (Exception ex)
            {
                MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.ERROR, "frmBcastStatus : FormfrmBcastStatus : AlignControls", "frmBcastStatus : AlignControls", ex, "", MiraVex.clsConstantsEnums.EnumCriticality.Priority0, MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, "", MiraVex.clsConstantsEnums.EnumRequestType.LocalCall);
            }
        }
        public void StartBCastStatusTimer()
        {
            try
            {
                tmrSoundAlert.Enabled = true;
                tmrSoundAlert.Start();
            }
            catch (Exception ex)
            {
                MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.ERROR, "frmBcastStatus: StartBCastStatusTimer", "frmBcastStatus : StartBCastStatusTimer", ex, "", MiraVex.clsConstantsEnums.EnumCriticality.Priority0, MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, "", MiraVex.clsConstantsEnums.EnumRequestType.LocalCall);
            }
        }

        public void LoadPicture(string strImage)
        {
            try
            {
                picNewOIIndicator.Image = (Image)(MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject(strImage, MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo));
            }
            catch (Exception ex)
            {
                MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.ERROR, "frmBcastStatus: LoadPicture", "frmBcastStatus : LoadPicture", ex, "", MiraVex.clsConstantsEnums.EnumCriticality.Priority0, MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, "", MiraVex.clsConstantsEnums.EnumRequestType.LocalCall);
            }
        }
        public void EnableImage()
        {
            try
            {
                picNewOIIndicator.Visible = true;
            }
            catch (Exception ex)
            {
                MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.ERROR, "frmBcastStatus: EnableImage", "frmBcastStatus : EnableImage", ex, "", MiraVex.clsConstantsEnums.EnumCriticality.Priority0, MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, "", MiraVex.clsConstantsEnums.EnumRequestType.LocalCall);
            }
        }
        public void DisableImage()
        {
            try
            {
                picNewOIIndicator.Visible = false;
            }
            catch (Exception ex)
            {
                MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.ERROR, "frmBcastStatus: DisableImage", "frmBcastStatus : DisableImage", ex, "", MiraVex.clsConstantsEnums.EnumCriticality.Priority0, MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, "", MiraVex.clsConstantsEnums.EnumRequestType.LocalCall);
            }
        }

        public void SetInitialStatus()
        {
            try
            {
                this.BackColor = System.Drawing.Color.Black;
                lblbsedrv.ForeColor = System.Drawing.Color.Red;
                lblnsedrv.ForeColor = System.Drawing.Color.Red;
                lblbseeq.ForeColor = System.Drawing.Color.Red;
                lblnseeq.ForeColor = System.Drawing.Color.Red;
                lblfix.ForeColor = System.Drawing.Color.Red;

            }

            catch (Exception ex)
            {
                MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.ERROR, "frmBcastStatus: StartBCastStatusTimer", "frmBcastStatus : StartBCastStatusTimer", ex, "", MiraVex.clsConstantsEnums.EnumCriticality.Priority0, MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, "", MiraVex.clsConstantsEnums.EnumRequestType.LocalCall);
            }
        }

        public void FixHealth(InteractiveLib.InteractiveStructure.CONNECT_STATUS_RESP lobjStruct)
        {
            string Reserved = string.Empty;
            try
            {
                this.BackColor = System.Drawing.Color.Black;
                Reserved = new string(lobjStruct.CStatus[MiraVex.clsVariables.ExchUserDetail[5].ExchGroupId - 1].BseDrv);
                if (Reserved.Equals(_one))
                {
                    lblbsedrv.ForeColor = System.Drawing.Color.Green;
                }
                else if (Reserved.Equals(_zero))
                {
                    lblbsedrv.ForeColor = System.Drawing.Color.Red;
                }
                Reserved = new string(lobjStruct.CStatus[MiraVex.clsVariables.ExchUserDetail[4].ExchGroupId - 1].BseEqu);

                if (Reserved.Equals(_one))
                {
                    lblbseeq.ForeColor = System.Drawing.Color.Green;
                }
                else if (Reserved.Equals(_zero))
                {
                    lblbseeq.ForeColor = System.Drawing.Color.Red;
                }
                Reserved = new string(lobjStruct.CStatus[MiraVex.clsVariables.ExchUserDetail[0].ExchGroupId - 1].NseEqu);
                if (Reserved.Equals(_one))
                {
                    lblnseeq.ForeColor = System.Drawing.Color.Green;
                }
                else if (Reserved.Equals(_zero))
                {
                    lblnseeq.ForeColor = System.Drawing.Color.Red;
                }
                Reserved = new string(lobjStruct.CStatus[MiraVex.clsVariables.ExchUserDetail[1].ExchGroupId - 1].NseDrv);
                if (Reserved.Equals(_one))
                {
                    lblnsedrv.ForeColor = System.Drawing.Color.Green;
                }
                else if (Reserved.Equals(_zero))
                {
                    lblnsedrv.ForeColor = System.Drawing.Color.Red;
                }
                Reserved = new string(lobjStruct.CStatus[1].Fix);
                if (Reserved.Equals(_one))
                {
                    lblfix.ForeColor = System.Drawing.Color.Green;
                }
                else if (Reserved.Equals(_zero))
                {
                    lblfix.ForeColor = System.Drawing.Color.Red;
                }


            }
            catch (Exception ex)
            {
                MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.ERROR, "frmBcastStatus FixHealth", string.Empty, ex, string.Empty, MiraVex.clsConstantsEnums.EnumCriticality.Priority0, MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, MiraVex.clsConstantsEnums.EnumRequestType.LocalCall);
            }
        }

        private void frmBcastStatus_FormClosing(object sender, FormClosingEventArgs e)
        {
            SettingsManager.LoadSettings(MiraVex.clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);
            SettingsManager.SaveGridPositionSettings(Top, Left, Width, Height, "BCastStatus");
            SettingsManager.SaveSettings();
        }

        private void frmBcastStatus_MouseDown(object sender, MouseEventArgs e)
        {
            dragging = e.Button != MouseButtons.Right;  // A right click opens the menu and starts no drag

            // Record the starting points
            dragCursorPoint = Cursor.Position;
            dragFormPoint = this.Location;

            if (e.Button == MouseButtons.Right)
            {
                if (lbSoundEnabled)
                {
                    mnuStartSoundAlert.Enabled = false;
                    mnuStopSoundAlert.Enabled = true;
                }
                else
                {
                    mnuStartSoundAlert.Enabled = true;
                    mnuStopSoundAlert.Enabled = false;
                }
                cmsMenuStrip.Show(Cursor.Position);
            }
        }

        private void frmBcastStatus_MouseUp(object sender, MouseEventArgs e)
        {
            dragging = false;
        }

        private void frmBcastStatus_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragging)
            {
                // Calculate the difference between starting point and current point
                Point dif = Point.Subtract(Cursor.Position, new Size(dragCursorPoint));

                // The new position is the form's original position plus the difference
                this.Location = Point.Add(dragFormPoint, new Size(dif));
            }
        }
        public void BcastFixHealth(RaldeVia.DrataVex.BcastLib.BroadcastStructures.BCAST_CONNECT_STATUS lobjStruct)
        {
            string Reserved = string.Empty;
            try
            {
                this.BackColor = System.Drawing.Color.Black;

                Reserved = new string(lobjStruct.CStatus[MiraVex.clsVariables.ExchUserDetail[5].ExchGroupId - 1].BseDrv);
                if (Reserved.Equals(_one))
                {
                    lblbsedrv.ForeColor = System.Drawing.Color.Green;
                }
                else if (Reserved.Equals(_zero))
                {
                    lblbsedrv.ForeColor = System.Drawing.Color.Red;
                }
                Reserved = new string(lobjStruct.CStatus[MiraVex.clsVariables.ExchUserDetail[4].ExchGroupId - 1].BseEqu);

                if (Reserved.Equals(_one))
                {
                    lblbseeq.ForeColor = System.Drawing.Color.Green;
                }
                else if (Reserved.Equals(_zero))
                {
                    lblbseeq.ForeColor = System.Drawing.Color.Red;
                }
                Reserved = new string(lobjStruct.CStatus[MiraVex.clsVariables.ExchUserDetail[0].ExchGroupId - 1].NseEqu);
                if (Reserved.Equals(_one))
                {
                    lblnseeq.ForeColor = System.Drawing.Color.Green;
                }
                else if (Reserved.Equals(_zero))
                {
                    lblnseeq.ForeColor = System.Drawing.Color.Red;
                }
                Reserved = new string(lobjStruct.CStatus[MiraVex.clsVariables.ExchUserDetail[1].ExchGroupId - 1].NseDrv);
                if (Reserved.Equals(_one))
                {
                    lblnsedrv.ForeColor = System.Drawing.Color.Green;
                }
                else if (Reserved.Equals(_zero))
                {
                    lblnsedrv.ForeColor = System.Drawing.Color.Red;
                }
                Reserved = new string(lobjStruct.CStatus[1].Fix);
                if (Reserved.Equals(_one))
                {
                    lblfix.ForeColor = System.Drawing.Color.Green;
                }
                else if (Reserved.Equals(_zero))
                {
                    lblfix.ForeColor = System.Drawing.Color.Red;
                }


            }
            catch (Exception ex)
            {
                MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.ERROR, "frmBcastStatus BcastFixHealth", string.Empty, ex, string.Empty, MiraVex.clsConstantsEnums.EnumCriticality.Priority0, MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, MiraVex.clsConstantsEnums.EnumRequestType.LocalCall);
            }
        }
    }
}
