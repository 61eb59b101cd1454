/*
 * Sets only the title Message and a start position centred on the screen.
 */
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
    /// Pop-up window for a message.
    /// </summary>
    public partial class frmMessagePopup : Form
    {
        public frmMessagePopup()
        {
            Text = "Message";
            // CenterScreen centres on the screen, not on the main window.
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
