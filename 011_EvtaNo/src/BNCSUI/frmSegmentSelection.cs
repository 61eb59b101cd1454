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
    /// Window for choosing the segments to trade.
    /// </summary>
    public partial class frmSegmentSelection : Form
    {
        public frmSegmentSelection()
        {
            Text = "Segment Selection";
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
