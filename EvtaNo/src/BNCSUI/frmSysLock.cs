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
    /// Window that locks the workstation until the user gives the login password again; it cannot
    /// be closed before that.
    /// </summary>
    public partial class frmSysLock : Form
    {
        private bool mblnUnlocked;
        private readonly Label lblPassword = new Label() { Name = "lblPassword", Bounds = new Rectangle(8, 13, 110, 20) };
        private readonly TextBox txtPassword = new TextBox() { Name = "txtPassword", Bounds = new Rectangle(122, 10, 156, 21), UseSystemPasswordChar = true, TabIndex = 0 };
        private readonly Label lblErrorMsg = new Label() { Name = "lblErrorMsg", Bounds = new Rectangle(8, 39, 270, 20), ForeColor = Color.Red };
        private readonly Button btnUnlock = new Button() { Name = "btnUnlock", Bounds = new Rectangle(8, 65, 90, 25), TabIndex = 1 };

        public frmSysLock()
        {
            Controls.AddRange(new Control[] { lblPassword, txtPassword, lblErrorMsg, btnUnlock });
            Name = "frmSysLock";
            ClientSize = new Size(286, 100);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            AcceptButton = btnUnlock;
            btnUnlock.Click += new EventHandler(btnUnlock_Click);
            FormClosing += new FormClosingEventHandler(frmSysLock_FormClosing);
            FormClosed += delegate { clsMain.gobjFrmMdi.gobjfrmSysLock = null; };
            Text = "System Lock";
            lblPassword.Text = "Password";
            btnUnlock.Text = "Unlock";
        }

        /// <summary>
        /// Unlocks with the password of this login; a wrong one is cleared and the lock stays.
        /// </summary>
        private void btnUnlock_Click(object sender, EventArgs e)
        {
            if (txtPassword.Text == clsBALCommon.gobjclsVariable.LoginPassword)
            {
                mblnUnlocked = true;
                Close();
                return;
            }
            lblErrorMsg.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmsysLock_CorrectPwd");
            txtPassword.Clear();
            txtPassword.Focus();
        }

        /// <summary>
        /// The user cannot close the lock before unlocking; the program's own exit still can.
        /// </summary>
        private void frmSysLock_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!mblnUnlocked && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
            }
        }
    }
}
