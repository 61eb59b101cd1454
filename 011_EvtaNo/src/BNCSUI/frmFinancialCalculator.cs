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
    /// Financial calculator window.
    /// </summary>
    public partial class frmFinancialCalculator : Form
    {
        public frmFinancialCalculator()
        {
            Text = "Financial Calculator";
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
