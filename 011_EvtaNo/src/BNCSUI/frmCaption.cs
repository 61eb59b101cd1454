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
    /// Window for changing the main window caption.
    /// </summary>
    public partial class frmCaption : Form
    {
        public frmCaption()
        {
            Text = "Caption";
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
