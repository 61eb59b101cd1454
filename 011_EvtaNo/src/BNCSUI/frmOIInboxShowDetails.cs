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
    /// Details of one order instruction of the OI inbox: its number and whether it is new (can be accepted).
    /// </summary>
    public partial class frmOIInboxShowDetails : Form
    {
        private readonly Label lblDetails = new Label();

        /// <summary>Order instruction number.</summary>
        public double OINum { get; set; }
        /// <summary>True when the instruction is new and may still be accepted.</summary>
        public bool Accept { get; set; }

        public frmOIInboxShowDetails()
        {
            Text = "OI Details";
            ClientSize = new Size(320, 90);
            lblDetails.Dock = DockStyle.Fill;
            Controls.Add(lblDetails);
            Shown += delegate { lblDetails.Text = "Order instruction " + OINum + (Accept ? " is new and can be accepted." : " has been handled."); };
            FormClosed += delegate { clsMain.gobjFrmMdi.gobjfrmOIInboxShowDetails = null; };
        }
    }
}
