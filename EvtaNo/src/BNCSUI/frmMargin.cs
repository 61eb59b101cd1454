/*
 * Lists five margin figures in a two-column details list that fills the window, each as a name and
 * an amount with two decimals. DispalyData replaces any earlier rows on each call, and closing the
 * window clears the main window's reference to it.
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
    /// Shows the margin an order needs against the margin held.
    /// </summary>
    public partial class frmMargin : Form
    {
        private readonly ListView lvMargin = new ListView();

        public frmMargin()
        {
            Text = "Margin";
            ClientSize = new Size(320, 160);
            lvMargin.Dock = DockStyle.Fill;
            lvMargin.View = View.Details;
            lvMargin.Columns.Add("", 170);
            lvMargin.Columns.Add("Amount", 130, HorizontalAlignment.Right);
            Controls.Add(lvMargin);
            // Setting the main window's field to null on close means that field does not keep
            // pointing at this closed form.
            FormClosed += delegate { clsMain.gobjFrmMdi.gobjfrmMargin = null; };
        }

        public void DispalyData(double requiredMargin, double oldMargin, double newMargin, double requiredM2M, double requiredHold)
        {
            // Clearing first means each call shows only the latest five figures instead of adding
            // to the old ones.
            lvMargin.Items.Clear();
            Add("Required margin", requiredMargin);
            Add("Old margin", oldMargin);
            Add("New margin", newMargin);
            Add("Required M2M", requiredM2M);
            Add("Required hold", requiredHold);
        }

        private void Add(string name, double value)
        {
            // N2 adds group separators and two decimals under the current culture, so 1234.5 shows
            // as 1,234.50 in an en-US culture.
            lvMargin.Items.Add(new ListViewItem(new string[] { name, value.ToString("N2") }));
        }
    }
}
