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
    /// Basket order entry window.
    /// </summary>
    public partial class frmBasketOrdEntry : Form
    {
        private readonly clsSocketLayer mobjSocketLayer;
        private readonly Label lblErrMsg = new Label();

        public frmBasketOrdEntry(clsSocketLayer socketLayer)
        {
            mobjSocketLayer = socketLayer;
            Text = "Basket Order Entry";
            lblErrMsg.Dock = DockStyle.Bottom;
            Controls.Add(lblErrMsg);
            FormClosed += delegate { clsMain.gobjFrmMdi.gobjfrmBasketOrdEntry = null; };
        }

        public void SetErrorMessage(string message) { lblErrMsg.Text = message; }
        /// <summary>Lets the user work in the window again once the basket values are computed.</summary>
        public void EnableBasketOrderEntryForm() { Enabled = true; }
    }
}
