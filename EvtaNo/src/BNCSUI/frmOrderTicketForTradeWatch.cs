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
    /// Order ticket opened from the trade watch; owner of the bulk algo order window.
    /// </summary>
    public partial class frmOrderTicketForTradeWatch : Form
    {
        /// <summary>Set by an owned algo window once the holdings of the pro account were used.</summary>
        public bool ProHoldingsStatus { get; set; }

        public frmOrderTicketForTradeWatch()
        {
            Text = "Order Ticket";
        }
    }
}
