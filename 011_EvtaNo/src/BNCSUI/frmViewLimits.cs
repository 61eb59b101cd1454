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
    /// Limits of a client; the available stock button is enabled once the limits have arrived.
    /// </summary>
    public partial class frmViewLimits : Form
    {
        private readonly clsSocketLayer mobjSocketLayer;
        private readonly TextBox txtClientId = new TextBox();
        private readonly Button btnAvailStock = new Button();

        public frmViewLimits(clsSocketLayer socketLayer)
        {
            mobjSocketLayer = socketLayer;
            Text = "View Limits";
            ClientSize = new Size(300, 80);
            txtClientId.SetBounds(12, 12, 150, 22);
            btnAvailStock.SetBounds(172, 11, 116, 25);
            btnAvailStock.Text = "Available Stock";
            btnAvailStock.Enabled = false;
            Controls.AddRange(new Control[] { txtClientId, btnAvailStock });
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
