/*
 * Turns the positions loaded into the net-position Spread sheet into per-row formulas, formatted
 * values and summary totals, sends a request for the selected row's client and security, and runs
 * the net-position query on a background worker. PopulateFormulae scales each row's buy and sell
 * values in place, writes A1-style formulas that refer to neighbouring cells, and then adds the
 * row values into totals for the summary text boxes. SendMlbPositionReq reads the active row,
 * fills a fixed-width request structure, serializes it and hands the bytes to the MDI form.
 * bwNetPosition_DoWork stores the query object in mobjQuery, picks segment sub-queries and asks
 * that object to show the results.
 */
#region using...

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using FarPoint.Win.Spread;

using RaldeVia.MiraVex;
using MiraVex = RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
#endregion

namespace EvtaNo.BNCSUI
{
    public partial class frmNetPosition : Form
    {
        #region Worker............
        /// <summary>
        /// Walks the first ldtobj.Rows.Count sheet rows, so the sheet must already hold at least
        /// that many rows, or Cells[i, ...] fails and the catch logs it. Each pass scales the
        /// stored values in the sheet again, so calling it twice on the same data multiplies buy
        /// and sell values by the factor twice.
        /// </summary>
        private void PopulateFormulae(DataTable ldtobj)
        {
            // Running totals across all rows, shown in the summary text boxes after the loops.
            int lnBuyQty = 0, lnSellQty = 0, lnNetQty = 0, lnGrossQty = 0;
            double ldbBuyValue = 0.0, ldbSellValue = 0.0, ldbNetValue = 0.0, ldbGrossValue = 0.0, ldbNetValueSqrOff = 0.0;
            // The per-row factor starts at 1.0 and is overwritten from the sheet on every row.
            double ldbOpenMulipllicationFactor = 1.0, ldbNetrate = 0.0;
            double ldbRowBuyValue = 0.0, ldbRowSellValue = 0.0;

            try
            {
                for (int i = 0; i < ldtobj.Rows.Count; i++)
                {
                    ldbOpenMulipllicationFactor = clsBALCommon.gobjclsFunction.ConvertToDouble(fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_MUL_FACTOR].Value.ToString());

                    // Buy value (column 9, letter J in the formulas) is multiplied by the row
                    // factor and written back as a string, e.g. 500 with factor 2 becomes "1000".
                    double dblBuyValue = clsBALCommon.gobjclsFunction.ConvertToDouble(fpNetPosition_Sheet1.Cells[i, 9].Value.ToString()) * ldbOpenMulipllicationFactor;
                    fpNetPosition_Sheet1.Cells[i, 9].Value = dblBuyValue.ToString();

                    double dblSellValue = clsBALCommon.gobjclsFunction.ConvertToDouble(fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_VALUE].Value.ToString()) * ldbOpenMulipllicationFactor;
                    fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_VALUE].Value = dblSellValue.ToString();

                    // Formulas use A1 notation with one-based rows, so sheet row i is written as i
                    // + 1; K, N, J, O, P, Q map to zero-based columns 10, 13, 9, 14, 15, 16. Net
                    // quantity is K plus N, the buy and sell quantities.
                    fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETQTY].Formula = "K" + (i + 1) + "+N" + (i + 1);

                    // Column 16 (Q) holds buy value J plus sell value O.
                    fpNetPosition_Sheet1.Cells[i, 16].Formula = "J" + (i + 1) + "+O" + (i + 1);

                    // The average-price formula is written only when column 16 is non-zero;
                    // otherwise the cell gets the literal "0".
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpNetPosition_Sheet1.Cells[i, 16].Text) != 0)
                    {
                        fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETAVGPRICE].Formula = "Q" + (i + 1) + "/(P" + (i + 1) + "*" + ldbOpenMulipllicationFactor + ")";
                    }
                    else
                    {
                        fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETAVGPRICE].Text = "0";
                    }
                    // Buy average is J divided by K times the factor, e.g. J = 1000, K = 10,
                    // factor 2 gives 1000 / (10 * 2) = 50; a zero buy value gets "0" instead of a
                    // formula.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpNetPosition_Sheet1.Cells[i, 9].Text) != 0)
                    {
                        fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_BUY_AVGPRICE].Formula = "J" + (i + 1) + "/(K" + (i + 1) + "*" + ldbOpenMulipllicationFactor + ")";
                    }
                    else
                    {
                        fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_BUY_AVGPRICE].Text = "0";
                    }
                    // A formula that leaves the cell text empty is shown as "0.00".
                    if (fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_BUY_AVGPRICE].Text == String.Empty)
                    {
                        fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_BUY_AVGPRICE].Text = "0.00";
                    }
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_VALUE].Text) != 0)
                    {
                        fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_AVGPRICE].Formula = "O" + (i + 1) + "/(N" + (i + 1) + "*" + ldbOpenMulipllicationFactor + ")";
                    }
                    else
                    {
                        fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_AVGPRICE].Text = "0";
                    }
                    if (fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_AVGPRICE].Text == String.Empty)
                    {
                        fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_AVGPRICE].Text = "0.00";
                    }

                    // The absolute sell quantity is embedded in the formula as a literal number,
                    // so the gross quantity does not follow later edits to the sell-quantity cell,
                    // e.g. K = 10 and sell quantity -4 gives "K1+4" = 14.
                    double isellQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_QTY].Value.ToString());
                    fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_GROSSQTY].Formula = "K" + (i + 1) + "+" + Math.Abs(isellQty);

                    double ibuyQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_VALUE].Value.ToString());
                    // Gross value adds the absolute value read from the sell-value column to J,
                    // again as a literal, e.g. J = 1000 and sell value -600 gives "J1+600" = 1600.
                    fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_GROSSVALUE].Formula = "J" + (i + 1) + "+" + Math.Abs(ibuyQty);

                    // Multiplies the AC, P and Z cells of the row and subtracts Q, the column 16
                    // value.
                    fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_M2M].Formula = "(AC" + (i + 1) + "*P" + (i + 1) + "*Z" + (i + 1) + ")-Q" + (i + 1);

                    // Reads the buy value after the in-place scaling above, so the total already
                    // includes the factor.
                    ldbRowBuyValue = clsBALCommon.gobjclsFunction.ConvertToDouble(fpNetPosition_Sheet1.Cells[i, 9].Value.ToString());
                    ldbBuyValue += ldbRowBuyValue;
                    // Convert.ToInt32 rounds the double factor to the nearest integer with ties to
                    // even, so 2.5 multiplies quantities by 2 and 3.5 by 4, while values use the
                    // exact factor.
                    lnBuyQty += System.Convert.ToInt32(ldbOpenMulipllicationFactor) * clsBALCommon.gobjclsFunction.ConvertToInt(fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_BUY_QTY].Value.ToString());

                    ldbRowSellValue = clsBALCommon.gobjclsFunction.ConvertToDouble(fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_VALUE].Value.ToString());
                    ldbSellValue += ldbRowSellValue;
                    lnSellQty += System.Convert.ToInt32(ldbOpenMulipllicationFactor) * clsBALCommon.gobjclsFunction.ConvertToInt(fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_QTY].Value.ToString());

                    lnNetQty += System.Convert.ToInt32(ldbOpenMulipllicationFactor) * clsBALCommon.gobjclsFunction.ConvertToInt(fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETQTY].Value.ToString());

                    ldbNetValue += clsBALCommon.gobjclsFunction.ConvertToDouble(fpNetPosition_Sheet1.Cells[i, 16].Value.ToString());

                    lnGrossQty += System.Convert.ToInt32(ldbOpenMulipllicationFactor) * clsBALCommon.gobjclsFunction.ConvertToInt(fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_GROSSQTY].Value.ToString());

                    // Only rows whose net quantity evaluates to zero add their column 16 value to
                    // the square-off total.
                    if (clsBALCommon.gobjclsFunction.ConvertToInt(fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETQTY].Value.ToString()) == 0)
                    {
                        ldbNetValueSqrOff += clsBALCommon.gobjclsFunction.ConvertToDouble(fpNetPosition_Sheet1.Cells[i, 16].Value.ToString());
                    }

                    ldbGrossValue += clsBALCommon.gobjclsFunction.ConvertToDouble(fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_GROSSVALUE].Value.ToString());

                    // Re-applies "0" to the average-price cells whose text now reads as zero.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpNetPosition_Sheet1.Cells[i, 16].Text) == 0)
                    {
                        fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETAVGPRICE].Text = "0";
                    }
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_BUY_AVGPRICE].Text) == 0)
                    {
                        fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_BUY_AVGPRICE].Text = "0";
                    }
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_AVGPRICE].Text) == 0)
                    {
                        fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_AVGPRICE].Text = "0";
                    }

                    // Non-zero monetary cells are reformatted with the user's decimal precision;
                    // zero cells keep their "0" text.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpNetPosition_Sheet1.Cells[i, 9].Text) != 0)
                    {
                        fpNetPosition_Sheet1.Cells[i, 9].Value = (MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(fpNetPosition_Sheet1.Cells[i, 9].Value.ToString(), MiraVex.clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition));
                    }
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_BUY_AVGPRICE].Text) != 0)
                    {
                        fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_BUY_AVGPRICE].Value = (MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_BUY_AVGPRICE].Value.ToString(), MiraVex.clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition));
                    }
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_VALUE].Text) != 0)
                    {
                        fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_VALUE].Value = (MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_VALUE].Value.ToString(), MiraVex.clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition));
                    }
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_AVGPRICE].Text) != 0)
                    {
                        fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_AVGPRICE].Value = (MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_AVGPRICE].Value.ToString(), MiraVex.clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition));
                    }

                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpNetPosition_Sheet1.Cells[i, 16].Text) != 0)
                    {
                        fpNetPosition_Sheet1.Cells[i, 16].Value = (MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(fpNetPosition_Sheet1.Cells[i, 16].Value.ToString(), MiraVex.clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition));
                    }
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETAVGPRICE].Text) != 0)
                    {
                        fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETAVGPRICE].Value = (MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETAVGPRICE].Value.ToString(), MiraVex.clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition));
                    }
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_GROSSVALUE].Text) != 0)
                    {
                        fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_GROSSVALUE].Value = (MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_GROSSVALUE].Value.ToString(), MiraVex.clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition));
                    }

                    // Negative net quantity and net value are shown in red, zero or positive in
                    // blue.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETQTY].Text) < 0)
                    {
                        fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETQTY].ForeColor = Color.Red;
                    }
                    else
                    {
                        fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETQTY].ForeColor = Color.Blue;
                    }
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpNetPosition_Sheet1.Cells[i, 16].Text) < 0)
                    {
                        fpNetPosition_Sheet1.Cells[i, 16].ForeColor = Color.Red;
                    }
                    else
                    {
                        fpNetPosition_Sheet1.Cells[i, 16].ForeColor = Color.Blue;
                    }
                    // Column 27 is reset to black on every row.
                    fpNetPosition_Sheet1.Cells[i, 27].ForeColor = Color.Black;
                }
                // A second pass over the same rows runs after all formulas exist and normalizes
                // zero cells to the text "0".
                for (int i = 0; i < ldtobj.Rows.Count; i++)
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_VALUE].Text) == 0.0)
                    {
                        fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_VALUE].Text = "0";
                    }
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_QTY].Text) == 0.0)
                    {
                        fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_QTY].Text = "0";
                        // With no sell quantity the sell-average formula is removed before the
                        // text is set, so the cell keeps the constant "0" instead of a division by
                        // N.
                        fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_AVGPRICE].Formula = null;
                        fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_AVGPRICE].Text = "0";
                    }
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_BUY_QTY].Text) == 0.0)
                    {
                        fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_BUY_QTY].Text = "0";
                        fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_BUY_AVGPRICE].Text = "0";
                    }
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETQTY].Text) == 0.0)
                    {
                        fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETQTY].Text = "0";
                        fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETAVGPRICE].Text = "0";
                    }
                }
                // Net rate is total net value over total net quantity, rounded through Moneyformat
                // and parsed back, e.g. -1500 / -30 = 50; with zero net quantity the rate shows
                // the net value itself.
                if (lnNetQty != 0)
                {
                    ldbNetrate = ldbNetValue / lnNetQty;
                    ldbNetrate = clsBALCommon.gobjclsFunction.ConvertToDouble(MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(ldbNetrate.ToString(), MiraVex.clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition).ToString());
                }
                else
                {
                    ldbNetrate = clsBALCommon.gobjclsFunction.ConvertToDouble(MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(ldbNetValue.ToString(), MiraVex.clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition).ToString());
                }

                // Monetary totals go through Moneyformat; quantity totals are round-tripped
                // through ConvertToInt, which keeps them as whole numbers.
                txtBuyValue.Text = (MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(ldbBuyValue.ToString(), MiraVex.clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition));
                txtBuyQty.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(lnBuyQty.ToString()).ToString();
                txtSellQty.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(lnSellQty.ToString()).ToString();
                txtSellValue.Text = (MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(ldbSellValue.ToString(), MiraVex.clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition));
                txtNetQty.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(lnNetQty.ToString()).ToString();
                txtNetValue.Text = (MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(ldbNetValue.ToString(), MiraVex.clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition));
                txtNetValueforSqrOff.Text = (MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(ldbNetValueSqrOff.ToString(), MiraVex.clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition));
                txtNetAvgRate.Text = (MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(ldbNetrate.ToString(), MiraVex.clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition));
                txtGrossQty.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(lnGrossQty.ToString()).ToString();
                txtGrossValue.Text = (MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(ldbGrossValue.ToString(), MiraVex.clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition));


                // Colours are chosen from the formatted text, so they follow the parsed value
                // shown to the user.
                if (MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtNetQty.Text.ToString()) < 0)
                {
                    txtNetQty.ForeColor = Color.Red;
                }
                else
                {
                    txtNetQty.ForeColor = Color.Blue;
                }
                if (MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtNetValue.Text.ToString()) < 0)
                {
                    txtNetValue.ForeColor = Color.Red;
                }
                else
                {
                    txtNetValue.ForeColor = Color.Blue;
                }
                if (MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtNetValueforSqrOff.Text.ToString()) < 0)
                {
                    txtNetValueforSqrOff.ForeColor = Color.Red;
                }
                else
                {
                    txtNetValueforSqrOff.ForeColor = Color.Blue;
                }
                // Sell totals are always red and buy totals always blue, whatever their sign.
                txtSellQty.ForeColor = Color.Red;
                txtSellValue.ForeColor = Color.Red;
                txtBuyQty.ForeColor = Color.Blue;
                txtBuyValue.ForeColor = Color.Blue;
            }
            catch (Exception ex)
            {
                // Any failure stops the remaining rows and the summary update, and is written to
                // the error log without being rethrown.
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Errorlogs, "frmNetPosition", "frmNetPosition_PopulateFormulae", ex, string.Empty, MiraVex.clsConstantsEnums.EnumCriticality.Normal, MiraVex.clsConstantsEnums.EnumRespOutputColor.Blue, String.Empty, MiraVex.clsConstantsEnums.EnumRequestType.Backoffice);
            }
        }

        /// <summary>
        /// Reads client code (column 2) and security id (column 4) from the active row and sends
        /// one fixed-layout request for them; the action buttons are disabled first and are not
        /// re-enabled after a successful send.
        /// </summary>
        private void SendMlbPositionReq()
        {
            try
            {
                byte[] Mlbrequest = null;
                InteractiveStructure.INT_MLB_VIEW_REQUEST objMlbReq = new InteractiveStructure.INT_MLB_VIEW_REQUEST();
                int nCurrentRowIndex = 0;
                nCurrentRowIndex = this.fpNetPosition_Sheet1.ActiveRowIndex;
                // Square-off, query, refresh and MLB-details buttons are disabled before any
                // validation.
                this.btnSquareOff.Enabled = false;
                this.btnQuery.Enabled = false;
                this.btnRefresh.Enabled = false;
                this.btnMlbDetails.Enabled = false;
                string strClientCode = fpNetPosition_Sheet1.GetText(nCurrentRowIndex, 2);
                string strSecurityId = fpNetPosition_Sheet1.GetText(nCurrentRowIndex, 4);
                // On a missing code or id, query, refresh and close are re-enabled; MLB details is
                // enabled and then disabled again, so it ends disabled, and square-off stays
                // disabled.
                if (strClientCode == String.Empty || strSecurityId == String.Empty)
                {
                    this.lblErrorMsg.Text = "Cannot get records for queried security";
                    this.btnQuery.Enabled = true;
                    this.btnRefresh.Enabled = true;
                    this.btnMlbDetails.Enabled = true;
                    this.btnClose.Enabled = true;
                    this.btnMlbDetails.Enabled = false;
                    return;
                }

                // Text fields are converted to char arrays padded with spaces; PadRight pads to at
                // least the given width and never shortens longer input.
                objMlbReq.intReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                objMlbReq.intReqHeader.Segment = "E".PadRight(1).ToCharArray();
                // The message length is the marshalled size of the whole structure, cast to Int16.
                objMlbReq.intReqHeader.MsgLength = (Int16)Marshal.SizeOf(objMlbReq);
                objMlbReq.intReqHeader.SeqNo = 0;
                objMlbReq.intReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.INS_REP_VERIFY_CLIENT_CONTRACT);
                
                objMlbReq.intReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                objMlbReq.intReqHeader.UserTypeOrLogInfoType = (clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray());
                // Client id is padded to 12 characters and contract id to 30.
                objMlbReq.ClientId = strClientCode.PadRight(12).ToCharArray();
                objMlbReq.ContractId = strSecurityId.PadRight(30).ToCharArray();
                // Twiddle is called on the filled structure before RawSerialize turns it into the
                // bytes passed to SendDataToOrs.
                objMlbReq.Twiddle();
                Mlbrequest = clsBALCommon.RawSerialize(objMlbReq);
                clsMain.gobjFrmMdi.SendDataToOrs(Mlbrequest);
            }
            catch (Exception exc)
            {
                // Send failures are logged with Emergency criticality; the disabled buttons are
                // not restored here.
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Errorlogs, "NetPosition", "SendMlbPositionReq", exc, "", MiraVex.clsConstantsEnums.EnumCriticality.Emergency, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Blue, "", MiraVex.clsConstantsEnums.EnumRequestType.Backoffice);
            }
        }
        #endregion

        #region oldcode
        /// <summary>
        /// Applies the stored form position through SettingsManager and then sets StartPosition,
        /// which WinForms reads only when the form is first shown.
        /// </summary>
        private void SetPosition()
        {
            SettingsManager.SetFormPosition(this, MiraVex.clsConstantsEnums.EnumFormPosition.Normal);
            this.StartPosition = FormStartPosition.CenterScreen;
        }
        #endregion

        #region eventhandler
        /// <summary>
        /// Records this form in the shared variable object each time it becomes active.
        /// </summary>
        private void frmNetPosition_Activated(object sender, EventArgs e)
        {
            RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ActiveForm = this;
        }

        /// <summary>
        /// Runs on the BackgroundWorker thread; the argument passed to RunWorkerAsync must be a
        /// clsClientQueries, or the cast throws and the catch logs it.
        /// </summary>
        private void bwNetPosition_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Errorlogs, "frmNetPosition bwNetPosition_DoWork ", " In bwNetPosition_DoWork " + System.DateTime.Now.ToString());
                // The query object is kept in the form field mobjQuery, so it stays reachable
                // after the worker finishes.
                mobjQuery = ((RaldeVia.MiraVex.clsClientQueries)(e.Argument));
                // An empty SortingList leaves the query's own sort list unchanged.
                if (SortingList != String.Empty)
                {
                    mobjQuery.sortlist = SortingList;
                }
                // Sets the shared query kind to FrmExchGainOrLoss before the part queries are
                // built.
                RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.Queries = RaldeVia.MiraVex.clsConstantsEnums.EnumQueries.FrmExchGainOrLoss;
                // Every segment gets the base net-position part; "ALL" adds the derivative,
                // commodity and currency parts, "D", "G" and "F" each add one of them, and any
                // other value keeps only the base part.
                if (mobjQuery.Segment == "ALL")
                {
                    mobjQuery.GetPartQueriesNetPosition();
                    mobjQuery.GetPartQueriesNetPositionDeriavative();
                    mobjQuery.GetPartQueriesNetPositionCommodity();
                    mobjQuery.GetPartQueriesNetPositionCurrency();
                }
                else if (mobjQuery.Segment == "D")
                {
                    mobjQuery.GetPartQueriesNetPosition();
                    mobjQuery.GetPartQueriesNetPositionDeriavative();
                }
                else if (mobjQuery.Segment == "G")
                {
                    mobjQuery.GetPartQueriesNetPosition();
                    mobjQuery.GetPartQueriesNetPositionCommodity();
                }
                else if (mobjQuery.Segment == "F")
                {
                    mobjQuery.GetPartQueriesNetPosition();
                    mobjQuery.GetPartQueriesNetPositionCurrency();
                }
                else
                {
                    mobjQuery.GetPartQueriesNetPosition();
                }

                // getOIRefId and ShowResultsNetPosition run after the part queries for the chosen
                // segment are built.
                mobjQuery.getOIRefId();
                mobjQuery.ShowResultsNetPosition();
            }
            catch (Exception ex)
            {
                // Because the exception is caught and logged here, the worker's completion event
                // does not receive it in its Error property.
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Errorlogs, "bwNetPosition_dowork", "bwNetPosition_dowork", ex, string.Empty, MiraVex.clsConstantsEnums.EnumCriticality.Normal, MiraVex.clsConstantsEnums.EnumRespOutputColor.Blue, string.Empty, MiraVex.clsConstantsEnums.EnumRequestType.Backoffice);
            }
        }
        #endregion
    }
}
