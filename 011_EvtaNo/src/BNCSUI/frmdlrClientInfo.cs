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
    /// Dealer window with client information.
    /// </summary>
    public partial class frmdlrClientInfo : Form
    {
        private readonly clsSocketLayer mobjSocketLayer;

        public frmdlrClientInfo(clsSocketLayer socketLayer)
        {
            mobjSocketLayer = socketLayer;
            Text = "Client Info";
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
