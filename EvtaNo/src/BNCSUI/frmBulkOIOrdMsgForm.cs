/*
 * Shows the error messages held by the bulk OI order send form, which the MDI parent keeps in
 * clsMain.gobjFrmMdi, in a fixed tool window with a multiline text box and an Ok button. On Load
 * the form applies the shared three-quarter MDI child settings and moves to the top position. It
 * then fills the text box from that form's message properties, and leaves it alone when that form
 * reference is null. Activated records the form as the global active form, and Ok closes it;
 * exceptions in Load and Ok are logged as high-criticality GUI-layer errors instead of being
 * thrown.
 */
using System;
using System.Security.Permissions;
using System.Windows.Forms;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public class frmBulkOIOrdMsgForm : Form
    {
        private readonly clsSocketLayer mobjSocket;

        public frmBulkOIOrdMsgForm(clsSocketLayer pobjSocket)
        {
            mobjSocket = pobjSocket;
            InitializeComponent();
        }

        /// <summary>
        /// Adds WS_EX_COMPOSITED to the extended window styles so Windows paints the form and its
        /// child controls double-buffered, which reduces flicker.
        /// </summary>
        protected override CreateParams CreateParams
        {
            [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                const int WS_EX_COMPOSITED = 0x02000000;
                var myCp = base.CreateParams;
                myCp.ExStyle = myCp.ExStyle | WS_EX_COMPOSITED;
                return myCp;
            }
        }

        private void frmBulkOIOrdMsgForm_Load(object sender, EventArgs e)
        {
            try
            {
                // GetFormSettings takes the form by ref, and this cannot be passed by ref, so a
                // local variable carries it.
                Form tobjForm = this;
                clsUICommon.GetFormSettings(ref tobjForm, clsConstantsEnums.EnumFormWindowType.THREE_QUARTERMDICHILD);
                SetFormPosition();
                if (clsMain.gobjFrmMdi.gobjfrmBulkOIOrderSend != null)
                {
                    // If the OI log button was clicked, all three messages are shown; otherwise
                    // only the main message is used, added after a newline when the box already
                    // holds text.
                    if (clsVariables.BtnOILogClicked)
                    {
                        if (clsMain.gobjFrmMdi.gobjfrmBulkOIOrderSend.LblErrMsgBulkOIOrdSend != "" || clsMain.gobjFrmMdi.gobjfrmBulkOIOrderSend.LPerErrMsg != "" || clsMain.gobjFrmMdi.gobjfrmBulkOIOrderSend.LResErrMsg != "")
                        {
                            // The three messages are joined with newlines, so "A", "", "C" shows
                            // A, a blank line, then C; when all three are empty the box is left
                            // unchanged.
                            txtErrMsg.Text = clsMain.gobjFrmMdi.gobjfrmBulkOIOrderSend.LblErrMsgBulkOIOrdSend + Environment.NewLine + clsMain.gobjFrmMdi.gobjfrmBulkOIOrderSend.LPerErrMsg + Environment.NewLine + clsMain.gobjFrmMdi.gobjfrmBulkOIOrderSend.LResErrMsg;
                        }
                    }
                    else if (txtErrMsg.Text != "")
                        txtErrMsg.Text = txtErrMsg.Text + Environment.NewLine + clsMain.gobjFrmMdi.gobjfrmBulkOIOrderSend.LblErrMsgBulkOIOrdSend;
                    else
                        txtErrMsg.Text = clsMain.gobjFrmMdi.gobjfrmBulkOIOrderSend.LblErrMsgBulkOIOrdSend;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI_LAYER, "frmBulkOIOrdMsgForm_Load", "", ex, "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.ERROR, "", clsConstantsEnums.EnumRequestType.OTHER_SERVICE);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI_LAYER, "frmBulkOIOrdMsgForm", "btnOk_Click", ex, "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.ERROR, "", clsConstantsEnums.EnumRequestType.OTHER_SERVICE);
            }
        }

        private void SetFormPosition()
        {
            SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.TOP);
        }

        private void frmBulkOIOrdMsgForm_Activated(object sender, EventArgs e)
        {
            // Keeps the shared active-form reference pointing at this window each time it is
            // activated.
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            grpErrMsg = new GroupBox();
            btnOk = new Button();
            txtErrMsg = new TextBox();
            grpErrMsg.SuspendLayout();
            SuspendLayout();

            grpErrMsg.Controls.Add(btnOk);
            grpErrMsg.Controls.Add(txtErrMsg);
            grpErrMsg.Location = new System.Drawing.Point(3, -3);
            grpErrMsg.Name = "grpErrMsg";
            grpErrMsg.Size = new System.Drawing.Size(412, 182);
            grpErrMsg.TabIndex = 1;
            grpErrMsg.TabStop = false;

            btnOk.FlatStyle = FlatStyle.Flat;
            btnOk.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnOk.Location = new System.Drawing.Point(173, 150);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(65, 23);
            btnOk.TabIndex = 1;
            btnOk.Text = "&Ok";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;

            txtErrMsg.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtErrMsg.Location = new System.Drawing.Point(7, 11);
            txtErrMsg.Multiline = true;
            txtErrMsg.Name = "txtErrMsg";
            txtErrMsg.Size = new System.Drawing.Size(397, 133);
            txtErrMsg.TabIndex = 0;

            AutoScaleDimensions = new System.Drawing.SizeF(7f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.AliceBlue;
            ClientSize = new System.Drawing.Size(418, 181);
            ControlBox = false;
            Controls.Add(grpErrMsg);
            Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmBulkOIOrdMsgForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "Bulk OI Order Message Form";
            Load += frmBulkOIOrdMsgForm_Load;
            Activated += frmBulkOIOrdMsgForm_Activated;
            grpErrMsg.ResumeLayout(false);
            grpErrMsg.PerformLayout();
            ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private GroupBox grpErrMsg;
        private Button btnOk;
        private TextBox txtErrMsg;
    }
}
