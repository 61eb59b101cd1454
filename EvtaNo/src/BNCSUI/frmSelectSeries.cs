/*
 * Lists the rows of DtSeries, one line per row, and lets the user pick one by double-click or
 * Enter. Picking stores that row's first column as SecurityId, raises SeriesSecurity with
 * enumForm, then closes the form. Closing clears the picker reference held on the MDI parent.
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
    /// Lets the user pick one series of a security (rows of DtSeries); picking raises SeriesSecurity for the window that opened it.
    /// </summary>
    public partial class frmSelectSeries : Form
    {
        public delegate void SetSeriesSecurity(clsConstantsEnums.EnumForms penumForm);
        public event SetSeriesSecurity SeriesSecurity;

        private readonly ListBox lstSeries = new ListBox();

        public DataTable DtSeries { get; set; }
        public string Exch { get; set; }
        public clsConstantsEnums.EnumForms enumForm { get; set; }
        /// <summary>The security id of the series picked.</summary>
        public string SecurityId { get; set; }

        public frmSelectSeries()
        {
            Text = "Select Series";
            ClientSize = new Size(260, 220);
            lstSeries.Dock = DockStyle.Fill;
            lstSeries.DoubleClick += delegate { Pick(); };
            lstSeries.KeyDown += delegate(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) Pick(); };
            Controls.Add(lstSeries);
            Load += delegate
            {
                lstSeries.Items.Clear();
                if (DtSeries != null)
                {
                    foreach (DataRow row in DtSeries.Rows)
                    {
                        // Each cell is turned into text and joined with " | ", so a row holding
                        // "ABC" and 12 shows as "ABC | 12".
                        lstSeries.Items.Add(string.Join(" | ", Array.ConvertAll(row.ItemArray, Convert.ToString)));
                    }
                }
            };
            // Clearing the shared reference means the parent no longer holds a closed form.
            FormClosed += delegate { clsMain.gobjFrmMdi.gobjfrmSelectSeries = null; };
        }

        private void Pick()
        {
            if (DtSeries == null || lstSeries.SelectedIndex < 0)
            {
                return;
            }
            // The list index is used as the row index, which works because Load added one item per
            // row, in row order.
            SecurityId = Convert.ToString(DtSeries.Rows[lstSeries.SelectedIndex][0]).Trim();
            if (SeriesSecurity != null)
            {
                // The handler runs before Close, so it can still read SecurityId from this open
                // form.
                SeriesSecurity(enumForm);
            }
            Close();
        }
    }
}
