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
    /// Order instruction query window.
    /// </summary>
    public partial class frmOIQuery : Form
    {
        public frmOIQuery()
        {
            Text = "OI Query";
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
