/*
 * Works out the cost and result of buying and selling a quantity from typed prices and percentage
 * rates. In the second mode it instead finds the sell price that yields a typed profit. The
 * constructor builds seventeen labelled text boxes, nine inputs and eight results, and keeps them
 * in mdctBoxes by name; Value reads one box as a double. Calculate validates the entries, turns
 * rates into fractions, computes the payable and receivable amounts, and writes every result with
 * the number of decimals in the Decimals box. The radio buttons swap which of SellPrice and
 * ProfitLoss is editable.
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
    /// Financial calculator: the charges, payable and receivable amounts and the profit or loss of
    /// buying and selling a quantity at two prices, or the sell price that gives a wanted profit.
    /// Rates are percentages: commission of each side, stamp duty and turnover tax of the trade
    /// value, service tax of the commission.
    /// </summary>
    public partial class frmFinancialCalculator : Form
    {
        private readonly RadioButton rdoCalcProfitLoss = new RadioButton() { Name = "rdoCalcProfitLoss", Bounds = new Rectangle(8, 8, 200, 20), Checked = true };
        private readonly RadioButton rdoCalcBuySellPrice = new RadioButton() { Name = "rdoCalcBuySellPrice", Bounds = new Rectangle(288, 8, 200, 20) };
        private readonly Label lblErrMsg = new Label() { Name = "lblErrMsg", Bounds = new Rectangle(8, 270, 550, 20), ForeColor = Color.Red };
        private readonly Button btnCalculate = new Button() { Name = "btnCalculate", Bounds = new Rectangle(8, 296, 90, 25) };
        private readonly Button btnRefresh = new Button() { Name = "btnRefresh", Bounds = new Rectangle(104, 296, 90, 25) };
        private readonly Button btnExit = new Button() { Name = "btnExit", Bounds = new Rectangle(200, 296, 90, 25) };
        /// <summary>
        /// Every box is keyed by its name without the txt prefix, e.g. "BuyPrice". Calculate and
        /// the handlers reach the boxes only through this map.
        /// </summary>
        private readonly Dictionary<string, TextBox> mdctBoxes = new Dictionary<string, TextBox>();

        public frmFinancialCalculator()
        {
            // Entries on the left, results on the right; each box is named after its label.
            string[] inputs = { "Qty", "BuyPrice", "SellPrice", "BuyCommissionRate", "SellCommissionRate", "StampDuty", "Servicetax", "TurnoverTax", "Decimals" };
            string[] results = { "BuyCommission", "SellCommission", "BuyStampDuty", "SellStampDuty", "PayableAmount", "ReceivableAmount", "ProfitLoss", "Percentage" };
            for (int i = 0; i < inputs.Length + results.Length; i++)
            {
                bool input = i < inputs.Length;
                string name = input ? inputs[i] : results[i - inputs.Length];
                // Inputs form the left column at x 8 and results the right column at x 288, each
                // row 26 pixels below the last starting at y 36. For example, PayableAmount is at
                // i 13, which is result 4, giving y 36 + 4 * 26 = 140.
                int x = input ? 8 : 288, y = 36 + (input ? i : i - inputs.Length) * 26;
                // Result boxes are read-only except ProfitLoss, which starts editable. TabIndex
                // follows i, so tabbing runs down the inputs and then the results.
                TextBox box = new TextBox() { Name = "txt" + name, Bounds = new Rectangle(x + 114, y - 3, 156, 21), ReadOnly = !input && name != "ProfitLoss", TabIndex = i };
                // ProfitLoss gets no KeyPressDecimal handler; every other box does.
                if (name != "ProfitLoss")
                {
                    box.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
                }
                Controls.Add(new Label() { Name = "lbl" + name, Text = clsBALCommon.gobjclsFunction.GetResourceString("frmFinancialCalculator_lbl" + name), Bounds = new Rectangle(x, y, 110, 20) });
                Controls.Add(box);
                mdctBoxes.Add(name, box);
            }
            // Decimals starts at 2, and Refresh puts it back to 2.
            mdctBoxes["Decimals"].Text = "2";
            Controls.AddRange(new Control[] { rdoCalcProfitLoss, rdoCalcBuySellPrice, lblErrMsg, btnCalculate, btnRefresh, btnExit });
            Name = "frmFinancialCalculator";
            ClientSize = new Size(576, 331);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            AcceptButton = btnCalculate;
            Text = clsBALCommon.gobjclsFunction.GetResourceString("frmFinancialCalculator_FinancialCalculator");
            rdoCalcProfitLoss.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmFinancialCalculator_rdoCalcProfitLoss");
            rdoCalcBuySellPrice.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmFinancialCalculator_rdoCalcBuySellPrice");
            btnCalculate.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmFinancialCalculator_btnCalculate");
            btnRefresh.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmFinancialCalculator_btnRefresh");
            btnExit.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmFinancialCalculator_btnExit");
            rdoCalcBuySellPrice.CheckedChanged += delegate
            {
                // Asked for a sell price, the profit is entered and the sell price is the result.
                mdctBoxes["SellPrice"].ReadOnly = rdoCalcBuySellPrice.Checked;
                mdctBoxes["ProfitLoss"].ReadOnly = !rdoCalcBuySellPrice.Checked;
            };
            btnCalculate.Click += delegate { Calculate(); };
            btnRefresh.Click += delegate
            {
                foreach (TextBox box in mdctBoxes.Values)
                {
                    // Clears every box except Decimals, which goes back to 2. The chosen mode and
                    // the read-only states stay as they are.
                    box.Text = box == mdctBoxes["Decimals"] ? "2" : string.Empty;
                }
                lblErrMsg.Text = string.Empty;
            };
            btnExit.Click += delegate { Close(); };
            FormClosed += delegate { clsMain.gobjFrmMdi.gobjfrmFinancialCalculator = null; };
        }

        private double Value(string name)
        {
            return clsBALCommon.gobjclsFunction.ConvertToDouble(mdctBoxes[name].Text.Trim());
        }

        private void Calculate()
        {
            double qty = Value("Qty"), buyPrice = Value("BuyPrice"), sellPrice = Value("SellPrice"), serviceTax = Value("Servicetax") / 100;
            double turnoverTax = Value("TurnoverTax") / 100, stampDuty = Value("StampDuty") / 100;
            double buyRate = Value("BuyCommissionRate") / 100, sellRate = Value("SellCommissionRate") / 100;
            // Decimals is truncated to an int and capped at 8. For example, 2 gives F2 and 12
            // gives F8.
            string format = "F" + Math.Min(8, (int)Value("Decimals"));
            lblErrMsg.Text = string.Empty;
            // The checks stop at the first failure and show its message in lblErrMsg, which was
            // cleared just above so an old message does not linger.
            if (qty <= 0)
            {
                lblErrMsg.Text = "Enter the Quantity";
                return;
            }
            // In sell price mode the sell price is the result, so only the buy price has to be
            // positive.
            if (buyPrice <= 0 || (rdoCalcProfitLoss.Checked && sellPrice <= 0))
            {
                lblErrMsg.Text = "Enter the Price";
                return;
            }
            double buyValue = qty * buyPrice;
            // Payable is the buy value plus its commission (with service tax on the commission),
            // turnover tax and stamp duty. For example, 100 at 50 with 0.5% commission, 10%
            // service tax and no other charges gives 5000 * (1 + 0.005 * 1.1) = 5027.5.
            double payable = buyValue * (1 + buyRate * (1 + serviceTax) + turnoverTax + stampDuty);
            // What is received of each rupee of sell value once its charges are taken off.
            double sellShare = 1 - sellRate * (1 + serviceTax) - turnoverTax - stampDuty;
            if (rdoCalcBuySellPrice.Checked)
            {
                // Solves receivable minus payable equals the wanted profit for the price. With the
                // example above and a wanted profit of 442.25, (5027.5 + 442.25) / (100 * 0.9945)
                // = 55.
                sellPrice = (payable + clsBALCommon.gobjclsFunction.ConvertToDouble(mdctBoxes["ProfitLoss"].Text.Trim())) / (qty * sellShare);
                mdctBoxes["SellPrice"].Text = sellPrice.ToString(format);
            }
            // Continuing the example at a sell price of 55: the sell value is 5500, receivable is
            // 5500 * 0.9945 = 5469.75, and profit is 442.25.
            double sellValue = qty * sellPrice, receivable = sellValue * sellShare, profitLoss = receivable - payable;
            // The commission boxes show commission without service tax, while payable and
            // receivable include it.
            mdctBoxes["BuyCommission"].Text = (buyValue * buyRate).ToString(format);
            mdctBoxes["SellCommission"].Text = (sellValue * sellRate).ToString(format);
            mdctBoxes["BuyStampDuty"].Text = (buyValue * stampDuty).ToString(format);
            mdctBoxes["SellStampDuty"].Text = (sellValue * stampDuty).ToString(format);
            mdctBoxes["PayableAmount"].Text = payable.ToString(format);
            mdctBoxes["ReceivableAmount"].Text = receivable.ToString(format);
            mdctBoxes["ProfitLoss"].Text = profitLoss.ToString(format);
            // Percentage is the profit over the payable amount. For example, 442.25 / 5027.5 * 100
            // shows as 8.80 with two decimals.
            mdctBoxes["Percentage"].Text = (profitLoss / payable * 100).ToString(format);
        }
    }
}
