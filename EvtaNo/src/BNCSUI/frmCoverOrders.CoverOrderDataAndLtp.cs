/*
 * Validates typing in a cover or trailing order form, steps prices by a tick size, fills the form
 * from an order book snapshot for modification, and sends a last-traded-price request. The key
 * handlers read the segment code for the selected instrument through GetSegment on cboInstrument's
 * text, so the instrument must be set before they run. That code chooses the decimal limit and the
 * tick size. PopulateCoverOrderData writes controls and form fields such as mobjOrder, ordSerNum
 * and minLot, then may call SendOrderTrailReq. SendLtpReq validates the security from the form's
 * fields, fills a fixed-layout request structure, serializes it and passes the bytes to the main
 * MDI form's SendDataToOrs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using InteractiveLib = RaldeVia.BRAVERELComponentLayer.InteractiveLib;

namespace EvtaNo.BNCSUI
{
    public partial class frmCoverOrders : System.Windows.Forms.Form
    {
        /// <summary>
        /// Decides whether a typed character reaches the trail amount box by setting e.Handled,
        /// where true drops the key. Digits, the decimal point and backspace pass the first gate;
        /// anything else beeps. The length rules only run once the text already holds a decimal
        /// point.
        /// </summary>
        private void txtTrailAmt_KeyPress_1(object sender, KeyPressEventArgs e)
                    //Validation To Allow Only 12 Digits in Stop Loss Amt Text
        {
            try
            {
                // Accepts codes 48 to 57 (digits), 46 (decimal point) and 8 (backspace); && binds
                // tighter than ||, so the digit range test groups as intended.
                if (Strings.Asc(e.KeyChar) >= 48 && (e.KeyChar <= 57) || (Strings.Asc(e.KeyChar) == 46) || (Strings.Asc(e.KeyChar) == 8))
                {
                    // Without a decimal point in the text, no further rule runs and the key is
                    // accepted, so the integer-part limit is only checked from here on.
                    if (txtTrailAmt.Text.Contains("."))
                    {
                        // Drops a second decimal point, so the text keeps at most one.
                        if (e.KeyChar == System.Convert.ToChar("."))
                        {
                            e.Handled = true;
                        }

                        // Segment "F" allows four decimals and all other segments two; both
                        // branches share the same 12-digit integer-part rule.
                        if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] == "F")
                        {
                            // Index 1 exists because the text contains a point. For example,
                            // "12.3456" with the caret at the end has four decimals, so a new
                            // digit is dropped unless the whole text is selected and will be
                            // replaced.
                            if ((txtTrailAmt.Text.Split(System.Convert.ToChar("."))[1].Length >= 4)
                                && (txtTrailAmt.SelectedText.Length != txtTrailAmt.Text.Length))
                            {
                                // With part of the text selected, the typed digit replaces the
                                // selection, so it is let through; a point is still dropped.
                                if (txtTrailAmt.SelectionLength > 0 & e.KeyChar != System.Convert.ToChar("."))
                                {
                                    e.Handled = false;
                                }
                                else
                                {
                                    e.Handled = true;
                                }
                            }
                            // When the caret sits in the integer part, this check has the final
                            // say over the decimal-length rule above. For example, with "12.3456"
                            // and the caret at 1, typing 5 is first dropped, then let through
                            // here, because the digit lands before the point and the integer part
                            // has only 2 digits.
                            if (txtTrailAmt.SelectionStart <= txtTrailAmt.Text.Split(System.Convert.ToChar("."))[0].Length & e.KeyChar != System.Convert.ToChar("."))
                            {
                                // The integer part can grow up to 12 digits; at 12 digits a key is
                                // accepted only when a selection will be replaced.
                                if (txtTrailAmt.Text.Split(System.Convert.ToChar("."))[0].Length < 12 | txtTrailAmt.SelectionLength > 0)
                                {
                                    e.Handled = false;
                                }
                                else
                                {
                                    e.Handled = true;
                                }
                            }
                        }
                        else
                        {
                            // Same rule as the four-decimal branch with a two-decimal limit. For
                            // "12.34" with the caret at the end, typing 5 is dropped and nothing
                            // later re-allows it, because the caret (5) is past the integer part
                            // (2).
                            if ((txtTrailAmt.Text.Split(System.Convert.ToChar("."))[1].Length >= 2)
                                && (txtTrailAmt.SelectedText.Length != txtTrailAmt.Text.Length))
                            {
                                if (txtTrailAmt.SelectionLength > 0 & e.KeyChar != System.Convert.ToChar("."))
                                {
                                    e.Handled = false;
                                }
                                else
                                {
                                    e.Handled = true;
                                }
                            }
                            if (txtTrailAmt.SelectionStart <= txtTrailAmt.Text.Split(System.Convert.ToChar("."))[0].Length & e.KeyChar != System.Convert.ToChar("."))
                            {
                                if (txtTrailAmt.Text.Split(System.Convert.ToChar("."))[0].Length < 12 | txtTrailAmt.SelectionLength > 0)
                                {
                                    e.Handled = false;
                                }
                                else
                                {
                                    e.Handled = true;
                                }
                            }
                        }
                        if (txtTrailAmt.SelectionStart <= txtTrailAmt.Text.Split(System.Convert.ToChar("."))[0].Length & e.KeyChar != System.Convert.ToChar("."))
                        {
                            if (txtTrailAmt.Text.Split(System.Convert.ToChar("."))[0].Length < 12 | txtTrailAmt.SelectionLength > 0)
                            {
                                e.Handled = false;
                            }
                            else
                            {
                                e.Handled = true;
                            }
                        }

                        // Backspace overrides every rejection above, so the user can always delete
                        // even when a length limit is reached.
                        if (e.KeyChar == 8)
                        {
                            e.Handled = false;
                        }
                    }
                }
                else
                {
                    //Beep To Indicate Error
                    Interaction.Beep();
                    // Setting Handled to true keeps the rejected character out of the text box.
                    e.Handled = true;
                }
            }
            catch (Exception exc)
            {
                // On an exception, e.Handled keeps whatever value was set before the failure, and
                // the error is only logged.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.USERLOGOUT, "frmCoverOrders", 
                            "txtTrailAmt_KeyPress_1", exc);
            }
        }

        /// <summary>
        /// Up and Down keys step the leg 2 price by one tick of the instrument's segment and
        /// rewrite the text rounded to that segment's decimals. Other keys and a disabled box leave
        /// the text unchanged.
        /// </summary>
        private void txtTrlLeg2Price_KeyDown(object sender, KeyEventArgs e)
                                    //To Handle Up, Down Key for Leg2Price.
        {
            try
            {
                // Clears any earlier error message on every key press, including keys that do not
                // change the price.
                lblErrMsg.Text = "";
                if (txtTrlLeg2Price.Enabled == true)
                {
                    if ((e.KeyCode == Keys.Up) || (e.KeyCode == Keys.Down))
                    {

                        double temp = 0;
                        double result;
                        if (e.KeyCode == Keys.Down)
                        {
                            // Down does nothing on an empty box or the exact text "0"; other text
                            // that parses to zero is guarded by the check below.
                            if (txtTrlLeg2Price.Text != "" && txtTrlLeg2Price.Text != "0")
                            {
                                // When parsing fails, temp becomes 0, so the non-negative check
                                // below blocks the step as long as the tick is positive.
                                double.TryParse(txtTrlLeg2Price.Text, out temp);
                                if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] == "E")
                                {
                                    // A step is taken only if the result stays at or above zero.
                                    // For example, with a tick of 0.05, "0.03" stays as it is,
                                    // while "100.00" becomes "99.95".
                                    if (temp - clsBALCommon.gobjclsVariable.TickSizeEquity >= 0)
                                    {
                                        result = temp - clsBALCommon.gobjclsVariable.TickSizeEquity;
                                        txtTrlLeg2Price.Text = result.ToString("f2");
                                    }
                                }
                                else if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] == "D")
                                {
                                    if (temp - clsBALCommon.gobjclsVariable.TickSizeDerivative >= 0)
                                    {
                                        result = temp - clsBALCommon.gobjclsVariable.TickSizeDerivative;
                                        txtTrlLeg2Price.Text = result.ToString("f2");
                                    }
                                }
                                else if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] == "F")
                                {
                                    if (temp - clsBALCommon.gobjclsVariable.TickSizeCDX >= 0)
                                    {
                                        result = temp - clsBALCommon.gobjclsVariable.TickSizeCDX;
                                        txtTrlLeg2Price.Text = result.ToString("f4");
                                    }
                                }
                            }
                        }
                        else if (e.KeyCode == Keys.Up)
                        {
                            // Up has no empty-text guard; unparsable or empty text counts as 0, so
                            // the first press gives one tick, such as "0.05" for a tick of 0.05.
                            double.TryParse(txtTrlLeg2Price.Text, out temp);
                            // Going up, "F" uses the CDX tick with four decimals, "E" the equity
                            // tick and every other segment the derivative tick, with two decimals.
                            if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] == "F")
                            {
                                result = temp + clsBALCommon.gobjclsVariable.TickSizeCDX;
                                txtTrlLeg2Price.Text = result.ToString("f4");
                            }
                            else
                            {
                                result = temp + (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] == "E" ? clsBALCommon.gobjclsVariable.TickSizeEquity : clsBALCommon.gobjclsVariable.TickSizeDerivative);
                                txtTrlLeg2Price.Text = result.ToString("f2");
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Failures are logged under a method name that differs from this handler's name,
                // so search the logs for that text.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.USERLOGOUT, "frmCoverOrders",
                            "frmCoverOrders_txtTrgrPrice_KeyDown", exc);
            }
        }

        #region "Modify (Pop-Up Window) By Traders"
        /// <summary>
        /// Populate the order parameters( order entry form ) OnClick Modify  functionality on the order book.
        /// </summary>
        /// <param name="mobjOrderSnapshot">Order Snapshot</param>
        public void PopulateCoverOrderData(RaldeVia.MiraVex.OrderSnapshot mobjOrderSnapshot)
        {
            try
            {
                // Only the codes B/BUY and S/SELL are mapped; any other value leaves cboBuySell as
                // it was.
                switch (mobjOrderSnapshot.buySell)
                {
                    case "B":
                    case "BUY":
                        cboBuySell.Text = "BUY";
                        break;

                    case "S":
                    case "SELL":
                        cboBuySell.Text = "SELL";
                        break;
                }

                cboExchId.Text = mobjOrderSnapshot.exch;
                // These two fields record that the form was filled from an order book row and
                // which exchange that row came from.
                isDataFromOrderBook = true;
                exchFromOrderBook = mobjOrderSnapshot.exch;

                // The instrument is set early because every later GetSegment lookup uses
                // cboInstrument's text.
                cboInstrument.Text = mobjOrderSnapshot.instrument;
                cboBookType.Text = mobjOrderSnapshot.book;
                txtSecurityId.Text = mobjOrderSnapshot.securityId;


                // A null expiry, strike or option type leaves the control's current text
                // unchanged, not cleared.
                if (!(mobjOrderSnapshot.expDt == null))
                {
                    txtExpDate.Text = mobjOrderSnapshot.expDt;
                }

                if (!(mobjOrderSnapshot.strPrice == null))
                {
                    txtStkPrc.Text = mobjOrderSnapshot.strPrice;
                }

                if (!(mobjOrderSnapshot.opt == null))
                {
                    cboOptType.Text = mobjOrderSnapshot.opt;
                }

                txtQty.Text = mobjOrderSnapshot.quantity;
                txtTrlLeg1Price.Text = mobjOrderSnapshot.price;

                // Segment "D" formats the leg 1 price to 2 decimals and "F" to 4; other segments
                // keep the snapshot text as it came.
                if (mobjOrderSnapshot.instrument != null)
                {
                    if (clsBALCommon.gobjclsVariable.GetSegment[mobjOrderSnapshot.instrument.ToString()] == "D")
                    {
                        txtTrlLeg1Price.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtTrlLeg1Price.Text.ToString(), 2);
                    }
                    else if (clsBALCommon.gobjclsVariable.GetSegment[mobjOrderSnapshot.instrument.ToString()] == "F")
                    {
                        txtTrlLeg1Price.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtTrlLeg1Price.Text.ToString(), 4);
                    }
                }
                // The trigger price is set raw here and formatted again further down once the
                // segment decimals are applied.
                txtTrlTgPrice.Text = mobjOrderSnapshot.trgPrice;
                if (!(mobjOrderSnapshot.ordType == null))
                {
                    cboLeg1ValidTill.Text = mobjOrderSnapshot.ordType;
                }

                // The snapshot code "NC" is shown as "CLI"; any other code is copied as it is.
                if (mobjOrderSnapshot.proCli == "NC")
                {
                    cboProClient.Text = "CLI";
                }
                else
                {
                    cboProClient.Text = mobjOrderSnapshot.proCli;
                }

                // InitializeProCli gets the combo by ref and is given the instrument and exchange,
                // and "ALL" is removed from its items after it runs.
                clsBALCommon.gobjclsFunction.InitializeProCli(ref cboProClient, cboInstrument.Text.ToString(), cboExchId.Text);

                //Only for Normal Order
                if (cboProClient.Items.Contains("ALL"))
                {
                    cboProClient.Items.Remove("ALL");
                }


                // In modify mode the first letter of proCli decides the display. "C" looks up the
                // client type, "W" leaves things unchanged, and anything else shows PRO and swaps
                // the client ID for its account code. An empty proCli makes Substring throw, which
                // ends the method in the catch block.
                if (mobjOrder.TrailingOrderMode == clsOrderEntry.EnumOrderMode.MODIFY)
                {
                    txtClientId.Text = mobjOrderSnapshot.clientId;

                    if (mobjOrderSnapshot.proCli.Substring(0, 1) == "C")
                    {
                        string clientType = clsBALCommon.gobjclsValidation.GetClientType(txtClientId.Text);
                        if (clientType == "FI")
                        {
                            cboProClient.Text = "FI";
                        }
                        else if (clientType == "NC")
                        {
                            cboProClient.Text = "CLI";
                        }
                    }
                    else if (mobjOrderSnapshot.proCli.Substring(0, 1) != "W")
                    {
                        cboProClient.Text = "PRO";
                        txtClientId.Text = clsBALCommon.gobjclsValidation.GetAccCode(txtClientId.Text);
                    }
                }
                
                // Outside modify mode, the client ID is copied straight from the snapshot when it
                // is not null.
                if(mobjOrderSnapshot.clientId != null && mobjOrder.TrailingOrderMode != clsOrderEntry.EnumOrderMode.MODIFY)
                {
                    txtClientId.Text = mobjOrderSnapshot.clientId;
                }

                //Open the ProductID combbox for NRI clients for ORS Comm Type and ClientID accourding to 
                string clientType1 = clsBALCommon.gobjclsFunction.GetClientType(txtClientId.Text.Trim());
                // The product list is rebuilt for the client. NRI clients (type "NR", or the
                // shared gstrOWSClientType is "NR") get a privilege set for segment "E" on EQUITY
                // and "D" otherwise. All other clients get an empty privilege structure.
                if (cboInstrument.Text == "EQUITY")
                {
                    if (clientType1 == "NR" || (clsVariables.gstrOWSClientType=="NR"))
                    {
                        InteractiveLib.InteractiveStructure.ProductPrivilage tpp = clsBALCommon.gobjclsFunction.InitializeProductPrivForNRI("E", cboExchId.Text.Trim(), cboBuySell.Text.Trim());
                        clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProductID, tpp, cboInstrument.Text.ToString(), cboBuySell.Text.Trim(), cboExchId.Text.Trim(), clientType1);
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProductID, new InteractiveLib.InteractiveStructure.ProductPrivilage(), cboInstrument.Text.ToString(), cboBuySell.Text.Trim(), cboExchId.Text.Trim(), ""); //cboInstrument
                    }
                }
                else
                {
                    //UAT:10612
                    if (clientType1 == "NR" || (clsVariables.gstrOWSClientType == "NR"))
                    {
                        InteractiveLib.InteractiveStructure.ProductPrivilage tpp = clsBALCommon.gobjclsFunction.InitializeProductPrivForNRI("D", cboExchId.Text.Trim(), cboBuySell.Text.Trim());
                        clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProductID, tpp, cboInstrument.Text.ToString(), cboBuySell.Text.Trim(), cboExchId.Text.Trim(), clientType1);
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProductID, new InteractiveLib.InteractiveStructure.ProductPrivilage(), cboInstrument.Text.ToString(), cboBuySell.Text.Trim(), cboExchId.Text.Trim(), "");
                    }
                }
                // PLEDGE-SELL and ENCASH are removed after the list is built, so they are never
                // offered when modifying this order.
                if(cboProductID.Items.Contains("PLEDGE-SELL"))
                {
                    cboProductID.Items.Remove("PLEDGE-SELL");
                }
                if (cboProductID.Items.Contains("ENCASH"))
                {
                    cboProductID.Items.Remove("ENCASH");
                }

                //End

                if (!string.IsNullOrEmpty(mobjOrderSnapshot.custId))
                {
                    txtCustId.Text = mobjOrderSnapshot.custId;
                }

                // The minimum lot is found through the option or future lookups. It is 0 when the
                // security ID or expiry is empty, and instruments in neither lookup leave minLot
                // as it was.
                if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstrument.Text])
                {
                    if (txtSecurityId.Text == string.Empty || txtExpDate.Text == string.Empty)
                    {
                        minLot = 0;
                    }
                    else
                    {
                        // The expiry text is parsed with the current culture and rebuilt as a
                        // zero-padded day/month/four-digit year; day 5 of month 3 gives "05/03/"
                        // followed by the year.
                        DateTime time = System.Convert.ToDateTime(txtExpDate.Text).Date;
                        string expDt = time.Day.ToString("00") + "/" + time.Month.ToString("00") + "/" + time.Year;
                        minLot = clsBALCommon.gobjclsFunction.getMinMktLot(txtSecurityId.Text, cboInstrument.Text, expDt, cboOptType.Text, txtStkPrc.Text);
                    }
                }
                else if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInstrument.Text])
                {
                    if (txtSecurityId.Text == string.Empty || txtExpDate.Text == string.Empty)
                    {
                        minLot = 0;
                    }
                    else
                    {
                        DateTime time = System.Convert.ToDateTime(txtExpDate.Text).Date;
                        string expDt = time.Day.ToString("00") + "/" + time.Month.ToString("00") + "/" + time.Year;
                        minLot = clsBALCommon.gobjclsFunction.getMinMktLot(txtSecurityId.Text, cboInstrument.Text, expDt);
                    }
                }

                // To Store Order Serial Number when a modify button is pressed.
                mobjOrder.SerialNo = mobjOrderSnapshot.SerialNo;
                // The snapshot serial number is kept both on mobjOrder and in ordSerNum, and the
                // order number is converted to long for mobjOrder.
                ordSerNum = mobjOrderSnapshot.SerialNo;
                mobjOrder.OrderNo = clsBALCommon.gobjclsFunction.ConvertToLong(mobjOrderSnapshot.OrderNo.ToString());

                // ATOrderType 1 and 2 are the limit and market trailing stop types, where a
                // nonzero BookProfit picks the book-profit variant and enables its box. Type 3 is
                // Bracket and type 4 is Cover.
                if (mobjOrderSnapshot.ATOrderType == 1)
                {
                    if (mobjOrderSnapshot.BookProfit == 0)
                    {
                        cboOrdType.Text = "Trail SL Lmt";
                        txtBookProfit.Enabled = false;
                    }
                    else
                    {
                        cboOrdType.Text = "TSL Lmt with Book Profit";
                        txtBookProfit.Enabled = true;
                    }
                }
                else if (mobjOrderSnapshot.ATOrderType == 2)
                {

                    if (mobjOrderSnapshot.BookProfit == 0)
                    {
                        cboOrdType.Text = "Trail SL Mkt";
                        txtBookProfit.Enabled = false;
                    }
                    else
                    {
                        cboOrdType.Text = "TSL Mkt with Book Profit";
                        txtBookProfit.Enabled = true;
                    }
                }
                else if (mobjOrderSnapshot.ATOrderType == 3)
                {
                    cboOrdType.Text = "Bracket";
                    txtBookProfit.Enabled = true;
                }
                else if (mobjOrderSnapshot.ATOrderType == 4)
                {
                    cboOrdType.Text = "Cover";
                    txtBookProfit.Enabled = false;
                }
                else
                {
                    // Any other ATOrderType is used directly as a list index; a value outside the
                    // list's range throws, and the rest of the form stays unfilled.
                    cboOrdType.SelectedIndex = System.Convert.ToInt32(mobjOrderSnapshot.ATOrderType);

                }

                // Segment "F" uses 4 decimals for the trail amount, trigger and trail price; all
                // others use 2.
                if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] == "F")
                {
                    txtTrailAmt.Text = clsBALCommon.gobjclsFunction.Moneyformat(mobjOrderSnapshot.TrailAmt.ToString(), 4);
                    txtTrlTgPrice.Text = clsBALCommon.gobjclsFunction.Moneyformat(mobjOrderSnapshot.trgPrice.ToString(), 4);
                    txtLtp.Text = clsBALCommon.gobjclsFunction.Moneyformat(mobjOrderSnapshot.TrailPrice.ToString(), 4);
                }
                else
                {
                    txtTrailAmt.Text = clsBALCommon.gobjclsFunction.Moneyformat(mobjOrderSnapshot.TrailAmt.ToString(), 2);
                    txtTrlTgPrice.Text = clsBALCommon.gobjclsFunction.Moneyformat(mobjOrderSnapshot.trgPrice.ToString(), 2);
                    txtLtp.Text = clsBALCommon.gobjclsFunction.Moneyformat(mobjOrderSnapshot.TrailPrice.ToString(), 2);
                }

                // A zero book profit leaves txtBookProfit's existing text unchanged.
                if (mobjOrderSnapshot.BookProfit != System.Convert.ToDouble("0"))
                {
                    txtBookProfit.Text = mobjOrderSnapshot.BookProfit.ToString();
                }

                // Limit-type orders show the snapshot's leg 2 price, market-type orders show
                // "MKT", and Cover leaves the box unchanged.
                if ((cboOrdType.Text == "Bracket") || (cboOrdType.Text == "Trail SL Lmt") || (cboOrdType.Text == "TSL Lmt with Book Profit"))
                {
                    if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] == "F")
                    {
                        txtTrlLeg2Price.Text = clsBALCommon.gobjclsFunction.Moneyformat(mobjOrderSnapshot.Leg2Price.ToString(), 4);
                    }
                    else
                    {
                        txtTrlLeg2Price.Text = clsBALCommon.gobjclsFunction.Moneyformat(mobjOrderSnapshot.Leg2Price.ToString(), 2);
                    }
                }
                else if ((cboOrdType.Text == "Trail SL Mkt") || (cboOrdType.Text == "TSL Mkt with Book Profit"))
                {
                    txtTrlLeg2Price.Text = "MKT";
                }

                mobjOrder.TrailingOrderRefID = mobjOrderSnapshot.TrailingOrderRefID;
                // The chosen order type text is stored in a shared static, so other code that
                // reads clsVariables sees this form's type.
                clsVariables.orderTypeForTrail = cboOrdType.Text.ToString();


                // EnableDisable(true) runs before EnableDisableFields(false), so the second call's
                // settings win for any control both touch.
                EnableDisable(true);

                EnableDisableFields(false);

                btnOK.Text = "Modify";

                // The settlement type, book type and retain option are fixed for a modification.
                cboSettlementType.Text = mobjOrderSnapshot.settType;
                cboSettlementType.Enabled = false;

                chkRetain.Visible = false;
                cboBookType.Enabled = false;
                btnKnowYourMargin.Visible = false;

                // The product is chosen only after PopulateProduct has rebuilt the list.
                if (!(mobjOrderSnapshot.product == null))
                {
                    cboProductID.Text = mobjOrderSnapshot.product;
                }


                // In modify mode, a trail-at-market flag of 'Y' ticks the checkbox and asks for
                // the trail data by reference ID and order number; otherwise the trail price is
                // shown again at the segment's decimals.
                if(mobjOrder.TrailingOrderMode == clsOrderEntry.EnumOrderMode.MODIFY)
                {
                    if (mobjOrderSnapshot.TrlAtMktFlag == 'Y')
                    {
                        ckbTrlType.Checked = true;
                        SendOrderTrailReq(mobjOrderSnapshot.TrailingOrderRefID, mobjOrderSnapshot.OrderNo);
                    }
                    else
                    {
                        ckbTrlType.Checked = false;
                        if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] == "F")
                        {
                            txtLtp.Text = clsBALCommon.gobjclsFunction.Moneyformat(mobjOrderSnapshot.TrailPrice.ToString(), 4);
                        }
                        else
                        {
                            txtLtp.Text = clsBALCommon.gobjclsFunction.Moneyformat(mobjOrderSnapshot.TrailPrice.ToString(), 2);
                        }
                    }
                }

            }
            catch (Exception exc)
            {
                // Any exception stops filling the form at that step; fields already set keep their
                // new values.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.USERLOGOUT, "frmCoverOrders-PopulateCoverOrderData",
                   "Exception", exc);
            }
        }
        #endregion

        #region "Function To Request For Price"
        /// <summary>
        /// Up and Down keys step the LTP box by one tick of the instrument's segment, with the same
        /// rules as the leg 2 price handler.
        /// </summary>
        private void txtLtp_KeyDown(object sender, KeyEventArgs e) 
        //user hits up & down key of keyboard then newprice is calculated
        {
            try
            {
                lblErrMsg.Text = "";
                if (txtLtp.Enabled == true)
                {
                    if ((e.KeyCode == Keys.Up) || (e.KeyCode == Keys.Down))
                    {
                        double temp = 0;
                        double result;
                        if (e.KeyCode == Keys.Down)
                        {
                            // Down skips empty text and "0" and never steps below zero; segments
                            // other than E, D and F are left as they are.
                            if (txtLtp.Text != "" && txtLtp.Text != "0")
                            {
                                double.TryParse(txtLtp.Text, out temp);
                                if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] == "E")
                                {
                                    if (temp - clsBALCommon.gobjclsVariable.TickSizeEquity >= 0)
                                    {
                                        result = temp - clsBALCommon.gobjclsVariable.TickSizeEquity;
                                        txtLtp.Text = result.ToString("f2");
                                    }
                                }
                                else if ((clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] == "D"))
                                {
                                    if (temp - clsBALCommon.gobjclsVariable.TickSizeDerivative >= 0)
                                    {
                                        result = temp - clsBALCommon.gobjclsVariable.TickSizeDerivative;
                                        txtLtp.Text = result.ToString("f2");
                                    }
                                }
                                else if ((clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] == "F"))
                                {
                                    if (temp - clsBALCommon.gobjclsVariable.TickSizeCDX >= 0)
                                    {
                                        result = temp - clsBALCommon.gobjclsVariable.TickSizeCDX;
                                        txtLtp.Text = result.ToString("f4");
                                    }
                                }
                            }
                        }
                        else if (e.KeyCode == Keys.Up)
                        {
                            // On Up, empty or unparsable text counts as 0, so the first press
                            // shows one tick.
                            double.TryParse(txtLtp.Text, out temp);
                            if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] == "F")
                            {
                                result = temp + clsBALCommon.gobjclsVariable.TickSizeCDX;
                                txtLtp.Text = result.ToString("f4");
                            }
                            else
                            {
                                // Segment "F" steps by the CDX tick at 4 decimals, "E" by the
                                // equity tick, and any other segment by the derivative tick at 2
                                // decimals.
                                result = temp + (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] == "E" ? clsBALCommon.gobjclsVariable.TickSizeEquity : clsBALCommon.gobjclsVariable.TickSizeDerivative);
                                txtLtp.Text = result.ToString("f2");
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.USERLOGOUT, "frmCoverOrders",
                       "frmCoverOrders_txtTrgrPrice_KeyDown", exc);
            }
        }


        /// <summary>
        /// Requests the last traded price for one security. It validates the security using the
        /// form's client, instrument, expiry, option type and strike together with the given
        /// exchange and security ID, and sends a request only when validation succeeds.
        /// </summary>
        public void SendLtpReq(string exch, string mktType, string securityId)
        {
            try
            {
                string strErrMsg = string.Empty;
                bool success = false;

                string gExpiryDate = string.Empty;
                // A non-empty expiry is reformatted to zero-padded day/month/four-digit year; an
                // empty box sends an empty expiry.
                if (txtExpDate.Text != "")
                {
                    DateTime time = System.Convert.ToDateTime(txtExpDate.Text).Date;
                    gExpiryDate = time.Day.ToString("00") + "/" + time.Month.ToString("00") + "/" + time.Year;
                }
                else
                {
                    gExpiryDate = "";
                }

                double strikePrice = clsBALCommon.gobjclsFunction.ConvertToDouble(txtStkPrc.Text);

                DataRow drSecInfo = clsBALCommon.gobjclsValidation.ValidateSecurity(txtClientId.Text, exch, securityId, cboInstrument.Text, gExpiryDate,
                                  cboOptType.Text, strikePrice, 0, out success, out strErrMsg);

                // When validation fails, nothing is sent and no message is shown.
                if (success)
                {
                    // The security ID sent comes from the validated row, not from the securityId
                    // argument.
                    string scriptCode = drSecInfo["SEM_SMST_SECURITY_ID"].ToString();

                    byte[] packet;
                    InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ requestMultiScriptRtLTP_S = new InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ();  //'Variable For Market Type Request
                    // The buffer is sized to the structure's marshalled size (SizeOf - 1 + 1), and
                    // the structure is created from that empty buffer before its fields are
                    // filled.
                    packet = new byte[System.Runtime.InteropServices.Marshal.SizeOf(requestMultiScriptRtLTP_S) - 1 + 1];
                    requestMultiScriptRtLTP_S = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ>.GetStructure(packet);

                    // Fixed-width character fields are padded with spaces: 6 for the exchange, 12
                    // for the security ID and 5 for the market type.
                    requestMultiScriptRtLTP_S.IntReqHeader.ExcgId = exch.PadRight(6).ToCharArray();
                    // The message length is the marshalled size of the whole structure, cast to
                    // short.
                    requestMultiScriptRtLTP_S.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(requestMultiScriptRtLTP_S);
                    requestMultiScriptRtLTP_S.IntReqHeader.Segment = clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text].ToCharArray(); //Segment
                    requestMultiScriptRtLTP_S.IntReqHeader.SeqNo = 1002;// 'Sequence Number
                    requestMultiScriptRtLTP_S.IntReqHeader.UserIdOrLogPktId = System.Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                    requestMultiScriptRtLTP_S.IntReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().ToCharArray();
                    requestMultiScriptRtLTP_S.IntReqHeader.InternalTransCode = -6798;
                    requestMultiScriptRtLTP_S.SecRequestInfo[0].SecurityId = scriptCode.PadRight(12).ToCharArray();
                    requestMultiScriptRtLTP_S.SecRequestInfo[0].MktType = mktType.PadRight(5).ToCharArray();
                    // Only slot 0 of the security list is filled, so the record count is 1.
                    requestMultiScriptRtLTP_S.NoOfRecords = 1;

                    // Twiddle runs after every field is set and before RawSerialize turns the
                    // structure into the bytes that are sent.
                    requestMultiScriptRtLTP_S.Twiddle();
                    packet = clsBALCommon.RawSerialize(requestMultiScriptRtLTP_S);
                    clsMain.gobjFrmMdi.SendDataToOrs(packet);
                }
            }
            catch (Exception exc)
            {
                // Exceptions from date parsing, validation or sending are logged, and no request
                // goes out.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.USERLOGOUT, "frmCoverOrders", "SendLtpReq", exc);
            }
        }
        #endregion
    }
}
