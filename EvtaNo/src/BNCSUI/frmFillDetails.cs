/*
 * Shows a manual fill's previous and current filled quantities and prices for two exchanges side
 * by side, as a confirmation dialog. The constructor lays out four row captions and eight value
 * labels, keeping the value labels in marrValues. SetValues runs on Load; it reads the ManualFills
 * object given to the constructor and writes its eight figures into those labels. Yes sets
 * SendFill on the manual fills window held by the main window and closes. No, or Escape through
 * CancelButton, closes without setting it.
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
    /// Shows a manual fill before it is sent: the filled quantity and price of each exchange before
    /// and with it. Yes lets the manual fills window send it, No does not.
    /// </summary>
    public partial class frmFillDetails : Form
    {
        private readonly ManualFills mobjManualFills;
        private readonly GroupBox gbFillDetails = new GroupBox() { Name = "gbFillDetails", Bounds = new Rectangle(8, 8, 350, 150) };
        private readonly Button btnYes = new Button() { Name = "btnYes", Bounds = new Rectangle(8, 166, 90, 25), TabIndex = 0 };
        private readonly Button btnNo = new Button() { Name = "btnNo", Bounds = new Rectangle(104, 166, 90, 25), TabIndex = 1 };
        /// <summary>
        /// Eight value labels, stored at index row * 2 + column, where column 0 is NSE and 1 is
        /// BSE. For example, index 5 is the BSE current filled quantity.
        /// </summary>
        private readonly Label[] marrValues = new Label[8];

        public frmFillDetails(ManualFills manualFills)
        {
            mobjManualFills = manualFills;
            string[] rows = { "lblPrevFilledQty", "lblPrevAveragePrice", "lblCurrentFilledQty", "lblCurrentFilledPrice" };
            gbFillDetails.Controls.Add(new Label() { Name = "lblNSE", Text = clsBALCommon.gobjclsFunction.GetResourceString("frmFillDetails_lblNSE"), Bounds = new Rectangle(122, 18, 100, 20) });
            gbFillDetails.Controls.Add(new Label() { Name = "lblBSE", Text = clsBALCommon.gobjclsFunction.GetResourceString("frmFillDetails_lblBSE"), Bounds = new Rectangle(232, 18, 100, 20) });
            for (int i = 0; i < rows.Length; i++)
            {
                gbFillDetails.Controls.Add(new Label() { Name = rows[i], Text = clsBALCommon.gobjclsFunction.GetResourceString("frmFillDetails_" + rows[i]), Bounds = new Rectangle(8, 44 + i * 26, 110, 20) });
                for (int j = 0; j < 2; j++)
                {
                    // Rows are 26 pixels apart starting at y 44, and the two value columns are 110
                    // pixels apart starting at x 122. This lines them up under the NSE and BSE
                    // headers at the same x positions.
                    marrValues[i * 2 + j] = new Label() { Name = rows[i] + (j == 0 ? "NSE" : "BSE"), Bounds = new Rectangle(122 + j * 110, 44 + i * 26, 100, 20), TextAlign = ContentAlignment.TopRight };
                    gbFillDetails.Controls.Add(marrValues[i * 2 + j]);
                }
            }
            Controls.AddRange(new Control[] { gbFillDetails, btnYes, btnNo });
            Name = "frmFillDetails";
            Text = "Fill Details";
            gbFillDetails.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmFillDetails_gbFillDetails");
            btnYes.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmFillDetails_btnYes");
            btnNo.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmFillDetails_btnNo");
            ClientSize = new Size(366, 200);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            CancelButton = btnNo;
            btnYes.Click += delegate
            {
                // Sets the flag on the manual fills window the main window holds, then closes.
                // Closing clears the main window's reference to this dialog.
                clsMain.gobjFrmMdi.gobjfrmManualFills.SendFill = true;
                Close();
            };
            btnNo.Click += delegate { Close(); };
            Load += delegate { SetValues(); };
            FormClosed += delegate { clsMain.gobjFrmMdi.gobjfrmFillDetails = null; };
        }

        /// <summary>Shows the fill the window was opened with.</summary>
        public void SetValues()
        {
            // The order must match marrValues: previous quantity NSE then BSE, then previous
            // price, current quantity and current price, giving index = row * 2 + exchange.
            double[] values = { mobjManualFills.NseQuantityPrevious, mobjManualFills.BseQuantityPrevious, mobjManualFills.NsePricePrevious, mobjManualFills.BsePricePrevious,
                mobjManualFills.NseQuantity, mobjManualFills.BseQuantity, mobjManualFills.NsePrice, mobjManualFills.BsePrice };
            // i % 4 < 2 picks indexes 0, 1, 4 and 5, which are the quantities. For example, a
            // quantity of 1500 shows as 1500 and a price of 101.5 shows as 101.50.
            for (int i = 0; i < values.Length; i++)
            {
                // Quantities in whole units, prices with two decimals.
                marrValues[i].Text = values[i].ToString(i % 4 < 2 ? "0" : "0.00");
            }
        }
    }
}
