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
    /// Obligation of a client for one security.
    /// </summary>
    public partial class frmObligation : Form
    {
        private readonly clsSocketLayer mobjSocketLayer;
        public readonly TextBox txtSecurityID = new TextBox();

        public frmObligation(clsSocketLayer socketLayer)
        {
            mobjSocketLayer = socketLayer;
            Text = "Obligation";
            txtSecurityID.SetBounds(12, 12, 150, 22);
            Controls.Add(txtSecurityID);
        }
        /// <summary>Closes the window; the main window's field for it is cleared.</summary>
        public void UnloadForm()
        {
            this.Close();
            clsMain.gobjFrmMdi.gobjfrmObligation = null;
        }
    }
}
