/*
 * Lists ten labelled values from a blotter row, each rounded to the number of decimal places
 * picked in the spin box. RoundValues titles the window with the client id, stores the label/value
 * pairs in mlstValues and draws them through Show. When the spin box changes, Show runs again on
 * the same stored list, so the values are re-rounded without being passed in again. Closing the
 * form clears the main window's reference to it.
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
    /// Shows the values of a blotter row rounded to the decimal places the user picks.
    /// </summary>
    public partial class frmOBDecPlaces : Form
    {
        private readonly ListView lvValues = new ListView();
        private readonly NumericUpDown nudDecimals = new NumericUpDown();
        private readonly List<KeyValuePair<string, string>> mlstValues = new List<KeyValuePair<string, string>>();

        public frmOBDecPlaces()
        {
            Text = "Decimal Places";
            ClientSize = new Size(320, 300);
            nudDecimals.Dock = DockStyle.Top;
            // The minimum is left at the control's default of 0, so the user can pick from 0 to 6
            // decimals.
            nudDecimals.Maximum = 6;
            // This default is set before the ValueChanged handler is attached, so it does not call
            // Show during construction.
            nudDecimals.Value = 2;
            // Redraws from the stored pairs. Before RoundValues has run, the list is empty and the
            // view is just cleared.
            nudDecimals.ValueChanged += delegate { Show(mlstValues); };
            lvValues.Dock = DockStyle.Fill;
            lvValues.View = View.Details;
            lvValues.Columns.Add("", 160);
            lvValues.Columns.Add("Value", 140, HorizontalAlignment.Right);
            Controls.Add(lvValues);
            Controls.Add(nudDecimals);
            FormClosed += delegate { clsMain.gobjFrmMdi.gobjfrmOBDec = null; };
        }

        public void RoundValues(string clientId, double lastTradePrice, string spreadInd, string nseVwap, string bseVwap, string allVwap,
            string nseIncrVol, string nseIncrVolPer, string bseIncrVol, string bseIncrVolPer, string allIncrVol, string allIncrVolPer)
        {
            Text = "Decimal Places - " + clientId;
            // Clearing first means a second call replaces the ten rows instead of adding ten more.
            mlstValues.Clear();
            // The double is turned into text here and parsed back in Show. Both steps use the
            // current culture, so the value can still be rounded.
            mlstValues.Add(new KeyValuePair<string, string>("Average price", lastTradePrice.ToString()));
            mlstValues.Add(new KeyValuePair<string, string>("NSE VWAP", nseVwap));
            mlstValues.Add(new KeyValuePair<string, string>("BSE VWAP", bseVwap));
            mlstValues.Add(new KeyValuePair<string, string>("ALL VWAP", allVwap));
            mlstValues.Add(new KeyValuePair<string, string>("NSE incremental volume", nseIncrVol));
            mlstValues.Add(new KeyValuePair<string, string>("NSE incremental volume %", nseIncrVolPer));
            mlstValues.Add(new KeyValuePair<string, string>("BSE incremental volume", bseIncrVol));
            mlstValues.Add(new KeyValuePair<string, string>("BSE incremental volume %", bseIncrVolPer));
            mlstValues.Add(new KeyValuePair<string, string>("ALL incremental volume", allIncrVol));
            mlstValues.Add(new KeyValuePair<string, string>("ALL incremental volume %", allIncrVolPer));
            Show(mlstValues);
        }

        private void Show(List<KeyValuePair<string, string>> values)
        {
            lvValues.Items.Clear();
            foreach (KeyValuePair<string, string> value in values)
            {
                double number;
                // Text that parses as a number is rounded and then padded to the chosen places.
                // For example, "123.4567" with 2 decimals gives 123.46, shown as "123.46", and "5"
                // with 3 gives "5.000". Text that does not parse, such as an empty string, is
                // shown unchanged.
                string text = double.TryParse(value.Value, out number) ? Math.Round(number, (int)nudDecimals.Value).ToString("F" + nudDecimals.Value) : value.Value;
                // The label goes in the first column, which has no header, and the rounded text
                // goes in the right-aligned Value column.
                lvValues.Items.Add(new ListViewItem(new string[] { value.Key, text }));
            }
        }
    }
}
