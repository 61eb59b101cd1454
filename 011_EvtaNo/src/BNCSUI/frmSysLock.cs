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
    /// Window that locks the workstation until the user signs in again.
    /// </summary>
    public partial class frmSysLock : Form
    {
        public frmSysLock()
        {
            Text = "System Lock";
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
