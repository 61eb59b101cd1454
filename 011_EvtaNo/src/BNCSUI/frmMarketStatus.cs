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
    /// Market status of each exchange and market; the spread market rows come from the market status the workstation keeps.
    /// </summary>
    public partial class frmMarketStatus : Form
    {
        private readonly clsSocketLayer mobjSocketLayer;
        private readonly ListView lvStatus = new ListView();

        public frmMarketStatus(clsSocketLayer socketLayer)
        {
            mobjSocketLayer = socketLayer;
            Text = "Market Status";
            ClientSize = new Size(380, 220);
            lvStatus.Dock = DockStyle.Fill;
            lvStatus.View = View.Details;
            lvStatus.Columns.Add("Market", 200);
            lvStatus.Columns.Add("Status", 160);
            Controls.Add(lvStatus);
            FormClosed += delegate { clsMain.gobjFrmMdi.gobjfrmMarketStatus = null; };
        }

        /// <summary>Adds a spread market status row for each exchange.</summary>
        public void PopulateSpreadData()
        {
            foreach (string exch in new string[] { clsVariables.gstrNSE, clsVariables.gstrBSE })
            {
                lvStatus.Items.Add(new ListViewItem(new string[] { exch + " Spread", clsBALCommon.gobjclsFunction.GetMktStatus(exch, "SPREAD") }));
            }
        }
    }
}
