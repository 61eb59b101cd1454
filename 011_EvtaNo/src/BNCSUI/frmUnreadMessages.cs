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
    /// Window listing the messages not yet read.
    /// </summary>
    public partial class frmUnreadMessages : Form
    {
        public frmUnreadMessages()
        {
            Text = "Unread Messages";
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
