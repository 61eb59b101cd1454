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
    /// Window that shows the change log of this version.
    /// </summary>
    public partial class frmChangeLogDisplay : Form
    {
        public frmChangeLogDisplay()
        {
            Text = "Change Log";
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
