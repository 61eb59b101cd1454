/*
 * Builds a fixed-size rename dialog around the MDI child that is active at construction,
 * pre-filling its current title. On Ok the trimmed text is validated, then that window is re-keyed
 * in the shared market watch dictionary and retitled. Any close clears the main window's reference
 * to this dialog.
 */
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
    /// Renames the market watch that was active when it opened: its caption and its key in
    /// gobjMarketWatchCollection, whose keys are the window titles.
    /// </summary>
    public partial class frmCaption : Form
    {
        private readonly Form mfrmMarketWatch;
        private readonly Label lblCaption = new Label() { Name = "lblCaption", Bounds = new Rectangle(8, 13, 110, 20) };
        private readonly TextBox txtCaption = new TextBox() { Name = "txtCaption", Bounds = new Rectangle(122, 10, 156, 21), TabIndex = 0 };
        private readonly Label lblErrorMsg = new Label() { Name = "lblErrorMsg", Bounds = new Rectangle(8, 39, 270, 20), ForeColor = Color.Red };
        private readonly Button btnOk = new Button() { Name = "btnOk", Bounds = new Rectangle(8, 65, 90, 25), TabIndex = 1 };
        private readonly Button btnCancel = new Button() { Name = "btnCancel", Bounds = new Rectangle(104, 65, 90, 25), TabIndex = 2 };

        public frmCaption()
        {
            // The target is fixed here, so activating another window while the dialog is open does
            // not change which one is renamed.
            mfrmMarketWatch = clsMain.gobjFrmMdi.ActiveMdiChild;
            Controls.AddRange(new Control[] { lblCaption, txtCaption, lblErrorMsg, btnOk, btnCancel });
            Name = "frmCaption";
            ClientSize = new Size(286, 100);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            // Enter triggers Ok and Esc triggers Cancel.
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            Text = "Rename Screen";
            lblCaption.Text = "Caption";
            btnOk.Text = "Ok";
            btnCancel.Text = "Cancel";
            txtCaption.Text = mfrmMarketWatch.Text;
            btnOk.Click += new EventHandler(btnOk_Click);
            btnCancel.Click += delegate { Close(); };
            FormClosed += delegate { clsMain.gobjFrmMdi.gobjfrmCaption = null; };
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string strName = txtCaption.Text.Trim();
            Dictionary<string, Form> watches = clsBALCommon.gobjclsVariable.gobjMarketWatchCollection;
            // Whitespace-only input trims to empty and is rejected; the dialog stays open with the
            // message shown.
            if (strName.Length == 0)
            {
                lblErrorMsg.Text = "Enter the Name";
                return;
            }
            // Keeping the current name passes, e.g. "Watch 1" to "Watch 1"; taking "Watch 2" while
            // another window holds that key is refused.
            if (strName != mfrmMarketWatch.Text && watches.ContainsKey(strName))
            {
                lblErrorMsg.Text = "A Market Watch of this Name is Open";
                return;
            }
            // The old key goes first, so an unchanged name is put back under itself.
            watches.Remove(mfrmMarketWatch.Text);
            watches.Add(strName, mfrmMarketWatch);
            // The title changes only after the dictionary holds the new key, so key and caption
            // match again.
            mfrmMarketWatch.Text = strName;
            Close();
        }
    }
}
