using RaldeVia.MiraVex;
using System;
using System.Windows.Forms;
using System.Drawing;
using TraderWorkstation.Resources;
namespace EvtaNo.BNCSUI
{
    partial class frmViewOffLog
    {
        private System.ComponentModel.IContainer components = null;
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
        #region Inti-Designer
        private RichTextBox rtxtViewOffLog;

        private void InitializeComponent()
        {
            this.rtxtViewOffLog = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // rtxtViewOffLog
            // 
            this.rtxtViewOffLog.BackColor = System.Drawing.Color.AliceBlue;
            this.rtxtViewOffLog.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtxtViewOffLog.Location = new System.Drawing.Point(4, 2);
            this.rtxtViewOffLog.Name = "rtxtViewOffLog";
            this.rtxtViewOffLog.ReadOnly = true;
            this.rtxtViewOffLog.Size = new System.Drawing.Size(410, 121);
            this.rtxtViewOffLog.TabIndex = 0;
            this.rtxtViewOffLog.Text = "";
            // 
            // frmViewOffLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(418, 128);
            this.Controls.Add(this.rtxtViewOffLog);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmViewOffLog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "View Offline Log";
            this.Load += new System.EventHandler(this.frmViewOffLog_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmViewOffLog_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
