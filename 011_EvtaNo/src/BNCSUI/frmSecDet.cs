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
    /// Details of one security; the main window sets instrument, expiry, strike and option type before showing it.
    /// </summary>
    public partial class frmSecDet : Form
    {
        private readonly clsSocketLayer mobjSocketLayer;
        public string _Inst;
        public string _ExpiryDate;
        public string _StrikePrice;
        public string _OptType;

        public frmSecDet(clsSocketLayer socketLayer)
        {
            mobjSocketLayer = socketLayer;
            Text = "Security Details";
            Shown += delegate { Text = "Security Details " + _Inst + " " + _ExpiryDate + " " + _StrikePrice + " " + _OptType; };
            FormClosed += delegate { clsMain.gobjFrmMdi.gobjfrmSecDtl = null; };
        }
    }
}
