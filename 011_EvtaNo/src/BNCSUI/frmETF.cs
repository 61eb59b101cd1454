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
    /// Exchange traded fund order window.
    /// </summary>
    public partial class frmETF : Form
    {
        private readonly clsSocketLayer mobjSocketLayer;

        public frmETF(clsSocketLayer socketLayer)
        {
            mobjSocketLayer = socketLayer;
            Text = "ETF";
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
