/*
 * Two event handlers of the cover-orders form reshape the entry screen when the user picks an
 * order type or a pro/client category. The order-type handler switches between the cover layout
 * and the trailing/bracket layout, then sets book-profit fields, book type, disclosed quantity
 * and, for trailing types, a freshly built product list. The pro/client handler clears the client
 * identifiers and shows, hides or locks the customer-id and exchange-client-id fields by exchange,
 * category and login type. Both read shared form state (mobjOrder.TrailingOrderMode, isSqureOff,
 * popExch, productFromOpenPosition) and the global login, so their result depends on the current
 * exchange, instrument, side and client id.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using System.Reflection;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmCoverOrders : System.Windows.Forms.Form
    {
        #region Method

        /// <summary>
        /// Rebuilds the form for cboOrdType.Text in stages: a per-type block (Cover, the four
        /// trailing-SL types, Bracket, anything else), then book-profit visibility, book type,
        /// disclosed quantity, the product list for trailing types, and finally the old-ORS
        /// message. Later stages can overwrite what the per-type block set. For example, the
        /// trailing block never touches cboProductID, and the product stage then refills it. Any
        /// exception is logged and swallowed, so the form may be left partly updated.
        /// </summary>
        private void cboOrdType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Starts from a blank error message and an empty, enabled disclosed quantity; the
                // disclosed-quantity stage further down decides its final visibility and enabled
                // state.
                lblErrMsg.Text = "";
                txtDisclQty.Text = "";
                txtDisclQty.Enabled = true;
                lblDisclQty.Enabled = true;
                // Key presses in the five trailing/bracket price boxes are passed to the shared
                // KeyPressDecimal handler as well as any handlers already attached.
                this.txtTrlTgPrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
                this.txtTrailAmt.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
                this.txtBookProfit.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
                this.txtTrlLeg1Price.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
                this.txtTrlLeg2Price.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
                // Cover layout: cover group shown, trailing group hidden, leg 1 fixed to market,
                // leg 2 price open for entry, LTP, trail amount and book profit hidden and
                // cleared.
                if (this.cboOrdType.Text == "Cover")
                {
                    this.txtTriggerPrice.Text = "";
                    this.grpBoxCover.Visible = true;
                    this.grpBoxTrailingSL.Visible = false;
                    this.txtLeg1Price.Visible = true;
                    this.lblLeg1Price.Visible = true;
                    this.lblLtp.Visible = false;
                    this.txtLtp.Text = "";
                    this.txtLtp.Visible = false;
                    this.txtBookProfit.Text = "";
                    this.txtBookProfit.Visible = false;
                    this.lblBookProfit.Visible = false;
                    this.txtTrailAmt.Text = "";
                    this.txtTrailAmt.Visible = false;
                    this.lblTrailAmt.Visible = false;
                    this.txtLeg2Price.Text = "";
                    this.txtLeg2Price.Visible = true;
                    this.lblLeg2Price.Visible = true;
                    //++++++ Order Validity Combo +++++++++++++++
                    this.cboLeg1ValidTill.Visible = true;
                    this.cboLeg2ValidTill.Visible = false;
                    this.cboLeg3ValidTill.Visible = false;
                    // Leg 1 of a cover order shows "MKT" and is disabled, so no price can be typed
                    // for it.
                    this.txtLeg1Price.Enabled = false;
                    this.txtLeg1Price.Text = "MKT";
                    // The product list is replaced by the single item "COVER" and locked, so that
                    // is the only product a cover order can carry.
                    cboProductID.Items.Clear();
                    cboProductID.Items.Add("COVER");
                    cboProductID.SelectedIndex = 0;
                    cboProductID.Enabled = false;
                    // Trailing fields hidden by this layout are blanked, so values typed under an
                    // earlier trailing or bracket selection do not stay behind.
                    this.txtTrlLeg1Price.Text = "";
                    this.txtTrlLeg1Price.Visible = false;
                    this.lblTrlLeg1Price.Visible = false;
                    this.txtTrlLeg2Price.Text = "";
                    this.txtBookProfit.Text = "";
                    this.txtTrlTgPrice.Text = "";
                    this.txtTrlLeg2Price.Text = "";
                    this.txtLtp.Text = "";
                    this.txtTrlTgPrice.Text = "";
                    // The exchange list is repopulated only for a normal-mode order that is not a
                    // square-off and only while popExch is false. The exchange handler is detached
                    // before the call and reattached after it, so changes made to cboExchId during
                    // repopulation do not run cboExchId_SelectedIndexChanged.
                    if (!this.popExch && this.mobjOrder.TrailingOrderMode == clsOrderEntry.EnumOrderMode.NORMAL && !isSqureOff)
                    {
                        cboExchId.SelectedIndexChanged -= new EventHandler(cboExchId_SelectedIndexChanged);
                        PopulateExchangeThroughOrderType();
                        cboExchId.SelectedIndexChanged += new EventHandler(cboExchId_SelectedIndexChanged);
                    }
                }
                else if (cboOrdType.Text == "Trail SL Lmt" || cboOrdType.Text == "Trail SL Mkt" || cboOrdType.Text == "TSL Lmt with Book Profit" || cboOrdType.Text == "TSL Mkt with Book Profit")
                {
                    // In normal mode with a non-blank security id, the LTP box is cleared and a
                    // request is sent with the exchange text, "NL" and the security id. In other
                    // modes, or with no security, nothing is sent and txtLtp keeps its value.
                    if (this.mobjOrder.TrailingOrderMode == clsOrderEntry.EnumOrderMode.NORMAL && this.txtSecurityId.Text.Trim() != string.Empty)
                    {
                        txtLtp.Text = string.Empty;
                        SendLtpReq(cboExchId.Text, "NL", txtSecurityId.Text);
                    }
                    this.grpBoxCover.Visible = false;
                    this.grpBoxTrailingSL.Visible = true;
                    this.lblLtp.Visible = true;
                    this.txtLtp.Visible = true;
                    this.txtBookProfit.Text = "";
                    this.txtTrailAmt.Text = "";
                    this.txtTrailAmt.Visible = true;
                    this.lblTrailAmt.Visible = true;
                    this.txtLeg2Price.Text = "";
                    this.txtLeg2Price.Visible = false;
                    this.lblLeg2Price.Visible = false;


                    //++++++ Order Validity Combo +++++++++++++++
                    this.cboLeg1ValidTill.Visible = true;
                    this.cboLeg2ValidTill.Visible = false;
                    this.cboLeg3ValidTill.Visible = false;
                    // The trailing price label follows the side, compared case-insensitively
                    // through ToUpper: "Buy Price" for BUY, "Sell Price" for SELL. Any other side
                    // text leaves the label unchanged.
                    if (cboBuySell.Text.ToUpper() == "BUY".ToUpper())
                    {
                        this.lblTrlLeg2Price.Text = "Buy Price";
                    }
                    else if (cboBuySell.Text.ToUpper() == "SELL".ToUpper())
                    {
                        lblTrlLeg2Price.Text = "Sell Price";
                    }
                    this.txtTrlTgPrice.Text = "";
                    this.txtTriggerPrice.Text = "";
                    this.txtTrlLeg1Price.Text = "";
                    this.txtTrlLeg1Price.Visible = false;
                    this.lblTrlLeg1Price.Visible = false;
                    // Exactly one of these two checks matches each trailing type. The market
                    // variants lock trailing leg 2 to "MKT", and the limit variants unlock and
                    // clear it for a typed price.
                    if (cboOrdType.Text == "Trail SL Mkt" || cboOrdType.Text == "TSL Mkt with Book Profit")
                    {
                        this.txtTrlLeg2Price.Enabled = false;
                        this.txtTrlLeg2Price.Text = "MKT";
                    }
                    if (cboOrdType.Text == "Trail SL Lmt" || cboOrdType.Text == "TSL Lmt with Book Profit")
                    {
                        this.txtTrlLeg2Price.Enabled = true;
                        this.txtTrlLeg2Price.Text = "";
                    }
                    // Book-profit visibility and enabled state for these types are set after this
                    // block by the book-profit if/else below.
                    lblBookProfit.Text = "Book Profit Trg.MKT";
                }
                else if (this.cboOrdType.Text == "Bracket")//Bracket Order 
                {
                    if (this.mobjOrder.TrailingOrderMode == clsOrderEntry.EnumOrderMode.NORMAL && this.txtSecurityId.Text.Trim() != string.Empty)
                    {
                        txtLtp.Text = string.Empty;
                        SendLtpReq(cboExchId.Text, "NL", txtSecurityId.Text);
                    }
                    this.grpBoxCover.Visible = false;
                    this.grpBoxTrailingSL.Visible = true;
                    this.txtLeg1Price.Visible = true;
                    this.lblLeg1Price.Visible = true;
                    this.lblLtp.Visible = true;
                    this.txtLtp.Visible = true;
                    this.txtBookProfit.Text = "";
                    this.txtBookProfit.Visible = true;
                    this.txtBookProfit.Enabled = true;
                    this.lblBookProfit.Visible = true;
                    this.txtTrailAmt.Text = "";
                    this.txtTrailAmt.Visible = true;
                    this.lblTrailAmt.Visible = true;
                    this.txtLeg2Price.Text = "";
                    this.txtLeg2Price.Visible = false;
                    this.lblLeg2Price.Visible = false;
                    //++++++ Order Validity Combo +++++++++++++++
                    this.cboLeg1ValidTill.Visible = true;
                    this.cboLeg2ValidTill.Visible = false;
                    this.cboLeg3ValidTill.Visible = false;
                    this.txtLeg1Price.Enabled = true;
                    this.txtLeg1Price.Text = "";
                    cboProductID.Items.Clear();
                    cboProductID.Items.Add("COVER");
                    cboProductID.SelectedIndex = 0;
                    cboProductID.Enabled = false;
                    this.txtTrlTgPrice.Text = "";
                    this.txtTriggerPrice.Text = "";
                    this.txtLeg2Price.Text = "";
                    this.txtTrlLeg1Price.Visible = true;
                    this.lblTrlLeg1Price.Visible = true;
                    this.lblBookProfit.Text = "Book Profit Trg. MKT";
                    this.txtTrlLeg1Price.Enabled = false;
                    this.txtTrlLeg1Price.Text = "MKT";
                    // In normal mode both legs get labels, the second opposite to the first: BUY
                    // gives leg 1 "Buy Price" and leg 2 "Sell Price", and SELL reverses them. In
                    // square-off mode leg 1 stays "MKT" but is hidden, and only leg 2 is labelled,
                    // with the order's own side. Other modes keep the previous labels.
                    if (this.mobjOrder.TrailingOrderMode == clsOrderEntry.EnumOrderMode.NORMAL)
                    {
                        if (cboBuySell.Text.ToUpper() == "BUY".ToUpper())
                        {
                            lblTrlLeg1Price.Text = "Buy Price";
                            lblTrlLeg2Price.Text = "Sell Price";
                        }
                        else if (cboBuySell.Text.ToUpper() == "SELL".ToUpper())
                        {
                            lblTrlLeg1Price.Text = "Sell Price";
                            lblTrlLeg2Price.Text = "Buy Price";
                        }
                    }
                    else if (this.mobjOrder.TrailingOrderMode == clsOrderEntry.EnumOrderMode.SQUARE_OFF)
                    {
                        this.txtTrlLeg1Price.Text = "MKT";
                        this.txtTrlLeg1Price.Visible = false;
                        this.lblTrlLeg1Price.Visible = false;
                        if (cboBuySell.Text.ToUpper() == "BUY".ToUpper())
                        {
                            lblTrlLeg2Price.Text = "Buy Price";
                        }
                        else if (cboBuySell.Text.ToUpper() == "SELL".ToUpper())
                        {
                            lblTrlLeg2Price.Text = "Sell Price";
                        }
                    }
                    // Trailing leg 2 of a bracket is always an enabled, empty box for a typed
                    // price, whatever the mode or side.
                    this.txtTrlLeg2Price.Enabled = true;
                    this.txtTrlLeg2Price.Text = "";
                    // Same guard and handler detach/reattach as in the cover branch; in square-off
                    // or non-normal mode the exchange list is left as it is.
                    if (!this.popExch && this.mobjOrder.TrailingOrderMode == clsOrderEntry.EnumOrderMode.NORMAL && !isSqureOff)
                    {
                        cboExchId.SelectedIndexChanged -= new EventHandler(cboExchId_SelectedIndexChanged);
                        PopulateExchangeThroughOrderType();
                        cboExchId.SelectedIndexChanged += new EventHandler(cboExchId_SelectedIndexChanged);
                    }
                }
                else
                {
                    // Any other order type only hides the third validity combo; every other
                    // control keeps the state left by the previous selection.
                    this.cboLeg3ValidTill.Visible = false;
                }

                // Plain trailing SL shows the book-profit box empty and disabled, and the "with
                // Book Profit" variants show it empty and enabled. Cover, Bracket and other types
                // are not touched here.
                if (cboOrdType.Text == "Trail SL Lmt" || cboOrdType.Text == "Trail SL Mkt")
                {
                    this.txtBookProfit.Text = "";
                    this.txtBookProfit.Visible = true;
                    this.txtBookProfit.Enabled = false;
                    this.lblBookProfit.Visible = true;
                }
                else if (cboOrdType.Text == "TSL Lmt with Book Profit" || cboOrdType.Text == "TSL Mkt with Book Profit")
                {
                    this.txtBookProfit.Text = "";
                    this.txtBookProfit.Visible = true;
                    this.txtBookProfit.Enabled = true;
                    this.lblBookProfit.Visible = true;
                }
                // Book type is set only for NSE and BSE. Cover and Bracket use "RL", but only in
                // normal mode. All other types use "SL". Operators ('O') get the entry added to
                // the list if it is missing, and that entry is then selected. Other users get the
                // text set directly.
                if (this.cboExchId.Text == "NSE" || cboExchId.Text == "BSE")
                {
                    if (this.cboOrdType.Text == "Cover" || this.cboOrdType.Text == "Bracket")
                    {
                        //check if user is operator....
                        //if yes the book type will be RL....
                        if (this.mobjOrder.TrailingOrderMode == clsOrderEntry.EnumOrderMode.NORMAL)
                        {
                            if (clsBALCommon.gobjclsLogin.UserType == 'O')
                            {
                                // The Contains check keeps repeated selections from adding a
                                // second "RL" entry, and ensures the item exists before it is
                                // selected.
                                if (!cboBookType.Items.Contains("RL"))
                                {
                                    cboBookType.Items.Add("RL");
                                }
                                cboBookType.SelectedItem = "RL";
                            }
                            else
                            {
                                // For logins other than 'O', the book type is written as text
                                // without changing the combo's item list.
                                cboBookType.Text ="RL";
                            }
                        }
                    }
                    else
                    {
                        if (clsBALCommon.gobjclsLogin.UserType == 'O')
                        {
                            // Same add-if-missing-then-select pattern as for "RL", here for "SL".
                            if (!cboBookType.Items.Contains("SL"))
                            {
                                cboBookType.Items.Add("SL");
                            }
                            cboBookType.SelectedItem = "SL";
                        }else
                            cboBookType.Text = "SL";
                    }
                }

                //disc qty
                if (this.cboOrdType.Text == "Cover" && this.cboExchId.Text == "NSE" && this.cboInstrument.Text == "EQUITY")
                {
                    this.txtDisclQty.Visible = true;
                    this.lblDisclQty.Visible = true;
                    this.txtDisclQty.Enabled = true;
                    this.txtDisclQty.Text = "";
                }
                else
                {
                    this.txtDisclQty.Visible = false;
                    this.lblDisclQty.Visible = false;
                    this.txtDisclQty.Enabled = false;
                    this.txtDisclQty.Text = "";
                }

                // Trailing types hide disclosed quantity, then rebuild the product list from an
                // empty combo according to client type and instrument.
                if (this.cboOrdType.Text == "Trail SL Lmt" || this.cboOrdType.Text == "Trail SL Mkt" ||
                    this.cboOrdType.Text == "TSL Lmt with Book Profit" || this.cboOrdType.Text == "TSL Mkt with Book Profit")
                {
                    this.txtDisclQty.Visible = false;
                    this.lblDisclQty.Visible = false;

                    
                    // The client type comes from the global clsVariables.gstrOWSClientType for
                    // OPERATOR_SPEEDEX_USER logins. For other logins it is looked up from the
                    // trimmed client id typed on the form.
                    String pstrClientType = string.Empty;

                    cboProductID.Items.Clear();
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        pstrClientType = clsVariables.gstrOWSClientType;
                    }
                    else
                    {
                        pstrClientType = clsBALCommon.gobjclsFunction.GetClientType(txtClientId.Text.Trim());
                    }

                    // The instrument chooses the segment code for the NRI privilege setup: "E" for
                    // EQUITY, "F" for OPTCUR, FUTCUR, FUTIRC or FUTIRT, and "D" for everything
                    // else. The NRI path is used when either the resolved or the global client
                    // type is "NR"; it passes those privileges and the client type to
                    // PopulateProduct. Otherwise a default privilege and an empty client type are
                    // passed. Example: client type "NR" with FUTCUR goes to the "F" branch.
                    if (this.cboInstrument.Text == "EQUITY")
                    {
                        if (pstrClientType == "NR" || clsVariables.gstrOWSClientType == "NR")
                        {
                            ProductPrivilage pudtprodPriv = clsBALCommon.gobjclsFunction.InitializeProductPrivForNRI("E", this.cboExchId.Text.Trim(), this.cboBuySell.Text.Trim());
                            clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProductID, pudtprodPriv, this.cboInstrument.Text.ToString(), this.cboBuySell.Text.Trim(), this.cboExchId.Text.Trim(), pstrClientType);

                        }
                        else
                        {
                            clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProductID, default(ProductPrivilage), this.cboInstrument.Text.ToString(), this.cboBuySell.Text.Trim(), this.cboExchId.Text.Trim(), string.Empty);
                        }
                    }
                    else if (this.cboInstrument.Text == "OPTCUR" || this.cboInstrument.Text == "FUTCUR" || cboInstrument.Text == "FUTIRC" || cboInstrument.Text == "FUTIRT")
                    {
                        if (pstrClientType == "NR" || clsVariables.gstrOWSClientType == "NR")
                        {
                            ProductPrivilage pudtprodPriv = clsBALCommon.gobjclsFunction.InitializeProductPrivForNRI("F", this.cboExchId.Text.Trim(), this.cboBuySell.Text.Trim());
                            clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProductID, pudtprodPriv, this.cboInstrument.Text.ToString(), this.cboBuySell.Text.Trim(), this.cboExchId.Text.Trim(), pstrClientType);

                        }
                        else
                        {
                            clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProductID, default(ProductPrivilage), this.cboInstrument.Text.ToString(), this.cboBuySell.Text.Trim(), this.cboExchId.Text.Trim(), string.Empty);
                        }
                    }
                    else
                    {
                        if (pstrClientType == "NR" || clsVariables.gstrOWSClientType == "NR")
                        {
                            ProductPrivilage pudtprodPriv = clsBALCommon.gobjclsFunction.InitializeProductPrivForNRI("D", this.cboExchId.Text.Trim(), this.cboBuySell.Text.Trim());
                            clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProductID, pudtprodPriv, this.cboInstrument.Text.ToString(), this.cboBuySell.Text.Trim(), this.cboExchId.Text.Trim(), pstrClientType);

                        }
                        else
                        {
                            clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProductID, default(ProductPrivilage), this.cboInstrument.Text.ToString(), this.cboBuySell.Text.Trim(), this.cboExchId.Text.Trim(), string.Empty);
                        }
                    }
                    // On normal entry the first product is selected and the combo unlocked,
                    // provided the list is not empty. On a square-off the product from the open
                    // position is shown and locked instead. If that is empty, nothing is selected
                    // and the enabled state is left alone.
                    if (!isSqureOff)
                    {
                        if (cboProductID.Items.Count > 0)
                        {
                            cboProductID.SelectedIndex = 0;
                            cboProductID.Enabled = true;
                        }
                    }
                    else
                    {
                        if (productFromOpenPosition != string.Empty)
                        {
                            cboProductID.Text = productFromOpenPosition;
                            cboProductID.Enabled = false;
                        }
                    }
                  
                    
                    // The exchange list is repopulated only after the product list is built, under
                    // the same normal-mode, non-square-off, popExch-false guard.
                    if (!this.popExch && this.mobjOrder.TrailingOrderMode == clsOrderEntry.EnumOrderMode.NORMAL && !isSqureOff)
                    {
                        cboExchId.SelectedIndexChanged -= new EventHandler(cboExchId_SelectedIndexChanged);
                        PopulateExchangeThroughOrderType();
                        cboExchId.SelectedIndexChanged += new EventHandler(cboExchId_SelectedIndexChanged);
                    }
                    // Trailing orders tick ckbTrlType. "PLEDGE-SELL" and "ENCASH" are then removed
                    // from whatever PopulateProduct added, so neither can be chosen for a trailing
                    // order.
                    ckbTrlType.Checked = true;
                    this.lblBookProfit.Text = "Book Profit Trg. MKT";
                    if (cboProductID.Items.Contains("PLEDGE-SELL"))
                    {
                        cboProductID.Items.Remove("PLEDGE-SELL");
                    }
                    if (cboProductID.Items.Contains("ENCASH"))
                    {
                        cboProductID.Items.Remove("ENCASH");
                    }
                }
                else
                {
                    // Every non-trailing type locks the product combo; for Cover and Bracket it
                    // already holds only "COVER".
                    cboProductID.Enabled = false;
                }
                // When clsVariables.oldORS is 1, every type other than Cover shows this message;
                // the layout changes above have still been applied.
                if (cboOrdType.Text != "Cover" && clsVariables.oldORS == 1)
                {
                    lblErrMsg.Text="This functionality is not available. Please contact System Administrator.";
                }
                this.cboOrdType.Focus();
            }

            catch (System.Exception Ex)
            {
                // The error is logged to file with the form name and the method name taken through
                // reflection, at HIGH criticality.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.File, this.Name, MethodBase.GetCurrentMethod().Name, Ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH,
                    clsConstantsEnums.EnumRespOutputColor.FOREVER, string.Empty, clsConstantsEnums.EnumRequestType.ERROR);
            }
            finally
            {

            }
        }

        /// <summary>
        /// Resets the client-identity fields for the chosen pro/client category. A switch on the
        /// exchange runs first (only BSE and NSE have cases), then three category checks that apply
        /// on any exchange. Those checks run in order, so for fields they share the last matching
        /// one decides.
        /// </summary>
        private void cboProClient_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                //code for hiding Retail info for pro client
                lblErrMsg.Text = "";
                // Changing the category disables Hold and makes OK the form's accept button, so
                // Enter triggers OK.
                if (btnHold.Enabled)
                {
                    btnHold.Enabled = false;
                    this.AcceptButton = btnOK;

                }
                switch (cboExchId.Text)
                {
                    // BSE: OWN and FI clear the customer, client and exchange client ids, and for
                    // logins other than 'W' also show and enable the customer id. Other categories
                    // only clear the three ids.
                    case "BSE":
                        if (cboProClient.Text == "OWN" || cboProClient.Text == "FI")
                        {
                            txtCustId.Text = "";
                            if (clsBALCommon.gobjclsLogin.UserType != 'W')
                            {
                                this.txtCustId.Enabled = true;
                                this.lblCustId.Enabled = true;
                                txtCustId.Visible = true;
                                lblCustId.Visible = true;
                            }
                            txtClientId.Text = "";
                            this.txtexchclientid.Text = "";
                        }
                        else
                        {
                            txtCustId.Text = "";
                            this.txtClientId.Text = "";
                            this.txtexchclientid.Text = "";
                        }
                        break;
                    case "NSE":
                        // NSE: the customer id is cleared, then disabled for OPERATOR_SPEEDEX_USER
                        // logins and enabled otherwise; the category cases below can override
                        // this.
                        this.txtCustId.Text = "";
                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                            txtCustId.Enabled = false;
                            lblCustId.Enabled = false;
                        }
                        else
                        {
                            this.txtCustId.Enabled = true;
                            this.lblCustId.Enabled = true;
                        }
                        switch (cboProClient.Text)
                        {
                            // WHS: the customer id is filled with "INST" and left editable, the
                            // client id is enabled and the retain box shown unless the login is
                            // OPERATOR_SPEEDEX_USER, and the order-type combo is disabled. For 'W'
                            // logins the customer id keeps the enabled state set just above.
                            case "WHS":
                                this.txtClientId.Text = "";
                                this.txtexchclientid.Text = "";
                                if (clsBALCommon.gobjclsLogin.UserType != 'W')
                                {
                                    lblCustId.Visible = true;
                                    txtCustId.Visible = true;
                                }
                                if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                                    this.txtClientId.Enabled = true;
                                this.lblClientId.Enabled = true;
                                if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                                    this.chkRetain.Visible = true;
                                this.txtCustId.Text = "INST";
                                if (clsBALCommon.gobjclsLogin.UserType != 'W')
                                    this.txtCustId.Enabled = true;
                                this.lblCustId.Enabled = true;
                                this.txtCustId.ReadOnly = false;
                                this.cboOrdType.Enabled = false;
                                break;
                            // NCIT-FI: like WHS, but non-'W' logins get the customer id "NCIT"
                            // made read-only, while 'W' logins keep it empty. The order-type combo
                            // is disabled.
                            case "NCIT-FI":
                                this.txtClientId.Text = "";
                                this.txtexchclientid.Text = "";
                                if (clsBALCommon.gobjclsLogin.UserType != 'W')
                                {
                                    lblCustId.Visible = true;
                                    txtCustId.Visible = true;
                                }
                                if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                                    this.txtClientId.Enabled = true;
                                this.lblClientId.Enabled = true;
                                if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                                    this.chkRetain.Visible = true;
                                if (clsBALCommon.gobjclsLogin.UserType != 'W')
                                {
                                    lblCustId.Visible = true;
                                    txtCustId.Visible = true;
                                    this.txtCustId.Text = "NCIT";

                                    this.txtCustId.Enabled = true;

                                    this.lblCustId.Enabled = true;

                                    this.txtCustId.ReadOnly = true;
                                }
                                this.cboOrdType.Enabled = false;
                                break;
                            // FI: like WHS, except "INST" is filled only for non-'W' logins and
                            // the order-type combo is left enabled or disabled as it was.
                            case "FI":
                                this.txtClientId.Text = "";
                                this.txtexchclientid.Text = "";
                                if (clsBALCommon.gobjclsLogin.UserType != 'W')
                                {
                                    lblCustId.Visible = true;
                                    txtCustId.Visible = true;
                                }
                                if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                                    this.txtClientId.Enabled = true;
                                this.lblClientId.Enabled = true;
                                if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                                    this.chkRetain.Visible = true;
                                if (clsBALCommon.gobjclsLogin.UserType != 'W')
                                {
                                    lblCustId.Visible = true;
                                    txtCustId.Visible = true;
                                    this.txtCustId.Text = "INST";

                                    this.txtCustId.Enabled = true;

                                    this.lblCustId.Enabled = true;

                                    this.txtCustId.ReadOnly = false;
                                }
                                break;
                            // Other NSE categories: CLI keeps the customer id visible and disables
                            // the client id for OPERATOR_SPEEDEX_USER logins. Any other category
                            // hides the customer id for non-'W' logins; for example, PRO by an
                            // operator hides it.
                            default:
                                txtClientId.Text = "";
                                this.txtexchclientid.Text = "";
                                if (clsBALCommon.gobjclsLogin.UserType != 'W')
                                {
                                    lblCustId.Visible = true;
                                    txtCustId.Visible = true;
                                }
                                if (cboProClient.Text == "CLI")
                                {
                                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                                        txtClientId.Enabled = false;
                                }
                                else
                                {
                                    if (clsBALCommon.gobjclsLogin.UserType != 'W')
                                    {
                                        lblCustId.Visible = false;
                                        txtCustId.Visible = false;
                                    }
                                }
                                break;
                        }
                        break;

                }
                // CLI-PRO, on any exchange: client and exchange ids are cleared, the client-id
                // label hidden, and a disabled exchange-client-id box shown with the market type
                // label.
                if (this.cboProClient.Text == "CLI-PRO")
                {
                    this.txtexchclientid.Text = "";
                    this.txtClientId.Text = "";
                    this.lblClientId.Visible = false;
                    this.lblexchclientid.Visible = true;
                    this.txtexchclientid.Enabled = false;
                    this.txtexchclientid.Visible = true;
                    this.lblMktType.Visible = true;

                }
                // CLI and FI, on any exchange: both ids are cleared and both labels shown, with
                // the exchange client id visible but disabled.
                if (this.cboProClient.Text == "CLI" || this.cboProClient.Text == "FI")
                {
                    this.txtexchclientid.Text = "";
                    this.txtClientId.Text = "";
                    this.txtexchclientid.Visible = true;
                    this.lblexchclientid.Visible = true;
                    this.txtexchclientid.Enabled = false;
                    this.lblClientId.Visible = true;
                }
                // PRO and OWN, on any exchange: the exchange client id is hidden and the client id
                // enabled for every login type, overriding any disabling done in the switch.
                if (this.cboProClient.Text == "PRO" || this.cboProClient.Text == "OWN")
                {
                    this.txtexchclientid.Text = "";
                    this.txtClientId.Text = "";
                    this.lblMktType.Visible = true;
                    this.txtClientId.Enabled = true;
                    this.txtexchclientid.Visible = false;
                    this.lblexchclientid.Visible = false;
                }
            }
            catch (System.Exception Ex)
            {
                // The error is logged to file with fixed form and method names at HIGH criticality
                // and then swallowed.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.File, "frmCoverOrders", "cboProClient_SelectedIndexChanged", Ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH,
                    clsConstantsEnums.EnumRespOutputColor.FOREVER, string.Empty, clsConstantsEnums.EnumRequestType.ERROR);
            }
            finally
            {
            }
        }

        #endregion

    }

}
