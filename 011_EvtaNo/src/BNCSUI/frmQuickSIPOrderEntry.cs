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
    /// Quick SIP order entry window.
    /// </summary>
    public partial class frmQuickSIPOrderEntry : Form
    {
        private readonly clsSocketLayer mobjSocketLayer;
        private readonly QuickSIPParameters mobjQuickSipParameters;
        private readonly clsConstantsEnums.EnumSIPRequestType menumSIPType;

        public frmQuickSIPOrderEntry(clsSocketLayer socketLayer, QuickSIPParameters quickSipParameters, clsConstantsEnums.EnumSIPRequestType sipType)
        {
            mobjSocketLayer = socketLayer;
            mobjQuickSipParameters = quickSipParameters;
            menumSIPType = sipType;
            Text = "Quick SIP Order Entry";
        }

        /// <summary>Called when the client's bank and DP details have arrived; the window has no such fields to refresh.</summary>
        public void PopulateClientBankDPDetails()
        {
        }
        /// <summary>Closes the window; the main window's field for it is cleared.</summary>
        public void UnloadForm()
        {
            this.Close();
            clsMain.gobjFrmMdi.gobjfrmQuickSIPOrderEntry = null;
        }
    }
}
