/*
 * Works out an order's turnover and charges and lists them in a two-column list when the form
 * loads. The caller sets the order properties before the form is shown. Load then runs
 * ShowCharges, which reads the first BROKERAGE_SCHEME_DETAILS row for Segment and passes it to
 * Calculate. Each named amount it returns is listed with two decimals. With no matching row every
 * rate is zero, so only the turnover is non-zero.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using EvtaNo.BNCSUI;

namespace TraderWorkstation.Forms
{
    /// <summary>
    /// Shows the brokerage and charges of an order (price x quantity) under the brokerage scheme of its segment (BROKERAGE_SCHEME_DETAILS).
    /// </summary>
    public partial class frmBrokerageDetails : Form
    {
        private readonly ListView lvCharges = new ListView();

        public double OrderPrice { get; set; }
        public string Product { get; set; }
        public int Quantity { get; set; }
        public string BuySell { get; set; }
        public string Segment { get; set; }
        public string Security { get; set; }
        public string ExpiryDate { get; set; }
        public string OptType { get; set; }
        public string StrikePrice { get; set; }

        public frmBrokerageDetails()
        {
            Text = "Brokerage Details";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 220);
            lvCharges.Dock = DockStyle.Fill;
            lvCharges.View = View.Details;
            lvCharges.Columns.Add("Charge", 170);
            lvCharges.Columns.Add("Amount", 120, HorizontalAlignment.Right);
            Controls.Add(lvCharges);
            // The charges are computed on Load, not in the constructor, so property values set
            // after construction are the ones used.
            Load += delegate { ShowCharges(); };
        }

        private void ShowCharges()
        {
            lvCharges.Items.Clear();
            foreach (KeyValuePair<string, double> charge in Calculate(GetScheme()))
            {
                lvCharges.Items.Add(new ListViewItem(new string[] { charge.Key, charge.Value.ToString("0.00") }));
            }
        }

        private DataRow GetScheme()
        {
            // A null Segment is sent as an empty string, so the parameter array never holds null.
            object[] lobjParams = new object[] { Segment ?? string.Empty };
            DataTable ldtScheme = clsBALCommon.gobjSqlLiteDB.ExecuteReader("frmBrokerageDetails", "select * from BROKERAGE_SCHEME_DETAILS where BD_SEGMENT = @BD_SEGMENT", ref lobjParams);
            // Only the first matching row is used. No match gives null, which Calculate treats as
            // every rate being zero.
            return ldtScheme.Rows.Count > 0 ? ldtScheme.Rows[0] : null;
        }

        /// <summary>
        /// Turnover, brokerage (the buy or sell rate in percent of turnover, at least the scheme's
        /// minimum), GST on the brokerage, STT on the turnover, and the total.
        /// </summary>
        public List<KeyValuePair<string, double>> Calculate(DataRow scheme)
        {
            double turnover = OrderPrice * Quantity;
            // Any BuySell starting with "B" or "b" is a buy. Null, empty or any other text is
            // treated as a sell.
            bool isBuy = (BuySell ?? string.Empty).StartsWith("B", StringComparison.OrdinalIgnoreCase);
            double rate = scheme == null ? 0 : Rate(scheme, isBuy ? "BD_BUY" : "BD_SELL");
            // For price 100 and quantity 50 the turnover is 5000. A rate of 0.03 gives 1.5 of
            // brokerage, which is raised to 20 if the scheme's minimum is 20. A GST of 18 then
            // adds 3.6 on that 20.
            double brokerage = Math.Max(turnover * rate / 100, scheme == null ? 0 : Rate(scheme, "BD_MIN_BROKERAGE_VALUE"));
            double gst = brokerage * (scheme == null ? 0 : Rate(scheme, "BD_GST")) / 100;
            double stt = turnover * (scheme == null ? 0 : Rate(scheme, "BD_STT")) / 100;
            List<KeyValuePair<string, double>> charges = new List<KeyValuePair<string, double>>();
            charges.Add(new KeyValuePair<string, double>("Turnover", turnover));
            charges.Add(new KeyValuePair<string, double>("Brokerage", brokerage));
            charges.Add(new KeyValuePair<string, double>("GST", gst));
            charges.Add(new KeyValuePair<string, double>("STT", stt));
            charges.Add(new KeyValuePair<string, double>("Total charges", brokerage + gst + stt));
            return charges;
        }

        private static double Rate(DataRow scheme, string column)
        {
            double value;
            // A DBNull or unparsable cell leaves value at 0, since TryParse sets its out argument
            // to 0 on failure. A column name missing from the row throws instead.
            double.TryParse(Convert.ToString(scheme[column]), out value);
            return value;
        }
    }
}
