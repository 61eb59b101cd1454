using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmPreviousOpenPositionDetails : Form
    {
        public frmPreviousOpenPositionDetails(List<INT_PREV_DAY_EMAR_POS_DATA_RESP> positions, string a, string b, string c, string d, string clientId, string e, string f) { }
    }
}
