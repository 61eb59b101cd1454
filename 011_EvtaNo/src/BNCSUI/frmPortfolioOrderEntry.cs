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
    /// Order entry for a whole portfolio of one client.
    /// </summary>
    public partial class frmPortfolioOrderEntry : Form
    {
        private readonly clsSocketLayer mobjSocketLayer;
        private readonly TextBox txtClientId = new TextBox();
        private readonly TextBox txtParticipantId = new TextBox();

        public string ClientId { get { return txtClientId.Text.Trim(); } }
        public string ParticipantId { get { return txtParticipantId.Text.Trim(); } }

        public frmPortfolioOrderEntry(clsSocketLayer socketLayer)
        {
            mobjSocketLayer = socketLayer;
            Text = "Portfolio Order Entry";
            ClientSize = new Size(320, 80);
            txtClientId.SetBounds(12, 12, 140, 22);
            txtParticipantId.SetBounds(165, 12, 140, 22);
            Controls.AddRange(new Control[] { txtClientId, txtParticipantId });
            FormClosed += delegate { clsMain.gobjFrmMdi.gobjfrmPortfolioOrderEntry = null; };
        }

        /// <summary>The prices of the portfolio's securities have arrived: the window takes focus again.</summary>
        public void OffPortInternalLTPPFolioRecResponse()
        {
            Enabled = true;
            Activate();
        }
    }
}
