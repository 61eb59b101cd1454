/*
 * Sets up a borderless, maximized splash-style form whose background, icon, logo and strip image
 * come from a shared resource manager and depend on global settings. The constructor builds the
 * controls first, then InitializeResource chooses one of three layouts from sourceValue and
 * gstrOrganisation. It loads images for the current culture and places the two picture boxes
 * relative to the primary screen bounds. Those globals are read during construction, so they need
 * to be populated beforehand.
 */
using RaldeVia.MiraVex;
using System;
using System.Windows.Forms;
using System.IO;

namespace EvtaNo.BNCSUI
{
    public class frmScreen : Form
    {
        private System.ComponentModel.IContainer components;
        internal PictureBox picStripDesignLogo;
        internal PictureBox picStripDesign;
        private Label lblAppSubVersiponNo;
        /// <summary>
        /// InitializeComponent must run before InitializeResource, because the second call writes
        /// to the picture boxes and the label that the first one creates.
        /// </summary>
        public frmScreen()
        {
            InitializeComponent();
            InitializeResource();
        }
        private void InitializeResource()
        {
            // Putting the constant first means a null sourceValue makes this test false instead of
            // throwing.
            if ("STW".Equals(clsBALCommon.gobjclsVariable.sourceValue) && "AXIS".Equals(clsVariables.gstrOrganisation))
            {
                this.BackgroundImage = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Axis_Splash_Screen", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                this.BackgroundImageLayout = ImageLayout.Stretch;
                this.picStripDesign.Left = 0;
                // The strip's width is 30% of the screen width, so a 1920-pixel screen gives 576.
                this.picStripDesign.Width = Convert.ToInt32(Screen.PrimaryScreen.Bounds.Width * 0.3);
                this.picStripDesign.Top = 0;
                this.picStripDesign.Top = Convert.ToInt32(Screen.PrimaryScreen.Bounds.Height * 0.25);
                this.picStripDesignLogo.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("PoweredByOBDAVIOBaNCS", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                // The logo's right edge lines up with the screen's right edge, using whatever
                // width the logo has at this point.
                this.picStripDesignLogo.Left = Convert.ToInt32(Screen.PrimaryScreen.Bounds.Width - this.picStripDesignLogo.Width);
                // The logo's bottom sits at 97% of the screen height. For example, with a height
                // of 1080 and a logo height of 50, the value is 1047.6 - 50 = 997.6, which rounds
                // to 998.
                this.picStripDesignLogo.Top = Convert.ToInt32(Screen.PrimaryScreen.Bounds.Height * 0.97 - this.picStripDesignLogo.Height);
                this.picStripDesignLogo.SizeMode = PictureBoxSizeMode.StretchImage;
                this.Icon = (System.Drawing.Icon)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Axis_Direct_Trade_Icon", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            }
            else if ((clsBALCommon.gobjclsVariable.sourceValue == "NORBENO"))
            {
                this.BackgroundImage = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("NORBENO_screen_bg", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                this.BackgroundImageLayout = ImageLayout.Stretch;
                this.picStripDesign.Left = Convert.ToInt32(301);
                // This centres a 450-pixel band inside 90% of the screen height: (972 - 450) / 2 =
                // 261 on a 1080 screen.
                this.picStripDesign.Top = Convert.ToInt32(((Screen.PrimaryScreen.Bounds.Height * 0.9) - 450) / 2);
                this.picStripDesignLogo.Image = (System.Drawing.Image)(clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("NORBENO_ProductLogo", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
                this.picStripDesignLogo.Left = 20;
                this.picStripDesignLogo.Top = 20;
                // Convert.ToInt32 rounds halves to even, so the logo becomes 52 pixels high and
                // 182 pixels wide.
                this.picStripDesignLogo.Height = Convert.ToInt32(52.5);
                this.picStripDesignLogo.Width = Convert.ToInt32(181.5);
                this.picStripDesignLogo.SizeMode = PictureBoxSizeMode.StretchImage;
            }
            else
            {
                this.BackgroundImage = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("screen_bg", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                this.picStripDesign.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("strip_design1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                this.picStripDesignLogo.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("ProductLogo", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                // Shifting the strip left by 30% of its own width hides that part off the form; a
                // 100-pixel strip gets Left = -30.
                this.picStripDesign.Left = Convert.ToInt32(0 - this.picStripDesign.Width * 0.3);
                // This centres the strip vertically within 90% of the screen height, for example
                // (972 - 50) / 2 = 461.
                this.picStripDesign.Top = Convert.ToInt32(((Screen.PrimaryScreen.Bounds.Height * 0.9) - picStripDesign.Height) / 2);
                string FolderPath = Convert.ToString(Application.StartupPath + "/Images/FENSANOR.png");
                string FolderPath1 = Convert.ToString(Application.StartupPath + "/Images/FENSANORBg.png");
    
                string ToSFolderPath = Convert.ToString(Application.StartupPath + "/Images/FENSANORTopLeft.png");
                if (File.Exists(FolderPath) && File.Exists(FolderPath1))
                {
                    File.Exists(ToSFolderPath);
                }
                this.BackgroundImageLayout = ImageLayout.Stretch;
                this.picStripDesignLogo.Left = 20;
                this.picStripDesignLogo.Top = 20;
                this.picStripDesignLogo.Height = Convert.ToInt32(52.5);
                this.picStripDesignLogo.Width = Convert.ToInt32(181.5);
                this.picStripDesignLogo.SizeMode = PictureBoxSizeMode.StretchImage;

                this.Icon = (System.Drawing.Icon)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("ApplicationIcon", clsBALCommon.gobjclsVariable.CurrentCultureInfo);

                string FolderPath2 = Convert.ToString(Application.StartupPath + "/Images/FENSANOR.ico");
                File.Exists(FolderPath2);
            }

            // This runs after every branch, so the label always shows the sub-version.
            lblAppSubVersiponNo.Text = "App Sub-Version : " + clsBALCommon.gobjclsVariable.AppSubVersion;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The form is maximized and borderless, which is why the layout in InitializeResource can
        /// treat the primary screen bounds as the form's size. The designer icon set here is
        /// replaced in the first and third branches.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmScreen));
            this.picStripDesignLogo = new System.Windows.Forms.PictureBox();
            this.picStripDesign = new System.Windows.Forms.PictureBox();
            this.lblAppSubVersiponNo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picStripDesignLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStripDesign)).BeginInit();
            this.SuspendLayout();
            // picStripDesignLogo
            this.picStripDesignLogo.BackColor = System.Drawing.Color.Transparent;
            this.picStripDesignLogo.Location = new System.Drawing.Point(12, 12);
            this.picStripDesignLogo.Name = "picStripDesignLogo";
            this.picStripDesignLogo.Size = new System.Drawing.Size(100, 50);
            this.picStripDesignLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picStripDesignLogo.TabIndex = 3;
            this.picStripDesignLogo.TabStop = false;
            // picStripDesign
            this.picStripDesign.BackColor = System.Drawing.Color.Transparent;
            this.picStripDesign.Location = new System.Drawing.Point(12, 68);
            this.picStripDesign.Name = "picStripDesign";
            this.picStripDesign.Size = new System.Drawing.Size(100, 50);
            this.picStripDesign.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picStripDesign.TabIndex = 2;
            this.picStripDesign.TabStop = false;
            // lblAppSubVersiponNo
            this.lblAppSubVersiponNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAppSubVersiponNo.AutoSize = true;
            this.lblAppSubVersiponNo.BackColor = System.Drawing.Color.Transparent;
            this.lblAppSubVersiponNo.Location = new System.Drawing.Point(831, 9);
            this.lblAppSubVersiponNo.Name = "lblAppSubVersiponNo";
            this.lblAppSubVersiponNo.Size = new System.Drawing.Size(0, 16);
            this.lblAppSubVersiponNo.TabIndex = 4;
            // frmScreen
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1004, 634);
            this.Controls.Add(this.lblAppSubVersiponNo);
            this.Controls.Add(this.picStripDesignLogo);
            this.Controls.Add(this.picStripDesign);
            this.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmScreen";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.picStripDesignLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStripDesign)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
