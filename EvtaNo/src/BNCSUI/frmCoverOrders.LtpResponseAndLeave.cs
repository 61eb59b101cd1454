/*
 * Keeps the trailing-order price fields of the cover order form consistent with each other and
 * with a last traded price (LTP), which either arrives as a socket response or is typed in. The
 * LTP response handler and the LTP field's Leave handler derive the trail amount from the trail
 * trigger price and the LTP. The trail amount's Leave handler works the other way, deriving the
 * trigger price from the trail amount and the LTP, while the leg 2 and book profit handlers check
 * their prices against the trigger or the LTP. The direction of each calculation is chosen by the
 * text of lblTrlLeg2Price, and the argument passed to Moneyformat (4 or 2) by whether GetSegment
 * maps the instrument to "F". Checking ckbModifyMkt disables the inputs and skips most
 * comparisons, and checking ckbTrlType locks the LTP field and requests a fresh LTP.
 */
#region NameSpaces
using System;
using System.Windows.Forms;

using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using static RaldeVia.MiraVex.clsConstantsEnums;

using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
#endregion NameSpaces
namespace EvtaNo.BNCSUI
{

    public partial class frmCoverOrders : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handles an LTP response delivered by the socket as raw bytes. It writes the first
        /// record's last traded price into txtLtp and, when a trail trigger price is already
        /// entered, derives txtTrailAmt from the two. Any exception raised inside is caught and
        /// logged, so a bad packet leaves the fields as they were up to the failing step.
        /// </summary>
        private void mobjMatrixSock_TC_INT_LTP_NETPOSITION_RESP_Received(byte[] byteReceived)
        {
            try
            {
                // The socket event can fire off the UI thread while these lines touch controls, so
                // the call is re-sent through Invoke with the same bytes. Invoke blocks until the
                // UI thread has run it, and the return stops this thread from handling the packet
                // a second time.
                if (this.InvokeRequired)
                {
                    ORSResp d = new ORSResp(mobjMatrixSock_TC_INT_LTP_NETPOSITION_RESP_Received);
                    this.Invoke(d, new object[] { byteReceived });
                    return;
                }
                MULTI_SEC_LTP_RESP objMulSecLTPRes = new MULTI_SEC_LTP_RESP();
                // The structure returned by StructureFactory replaces the freshly constructed one,
                // and Twiddle is called on it before any field is read.
                objMulSecLTPRes = StructureFactory<MULTI_SEC_LTP_RESP>.GetStructure(byteReceived);

                objMulSecLTPRes.Twiddle();
              
                // A response with no records is only logged. Only the first record, index 0, is
                // read, even if more arrive.
                if (objMulSecLTPRes.NoOfRecords != 0)
                {
                    // The price is checked as text after ToString and Trim, so a blank rendering
                    // is logged as "Invalid LTP" and leaves txtLtp unchanged.
                    if (String.IsNullOrEmpty(objMulSecLTPRes.SecResponseInfo[0].LastTradedPrice.ToString().Trim()) == false)
                    {

                        // Segment "F" passes 4 to Moneyformat and any other segment passes 2; the
                        // same choice is repeated for every formatted price in this file.
                        if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] == "F")
                        {
                            txtLtp.Text = clsBALCommon.gobjclsFunction.Moneyformat(objMulSecLTPRes.SecResponseInfo[0].LastTradedPrice.ToString().Trim(), 4);
                        }
                        else
                        {
                            txtLtp.Text = clsBALCommon.gobjclsFunction.Moneyformat(objMulSecLTPRes.SecResponseInfo[0].LastTradedPrice.ToString().Trim(), 2);
                        }
                        //START:Description:To set the defaul trail amt on price reception.
                        if (String.IsNullOrEmpty(txtTrlTgPrice.Text) == false)
                        {
                            //START:if trigger price is less than ltp then trail BUY amt is diff of trigger and ltp. 
                            //In trigger of buy & price less than ltp then trail amount is caclulated on selll price as trigger will move up
                            if (lblTrlLeg2Price.Text.ToUpper() == "BUY PRICE")
                            {
                                // The trail amount is computed from txtLtp after it has just been
                                // formatted above, so the LTP has to be written first. For a buy
                                // leg it is trigger minus LTP: trigger 105 and LTP 100 give 5.
                                if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] == "F")
                                {
                                    txtTrailAmt.Text = clsBALCommon.gobjclsFunction.Moneyformat((clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrlTgPrice.Text) - clsBALCommon.gobjclsFunction.ConvertToDouble(txtLtp.Text)).ToString(),
                                                                                                                4).ToString();
                                }
                                else
                                {
                                    txtTrailAmt.Text = clsBALCommon.gobjclsFunction.Moneyformat((clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrlTgPrice.Text) - clsBALCommon.gobjclsFunction.ConvertToDouble(txtLtp.Text)).ToString(),
                                                                                                                2).ToString();
                                }
                                //START:check if the trail amount is less or equal to zero then display an appropriate message.
                                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrailAmt.Text) <= 0)
                                {
                                    // A zero or negative result, for example trigger 98 with LTP
                                    // 100 giving -2, shows the message, blanks the trail amount
                                    // and puts the focus back on the trigger field.
                                    lblErrMsg.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmCoverOrders_TrgPrcHigherTrlAtPrc");
                                    //Trigger price must be higher than the trail at price.
                                    txtTrailAmt.Text = "";
                                    txtTrlTgPrice.Focus();
                                }
                                //END:check if the trail amount is less or equal to zero then display an appropriate message.

                            }
                            //START:if trigger price is higher than ltp then trail SELL amt is diff of trigger and ltp.
                            //In trigger of sell & price higher than ltp then trail amount is caclulated on buy price as trigger will move down
                            else
                            {
                                // Any label text other than "BUY PRICE" takes this branch, where
                                // the subtraction is reversed to LTP minus trigger. LTP 100 and
                                // trigger 95 give 5, while trigger 102 would give -2 and be
                                // rejected below.
                                if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] == "F")
                                {
                                    txtTrailAmt.Text = clsBALCommon.gobjclsFunction.Moneyformat((clsBALCommon.gobjclsFunction.ConvertToDouble(txtLtp.Text) - clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrlTgPrice.Text)).ToString(),
                                                                                                                                 4).ToString();
                                }
                                else
                                {
                                    txtTrailAmt.Text = clsBALCommon.gobjclsFunction.Moneyformat((clsBALCommon.gobjclsFunction.ConvertToDouble(txtLtp.Text) - clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrlTgPrice.Text)).ToString(),
                                                                                                        2).ToString();
                                }
                                //START:check if the trail amount is less or equal to zero then display an appropriate message.
                                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrailAmt.Text) <= 0)
                                {
                                    lblErrMsg.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmCoverOrders_TrgPrcLowerTrlAtPrc");
                                    //Trigger price must be lower than the trail at price.
                                    txtTrailAmt.Text = "";
                                    txtTrlTgPrice.Focus();
                                }
                                //END:check if the trail amount is less or equal to zero then display an appropriate message.

                            }
                            //END:In trigger of sell & price higher than ltp then trail amount is caclulated on buy price as trigger will move down
                            //END:if trigger price is higher than ltp then trail SELL amt is diff of trigger and ltp.
                        }
                        //END:To set the defaul trail amt on price reception.
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LOGSEC, "frmCoverOrders_mobjMatrixSock_TC_INT_LTP_NETPOSITION_RESP", "Invalid LTP");
                    }
                }
                else
                {
                    clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LOGSEC, "frmCoverOrders_mobjMatrixSock_TC_INT_LTP_NETPOSITION_RESP", "zero records");
                }

            }
            catch (Exception ex)
            {
                // Exceptions are logged here and not rethrown, so the socket event never receives
                // a failure from this handler.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LOGSEC, "frmCoverOrders", "TC_INT_LTP_NETPOSITION_RESP_Received", ex);

            }
        }

        /// <summary>
        /// Runs when the LTP field loses focus. It recomputes the trail amount from the trigger
        /// price and the typed LTP, using the same directions as the response handler, then
        /// reformats the LTP. Only the five order types listed below do any calculation; for the
        /// others, only the message label is cleared and possibly set.
        /// </summary>
        private void txtLtp_Leave(System.Object sender, System.EventArgs e)
        {
            lblErrMsg.Text = string.Empty;

            // A blank trigger price sets a message but does not stop the method. The later return
            // for blank fields then leaves that message in place.
            if (txtTrlTgPrice.Text == "")
            {
                lblErrMsg.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmCoverOrders_TrgPrcInvalid");
            }
            if ((cboOrdType.Text == "Trail SL Mkt" || cboOrdType.Text == "Trail SL Lmt" || cboOrdType.Text == "Bracket"
                || cboOrdType.Text == "TSL Lmt with Book Profit" || cboOrdType.Text == "TSL Mkt with Book Profit"))
            {
                // With either field blank, the method returns before the closing reformat, so an
                // empty or partial LTP is left as typed.
                if (txtTrlTgPrice.Text != "" && txtLtp.Text != "")
                {
                    // The label is upper-cased before comparison, so its casing does not matter.
                    if (lblTrlLeg2Price.Text.ToUpper() == "BUY PRICE")
                    {
                        if (!String.IsNullOrEmpty(txtTrlTgPrice.Text))
                        {
                            if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] == "F")
                            {
                                txtTrailAmt.Text = clsBALCommon.gobjclsFunction.Moneyformat((clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrlTgPrice.Text) - clsBALCommon.gobjclsFunction.ConvertToDouble(txtLtp.Text)).ToString(),
                                                                                                             4).ToString();
                            }
                            else
                            {
                                txtTrailAmt.Text = clsBALCommon.gobjclsFunction.Moneyformat((clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrlTgPrice.Text) - clsBALCommon.gobjclsFunction.ConvertToDouble(txtLtp.Text)).ToString(),
                                                                                                                2).ToString();
                            }
                        }
                        // For a buy leg, the trigger must be strictly above the LTP unless
                        // ckbModifyMkt is checked. Trigger 100 with LTP 100 fails here: the trail
                        // amount just computed is blanked and the focus goes to txtTriggerPrice,
                        // not txtTrlTgPrice. When the check passes, the else branch writes the
                        // same trigger-minus-LTP value again.
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrlTgPrice.Text) <= clsBALCommon.gobjclsFunction.ConvertToDouble(txtLtp.Text) && ckbModifyMkt.Checked == false)
                        {
                            txtTriggerPrice.Focus();
                            lblErrMsg.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmCoverOrders_TrgPrcHigherTrlAtPrc");
                            txtTrailAmt.Text = "";
                        }
                        else
                        {
                            if (!String.IsNullOrEmpty(txtTrlTgPrice.Text))
                            {
                                if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] == "F")
                                {
                                    txtTrailAmt.Text = clsBALCommon.gobjclsFunction.Moneyformat((clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrlTgPrice.Text) - clsBALCommon.gobjclsFunction.ConvertToDouble(txtLtp.Text)).ToString(),
                                                                                                                4).ToString();
                                }
                                else
                                {
                                    txtTrailAmt.Text = clsBALCommon.gobjclsFunction.Moneyformat((clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrlTgPrice.Text) - clsBALCommon.gobjclsFunction.ConvertToDouble(txtLtp.Text)).ToString(),
                                                                                                                 2).ToString();
                                }
                            }
                        }

                    }
                    else if (lblTrlLeg2Price.Text.ToUpper() == "SELL PRICE")
                    {
                        // For a sell leg, the trail amount is LTP minus trigger. Unlike the
                        // response handler, a label that is neither "BUY PRICE" nor "SELL PRICE"
                        // computes nothing here.
                        if (!String.IsNullOrEmpty(txtTrlTgPrice.Text))
                        {
                            if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] == "F")
                            {
                                txtTrailAmt.Text = clsBALCommon.gobjclsFunction.Moneyformat((clsBALCommon.gobjclsFunction.ConvertToDouble(txtLtp.Text) - clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrlTgPrice.Text)).ToString(),
                                                                                                                                    4).ToString();
                            }
                            else
                            {
                                txtTrailAmt.Text = clsBALCommon.gobjclsFunction.Moneyformat((clsBALCommon.gobjclsFunction.ConvertToDouble(txtLtp.Text) - clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrlTgPrice.Text)).ToString(),
                                                                                                                            2).ToString();
                            }
                        }

                        // This mirrors the buy check: the trigger must be strictly below the LTP,
                        // so LTP 100 with trigger 100 or 101 is rejected and the trail amount
                        // cleared, unless ckbModifyMkt is checked.
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrlTgPrice.Text) >= clsBALCommon.gobjclsFunction.ConvertToDouble(txtLtp.Text) && ckbModifyMkt.Checked == false)
                        {
                            txtTriggerPrice.Focus();
                            lblErrMsg.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmCoverOrders_TrgPrcLowerTrlAtPrc");
                            txtTrailAmt.Text = "";
                        }
                        else
                        {
                            if (!String.IsNullOrEmpty(txtTrlTgPrice.Text))
                            {
                                if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] == "F")
                                {
                                    txtTrailAmt.Text = clsBALCommon.gobjclsFunction.Moneyformat((clsBALCommon.gobjclsFunction.ConvertToDouble(txtLtp.Text) - clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrlTgPrice.Text)).ToString(),
                                                                                                                                    4).ToString();
                                }
                                else
                                {
                                    txtTrailAmt.Text = clsBALCommon.gobjclsFunction.Moneyformat((clsBALCommon.gobjclsFunction.ConvertToDouble(txtLtp.Text) - clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrlTgPrice.Text)).ToString(),
                                                                                                                            2).ToString();
                                }
                            }
                        }

                    }

                }
                else
                    return;

                // The LTP is reformatted only after the trail amount has been derived from the
                // typed text, and this still happens when a check above failed.
                if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] == "F")
                {
                    txtLtp.Text = clsBALCommon.gobjclsFunction.Moneyformat(clsBALCommon.gobjclsFunction.ConvertToDouble(txtLtp.Text).ToString(),
                                                                                        4).ToString();
                }
                else
                {
                    txtLtp.Text = clsBALCommon.gobjclsFunction.Moneyformat(clsBALCommon.gobjclsFunction.ConvertToDouble(txtLtp.Text).ToString(),
                                                                                                    2).ToString();
                }
            }
        }
        private void txtLtp_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Reformats the leg 2 price when it loses focus and checks it against the trail trigger
        /// price. The literal "MKT" skips everything and leaves the text as is. lblErrMsg is not
        /// cleared first, so a message from an earlier field stays unless one of these checks
        /// replaces it.
        /// </summary>
        private void txtTrlLeg2Price_Leave(System.Object sender, System.EventArgs e)
        {
            if (txtTrlLeg2Price.Text != "MKT")
            {
                if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] == "F")
                {
                    txtTrlLeg2Price.Text = clsBALCommon.gobjclsFunction.Moneyformat(clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrlLeg2Price.Text).ToString(),
                                                                                                    4).ToString();

                }
                else
                {
                    txtTrlLeg2Price.Text = clsBALCommon.gobjclsFunction.Moneyformat(clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrlLeg2Price.Text).ToString(),
                                                                                                 2).ToString();
                }

                // Formatting runs first, so the comparison uses the formatted text; the "MKT" test
                // here repeats the outer one.
                if (txtTrlLeg2Price.Text != "" && txtTrlLeg2Price.Text != "MKT")
                {
                    // For a buy leg, a trigger above the leg 2 price is rejected, for example
                    // trigger 105 against buy price 104, while equal prices pass. On failure the
                    // focus moves to txtTriggerPrice and the method returns.
                    if (lblTrlLeg2Price.Text.ToUpper() == "BUY PRICE")
                    {
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrlTgPrice.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrlLeg2Price.Text) && ckbModifyMkt.Checked == false)
                        {
                            txtTriggerPrice.Focus();
                            lblErrMsg.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmCoverOrders_TrgPrcHigherBuyPrc");
                            return;
                        }
                    }
                    else
                    {
                        // Any label other than "BUY PRICE" is treated as a sell leg here. A
                        // trigger below the leg 2 price, such as 95 against 96, is rejected, and
                        // equal prices pass.
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrlTgPrice.Text) < clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrlLeg2Price.Text) && ckbModifyMkt.Checked == false)
                        {
                            txtTriggerPrice.Focus();
                            lblErrMsg.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmCoverOrders_TrgPrcLowerSellPrc");
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Validates the trail amount on leaving the field. If the value differs from the one
        /// captured in txtTrailAmt_Enter, it derives the trail trigger price from it and the LTP.
        /// The checks run in order and each failure returns: zero, then negative, then larger than
        /// the LTP unless ckbModifyMkt is checked.
        /// </summary>
        private void txtTrailAmt_Leave(System.Object sender, System.EventArgs e)
        {
            lblErrMsg.Text = string.Empty;
            if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrailAmt.Text) == 0)
            {
                lblErrMsg.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmCoverOrders_TrlAmtNotZero");
                //"Trail Amount cannot be Zero."
                return;
            }
            else if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrailAmt.Text) < 0)
            {
                lblErrMsg.Text = "Trail Amount cannot be less than zero.";
                return;
            }
            else if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrailAmt.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(txtLtp.Text) && ckbModifyMkt.Checked == false)
            {
                // A trail amount of 120 with LTP 100 fails here. With ckbModifyMkt checked this
                // check is skipped and the next branch can run.
                lblErrMsg.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmCoverOrders_TrlAmtLowerTrlAtPrc");
                //"Trail Amount cannot be higher than trail at price."
                return;
            }
            else if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrailAmt.Text) != TrailAmount && txtLtp.Text != "" && txtTrailAmt.Text != "")
            {
                // Only a changed value rewrites the trigger price, so tabbing through the field
                // without editing it leaves the trigger alone. For a buy leg the trigger is LTP
                // plus trail, the inverse of the trigger-minus-LTP rule: LTP 100 with trail 5
                // gives 105.
                if (lblTrlLeg2Price.Text.ToUpper() == "BUY PRICE")
                {
                    if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] == "F")
                    {
                        txtTrlTgPrice.Text = clsBALCommon.gobjclsFunction.Moneyformat((clsBALCommon.gobjclsFunction.ConvertToDouble(txtLtp.Text) + clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrailAmt.Text)).ToString(),
                                                                                                      4).ToString();
                    }
                    else
                    {
                        txtTrlTgPrice.Text = clsBALCommon.gobjclsFunction.Moneyformat((clsBALCommon.gobjclsFunction.ConvertToDouble(txtLtp.Text) + clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrailAmt.Text)).ToString(),
                                                                                                       2).ToString();
                    }

                }
                else if (lblTrlLeg2Price.Text.ToUpper() == "SELL PRICE")
                {
                    // For a sell leg the trigger is LTP minus trail, so LTP 100 with trail 5 gives
                    // 95. A label matching neither text leaves the trigger unchanged but still
                    // runs the call below.
                    if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] == "F")
                    {
                        txtTrlTgPrice.Text = clsBALCommon.gobjclsFunction.Moneyformat((clsBALCommon.gobjclsFunction.ConvertToDouble(txtLtp.Text) - clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrailAmt.Text)).ToString(),
                                                                                                       4).ToString();
                    }
                    else
                    {
                        txtTrlTgPrice.Text = clsBALCommon.gobjclsFunction.Moneyformat((clsBALCommon.gobjclsFunction.ConvertToDouble(txtLtp.Text) - clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrailAmt.Text)).ToString(),
                                                                                                               2).ToString();
                    }


                }
                // The rewritten trigger price is then passed through txtTrlTgPrice_Leave, with the
                // form as sender and the current event arguments.
                txtTrlTgPrice_Leave(this, e);
            }

        }


        /// <summary>
        /// On leaving the field, checks the book profit price against the LTP and reformats it. If
        /// the field is blank, it reports that instead for the order types that need a book profit
        /// price. Exceptions are logged rather than propagated.
        /// </summary>
        private void txtBookProfit_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {


                if (txtBookProfit.Text.Trim() != "")
                {
                    if (lblTrlLeg2Price.Text.ToUpper() == "BUY PRICE")
                    {
                        // For a buy leg, the LTP must be strictly above the book profit price: LTP
                        // 100 with book profit 100 or 102 shows the message and sets focus on the
                        // book profit field. The value is still reformatted below, even after a
                        // failed check.
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtLtp.Text) <= clsBALCommon.gobjclsFunction.ConvertToDouble(txtBookProfit.Text) && ckbModifyMkt.Checked == false)
                        {
                            txtBookProfit.Focus();
                            lblErrMsg.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmCoverOrders_TrlPrcHigherBPPrc");
                            //"Trail At price must be higher than the Book Profit price."
                        }
                    }
                    else if (lblTrlLeg2Price.Text.ToUpper() == "SELL PRICE")
                    {
                        // For a sell leg, the LTP must be strictly below the book profit price. On
                        // failure the focus goes to txtLtp instead of the book profit field.
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtLtp.Text) >= clsBALCommon.gobjclsFunction.ConvertToDouble(txtBookProfit.Text) && ckbModifyMkt.Checked == false)
                        {
                            txtLtp.Focus();
                            lblErrMsg.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmCoverOrders_TrlPrcLowerBPPrc");
                        }
                    }
                    if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] == "F")
                    {
                        txtBookProfit.Text = clsBALCommon.gobjclsFunction.Moneyformat(clsBALCommon.gobjclsFunction.ConvertToDouble(txtBookProfit.Text).ToString(),
                                                                                                        4).ToString();
                    }
                    else
                    {
                        txtBookProfit.Text = clsBALCommon.gobjclsFunction.Moneyformat(clsBALCommon.gobjclsFunction.ConvertToDouble(txtBookProfit.Text).ToString(),
                                                                                                        2).ToString();
                    }
                }
                else if (cboOrdType.Text == "Bracket" || cboOrdType.Text == "TSL Lmt with Book Profit" || cboOrdType.Text == "TSL Mkt with Book Profit")
                {
                    // Text made only of spaces fails the Trim test above and also has non-zero
                    // length, so it reaches neither message.
                    if (txtBookProfit.Text.Length == 0)
                    {
                        lblErrMsg.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmCoverOrders_BPPrcNotBlank");
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LOGSEC, "frmCoverOrders", "txtBookProfit_Leave", ex);

            }
        }

        /// <summary>
        /// Checking the box with a security id entered locks and clears the LTP field and sends an
        /// LTP request. txtLtp stays empty until it is written again, for example by the LTP
        /// response handler above. Unchecking the box, or checking it with a blank security id,
        /// leaves the LTP editable.
        /// </summary>
        private void ckbTrlType_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbTrlType.Checked == true && txtSecurityId.Text.Trim() != string.Empty)
            {
                txtLtp.Enabled = false;
                txtLtp.Text = string.Empty;
                SendLtpReq(cboExchId.Text, "NL", txtSecurityId.Text);
            }
            else
            {
                txtLtp.Enabled = true;
            }
        }

        /// <summary>
        /// Checking the box disables every trail input, including ckbTrlType, and clears the
        /// message; the Leave handlers also skip most of their price comparisons while it is
        /// checked. Unchecking restores the enabled state by order type: book profit is off for the
        /// two Trail SL types and leg 2 price is off for the two market types. The LTP stays
        /// disabled while ckbTrlType is checked, which matches ckbTrlType_CheckedChanged.
        /// </summary>
        private void ckbModifyMkt_CheckedChanged(object sender, EventArgs e)
        {
            lblErrMsg.Text = "";
            if (ckbModifyMkt.Checked == true)
            {
                txtTrlTgPrice.Enabled = false;
                txtTrlLeg2Price.Enabled = false;
                txtTrailAmt.Enabled = false;
                txtBookProfit.Enabled = false;
                ckbTrlType.Enabled = false;
                txtLtp.Enabled = false;
            }
            else
            {
                txtTrlTgPrice.Enabled = true;
                txtTrailAmt.Enabled = true;
                if (cboOrdType.Text == "Trail SL Mkt" || cboOrdType.Text == "Trail SL Lmt")
                {
                    txtBookProfit.Enabled = false;
                }
                else
                { txtBookProfit.Enabled = true; }
                if (cboOrdType.Text == "Trail SL Mkt" || cboOrdType.Text == "TSL Mkt with Book Profit")
                {
                    txtTrlLeg2Price.Enabled = false;
                }
                else
                { txtTrlLeg2Price.Enabled = true; }
                ckbTrlType.Enabled = true;
                if (ckbTrlType.Checked == true)
                {
                    txtLtp.Enabled = false;
                }
                else
                { txtLtp.Enabled = true; }
            }
        }

        /// <summary>
        /// Stores the trail amount shown on entry in TrailAmount. txtTrailAmt_Leave compares
        /// against it to decide whether the trigger price must be recomputed, so this has to run
        /// before that Leave.
        /// </summary>
        private void txtTrailAmt_Enter(System.Object sender, System.EventArgs e)
        {
            lblErrMsg.Text = string.Empty;
            txtTrailAmt.SelectAll();
            TrailAmount = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrailAmt.Text);

        }
        private void txtTrlLeg2Price_Enter(System.Object sender, System.EventArgs e)
        {
            txtTrlLeg2Price.SelectAll();
        }
        /// <summary>
        /// Selecting all and clearing the message lets a new LTP be typed over the old one without
        /// a stale error showing.
        /// </summary>
        private void txtLtp_Enter(System.Object sender, System.EventArgs e)
        {
            txtLtp.SelectAll();
            lblErrMsg.Text = string.Empty;
        }
        private void txtBookProfit_Enter_1(System.Object sender, System.EventArgs e)
        {
            txtBookProfit.SelectAll();
        }
        /// <summary>
        /// Trail amount captured when txtTrailAmt gains focus. It is set in txtTrailAmt_Enter and
        /// read in txtTrailAmt_Leave to detect an edit.
        /// </summary>
        private double TrailAmount;
        private System.Windows.Forms.TextBox txtTriggerPrice;
        public System.Windows.Forms.TextBox txtSecurityId;
        /// <summary>
        /// Its text is the key passed to GetSegment to choose between segment "F" and the rest.
        /// </summary>
        private System.Windows.Forms.ComboBox cboInstrument;
        private System.Windows.Forms.ComboBox cboExchId;
        private System.Windows.Forms.ComboBox cboOrdType;
        private System.Windows.Forms.Label lblErrMsg;
        private System.Windows.Forms.TextBox txtTrlTgPrice;
        /// <summary>
        /// Its text, upper-cased and compared with "BUY PRICE" and "SELL PRICE", selects the
        /// direction of every trail, trigger and book profit calculation in this file.
        /// </summary>
        private System.Windows.Forms.Label lblTrlLeg2Price;
        private System.Windows.Forms.TextBox txtTrailAmt;
        private System.Windows.Forms.TextBox txtTrlLeg2Price;
        private System.Windows.Forms.TextBox txtLtp;
        private System.Windows.Forms.TextBox txtBookProfit;
        private RaldeVia.BRAVERELComponentLayer.ExtendedControls.CheckBoxEx ckbTrlType;
        /// <summary>
        /// While checked, the Leave handlers skip their price comparisons against the LTP and
        /// trigger, and the trail inputs are disabled.
        /// </summary>
        private RaldeVia.BRAVERELComponentLayer.ExtendedControls.CheckBoxEx ckbModifyMkt;
    }
}
