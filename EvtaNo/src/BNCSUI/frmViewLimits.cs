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
    /// Limits of a client: the available stock button is enabled once a client id is entered and
    /// opens the client's security holdings, which disable it while they are open.
    /// </summary>
    public partial class frmViewLimits : Form
    {
        private readonly clsSocketLayer mobjSocketLayer;
        private readonly Label lblClientId = new Label() { Name = "lblClientId", Bounds = new Rectangle(8, 13, 110, 20) };
        private readonly TextBox txtClientId = new TextBox() { Name = "txtClientId", Bounds = new Rectangle(122, 10, 156, 21), TabIndex = 0 };
        private readonly Button btnAvailStock = new Button() { Name = "btnAvailStock", Bounds = new Rectangle(8, 39, 116, 25), Enabled = false, TabIndex = 1 };

        public frmViewLimits(clsSocketLayer socketLayer)
        {
            mobjSocketLayer = socketLayer;
            Name = "frmViewLimits";
            Text = "View Limits";
            lblClientId.Text = "Client Id";
            btnAvailStock.Text = "Available Stock";
            ClientSize = new Size(286, 74);
            txtClientId.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressClientId);
            txtClientId.TextChanged += delegate { btnAvailStock.Enabled = GetClientID().Length != 0; };
            btnAvailStock.Click += delegate { clsMain.gobjFrmMdi.OpenSecurityDetails(); };
            Controls.AddRange(new Control[] { lblClientId, txtClientId, btnAvailStock });
            FormClosed += delegate { clsMain.gobjFrmMdi.gobjfrmViewLimits = null; };
        }

        public string GetClientID() { return txtClientId.Text.Trim(); }
        public void EnableBtnAvailStock() { btnAvailStock.Enabled = true; }
        public void DisableBtnAvailStock() { btnAvailStock.Enabled = false; }
        /// <summary>Closes the window; the main window's field for it is cleared.</summary>
        public void UnloadForm()
        {
            this.Close();
            clsMain.gobjFrmMdi.gobjfrmViewLimits = null;
        }
    }
}
