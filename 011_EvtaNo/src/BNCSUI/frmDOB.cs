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
    /// Asks the client for the date of birth the server checks before a client is authenticated.
    /// </summary>
    public partial class frmDOB : Form
    {
        public readonly DateTimePicker dtpDOB = new DateTimePicker();
        public readonly Button btnSubmit = new Button();
        private readonly clsSocketLayer mobjSocketLayer;

        public frmDOB(clsSocketLayer socketLayer)
        {
            mobjSocketLayer = socketLayer;
            Text = "Date of Birth";
            ClientSize = new Size(260, 80);
            dtpDOB.SetBounds(12, 12, 236, 22);
            dtpDOB.Format = DateTimePickerFormat.Custom;
            dtpDOB.CustomFormat = "dd-MMM-yyyy";
            btnSubmit.SetBounds(90, 45, 75, 25);
            btnSubmit.Text = "&Submit";
            btnSubmit.Click += delegate { btnSubmit.Enabled = false; DialogResult = DialogResult.OK; };
            Controls.AddRange(new Control[] { dtpDOB, btnSubmit });
            FormClosed += delegate { clsMain.gobjFrmMdi.gobjfrmDOB = null; };
        }
    }
}
