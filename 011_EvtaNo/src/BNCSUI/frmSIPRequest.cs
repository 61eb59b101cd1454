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
    /// Systematic investment plan request window (stock, quick or mutual fund SIP, by SIPType).
    /// </summary>
    public partial class frmSIPRequest : Form
    {
        private readonly clsSocketLayer mobjSocketLayer;
        private SIPParameters mobjSIPParameters;

        public clsConstantsEnums.EnumSIPRequestType SIPType { get; set; }

        public frmSIPRequest(clsSocketLayer socketLayer)
        {
            mobjSocketLayer = socketLayer;
            Text = "SIP Request";
        }

        public frmSIPRequest(ref SIPParameters sipParam, clsSocketLayer socketLayer) : this(socketLayer)
        {
            mobjSIPParameters = sipParam;
        }

        /// <summary>Shows the window for the given kind of SIP.</summary>
        public void SetFocus(clsConstantsEnums.EnumSIPRequestType sipType)
        {
            SIPType = sipType;
            Activate();
        }
        /// <summary>Closes the window; the main window's field for it is cleared.</summary>
        public void UnloadForm()
        {
            this.Close();
            clsMain.gobjFrmMdi.gobjfrmSipRequest = null;
        }
    }
}
