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
    /// Mutual fund window for adding several schemes to one order.
    /// </summary>
    public partial class frmAddMultipleSchemes : Form
    {
        public frmAddMultipleSchemes()
        {
            Text = "Add Multiple Schemes";
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
