/*
 * A form whose constructor sets only its caption and a centred start position; the constructor
 * creates no controls and wires no events.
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
    /// Window for adding a portfolio.
    /// </summary>
    public partial class frmAddPortfolio : Form
    {
        public frmAddPortfolio()
        {
            Text = "Add Portfolio";
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
