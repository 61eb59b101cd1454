using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Shown after a client authenticates: client id and token number, and a continue button that closes it.
    /// </summary>
    public partial class frmClientAuthSuccess : Form
    {
        private readonly clsSocketLayer mobjSocketLayer;
        private readonly clsBBSockLayer mobjBBSocketLayer;
        private readonly Label lblClientId = new Label();
        private readonly Label lblTokenNo = new Label();
        private readonly Button btnContinue = new Button();
        private readonly Button btnExit = new Button();
        private readonly Timer tmrClose = new Timer();

        public frmClientAuthSuccess(clsSocketLayer socketLayer, clsBBSockLayer bbSocketLayer)
        {
            mobjSocketLayer = socketLayer;
            mobjBBSocketLayer = bbSocketLayer;
            Text = "Client Authentication";
            ClientSize = new Size(320, 110);
            lblClientId.SetBounds(12, 12, 296, 20);
            lblTokenNo.SetBounds(12, 38, 296, 20);
            btnContinue.SetBounds(70, 72, 85, 25);
            btnExit.SetBounds(165, 72, 85, 25);
            btnContinue.Text = "&Continue";
            btnExit.Text = "E&xit";
            btnContinue.Click += delegate { continueClick(); };
            btnExit.Click += delegate { Close(); };
            // Continues on its own after a while when the timer is on.
            tmrClose.Interval = 10000;
            tmrClose.Tick += delegate { tmrClose.Enabled = false; continueClick(); };
            Controls.AddRange(new Control[] { lblClientId, lblTokenNo, btnContinue, btnExit });
            FormClosed += delegate { tmrClose.Enabled = false; clsMain.gobjFrmMdi.gobjfrmClientAuthSuccess = null; };
        }

        public void SetClientIdText(string clientId) { lblClientId.Text = "Client Id : " + clientId; }
        public void SetTokenNoText(string tokenNo) { lblTokenNo.Text = "Token No : " + tokenNo; }
        public void SetFormCaptionText(string caption) { Text = caption; }
        public void SetFocus() { btnContinue.Focus(); }
        public void enableDisableContinueButton(bool enable) { btnContinue.Enabled = enable; }
        public void enableDisableExitButton(bool enable) { btnExit.Enabled = enable; }
        public void enableDisableTimer(bool enable) { tmrClose.Enabled = enable; }

        /// <summary>Goes on with the authenticated client: the window closes.</summary>
        public void continueClick()
        {
            Close();
        }
    }
}
