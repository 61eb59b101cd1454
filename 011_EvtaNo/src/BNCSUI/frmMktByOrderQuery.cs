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
    /// Market by order query window.
    /// </summary>
    public partial class frmMktByOrderQuery : Form
    {
        public frmMktByOrderQuery()
        {
            Text = "Market By Order Query";
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
