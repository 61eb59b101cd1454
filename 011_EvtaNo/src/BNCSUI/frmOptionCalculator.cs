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
    /// Option calculator: Black-Scholes call and put values from spot, strike, days to expiry, volatility and interest rate; opened from a market watch or blotter row.
    /// </summary>
    public partial class frmOptionCalculator : Form
    {
        private readonly TextBox txtSpot = new TextBox();
        private readonly TextBox txtStrike = new TextBox();
        private readonly TextBox txtDays = new TextBox();
        private readonly TextBox txtVolatility = new TextBox();
        private readonly TextBox txtRate = new TextBox();
        private readonly Label lblResult = new Label();
        private readonly clsSocketLayer mobjSocketLayer;

        public frmOptionCalculator(clsSocketLayer socketLayer)
        {
            mobjSocketLayer = socketLayer;
            Text = "Option Calculator";
            ClientSize = new Size(300, 230);
            string[] labels = { "Spot price", "Strike price", "Days to expiry", "Volatility %", "Interest rate %" };
            TextBox[] boxes = { txtSpot, txtStrike, txtDays, txtVolatility, txtRate };
            for (int i = 0; i < boxes.Length; i++)
            {
                Label label = new Label();
                label.Text = labels[i];
                label.SetBounds(12, 14 + i * 28, 110, 20);
                boxes[i].SetBounds(130, 12 + i * 28, 150, 22);
                Controls.Add(label);
                Controls.Add(boxes[i]);
            }
            Button btnCalculate = new Button();
            btnCalculate.Text = "&Calculate";
            btnCalculate.SetBounds(130, 155, 90, 25);
            btnCalculate.Click += delegate { Calculate(); };
            lblResult.SetBounds(12, 188, 276, 36);
            Controls.Add(btnCalculate);
            Controls.Add(lblResult);
            FormClosed += delegate { clsMain.gobjFrmMdi.gobjfrmOptionCalculator = null; };
        }

        /// <summary>Takes strike and spot from a market watch row.</summary>
        public void Setdata(RaldeVia.DrataVex.MarketWatch.MarketWatchSnapShot snapShot)
        {
            txtStrike.Text = snapShot.StrikePrice;
            txtSpot.Text = snapShot.LTP.ToString();
            SetDays(snapShot.ExpiryDate);
        }

        /// <summary>Takes strike and expiry from a blotter row.</summary>
        public void SetDataFromBlotter(BlotterSnapShot snapShot)
        {
            txtStrike.Text = snapShot.StrikePrice.ToString();
            SetDays(snapShot.ExpiryDate);
        }

        private void SetDays(string expiryDate)
        {
            DateTime expiry;
            if (DateTime.TryParse(expiryDate, out expiry))
            {
                txtDays.Text = Math.Max(0, (expiry.Date - DateTime.Today).Days).ToString();
            }
        }

        /// <summary>Black-Scholes values of a European call and put.</summary>
        public static void BlackScholes(double spot, double strike, double years, double volatility, double rate, out double call, out double put)
        {
            double sqrtT = Math.Sqrt(years);
            double d1 = (Math.Log(spot / strike) + (rate + volatility * volatility / 2) * years) / (volatility * sqrtT);
            double d2 = d1 - volatility * sqrtT;
            double discount = Math.Exp(-rate * years);
            call = spot * NormalCdf(d1) - strike * discount * NormalCdf(d2);
            put = strike * discount * NormalCdf(-d2) - spot * NormalCdf(-d1);
        }

        private void Calculate()
        {
            double spot = Value(txtSpot), strike = Value(txtStrike), days = Value(txtDays), volatility = Value(txtVolatility) / 100, rate = Value(txtRate) / 100;
            if (spot <= 0 || strike <= 0 || days <= 0 || volatility <= 0)
            {
                lblResult.Text = "Enter spot, strike, days and volatility.";
                return;
            }
            double call, put;
            BlackScholes(spot, strike, days / 365, volatility, rate, out call, out put);
            lblResult.Text = "Call : " + call.ToString("0.00") + "    Put : " + put.ToString("0.00");
        }

        private static double Value(TextBox box)
        {
            double value;
            double.TryParse(box.Text.Trim(), out value);
            return value;
        }

        /// <summary>Standard normal distribution function (Abramowitz-Stegun 26.2.17).</summary>
        private static double NormalCdf(double x)
        {
            double t = 1 / (1 + 0.2316419 * Math.Abs(x));
            double d = 0.3989422804014327 * Math.Exp(-x * x / 2);
            double p = d * t * (0.319381530 + t * (-0.356563782 + t * (1.781477937 + t * (-1.821255978 + t * 1.330274429))));
            return x >= 0 ? 1 - p : p;
        }
    }
}
