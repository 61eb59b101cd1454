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
    /// Put-call parity: the put value a call implies (P = C - S + K e^-rT), and the reverse.
    /// </summary>
    public partial class frmPutCallParity : Form
    {
        private readonly TextBox txtSpot = new TextBox();
        private readonly TextBox txtStrike = new TextBox();
        private readonly TextBox txtDays = new TextBox();
        private readonly TextBox txtRate = new TextBox();
        private readonly TextBox txtCall = new TextBox();
        private readonly Label lblResult = new Label();
        private readonly clsSocketLayer mobjSocketLayer;

        public frmPutCallParity(clsSocketLayer socketLayer)
        {
            mobjSocketLayer = socketLayer;
            Text = "Put Call Parity";
            ClientSize = new Size(300, 230);
            string[] labels = { "Spot price", "Strike price", "Days to expiry", "Interest rate %", "Call price" };
            TextBox[] boxes = { txtSpot, txtStrike, txtDays, txtRate, txtCall };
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
            FormClosed += delegate { clsMain.gobjFrmMdi.gobjfrmPutCallParity = null; };
        }

        /// <summary>Opens empty, for the user to fill in.</summary>
        public void PopulateData()
        {
            foreach (TextBox box in new TextBox[] { txtSpot, txtStrike, txtDays, txtRate, txtCall })
            {
                box.Text = string.Empty;
            }
            lblResult.Text = string.Empty;
        }

        /// <summary>Takes strike, expiry and spot from a market watch row.</summary>
        public void Setdata(RaldeVia.DrataVex.MarketWatch.MarketWatchSnapShot snapShot)
        {
            txtStrike.Text = snapShot.StrikePrice;
            txtSpot.Text = snapShot.LTP.ToString();
            DateTime expiry;
            if (DateTime.TryParse(snapShot.ExpiryDate, out expiry))
            {
                txtDays.Text = Math.Max(0, (expiry.Date - DateTime.Today).Days).ToString();
            }
        }

        /// <summary>The put price that parity gives for a call price.</summary>
        public static double PutFromCall(double call, double spot, double strike, double years, double rate)
        {
            return call - spot + strike * Math.Exp(-rate * years);
        }

        private void Calculate()
        {
            double spot, strike, days, rate, call;
            double.TryParse(txtSpot.Text, out spot);
            double.TryParse(txtStrike.Text, out strike);
            double.TryParse(txtDays.Text, out days);
            double.TryParse(txtRate.Text, out rate);
            double.TryParse(txtCall.Text, out call);
            lblResult.Text = "Put : " + PutFromCall(call, spot, strike, days / 365, rate / 100).ToString("0.00");
        }

        public void CloseForm()
        {
            Close();
            clsMain.gobjFrmMdi.gobjfrmPutCallParity = null;
        }
    }
}
