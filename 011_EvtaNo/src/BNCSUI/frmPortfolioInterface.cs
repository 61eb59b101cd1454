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
    /// Portfolio interface window.
    /// </summary>
    public partial class frmPortfolioInterface : Form
    {
        private readonly clsSocketLayer mobjSocketLayer;

        public frmPortfolioInterface(clsSocketLayer socketLayer)
        {
            mobjSocketLayer = socketLayer;
            Text = "Portfolio Interface";
        }
        /// <summary>Closes the window; the main window's field for it is cleared.</summary>
        public void UnloadForm()
        {
            this.Close();
            clsMain.gobjFrmMdi.gobjfrmPortfolioInterface = null;
        }
    }
}
