/*
 * Shows an order trail in a single FarPoint spread that fills the window. The two-argument
 * constructor stores a reply string and an indicator, and it retitles the window "Previous Trail"
 * when the reply is non-empty. Closing the window clears the global loaded flag and the main
 * window's reference to it.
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
    /// Order trail of a systematic transfer plan (STP) order; with a previous-trail reply the grid is filled by the main window, like frmSIPSWPViewDetails.
    /// </summary>
    public partial class frmSTPViewDetails : Form
    {
        /// <summary>
        /// Public so other code can fill the sheet; the constructor docks the spread to fill the
        /// form and adds this sheet to it.
        /// </summary>
        public FarPoint.Win.Spread.FpSpread fpSprSTPViewDetails = new FarPoint.Win.Spread.FpSpread();
        public FarPoint.Win.Spread.SheetView fpSprSTPViewDetailsSheet = new FarPoint.Win.Spread.SheetView();

        /// <summary>
        /// Readonly, so it can be set only in a constructor, which the two-argument constructor
        /// does.
        /// </summary>
        private readonly string itsResponse = string.Empty;
        private readonly string stp_ind = string.Empty;

        public frmSTPViewDetails()
        {
            fpSprSTPViewDetails.Dock = DockStyle.Fill;
            fpSprSTPViewDetails.Sheets.Add(fpSprSTPViewDetailsSheet);
            Controls.Add(fpSprSTPViewDetails);
            Text = "Order Trail";
            ClientSize = new Size(640, 260);
            // Runs however the form is closed, resetting the loaded flag and nulling the main
            // window's reference to this instance.
            FormClosed += delegate
            {
                clsVariables.isSTPViewDetailsLoaded = false;
                clsMain.gobjFrmMdi.gobjfrmSTPViewDetailsMF = null;
            };
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the spread, title and close handler
        /// exist before the reply and indicator are stored.
        /// </summary>
        public frmSTPViewDetails(string itsRes, string stpInd) : this()
        {
            itsResponse = itsRes;
            stp_ind = stpInd;
            if (!string.IsNullOrEmpty(itsResponse))
            {
                Text = "Previous Trail";
            }
        }
    }
}
