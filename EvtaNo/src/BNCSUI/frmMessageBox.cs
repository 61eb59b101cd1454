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
    /// Non-modal message window of the main window; for an expired multi-leg algo it keeps the algo to recreate.
    /// </summary>
    public partial class frmMessageBox : Form
    {
        private readonly Label lblMessage = new Label();

        /// <summary>Window the message is about.</summary>
        public clsConstantsEnums.EnumForms enumForm;
        /// <summary>The expired multi-leg algo the message is about.</summary>
        public MultiLegSnapShot MLAlgoData;

        public frmMessageBox()
        {
            Text = "Message";
            ClientSize = new Size(360, 100);
            lblMessage.Dock = DockStyle.Fill;
            Controls.Add(lblMessage);
            FormClosed += delegate { clsMain.gobjFrmMdi.gobjfrmMessageBox = null; };
        }

        public void SetMessage(string message) { lblMessage.Text = message; }
        public void SetMLAlgoData(MultiLegSnapShot mlAlgo) { MLAlgoData = mlAlgo; }
    }
}
