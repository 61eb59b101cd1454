/*
 * Fills a trades window for either a plain trade query (mobjQuery) or a spread query
 * (mobjSpreadQuery). It builds the form caption from the query's filters, writes buy and sell
 * quantity, value, average price and lot counts into text boxes, and lays the two grids out side
 * by side. Query callbacks that may arrive off the UI thread (isSucessFull,
 * isSucessFullSpreadPrevTrades) marshal onto it with Invoke. They then either call OpenPrevTrades
 * or OpenSpreadPrevTrades, which clear the error label and run ShowPreviousTrades or
 * ShowSpreadPreviousTrades, or they put the failure message in lblErrMsg. Each Show method builds
 * its caption first, then looks up the minimum market lot that turns quantities into lot counts,
 * and most methods here log exceptions instead of letting them reach the caller.
 */
using TormeDex;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer;
using System;
using System.Text;
using System.Windows.Forms;
using BRAVEREL = RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmPreviousTrades : Form
    {

        #region "Methods"

        /// <summary>
        /// Writes the spread totals into the buy and sell boxes from mobjSpreadQuery as it stands,
        /// so that object must already hold the finished query. The method only reads the query and
        /// changes no query state.
        /// </summary>
        public void ShowSpreadPreviousTrades()
        {

            try
            {
                // The caption is built first and inside its own try, so a failure there is logged
                // and the figures below are still filled.
                DisplayCaptionForSpreadOrders();
                // intMinVal is the minimum market lot. It stays 0 unless Symbol, ExpDt1 and
                // Instrument are all non-null and non-empty, and a 0 later skips every lot-count
                // box instead of dividing by zero.
                int intMinVal;

                if (mobjSpreadQuery.Symbol != null)
                {
                    if (mobjSpreadQuery.Symbol != string.Empty)
                    {
                        if (mobjSpreadQuery.ExpDt1 != null)
                        {
                            if (mobjSpreadQuery.ExpDt1 != string.Empty)
                            {
                                if (mobjSpreadQuery.Instrument != null)
                                {
                                    if (mobjSpreadQuery.Instrument != string.Empty)
                                    {
                                        // The first leg's expiry ExpDt1 is the date passed to the
                                        // lot lookup, together with the symbol and instrument.
                                        intMinVal = clsBALCommon.gobjclsFunction.getMinMktLot(mobjSpreadQuery.Symbol, mobjSpreadQuery.Instrument, mobjSpreadQuery.ExpDt1);
                                    }
                                    else
                                    {
                                        intMinVal = 0;
                                    }
                                }
                                else
                                {
                                    intMinVal = 0;
                                }
                            }
                            else
                            {
                                intMinVal = 0;
                            }
                        }
                        else
                        {
                            intMinVal = 0;
                        }
                    }
                    else
                    {
                        intMinVal = 0;
                    }
                }
                else
                {
                    intMinVal = 0;
                }
                // The lot count is quantity over lot size, truncated by the int cast: a quantity
                // of 35 with a lot of 10 gives 3.
                int intNoOfLots;

                // For BSP the sell side is filled before the buy side. Each side follows the same
                // steps: raw total quantity, raw total value, the value reformatted to the user's
                // decimal setting, the average price, then the lots.
                if (mobjSpreadQuery.SpreadType == "BSP")
                {
                    txtSellQty.Text = (mobjSpreadQuery.TotSellQty).ToString();
                    txtSellVal.Text = (mobjSpreadQuery.TotSellVal).ToString();
                    txtSellVal.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtSellVal.Text, clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                    // The average price is value divided by quantity, read back from the boxes
                    // just filled, then reformatted: a value of 1500 over a quantity of 30 gives
                    // 50. When either text is exactly "0", the average box is not written and
                    // keeps what it held before.
                    if (txtSellQty.Text != "0" && txtSellVal.Text != "0")
                    {
                        txtAvgSellPr.Text = (Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(txtSellVal.Text) / clsBALCommon.gobjclsFunction.ConvertToDouble(txtSellQty.Text)));
                        txtAvgSellPr.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtAvgSellPr.Text, clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                    }
                    // Skipped when no lot size was found, which leaves the lots box as it was.
                    if (intMinVal != 0)
                    {
                        intNoOfLots = (int)(mobjSpreadQuery.TotSellQty / intMinVal);
                        txtSellNoOfLots.Text = intNoOfLots.ToString();
                    }
                    txtBuyQty.Text = (mobjSpreadQuery.TotBuyQty).ToString();
                    txtBuyVal.Text = (mobjSpreadQuery.TotBuyVal).ToString();
                    txtBuyVal.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtBuyVal.Text, clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                    if (txtBuyQty.Text != "0" && txtBuyVal.Text != "0")
                    {
                        txtAvgBuyPr.Text = (Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(txtBuyVal.Text) / clsBALCommon.gobjclsFunction.ConvertToDouble(txtBuyQty.Text)));
                        txtAvgBuyPr.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtAvgBuyPr.Text, clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                    }
                    if (intMinVal != 0)
                    {
                        intNoOfLots = (int)(mobjSpreadQuery.TotBuyQty / intMinVal);
                        txtBuyNoOfLots.Text = intNoOfLots.ToString();
                    }


                }

                // This test is separate from the BSP one rather than an else-if, so a BSP spread
                // fails it and also runs the else branch below, which writes the same boxes again
                // from the same totals. For SSP the buy side is filled first.
                if (mobjSpreadQuery.SpreadType == "SSP")
                {
                    txtBuyQty.Text = (mobjSpreadQuery.TotBuyQty).ToString();
                    txtBuyVal.Text = (mobjSpreadQuery.TotBuyVal).ToString();
                    txtBuyVal.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtBuyVal.Text, clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                    if (txtBuyQty.Text != "0" && txtBuyVal.Text != "0")
                    {
                        txtAvgBuyPr.Text = (Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(txtBuyVal.Text) / clsBALCommon.gobjclsFunction.ConvertToDouble(txtBuyQty.Text)));
                        txtAvgBuyPr.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtAvgBuyPr.Text, clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                    }
                    if (intMinVal != 0)
                    {
                        intNoOfLots = (int)(mobjSpreadQuery.TotBuyQty / intMinVal);
                        txtBuyNoOfLots.Text = intNoOfLots.ToString();
                    }
                    txtSellQty.Text = (mobjSpreadQuery.TotSellQty).ToString();
                    txtSellVal.Text = (mobjSpreadQuery.TotSellVal).ToString();
                    txtSellVal.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtSellVal.Text, clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                    if (txtSellQty.Text != "0" && txtSellVal.Text != "0")
                    {
                        txtAvgSellPr.Text = (Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(txtSellVal.Text) / clsBALCommon.gobjclsFunction.ConvertToDouble(txtSellQty.Text)));
                        txtAvgSellPr.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtAvgSellPr.Text, clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                    }
                    if (intMinVal != 0)
                    {
                        intNoOfLots = (int)(mobjSpreadQuery.TotSellQty / intMinVal);
                        txtSellNoOfLots.Text = intNoOfLots.ToString();
                    }

                }
                else
                {
                    // Any type other than SSP, BSP included, comes here and fills buy, then sell.
                    txtBuyQty.Text = (mobjSpreadQuery.TotBuyQty).ToString();
                    txtBuyVal.Text = (mobjSpreadQuery.TotBuyVal).ToString();
                    txtBuyVal.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtBuyVal.Text, clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                    if (txtBuyQty.Text != "0" && txtBuyVal.Text != "0")
                    {
                        txtAvgBuyPr.Text = (Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(txtBuyVal.Text) / clsBALCommon.gobjclsFunction.ConvertToDouble(txtBuyQty.Text)));
                        txtAvgBuyPr.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtAvgBuyPr.Text, clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                    }
                    if (intMinVal != 0)
                    {
                        intNoOfLots = (int)(mobjSpreadQuery.TotBuyQty / intMinVal);
                        txtBuyNoOfLots.Text = intNoOfLots.ToString();
                    }
                    txtSellQty.Text = (mobjSpreadQuery.TotSellQty).ToString();
                    txtSellVal.Text = (mobjSpreadQuery.TotSellVal).ToString();
                    txtSellVal.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtSellVal.Text, clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                    if (txtSellQty.Text != "0" && txtSellVal.Text != "0")
                    {
                        txtAvgSellPr.Text = (Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(txtSellVal.Text) / clsBALCommon.gobjclsFunction.ConvertToDouble(txtSellQty.Text)));
                        txtAvgSellPr.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtAvgSellPr.Text, clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                    }
                    if (intMinVal != 0)
                    {
                        intNoOfLots = (int)(mobjSpreadQuery.TotSellQty / intMinVal);
                        txtSellNoOfLots.Text = intNoOfLots.ToString();
                    }
                }

            }
            catch (Exception ex)
            {
                // Exceptions are logged at low criticality and swallowed. Boxes written before the
                // failure keep their new values and the caller is not told.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FrontEnd, "ShowSpreadPreviousTrades", "ShowSpreadPreviousTrades", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Green, string.Empty, clsConstantsEnums.EnumRequestType.Critical);
            }

        }


        /// <summary>
        /// Fills the boxes for a plain trade query from mobjQuery. How many sides are written
        /// depends on BuySellInd: BUY only, SELL only, or both for any other value.
        /// </summary>
        public void ShowPreviousTrades()
        {
            // Starts at 0, so segment E, which skips the lookup entirely, never gets lot counts.
            int intMinVal = 0;
            try
            {

                // Building the caption also calls SelectSpreadRow, so that runs before any figure
                // below is written.
                DisplayFormCaption();
                // The lookup needs SecurityID, ExpDt and Instrument to be non-null and non-empty,
                // and any gap leaves the lot size at 0. The guards test SecurityID, while the
                // lookup itself is passed Symbol.
                if (mobjQuery.Segment != "E")
                {
                    if (mobjQuery.SecurityID != null)
                    {
                        if (mobjQuery.SecurityID != string.Empty)
                        {
                            if (mobjQuery.ExpDt != null)
                            {
                                if (mobjQuery.ExpDt != string.Empty)
                                {
                                    if (mobjQuery.Instrument != null)
                                    {
                                        if (mobjQuery.Instrument != string.Empty)
                                        {
                                            intMinVal = clsBALCommon.gobjclsFunction.getMinMktLot(mobjQuery.Symbol, mobjQuery.Instrument, mobjQuery.ExpDt);
                                        }
                                        else
                                        {
                                            intMinVal = 0;
                                        }
                                    }
                                    else
                                    {
                                        intMinVal = 0;
                                    }
                                }
                                else
                                {
                                    intMinVal = 0;
                                }
                            }
                            else
                            {
                                intMinVal = 0;
                            }
                        }
                        else
                        {
                            intMinVal = 0;
                        }
                    }
                    else
                    {
                        intMinVal = 0;
                    }
                }
                int intNoOfLots;


                // Only the buy boxes are written here, and the sell boxes keep their previous
                // text. In this branch the average is divided without a zero-quantity test and is
                // left unformatted.
                if (mobjQuery.BuySellInd == "BUY")
                {
                    txtBuyQty.Text = mobjQuery.TotBuyQty.ToString();
                    txtBuyVal.Text = mobjQuery.TotBuyVal.ToString();
                    txtBuyVal.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtBuyVal.Text, clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                    txtAvgBuyPr.Text = (Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(txtBuyVal.Text) / clsBALCommon.gobjclsFunction.ConvertToDouble(txtBuyQty.Text)));
                    if (mobjQuery.Segment != "E")
                    {
                        if (intMinVal != 0)
                        {
                            intNoOfLots = (int)(mobjQuery.TotBuyQty / intMinVal);
                            txtBuyNoOfLots.Text = intNoOfLots.ToString();
                        }
                    }
                }
                else if (mobjQuery.BuySellInd == "SELL")
                {
                    // Mirror of the BUY branch for the sell side only, with the same unguarded,
                    // unformatted average.
                    txtSellQty.Text = (mobjQuery.TotSellQty).ToString();
                    txtSellVal.Text = (mobjQuery.TotSellVal).ToString();
                    txtSellVal.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtSellVal.Text, clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                    txtAvgSellPr.Text = (Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(txtSellVal.Text) / clsBALCommon.gobjclsFunction.ConvertToDouble(txtSellQty.Text)));
                    if (mobjQuery.Segment != "E")
                    {
                        if (intMinVal != 0)
                        {
                            intNoOfLots = (int)(mobjQuery.TotSellQty / intMinVal);
                            txtSellNoOfLots.Text = intNoOfLots.ToString();
                        }
                    }
                }
                else
                {

                    // Any other indicator fills both sides. Each average is set to "0" when its
                    // quantity text is empty or "0", so both average boxes are always written and
                    // always go through Moneyformat. For example, a buy value of 900 with quantity
                    // 0 shows the formatted zero instead of a quotient.
                    txtBuyQty.Text = (mobjQuery.TotBuyQty).ToString();
                    txtBuyVal.Text = (mobjQuery.TotBuyVal).ToString();
                    txtBuyVal.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtBuyVal.Text, clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                    txtSellQty.Text = (mobjQuery.TotSellQty).ToString();
                    txtSellVal.Text = (mobjQuery.TotSellVal).ToString();
                    txtSellVal.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtSellVal.Text, clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                    if ((txtBuyQty.Text != string.Empty) && (txtBuyQty.Text != "0"))
                    {
                        txtAvgBuyPr.Text = (Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(txtBuyVal.Text) / clsBALCommon.gobjclsFunction.ConvertToDouble(txtBuyQty.Text)));
                    }
                    else
                    {
                        txtAvgBuyPr.Text = "0";
                    }
                    txtAvgBuyPr.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtAvgBuyPr.Text, clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                    if ((txtSellQty.Text != string.Empty) && (txtSellQty.Text != "0"))
                    {
                        txtAvgSellPr.Text = (Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(txtSellVal.Text) / clsBALCommon.gobjclsFunction.ConvertToDouble(txtSellQty.Text)));
                    }
                    else
                    {
                        txtAvgSellPr.Text = "0";
                    }
                    txtAvgSellPr.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtAvgSellPr.Text, clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                    // Both sides share the single lot size looked up above. Segment E never shows
                    // lot counts.
                    if (mobjQuery.Segment != "E")
                    {
                        if (intMinVal != 0)
                        {
                            intNoOfLots = (int)(mobjQuery.TotBuyQty / intMinVal);
                            txtBuyNoOfLots.Text = intNoOfLots.ToString();
                        }

                        if (intMinVal != 0)
                        {
                            intNoOfLots = (int)(mobjQuery.TotSellQty / intMinVal);
                            txtSellNoOfLots.Text = intNoOfLots.ToString();
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                // Logged and swallowed like the spread version, so the caller sees no error.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FrontEnd, "ShowPreviousTrades", "ShowPreviousTrades", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Green, string.Empty, clsConstantsEnums.EnumRequestType.Critical);
            }
        }

        /// <summary>
        /// Builds the window title for a spread query by appending phrases in a fixed order: spread
        /// type, the OI choice when gstrAFI is set, client, security, combined expiry, strike,
        /// option type, then today's date and the exchange. With no AFI, no client and no symbol it
        /// reads 'BSP Spread Trades  For All Clients And  For All Securities And  as on
        /// &lt;date&gt; for &lt;exchange&gt; Exch.'
        /// </summary>
        private void DisplayCaptionForSpreadOrders()
        {
            StringBuilder sbCaption = new StringBuilder();

            try
            {
                sbCaption.Append(mobjSpreadQuery.SpreadType + " Spread Trades ");
                // OI phrases appear only when the global gstrAFI flag is on. An OMSType other than
                // ALL or OMS adds nothing.
                if (clsVariables.gstrAFI)
                {
                    if (mobjSpreadQuery.OMSType == "ALL")
                        sbCaption.Append(" Of All OI and");
                    else if (mobjSpreadQuery.OMSType == "OMS")
                        sbCaption.Append(" For OI Number " + mobjSpreadQuery.InternalRefID.ToString() + " And ");
                }

                // An empty ClientID means all clients. Otherwise the client's name is looked up
                // and shown after the ID. A null ClientID does not equal the empty string, so it
                // takes the lookup branch.
                if (mobjSpreadQuery.ClientID == string.Empty)
                    sbCaption.Append(" For All Clients And ");
                else
                    sbCaption.Append(" For Client " + mobjSpreadQuery.ClientID + " " + clsBALCommon.gobjclsValidation.GetClientname(mobjSpreadQuery.ClientID) + " And ");

                // Both branches show the same columns, including the expiry column; only the
                // caption text differs.
                if (mobjSpreadQuery.Symbol == string.Empty || mobjSpreadQuery.Symbol == null)
                {
                    SetVisibleFields(true);
                    fpSpreadBuy_Sheet1.Columns[colTrdORD_EXP_DATE].Visible = true;
                    fpSpreadSell_Sheet1.Columns[colTrdORD_EXP_DATE].Visible = true;
                    sbCaption.Append(" For All Securities And ");
                }
                else
                {
                    SetVisibleFields(true);
                    fpSpreadBuy_Sheet1.Columns[colTrdORD_EXP_DATE].Visible = true;
                    fpSpreadSell_Sheet1.Columns[colTrdORD_EXP_DATE].Visible = true;
                    sbCaption.Append(" For Security " + mobjSpreadQuery.Symbol + " ");
                }
                // The combined expiry is shown unless it is empty or equals the literal tested
                // here.
                if (mobjSpreadQuery.CombExpDt != string.Empty && mobjSpreadQuery.CombExpDt.Trim() != null && mobjSpreadQuery.CombExpDt.Trim() != "01JAN-01JAN1")
                    sbCaption.Append(mobjSpreadQuery.CombExpDt + " ");
                // A strike of 0 is left out of the caption.
                if (mobjSpreadQuery.StrikePrice.ToString() != string.Empty)
                {
                    if (mobjSpreadQuery.StrikePrice.ToString() != null && mobjSpreadQuery.StrikePrice != 0)
                        sbCaption.Append(mobjSpreadQuery.StrikePrice.ToString() + " ");
                }
                // An option type that is empty, null or XX is left out.
                if (mobjSpreadQuery.OptType != string.Empty && mobjSpreadQuery.OptType != null && mobjSpreadQuery.OptType != "XX")
                    sbCaption.Append(mobjSpreadQuery.OptType + " ");
                // The date comes from the local clock in dd-MMM-yyyy form, so the title shows when
                // it was built, not when the query ran.
                sbCaption.Append(" as on " + DateTime.Now.ToString("dd-MMM-yyyy") + " for " + mobjSpreadQuery.Exchange + " Exch.");
                this.Text = sbCaption.ToString();
            }

            catch (Exception ex)
            {
                // On failure the title keeps its previous text, because this.Text is set only at
                // the end. The log label is the same one DisplayFormCaption uses.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FrontEnd, "frmPendingOrders-DisplayFormCaption", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Green, string.Empty, clsConstantsEnums.EnumRequestType.Critical);
            }
        }

        /// <summary>
        /// Builds the title for a plain trade query, starting with 'Trades' and adding the filter
        /// phrases in the same order as the spread version. It then selects a grid row through
        /// SelectSpreadRow.
        /// </summary>
        private void DisplayFormCaption()
        {
            StringBuilder sbCaption = new StringBuilder();

            try
            {

                sbCaption.Append("Trades ");

                if (clsVariables.gstrAFI)
                {

                    if (mobjQuery.OMSType == "ALL")
                        sbCaption.Append(" Of All OI and");
                    else if (mobjQuery.OMSType == "OMS")
                        sbCaption.Append(" For OI Number " + mobjQuery.InternalRefID.ToString() + " And ");

                }

                if (mobjQuery.ClientID == string.Empty)
                    sbCaption.Append(" For All Clients And ");
                else
                    sbCaption.Append(" For Client " + mobjQuery.ClientID + " " + clsBALCommon.gobjclsValidation.GetClientname(mobjQuery.ClientID) + " And ");



                // With no symbol, an OMS query still gets ' For Security ' followed by the empty
                // or null symbol. Any other OMS type gets the all-securities phrase.
                if (mobjQuery.Symbol == string.Empty || mobjQuery.Symbol == null)
                {
                    SetVisibleFields(true);
                    if (mobjQuery.OMSType == "OMS")
                    {
                        sbCaption.Append(" For Security " + mobjQuery.Symbol + " And ");
                    }
                    else
                    {
                        sbCaption.Append(" For All Securities And ");
                    }
                }
                else
                {
                    // Both branches below append the same text, so the OMSType test does not
                    // change the caption here.
                    SetVisibleFields(true);
                    if (mobjQuery.OMSType == "Non-OMS")
                    {
                        sbCaption.Append(" For Security " + mobjQuery.Symbol + " And ");
                    }
                    else
                    {
                        sbCaption.Append(" For Security " + mobjQuery.Symbol + " And ");
                    }
                }

                // ExpDt is checked for null before trimming, and a blank or whitespace-only expiry
                // is left out.
                if (mobjQuery.ExpDt != null && mobjQuery.ExpDt.Trim() != string.Empty)
                {
                    sbCaption.Append(" Expiry date " + mobjQuery.ExpDt + " ");
                }
                // The strike is shown only when it is non-zero and its text is not -0.01.
                if (mobjQuery.StrikePrice.ToString() != string.Empty)
                {
                    if (mobjQuery.StrikePrice.ToString() != null && mobjQuery.StrikePrice != 0)
                    {
                        if (mobjQuery.StrikePrice.ToString() != "-0.01")
                        {
                            sbCaption.Append(" Strike Price " + mobjQuery.StrikePrice.ToString() + " ");
                        }
                    }
                }
                if ((mobjQuery.OptType != string.Empty) && (mobjQuery.OptType != null) && mobjQuery.OptType != "XX")
                {
                    sbCaption.Append("Option Type " + mobjQuery.OptType + " ");
                }
                // Unlike the spread title, this one ends with 'For Exchange' followed by the
                // exchange.
                sbCaption.Append(" As On " + DateTime.Now.ToString("dd-MMM-yyyy") + " For Exchange " + mobjQuery.Exchange);
                this.Text = sbCaption.ToString();
                // Runs only when the title was built without error, because an exception jumps
                // straight to the catch.
                SelectSpreadRow();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FrontEnd, "frmPendingOrders-DisplayFormCaption", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Green, string.Empty, clsConstantsEnums.EnumRequestType.Critical);
            }
        }

        // Set spreads position
        private void SetSpreadPosition()
        {
            // Cuts each grid to half its current width, puts the sell grid against the right edge
            // of the buy grid, and moves each sell label and box 5 pixels below its buy
            // counterpart. Widths are read from the current sizes, so every call halves them
            // again.
            int intSpreadBuyW = fpSpreadBuy.Width;
            int intSpreadSellW = fpSpreadSell.Width;

            fpSpreadBuy.Width = fpSpreadBuy.Width - intSpreadBuyW / 2;
            fpSpreadSell.Width = fpSpreadSell.Width - intSpreadSellW / 2;

            fpSpreadSell.Left = fpSpreadBuy.Right;
            fpSpreadSell.Top = fpSpreadBuy.Top;

            lblSellQty.Top = lblBuyQty.Bottom + 5;
            lblSellQty.Left = lblBuyQty.Left;

            txtSellQty.Top = txtBuyQty.Bottom + 5;
            txtSellQty.Left = txtBuyQty.Left;

            lblAvgSellPr.Top = lblAvgBuyPr.Bottom + 5;
            lblAvgSellPr.Left = lblAvgBuyPr.Left;

            txtAvgSellPr.Top = txtAvgBuyPr.Bottom + 5;
            txtAvgSellPr.Left = txtAvgBuyPr.Left;

            lblSellValue.Top = lblBuyValue.Bottom + 5;
            lblSellValue.Left = lblBuyValue.Left;

            txtSellVal.Top = txtBuyVal.Bottom + 5;
            txtSellVal.Left = txtBuyVal.Left;

            // Lot fields are shown in spread mode, or for a plain query whose instrument is not
            // EQUITY. If spread mode is off and mobjQuery is null, they keep their current
            // visibility.
            if (clsBALCommon.gobjclsVariable.IsSpreadPreviousTrades)
            {
                lblBuyNoOfLots.Visible = true;
                lblSellNoOfLots.Visible = true;
              
                    lblSellNoOfLots.Top = lblBuyNoOfLots.Bottom + 5;
                    lblSellNoOfLots.Left = lblBuyNoOfLots.Left;

                    txtBuyNoOfLots.Visible = true;
                    txtSellNoOfLots.Visible = true;

                    txtSellNoOfLots.Top = txtBuyNoOfLots.Bottom + 5;
                    txtSellNoOfLots.Left = txtBuyNoOfLots.Left;
            }
            else if (mobjQuery != null)
            {
                if (mobjQuery.Instrument != "EQUITY")
                {
                    lblBuyNoOfLots.Visible = true;
                    lblSellNoOfLots.Visible = true;
                    lblSellNoOfLots.Top = lblBuyNoOfLots.Bottom + 5;
                    lblSellNoOfLots.Left = lblBuyNoOfLots.Left;

                    txtBuyNoOfLots.Visible = true;
                    txtSellNoOfLots.Visible = true;

                    txtSellNoOfLots.Top = txtBuyNoOfLots.Bottom + 5;
                    txtSellNoOfLots.Left = txtBuyNoOfLots.Left;
                }
            }

            // The button panel goes just under the last stacked box. The form height then drops by
            // the sell grid's height and the panel's height, less 16: a 600-pixel form with a
            // 200-pixel grid and a 40-pixel panel becomes 376.
            pnlButtons.Top = txtSellVal.Bottom + 5;

            this.Height = this.Height - fpSpreadSell.Height - pnlButtons.Height + 16;

            // Two 800-pixel grids, halved to 400 each, give a form width of 400 + 400 + 22 = 822.
            this.Width = fpSpreadSell.Width + fpSpreadBuy.Width + 22;

        }

        // Set Visible Fields
        private void SetVisibleFields(bool visibleFields)
        {
            // Sets the same six columns on both grids, so the buy and sell sheets stay aligned.
            // The callers shown here always pass true.
            fpSpreadBuy_Sheet1.Columns[colTrdORD_INSTR].Visible = visibleFields;
            fpSpreadSell_Sheet1.Columns[colTrdORD_INSTR].Visible = visibleFields;

            fpSpreadBuy_Sheet1.Columns[colTrdORD_OPTTYPE].Visible = visibleFields;
            fpSpreadSell_Sheet1.Columns[colTrdORD_OPTTYPE].Visible = visibleFields;

            fpSpreadBuy_Sheet1.Columns[colTrdORD_EXP_DATE].Visible = visibleFields;
            fpSpreadSell_Sheet1.Columns[colTrdORD_EXP_DATE].Visible = visibleFields;

            fpSpreadBuy_Sheet1.Columns[colTrdORD_STRIKEPRICE].Visible = visibleFields;
            fpSpreadSell_Sheet1.Columns[colTrdORD_STRIKEPRICE].Visible = visibleFields;

            fpSpreadBuy_Sheet1.Columns[colTrdORD_SYMBOL].Visible = visibleFields;
            fpSpreadSell_Sheet1.Columns[colTrdORD_SYMBOL].Visible = visibleFields;

            fpSpreadBuy_Sheet1.Columns[colTrdORD_TM_EMM_MKT_TYPE].Visible = visibleFields;
            fpSpreadSell_Sheet1.Columns[colTrdORD_TM_EMM_MKT_TYPE].Visible = visibleFields;
        }

        //Save SPread Buy Settings
        private void saveBuySpreadSettings()
        {
            try
            {
                // Saves the buy grid's column layout under 'PreviousTrades', then persists the
                // settings store. The sell grid uses its own key, so the two layouts are stored
                // apart.
                SettingsManager.SaveFarPointColumnSettting(fpSpreadBuy_Sheet1, "PreviousTrades");
                SettingsManager.SaveSettings();
            }
            catch (Exception ex)
            {
                // A failure is logged and not rethrown, so the caller carries on.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FrontEnd, "frmPreviousTrades",
                    "saveBuySpreadSettings", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                    clsConstantsEnums.EnumRequestType.Critical);
            }
        }

        //Save SPread Sell Settings
        private void saveSellSpreadSettings()
        {
            try
            {
                // Same steps as the buy version, keyed 'PreviousTrades_Sell'.
                SettingsManager.SaveFarPointColumnSettting(fpSpreadSell_Sheet1, "PreviousTrades_Sell");
                SettingsManager.SaveSettings();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FrontEnd, "frmPreviousTrades",
                    "saveSellSpreadSettings", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                    clsConstantsEnums.EnumRequestType.Critical);
            }
        }

        /// <summary>
        /// Callback for the plain query. It first re-invokes itself on the UI thread when called
        /// from another thread, then shows the trades or writes the message.
        /// </summary>
        private void isSucessFull(bool isVal, string msg)
        {
            // Invoke is synchronous: the calling thread waits while the UI thread runs this method
            // again with the same arguments. The return keeps the rest from running off the UI
            // thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new delNoDataFound(isSucessFull), new object[] { isVal, msg });
                return;
            }
            if (isVal)
            {
                // Already on the UI thread here, so OpenPrevTrades skips its own Invoke and runs
                // directly.
                OpenPrevTrades();
            }
            else
            {
                // On failure the message replaces the label text, and the boxes keep their
                // previous figures.
                lblErrMsg.Text = msg;
            }
            // This line runs on the UI thread, after OpenPrevTrades has returned.
            btnRefresh.Enabled = true;
        }

        /// <summary>
        /// Can be called from any thread, and off the UI thread it re-invokes itself synchronously.
        /// Clearing the label before showing means a success hides any earlier failure message.
        /// </summary>
        private void OpenPrevTrades()
        {
            if (InvokeRequired)
            {
                this.Invoke(new delOpenPrevTrades(OpenPrevTrades));
                return;
            }
            lblErrMsg.Text = string.Empty;
            this.ShowPreviousTrades();
        }

        /// <summary>
        /// Spread counterpart of isSucessFull, using the same Invoke pattern with the arguments
        /// passed again.
        /// </summary>
        private void isSucessFullSpreadPrevTrades(bool isVal, string msg)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new delNoDataFound(isSucessFullSpreadPrevTrades), new object[] { isVal, msg });
                return;
            }
            if (isVal)
            {
                OpenSpreadPrevTrades();
            }
            else
            {
                lblErrMsg.Text = msg;
            }
            // These run on the UI thread.
            btnRefresh.Enabled = true;
            // Only the spread path re-enables btnConvert; the plain callback leaves it unchanged.
            btnConvert.Enabled = true;
        }

        /// <summary>
        /// Same as OpenPrevTrades, but shows spread results through ShowSpreadPreviousTrades.
        /// </summary>
        private void OpenSpreadPrevTrades()
        {
            if (InvokeRequired)
            {
                this.Invoke(new delOpenSpreadPreviousTrades(OpenSpreadPrevTrades));
                return;
            }
            lblErrMsg.Text = string.Empty;
            this.ShowSpreadPreviousTrades();
        }
        #endregion
    }
}
