/*
 * Builds a small option calculator window in code and prices European calls and puts with the
 * Black-Scholes formula. Market watch or blotter rows prefill strike, expiry, option type and,
 * from market watch, premium through Setdata, SetDataFromBlotter and SetOption. The Calculate
 * button, also run by Enter, reads the boxes and gets an implied volatility from the premium when
 * one is given. It then prices both options and fills the Greeks of the chosen type. BlackScholes,
 * Greeks and ImpliedVolatility are static and share the same d1 and d2 terms.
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
    /// Option calculator: Black-Scholes call and put values and the Greeks of the chosen option from
    /// spot, strike, expiry, volatility and interest rate, and the implied volatility of a
    /// premium; opened from a market watch or blotter row.
    /// </summary>
    public partial class frmOptionCalculator : Form
    {
        private readonly TextBox txtSpot = new TextBox() { Name = "txtSpot" };
        private readonly TextBox txtStrike = new TextBox() { Name = "txtStrike" };
        private readonly DateTimePicker dtpExpDate = new DateTimePicker() { Name = "dtpExpDate", Format = DateTimePickerFormat.Custom, CustomFormat = "dd-MMM-yyyy" };
        private readonly TextBox txtVolatility = new TextBox() { Name = "txtVolatility" };
        private readonly TextBox txtRate = new TextBox() { Name = "txtRate" };
        private readonly ComboBox cboOption = new ComboBox() { Name = "cboOption", DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox txtPremium = new TextBox() { Name = "txtPremium" };
        /// <summary>
        /// Result boxes in the order Delta, Gamma, Theta, Vega, Rho, ImpVol; the first five match
        /// the order of the array Greeks returns, and index 5 holds the implied volatility.
        /// </summary>
        private readonly TextBox[] marrResults = new TextBox[6];
        private readonly Label lblResult = new Label();
        private readonly clsSocketLayer mobjSocketLayer;

        public frmOptionCalculator(clsSocketLayer socketLayer)
        {
            mobjSocketLayer = socketLayer;
            Name = "frmOptionCalculator";
            Text = "Option Calculator";
            ClientSize = new Size(576, 260);
            // Labels and input controls are paired by index, and each label's text is looked up
            // under the resource key "frmOptionCalculator_" plus its name.
            string[] labels = { "SpotPrice", "StrikePrice", "ExpDate", "Volatality", "Interest", "Option", "Premium" };
            Control[] fields = { txtSpot, txtStrike, dtpExpDate, txtVolatility, txtRate, cboOption, txtPremium };
            string[] results = { "Delta", "Gamma", "Theta", "Vega", "Rho", "ImpVol" };
            cboOption.Items.AddRange(new object[] { "CE", "PE" });
            cboOption.SelectedIndex = 0;
            for (int i = 0; i < fields.Length; i++)
            {
                Label label = new Label();
                label.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmOptionCalculator_" + labels[i]);
                // Each row sits 26 pixels below the last, e.g. Premium at index 6 starts at y 166,
                // which leaves room for the button at y 194.
                label.SetBounds(8, 13 + i * 26, 110, 20);
                fields[i].SetBounds(122, 10 + i * 26, 156, 21);
                fields[i].TabIndex = i;
                // Only text boxes get the decimal key filter; the date picker and option combo are
                // skipped.
                if (fields[i] is TextBox)
                {
                    fields[i].KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
                }
                Controls.Add(label);
                Controls.Add(fields[i]);
            }
            for (int i = 0; i < results.Length; i++)
            {
                Label label = new Label();
                label.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmOptionCalculator_" + results[i]);
                label.SetBounds(288, 13 + i * 26, 110, 20);
                marrResults[i] = new TextBox() { Name = "txt" + results[i], ReadOnly = true, TabStop = false };
                marrResults[i].SetBounds(402, 10 + i * 26, 156, 21);
                Controls.Add(label);
                Controls.Add(marrResults[i]);
            }
            Button btnCalculate = new Button();
            btnCalculate.Name = "btnCalculate";
            btnCalculate.Text = "&Calculate";
            btnCalculate.SetBounds(8, 194, 90, 25);
            // Tab index 7 puts the button right after the Premium box.
            btnCalculate.TabIndex = fields.Length;
            btnCalculate.Click += delegate { Calculate(); };
            AcceptButton = btnCalculate;
            lblResult.SetBounds(8, 225, 550, 30);
            Controls.Add(btnCalculate);
            Controls.Add(lblResult);
            // Clearing the MDI reference on close lets the parent know this window is gone.
            FormClosed += delegate { clsMain.gobjFrmMdi.gobjfrmOptionCalculator = null; };
        }

        /// <summary>Takes strike, expiry, option type and premium (its last price) from a market watch option row.</summary>
        public void Setdata(RaldeVia.DrataVex.MarketWatch.MarketWatchSnapShot snapShot)
        {
            txtStrike.Text = snapShot.StrikePrice;
            // Only the market watch path fills the premium; the blotter path leaves whatever
            // premium is already in the box.
            txtPremium.Text = snapShot.LTP.ToString();
            SetOption(snapShot.ExpiryDate, snapShot.OptionType);
        }

        /// <summary>Takes strike, expiry and option type from a blotter row.</summary>
        public void SetDataFromBlotter(BlotterSnapShot snapShot)
        {
            txtStrike.Text = snapShot.StrikePrice.ToString();
            SetOption(snapShot.ExpiryDate, snapShot.OptionType);
        }

        private void SetOption(string expiryDate, string optionType)
        {
            DateTime expiry;
            // An expiry that does not parse keeps the date already shown.
            if (DateTime.TryParse(expiryDate, out expiry))
            {
                dtpExpDate.Value = expiry.Date;
            }
            // Only "CE" or "PE" after trimming is accepted; null is turned into an empty string
            // first, so the Trim below is never called on null.
            if (cboOption.Items.Contains((optionType ?? string.Empty).Trim()))
            {
                cboOption.Text = optionType.Trim();
            }
        }

        /// <summary>Black-Scholes values of a European call and put.</summary>
        public static void BlackScholes(double spot, double strike, double years, double volatility, double rate, out double call, out double put)
        {
            double sqrtT = Math.Sqrt(years);
            // Example: spot 100, strike 100, one year, volatility 0.2 and rate 0 give d1 = 0.02 /
            // 0.2 = 0.1 and d2 = -0.1, so the call is about 100 × (0.5398 − 0.4602) = 7.97. Zero
            // years or zero volatility would divide by zero, which Calculate prevents.
            double d1 = (Math.Log(spot / strike) + (rate + volatility * volatility / 2) * years) / (volatility * sqrtT);
            double d2 = d1 - volatility * sqrtT;
            double discount = Math.Exp(-rate * years);
            call = spot * NormalCdf(d1) - strike * discount * NormalCdf(d2);
            put = strike * discount * NormalCdf(-d2) - spot * NormalCdf(-d1);
        }

        /// <summary>
        /// Delta, gamma, theta (a day), vega and rho (a point of volatility and of interest) of a
        /// European call or put.
        /// </summary>
        public static double[] Greeks(bool call, double spot, double strike, double years, double volatility, double rate)
        {
            double sqrtT = Math.Sqrt(years);
            double d1 = (Math.Log(spot / strike) + (rate + volatility * volatility / 2) * years) / (volatility * sqrtT);
            double d2 = d1 - volatility * sqrtT;
            // The density is the standard normal density at d1, and discounted is the strike
            // discounted to today.
            double density = 0.3989422804014327 * Math.Exp(-d1 * d1 / 2), discounted = strike * Math.Exp(-rate * years);
            // The sign lets one theta and one rho formula serve both calls and puts.
            double sign = call ? 1 : -1;
            return new double[] {
                call ? NormalCdf(d1) : NormalCdf(d1) - 1,
                density / (spot * volatility * sqrtT),
                (-spot * density * volatility / (2 * sqrtT) - sign * rate * discounted * NormalCdf(sign * d2)) / 365,
                spot * density * sqrtT / 100,
                sign * discounted * years * NormalCdf(sign * d2) / 100 };
        }

        /// <summary>
        /// The volatility at which the option is worth the premium (bisection between 0.01% and
        /// 500%); NaN when no volatility there gives it.
        /// </summary>
        public static double ImpliedVolatility(bool call, double premium, double spot, double strike, double years, double rate)
        {
            double low = 0.0001, high = 5, value, callValue, putValue;
            // Each pass halves the interval, relying on the option value rising with volatility;
            // after 100 halvings the two bounds have met.
            for (int i = 0; i < 100; i++)
            {
                BlackScholes(spot, strike, years, (low + high) / 2, rate, out callValue, out putValue);
                value = call ? callValue : putValue;
                if (value > premium) high = (low + high) / 2; else low = (low + high) / 2;
            }
            // If no midpoint ever prices above the premium, high stays at 5; if every midpoint
            // does, low stays at 0.0001. Either bound left untouched means the premium is out of
            // range, so NaN is returned.
            return low > 0.0001 && high < 5 ? (low + high) / 2 : double.NaN;
        }

        private void Calculate()
        {
            // Days is a double, so days / 365 below is not integer division. Volatility and rate
            // are typed as percentages, e.g. 20 becomes 0.20.
            double spot = Value(txtSpot), strike = Value(txtStrike), days = (dtpExpDate.Value.Date - DateTime.Today).Days, volatility = Value(txtVolatility) / 100, rate = Value(txtRate) / 100;
            double premium = Value(txtPremium);
            // Any text other than "PE" is priced as a call.
            bool call = cboOption.Text != "PE";
            foreach (TextBox box in marrResults)
            {
                box.Text = string.Empty;
            }
            // Unparseable boxes read as 0 through Value, so empty input fails this check.
            if (spot <= 0 || strike <= 0 || days <= 0 || (volatility <= 0 && premium <= 0))
            {
                lblResult.Text = "Enter spot, strike, a later expiry date and volatility or premium.";
                return;
            }
            lblResult.Text = string.Empty;
            if (premium > 0)
            {
                double impVol = ImpliedVolatility(call, premium, spot, strike, days / 365, rate);
                if (double.IsNaN(impVol))
                {
                    lblResult.Text = "No volatility gives this premium.";
                }
                else
                {
                    marrResults[5].Text = (impVol * 100).ToString("0.00");
                    // A volatility typed in takes priority for pricing; the implied one is used
                    // only when that box is empty or zero.
                    volatility = volatility > 0 ? volatility : impVol;
                }
            }
            // Reaching here with no volatility means only a premium was given and no volatility
            // matched it, so the message above stays and no Greeks are shown.
            if (volatility <= 0)
            {
                return;
            }
            double callValue, putValue;
            BlackScholes(spot, strike, days / 365, volatility, rate, out callValue, out putValue);
            double[] greeks = Greeks(call, spot, strike, days / 365, volatility, rate);
            // Greeks returns five values, so the implied volatility box is left as set above.
            for (int i = 0; i < greeks.Length; i++)
            {
                marrResults[i].Text = greeks[i].ToString("0.0000");
            }
            // Trim drops the leading spaces when there is no earlier message to keep.
            lblResult.Text = (lblResult.Text + "  Call : " + callValue.ToString("0.00") + "    Put : " + putValue.ToString("0.00")).Trim();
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
            // The polynomial gives the upper tail for |x|, so for x ≥ 0 the result is 1 minus it,
            // and for negative x symmetry makes it the lower tail itself.
            return x >= 0 ? 1 - p : p;
        }
    }
}
