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
    /// Window listing the system messages not yet read (clsBALCommon.gobjclsUnreadMessages),
    /// filled again each time it is brought to the front.
    /// </summary>
    public partial class frmUnreadMessages : Form
    {
        private readonly ListBox lstMessages = new ListBox() { Name = "lstMessages", Dock = DockStyle.Fill, HorizontalScrollbar = true };

        public frmUnreadMessages()
        {
            Controls.Add(lstMessages);
            Name = "frmUnreadMessages";
            ClientSize = new Size(480, 260);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Unread Messages";
            lstMessages.Items.AddRange(clsBALCommon.gobjclsUnreadMessages.GetUnreadMessages());
            // The list has the focus whenever the window is brought to the front.
            lstMessages.GotFocus += delegate
            {
                lstMessages.Items.Clear();
                lstMessages.Items.AddRange(clsBALCommon.gobjclsUnreadMessages.GetUnreadMessages());
            };
            FormClosed += delegate { clsMain.gobjFrmMdi.gobjfrmUnreadMessages = null; };
        }
    }
}
