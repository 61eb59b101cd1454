/*
 * Builds a fixed-size window that holds one spread grid and is titled with the order number, and
 * clears the main window's reference to it once it closes.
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
    /// Activity book of one offer-to-buy order; the main window binds clsVariables.tableOfferActivityBook to the grid.
    /// </summary>
    public partial class frmOfferActivityBook : Form
    {
        /// <summary>
        /// Public fields; the constructor docks this grid to fill the form and adds the sheet below
        /// to it.
        /// </summary>
        public FarPoint.Win.Spread.FpSpread fpSprActivityBook = new FarPoint.Win.Spread.FpSpread();
        public FarPoint.Win.Spread.SheetView fpSprActivityBookSheet = new FarPoint.Win.Spread.SheetView();

        public frmOfferActivityBook(string orderNumber)
        {
            fpSprActivityBook.Dock = DockStyle.Fill;
            fpSprActivityBook.Sheets.Add(fpSprActivityBookSheet);
            Controls.Add(fpSprActivityBook);
            Text = "Activity Book for Order Number " + orderNumber;
            ClientSize = new Size(700, 260);
            // On close, the main window's gobjfrmOfferActivityBook is set to null, so it no longer
            // points at this closed form.
            FormClosed += delegate { clsMain.gobjFrmMdi.gobjfrmOfferActivityBook = null; };
        }
    }
}
