/*
 * Shows a client's proxy name, date of birth and PAN in a small dialog with no title-bar buttons.
 * A caller fills the value labels through ProxyDetailsResponse, which reads them from a response
 * structure and logs any failure. Loading applies the shared form settings and then centres the
 * form. Closing clears the MDI form's reference to it.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public class frmProxyDetails : Form
    {
        /// <summary>
        /// Extended window style bit that CreateParams adds to the base style.
        /// </summary>
        private const int WS_EX_COMPOSITED = 0x02000000;

        /// <summary>
        /// Stays null unless components are added to it, which is why Dispose checks it first.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblDob;
        private System.Windows.Forms.Label lblPan;
        /// <summary>
        /// The three value labels start with empty text and zero width, and AutoSize widens them
        /// once ProxyDetailsResponse sets their text.
        /// </summary>
        private System.Windows.Forms.Label lblProxyName;
        private System.Windows.Forms.Label lblProxyDob;
        private System.Windows.Forms.Label lblProxyPan;
        private System.Windows.Forms.Button btnOk;

        public frmProxyDetails()
        {
            InitializeComponent();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                System.Security.Permissions.SecurityPermission sp = new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode);
                // Throws SecurityException when callers lack unmanaged-code permission, so the
                // window handle is never created.
                sp.Demand();

                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED paints the window and its child controls double-buffered, which
                // reduces flicker.
                cp.ExStyle = cp.ExStyle | WS_EX_COMPOSITED;
                return cp;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Close raises FormClosed, which clears the MDI reference. Enter and Escape also reach
            // this button because it is both the AcceptButton and the CancelButton.
            this.Close();
        }

        private void frmProxyDetails_Load(object sender, EventArgs e)
        {
            Form thisForm = this;
            clsUICommon.GetFormSettings(ref thisForm, clsConstantsEnums.EnumFormWindowType.BRAVEREL);
            // Runs after GetFormSettings so centring is applied last.
            SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.Center);
        }

        private void frmProxyDetails_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the MDI form's reference so it never points at a closed dialog.
            clsMain.gobjFrmMdi.gobjfrmProxyDetails = null;
        }

        /// <summary>
        /// Any exception is logged and not rethrown, so the dialog still opens with whichever
        /// labels were set before the failure.
        /// </summary>
        public void ProxyDetailsResponse(InteractiveStructure.INT_PROXY_VAL_RESP proxyDetailsRespStruct)
        {
            try
            {
                // The client id is upper-cased before trimming, so " ab12 " makes the title end in
                // "AB12".
                this.Text = "Proxy Details for Client Id: " + clsBALCommon.gobjclsFunction.getString(proxyDetailsRespStruct.ClientId).ToUpper().Trim();
                lblProxyName.Text = clsBALCommon.gobjclsFunction.getString(proxyDetailsRespStruct.ProxyName).ToUpper().Trim();
                // Convert.ToDateTime parses with the current culture, and an empty or unparseable
                // string throws, so the name stays filled while date of birth and PAN stay blank.
                // A valid date shows as, for example, "05 MAR 1980".
                lblProxyDob.Text = Convert.ToDateTime(clsBALCommon.gobjclsFunction.getString(proxyDetailsRespStruct.ProxyDOB)).ToString("dd MMM yyyy").ToUpper();
                // Reached only if the date of birth parsed, so a bad date also leaves the PAN
                // blank.
                lblProxyPan.Text = clsBALCommon.gobjclsFunction.getString(proxyDetailsRespStruct.ProxyPAN).ToUpper().Trim();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.General,
                    "frmProxyDetails",
                    "ProxyDetailsResponse",
                    ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal,
                clsConstantsEnums.EnumRespOutputColor.Info, string.Empty, clsConstantsEnums.EnumRequestType.ResponseRcvd);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs after the components are disposed, so the base form releases its own handle and
            // controls last.
            base.Dispose(disposing);
        }

        /// <summary>
        /// With ControlBox off there is no close box, so the OK button, with TabIndex 0 and first
        /// focus, is the only way to close the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.lblDob = new System.Windows.Forms.Label();
            this.lblPan = new System.Windows.Forms.Label();
            this.lblProxyName = new System.Windows.Forms.Label();
            this.lblProxyDob = new System.Windows.Forms.Label();
            this.lblProxyPan = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 19);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(82, 13);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "Proxy Name:";
            // 
            // lblDob
            // 
            this.lblDob.AutoSize = true;
            this.lblDob.Location = new System.Drawing.Point(12, 49);
            this.lblDob.Name = "lblDob";
            this.lblDob.Size = new System.Drawing.Size(85, 13);
            this.lblDob.TabIndex = 3;
            this.lblDob.Text = "Date of Birth:";
            // 
            // lblPan
            // 
            this.lblPan.AutoSize = true;
            this.lblPan.Location = new System.Drawing.Point(12, 79);
            this.lblPan.Name = "lblPan";
            this.lblPan.Size = new System.Drawing.Size(35, 13);
            this.lblPan.TabIndex = 4;
            this.lblPan.Text = "PAN:";
            // 
            // lblProxyName
            // 
            this.lblProxyName.AutoSize = true;
            this.lblProxyName.Location = new System.Drawing.Point(107, 19);
            this.lblProxyName.Name = "lblProxyName";
            this.lblProxyName.Size = new System.Drawing.Size(0, 13);
            this.lblProxyName.TabIndex = 5;
            // 
            // lblProxyDob
            // 
            this.lblProxyDob.AutoSize = true;
            this.lblProxyDob.Location = new System.Drawing.Point(107, 49);
            this.lblProxyDob.Name = "lblProxyDob";
            this.lblProxyDob.Size = new System.Drawing.Size(0, 13);
            this.lblProxyDob.TabIndex = 6;
            // 
            // lblProxyPan
            // 
            this.lblProxyPan.AutoSize = true;
            this.lblProxyPan.Location = new System.Drawing.Point(107, 79);
            this.lblProxyPan.Name = "lblProxyPan";
            this.lblProxyPan.Size = new System.Drawing.Size(0, 13);
            this.lblProxyPan.TabIndex = 7;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOk.Location = new System.Drawing.Point(326, 82);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(70, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "&Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // frmProxyDetails
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(408, 117);
            this.ControlBox = false;
            this.Controls.Add(this.lblProxyPan);
            this.Controls.Add(this.lblProxyDob);
            this.Controls.Add(this.lblProxyName);
            this.Controls.Add(this.lblPan);
            this.Controls.Add(this.lblDob);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.btnOk);
            this.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProxyDetails";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Proxy Details";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmProxyDetails_FormClosed);
            this.Load += new System.EventHandler(this.frmProxyDetails_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
