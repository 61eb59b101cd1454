/*
 * Keeps the equity order-entry form consistent as the trader edits the price, side, exchange and
 * instrument. Arrow keys step the price by the equity tick size, and a slash key turns it into a
 * market order that enables the market-protection controls. Changing the side, exchange or
 * instrument refills the dependent combos: order types, books, pro/client, products and settlement
 * type. These handlers share the form's flags, mainly populateInstrument, isFormLoaded and
 * IsBulkOrderEntry, and the global order-type and square-off state in clsBALCommon.
 * cboExchange_SelectedIndexChanged keeps populateInstrument false while it refills instruments, so
 * cboInstrument_SelectedIndexChanged ignores the changes it causes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Serialization;
using FarPoint.Win.Spread;
using Microsoft.VisualBasic;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmOrderEntry : Form
    {
        /// <summary>
        /// Handles Up and Down arrow stepping of the price, then makes the market-protection and
        /// book controls match the price. Example: with a tick size of 0.05, Down on "100.00" gives
        /// "99.95" and Up gives "100.05".
        /// </summary>
        private void txtPrice_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                double TickSize = 0;
                double newPrice = 0;
                if (e.KeyCode == Keys.Down)
                {
                    // Down does nothing on an empty, market or zero price. The check that follows
                    // also blocks any step that would go below zero, so a price of 0.03 with a
                    // 0.05 tick stays as it is.
                    if ((txtPrice.Text != "") && (txtPrice.Text != "MKT") && (txtPrice.Text != "0"))
                    {
                        double.TryParse(txtPrice.Text, out TickSize);
                        if ((TickSize - clsBALCommon.gobjclsVariable.TickSizeEquity) >= 0)
                        {
                            newPrice = TickSize - clsBALCommon.gobjclsVariable.TickSizeEquity;
                            txtPrice.Text = newPrice.ToString("f2");
                        }
                    }
                }
                else if ((e.KeyCode == Keys.Up) && (txtPrice.Text != "MKT"))
                {
                    // Up is allowed on an empty field. TryParse then leaves the value at 0, so the
                    // first Up shows exactly one tick, for example "0.05".
                    double.TryParse(txtPrice.Text, out TickSize);
                    newPrice = TickSize + clsBALCommon.gobjclsVariable.TickSizeEquity;
                    txtPrice.Text = newPrice.ToString("f2");
                }
            }

            // A market price can't carry the protection value that comes with the slash shortcut,
            // so these controls are cleared and locked. That happens only when something was
            // actually set.
            if (txtPrice.Text == "MKT")
            {
                if (chkMProt.Checked || txtMProt.Text != string.Empty)
                {
                    lblMProt.Enabled = false;
                    txtMProt.Text = string.Empty;
                    txtMProt.Enabled = false;
                    chkMProt.Checked = false;
                    chkMProt.Enabled = false;
                }
            }
           
            // A cover order at market price is forced onto the RL book.
            if ((cboProduct.Text == "COVER") && (txtPrice.Text == "MKT"))
            {
                cboBook.Text = "RL";
            }
        }
       
        /// <summary>
        /// Filters typed characters in the price box. Digits, the decimal point and backspace pass
        /// through unhandled, so the text box inserts them as usual. Any other key except the slash
        /// keys is swallowed with a beep.
        /// </summary>
        private void Price_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (((Strings.Asc(e.KeyChar) >= 48) && (Strings.Asc(e.KeyChar) <= 57))
                || (Strings.Asc(e.KeyChar) == 46)
                || (Strings.Asc(e.KeyChar) == 8)
                || e.KeyChar == '/'
                || e.KeyChar == '\\')
            {
                // A slash or backslash is the shortcut for a market order. The checks below run in
                // order, and each blocked case marks the key as handled so that no slash ever
                // reaches the text.
                if (e.KeyChar == '/' || e.KeyChar == '\\')
                {
                    // The AU book rejects the shortcut silently. The odd-lot and BSE block-deal
                    // cases below also show a reason in the error label.
                    if (cboBook.Text == "AU")
                    {
                        e.Handled = true;
                        return;

                    }
                    if (cboBook.Text == "OL")
                    {
                        lblErrMsg.Text = "Market order not available for odd lot.";
                        e.Handled = true;
                        return;
                    }

                    if (cboExchange.Text == "BSE" && chkBSEBlDealOrd.Checked)
                    {
                        lblErrMsg.Text = "Block Deal Orders are not Allowed at MKT price in BSE ";
                        e.Handled = true;
                        return;
                    }
                    
                    // For NSE only the protection checkbox is enabled. The trader opts in and the
                    // value box stays as it was.
                    if (cboExchange.Text == "NSE")
                    {
                        lblMProt.Enabled = true;
                        chkMProt.Enabled = true;
                    }
                    // For BSE the checkbox stays disabled and the value box is filled straight
                    // away, from the user's BSE protection setting or else a default of "10".
                    if (cboExchange.Text == "BSE")
                    {
                        lblMProt.Enabled = true;
                        chkMProt.Enabled = false;
                        txtMProt.Enabled = true;

                        if (clsBALCommon.gobjclsVariable.UserBSEProt.ToString() != string.Empty)
                        {
                            txtMProt.Text = clsBALCommon.gobjclsVariable.UserBSEProt.ToString();
                        }
                        else
                        {
                            txtMProt.Text = "10";
                        }
                    } 
                    
                    // Setting the text here is the only way "MKT" gets into the box, because the
                    // key itself is always suppressed.
                    txtPrice.Text = "MKT";
                    if ((cboProduct.Text == "COVER") && (txtPrice.Text == "MKT"))
                    {
                        cboBook.Text = "RL";
                    }
                    e.Handled = true;
                    return;

                }

            }
            else
            {
                e.Handled = true;
                Interaction.Beep();
            }
        }
     
        /// <summary>
        /// Reacts to a Buy/Sell change. It recolours the form, relabels the action button, reloads
        /// the side's master data, rechecks buy-back and block-deal rules, resets market
        /// protection, and rebuilds the product list for the new side.
        /// </summary>
        private void cboBuySell_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            string clientType = string.Empty;
            lblErrMsg.Text = "";
            var retVal = string.Empty;
            if (cboBuySell.Text.ToUpper() == "BUY")
            {
                this.BackColor = clsVariables.buyColor;
                // The label and master data are left alone only during a bulk-order modify. The
                // short-circuit means the bulk-order form is looked up only when this is a bulk
                // order entry.
                if ((!IsBulkOrderEntry) || !(clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.IsModifyPressedOnBulkOrder))
                {
                    this.btnBuy.Text = "&BUY";

                    // Before the form has finished loading, GetSetMasterData is skipped. That way
                    // the initial selection during load doesn't fetch data twice.
                    if (isFormLoaded == true)
                    {
                        GetSetMasterData(clsConstantsEnums.EnumOrderSide.Buy);
                    }

                }
            }
            else
            {
                this.BackColor = clsVariables.sellColor;
                if ((!IsBulkOrderEntry) || (!clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.IsModifyPressedOnBulkOrder))
                {
                    this.btnBuy.Text = "&SELL";
                    if (isFormLoaded == true)
                    {
                        GetSetMasterData(clsConstantsEnums.EnumOrderSide.Sell);
                    }

                }


            }
            
            CheckBuyBack();
            CheckBlockDeal();

            // Whenever the side changes on a market order the protection is reset. NSE returns to
            // an unticked checkbox with an empty value, while BSE gets its mandatory value back.
            if ((cboExchange.Text == "NSE") && txtPrice.Text == "MKT")
            {
                chkMProt.Enabled = true;
                chkMProt.Checked = false;
                txtMProt.Text = string.Empty;
            }
            else if ((cboExchange.Text == "BSE") && txtPrice.Text == "MKT")
            {
                // isMpCheckedForBSE is true only while the checkbox is being unticked, and false
                // again before the method goes on.
                isMpCheckedForBSE = true;
                chkMProt.Checked = false;
                isMpCheckedForBSE = false;
                chkMProt.Enabled = false;

                if (clsBALCommon.gobjclsVariable.UserBSEProt.ToString() != string.Empty)
                {
                    txtMProt.Text = clsBALCommon.gobjclsVariable.UserBSEProt.ToString();
                }
                else
                {
                    txtMProt.Text = "10";
                }
            }
            else
            {
                // Non-market prices don't use protection, so all three controls are disabled and
                // emptied.
                txtMProt.Enabled = false;
                chkMProt.Enabled = false;
                lblMProt.Enabled = false;
                chkMProt.Checked = false;
                txtMProt.Text = "";
            }
            if (!clsVariables.gstrAFI)
            {

                // if user is a NRI then different meta data needs to be shown for the respective account
                cboProduct.DataSource = null;
                // Operator users take the client type from the session-wide value, and everyone
                // else gets it from a lookup on the typed client id. Only the type "NR" gets the
                // NRI product privileges and the settlement-type combo.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    clientType = clsVariables.gstrOWSClientType;
                }
                else
                {
                    clientType = clsBALCommon.gobjclsFunction.GetClientType(txtClientId.Text.Trim());
                }
                if (clientType == "NR")
                {
                    // added for populating the cboproduct with the respective metadata
                    InteractiveStructure.ProductPrivilage prodPriveledge = clsBALCommon.gobjclsFunction.InitializeProductPrivForNRI("E", cboExchange.Text.Trim(), cboBuySell.Text.Trim());
                    clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProduct, prodPriveledge, cboInstrument.Text.ToString(), cboBuySell.Text.Trim(), cboExchange.Text.Trim(), clientType);
                }
                else
                {
                    clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProduct, new InteractiveStructure.ProductPrivilage(), cboInstrument.Text.ToString(), cboBuySell.Text.Trim(), cboExchange.Text.Trim());
                }
                
                // The product handler is called directly so that the controls that depend on the
                // product follow the refilled list.
                cboProduct_SelectedIndexChanged(sender, e);
                if (clientType == "NR")
                {
                    ShowSettlementType();
                }
                else
                {
                    cboSettType.Visible = false;
                    lblSettType.Visible = false;
                }
            }
        }

        /// <summary>
        /// Reacts to an exchange change by rebuilding almost every dependent control. It covers
        /// instrument types, order types and session, book and pro/client, the retain option,
        /// exchange colour and remark fields, custodian id, market protection and the product list.
        /// Any exception is logged and swallowed, so a failure partway through leaves the form
        /// partly updated.
        /// </summary>
        private void cboExchange_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Series flags are reset for the new exchange.
                clsVariables.gbSeriesAdd = false;
                clsVariables.gbIsSecCountOne = true;
                lblErrMsg.Text = "";
                // A pending hold is cancelled. On AXIS and SBI the password fields are switched by
                // the shared helper, and Enter goes back to the Buy button as the form's accept
                // button.
                if (btnHold.Enabled == true)
                {
                    btnHold.Enabled = false;
                    if ((clsVariables.gstrOrganisation == "AXIS") || (clsVariables.gstrOrganisation == "SBI"))
                    {
                        clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, false, true);
                    }
                    this.AcceptButton = btnBuy;
                }

                // While the flag is false, cboInstrument_SelectedIndexChanged returns early, so
                // refilling the instrument list here doesn't reopen another order-entry form.
                populateInstrument = false;


                // Because this test uses OR and the next uses AND, PopulateInstrumentType runs
                // twice when the exchange has both a selected value and an index.
                if (cboExchange.SelectedValue != null || cboExchange.SelectedIndex != -1)
                {
                    PopulateInstrumentType();
                    populateInstrument = true;
                }



                if (cboExchange.SelectedValue != null && cboExchange.SelectedIndex != -1)
                {
                    PopulateInstrumentType();
                }

                //if squared off product should be populated 
                if (isSqureOff)
                {
                    cboProduct.Text = prodFromOP;

                }


                //if bulk order entry populate cboInstrument
                if (IsBulkOrderEntry)
                {
                    cboInstrument.DataSource = null;
                    cboInstrument.Items.Clear();
                    cboInstrument.Items.Add("EQUITY");
                    cboInstrument.SelectedIndex = 0;
                }

                // The current order type is saved in the global ORDER_TYPE before the list is
                // rebuilt. The bulk-modify branch below uses it to restore the same type if the
                // new exchange still offers it.
                if (cboOrdType.Text != null)
                {
                    clsBALCommon.gobjclsVariable.ORDER_TYPE = cboOrdType.Text;
                }              

                //if retain order number is specified then order type must be that
                //of which order if being retained
                if ((txtOINo.Text != "0") && (txtOINo.Text != ""))
                {
                    cboOrdType.Items.Clear();
                    string strMarket = clsBALCommon.gobjclsFunction.ConvertBookStrToMktStr(cboBook.Text);
                    lblSession.Text = clsBALCommon.gobjclsFunction.GetMktStatus(cboExchange.Text, clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text], strMarket);

                    //For SOR the market status is open only when both exchanges are open
                    if (((clsVariables.gstrOrganisation == "HSL") || (clsVariables.gstrOrganisation == "SBI")))
                    {
                        if ((cboExchange.Text == "SOR"))
                        {
                            string strNSEStatus = clsBALCommon.gobjclsFunction.GetMktStatus("NSE", clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text], strMarket);
                            string strBSEStatus = clsBALCommon.gobjclsFunction.GetMktStatus("BSE", clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text], strMarket);
                            if (strNSEStatus == "Open" & strBSEStatus == "Open")
                            {
                                lblSession.Text = "Open";
                            }


                        }

                    }


                    // NSE always offers DAY. It adds IOC for every book except SL, and GTDt for
                    // CASH products. For example, RL with CASH gives DAY, IOC, GTDt.
                    if (cboExchange.Text == "NSE")
                    {
                        cboOrdType.Items.Add("DAY");
                        if (cboBook.Text != "SL")
                        {
                            cboOrdType.Items.Add("IOC");
                        }
                        if (cboProduct.Text == "CASH")
                        {
                            cboOrdType.Items.Add("GTDt");
                        }

                    }

                    // BSE lists GTDt first for CASH. In the post-close session on the RL book only
                    // SES follows. Otherwise the book decides: ST gives IOC, OL gives DAY, and the
                    // rest give DAY and SES plus IOC outside SL. For example, RL with CASH in an
                    // open session gives GTDt, DAY, SES, IOC, and the default at index 1 is DAY.
                    if (cboExchange.Text == "BSE")
                    {
                        if (cboProduct.Text == "CASH")
                        {
                            cboOrdType.Items.Add("GTDt");
                        }
                        if ((lblSession.Text.ToString() == "PostClose") && (cboBook.Text == "RL"))
                        {
                            cboOrdType.Items.Add("SES");
                        }
                        else
                        {
                            if (cboBook.Text == "ST")
                            {
                                cboOrdType.Items.Add("IOC");
                            }
                            else if (cboBook.Text == "OL")
                            {
                                cboOrdType.Items.Add("DAY");
                            }
                            else
                            {
                                cboOrdType.Items.Add("DAY");
                                cboOrdType.Items.Add("SES");
                                if (cboBook.Text != "SL")
                                {
                                    cboOrdType.Items.Add("IOC");
                                }
                            }
                        }

                    }
                    // NSE defaults to the first order type and BSE to the second, or the first
                    // when only one is offered.
                    if (cboOrdType.Items.Count > 0)
                    {
                        if (cboExchange.Text == "NSE")
                        {
                            cboOrdType.SelectedIndex = 0;
                        }
                        else
                        {
                            cboOrdType.SelectedIndex = cboOrdType.Items.Count > 1 ? 1 : 0;
                        }
                    }
                    // Client details are refreshed only when a client id has been entered.
                    var strClientId = txtClientId.Text;
                    if ((strClientId != null) && (strClientId != ""))
                    {
                        PopulateClientDetails();
                    }
                }
                else
                {

                    // Without a retained order the book and pro/client lists are rebuilt. The
                    // combo is passed through an object variable because PopulateBook takes its
                    // list by reference as object.
                    populateInstrument = true;
                    object TempCbobook = cboBook;
                    clsBALCommon.gobjclsFunction.PopulateBook(ref TempCbobook, false, cboExchange.Text, cboInstrument.Text);
                    if (cboExchange.Text == "NSE" || cboExchange.Text == "BSE")
                    {
                        // NSE and BSE always start on the RL book after the books are refilled.
                        cboBook.Text = "RL";
                    }
                    if ((!IsBulkOrderEntry))
                    {
                        // Pro/client is reinitialised unless all three hold: interoperability is
                        // on, the order is a pop or a square-off, and the list already has
                        // entries. The "ALL" entry is then removed, so it can't be chosen on an
                        // order.
                        if ((!clsBALCommon.gobjclsVariable.Interoperability)
                            || ((mobjOrder.orderMode != clsOrderEntry.EnumOrderMode.isPop)
                            && !(clsBALCommon.gobjclsVariable.isSquareOff))
                            || (cboProCli.Items.Count == 0))
                        {

                            clsBALCommon.gobjclsFunction.InitializeProCli(ref cboProCli, cboInstrument.Text.ToString(), cboExchange.Text);
                            if (cboProCli.Items.Contains("ALL"))
                            {
                                cboProCli.Items.Remove("ALL");
                            }
                        }
                    }
                }

                // When a bulk order is being modified, the saved order type is reselected if the
                // new list contains it. Otherwise the exchange default is used: index 0 for NSE,
                // or index 1 when more than one type is listed.
                if ((IsBulkOrderEntry) && (btnBuy.Text == "Modify"))
                {
                    if (cboOrdType.Items.Count > 0)
                    {
                        if (cboExchange.Text == "NSE")
                        {
                            if (cboOrdType.Items.Contains(clsBALCommon.gobjclsVariable.ORDER_TYPE))
                            {
                                cboOrdType.Text = clsBALCommon.gobjclsVariable.ORDER_TYPE;
                            }
                            else
                            {
                                cboOrdType.SelectedIndex = 0;
                            }
                        }
                        else
                        {
                            if (cboOrdType.Items.Contains(clsBALCommon.gobjclsVariable.ORDER_TYPE))
                            {
                                cboOrdType.Text = clsBALCommon.gobjclsVariable.ORDER_TYPE;
                            }
                            else
                            {
                                cboOrdType.SelectedIndex = cboOrdType.Items.Count > 1 ? 1 : 0;
                            }
                        }

                    }
                    var strClientId = txtClientId.Text;
                    if ((strClientId != null) && (strClientId != ""))
                    {
                        PopulateClientDetails();
                    }
                }

                // if order number is modified then the retain option is hidden
                if ((txtOINo.Text != "0") && (txtOINo.Text != ""))
                {
                    chkRetain.Enabled = false;
                    chkRetain.Visible = false;
                }
                else
                {
                    chkRetain.Enabled = true;
                    chkRetain.Visible = true;
                }
                cboInstrument.Text = "E";
                // The exchange label is green for NSE and yellow for BSE. For users whose type
                // isn't 'W', the remark field shows on NSE and hides on BSE. The BSE block-deal
                // checkbox appears only for BSE, always unticked.
                if (cboExchange.Text == "NSE")
                {
                    lblDisplayExchId.ForeColor = Color.Green;
                    lblDisplayExchId.Text = cboExchange.Text;
                    if (clsBALCommon.gobjclsLogin.UserType != 'W')
                    {
                        txtRemark.Visible = true;
                        lblRemark.Visible = true;
                    }
                    chkBSEBlDealOrd.Visible = false;
                }
                else if (cboExchange.Text == "BSE")
                {
                    lblDisplayExchId.ForeColor = Color.Yellow;
                    lblDisplayExchId.Text = cboExchange.Text;
                    if (clsBALCommon.gobjclsLogin.UserType != 'W')
                    {
                        txtRemark.Visible = false;
                        lblRemark.Visible = false;
                    }
                    chkBSEBlDealOrd.Checked = false;
                    chkBSEBlDealOrd.Visible = true;
                }

                // Bulk entry fills the custodian id from the exchange's own column in the first
                // client row. An empty value clears it, and when no client row is found the
                // previous id stays.
                if (IsBulkOrderEntry)
                {
                    DataTable clientData = clsBALCommon.gobjclsorderBlotter.GetCustList(txtClientId.Text);
                    if (cboExchange.Text == "NSE")
                    {
                        if ((clientData != null) && (clientData.Rows.Count > 0))
                        {
                            if (clientData.Rows[0]["NSE_Eq_Custodian_Id"].ToString() == string.Empty)
                            {
                                txtCustID.Text = string.Empty;
                            }
                            else
                            {
                                txtCustID.Text = clientData.Rows[0]["NSE_Eq_Custodian_Id"].ToString().Trim();
                            }
                        }
                    }
                    else if (cboExchange.Text == "BSE")
                    {
                        if ((clientData != null) && (clientData.Rows.Count > 0))
                        {
                            if (clientData.Rows[0]["BSE_Eq_Custodian_Id"].ToString() == string.Empty)
                            {
                                txtCustID.Text = string.Empty;
                            }
                            else
                            {
                                txtCustID.Text = clientData.Rows[0]["BSE_Eq_Custodian_Id"].ToString().Trim();
                            }
                        }
                    }
                }
                else
                {
                    // The retain-client check is skipped only when interoperability and square-off
                    // are both set.
                    if ((!clsBALCommon.gobjclsVariable.Interoperability)
                    || (!clsBALCommon.gobjclsVariable.isSquareOff))
                    {
                       

                            checkForRetainClient();
                    }
                }

                CheckBuyBack();
                CheckBlockDeal();
                CheckMProt();
                // As on a side change, market orders reset protection for the new exchange. Here
                // the BSE branch doesn't refill the value box, which is left to CheckMProt above.
                if ((cboExchange.Text == "NSE") && txtPrice.Text == "MKT")
                {
                    chkMProt.Enabled = true;
                    chkMProt.Checked = false;
                    txtMProt.Text = string.Empty;
                }
                else if ((cboExchange.Text == "BSE") && txtPrice.Text == "MKT")
                {
                    isMpCheckedForBSE = true;
                    chkMProt.Checked = false;
                    isMpCheckedForBSE = false;
                    chkMProt.Enabled = false;
                }
                if (!clsVariables.gstrAFI)
                {
                    EnableDisableControlsForRetail();
                }
                if (!clsVariables.gstrAFI)
                {
                    string clientType = string.Empty;
                    cboProduct.DataSource = null;
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        clientType = clsVariables.gstrOWSClientType;
                    }
                    else
                    {
                        clientType = clsBALCommon.gobjclsFunction.GetClientType(txtClientId.Text.Trim());
                    }

                    // The product list is rebuilt unless this is an interoperable pop order. In
                    // that case the products already on the order stay.
                    if ((!clsBALCommon.gobjclsVariable.Interoperability) || (mobjOrder.orderMode != clsOrderEntry.EnumOrderMode.isPop))
                    {
                        cboProduct.DataSource = null;
                    }


                    if ((!(clsBALCommon.gobjclsVariable.Interoperability)
                    || (mobjOrder.orderMode != clsOrderEntry.EnumOrderMode.isPop)))
                    {
                        if (clientType == "NR")
                        {
                            InteractiveStructure.ProductPrivilage prodPriveledge = clsBALCommon.gobjclsFunction.InitializeProductPrivForNRI("E", cboExchange.Text.Trim(), cboBuySell.Text.Trim());
                            clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProduct, prodPriveledge, cboInstrument.Text.ToString(), cboBuySell.Text.Trim(), cboExchange.Text.Trim(), clientType);
                            cboProduct_SelectedIndexChanged(sender, e);
                        }
                        else
                        {
                            InteractiveStructure.ProductPrivilage prodPriveledge = new InteractiveStructure.ProductPrivilage();

                            // For a square-off that comes from the net or open positions form, the
                            // existing product is only checked against the exchange and not
                            // repopulated. If it isn't valid, the method stops here after showing
                            // the error, so the SOR adjustments below are skipped.
                            if (((clsMain.gobjFrmMdi.gobjfrmNetPosition != null) | (clsMain.gobjFrmMdi.gobjfrmOpenPositions != null))
                                && clsBALCommon.gobjclsVariable.isSquareOff)
                            {
                                if (!ExchangeProductPrivilage(cboExchange.Text, cboInstrument.Text, cboProduct.Text))
                                {
                                    lblErrMsg.Text = "Product " + cboProduct.Text + " is not valid for exchange " + cboExchange.Text;
                                    return;
                                }
                            }
                            else if ((cboExchange.Text == "BSE") | (cboExchange.Text == "NSE") | (cboExchange.Text == "SOR"))
                            {
                                clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProduct, prodPriveledge, cboInstrument.Text.ToString(), cboBuySell.Text.Trim(), cboExchange.Text.Trim());
                                cboProduct_SelectedIndexChanged(sender, e);
                            }
                        }
                    }

                    if (clientType == "NR")
                    {
                        ShowSettlementType();
                    }
                    else
                    {
                        cboSettType.Visible = false;
                        lblSettType.Visible = false;
                    }

                    // For HSL and SBI, SOR hides the remark and block-deal controls, shows a blue
                    // "SOR" label, and drops GTDt from the order types.
                    if ((clsVariables.gstrOrganisation == "HSL") || (clsVariables.gstrOrganisation == "SBI"))
                    {
                        if ((cboExchange.Text == "SOR"))
                        {
                            lblRemark.Visible = false;
                            txtRemark.Visible = false;
                            chkBSEBlDealOrd.Visible = false;
                            lblDisplayExchId.ForeColor = Color.Blue;
                            lblDisplayExchId.Text = "SOR";
                            if (cboOrdType.Items.Contains("GTDt"))
                            {
                                cboOrdType.Items.Remove("GTDt");
                            }
                        }
                    }

                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ClientInformation, "frmOrderEntry-cboExchangeSelectedIndexChanged", "Exception", exp); 

            }
        }
      
        /// <summary>
        /// Reacts to an instrument change. Picking a non-equity instrument swaps this form for the
        /// derivatives order entry. For equity it refreshes the product list and the
        /// settlement-type visibility.
        /// </summary>
        private void cboInstrument_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            string clientType = string.Empty;
            try
            {
                lblErrMsg.Text = "";
                var retVal = string.Empty;

                // As on an exchange change, a pending hold is cancelled and Enter goes back to
                // Buy.
                if (btnHold.Enabled == true)
                {
                    btnHold.Enabled = false;
                    if ((clsVariables.gstrOrganisation == "AXIS") || (clsVariables.gstrOrganisation == "SBI"))
                    {
                        clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, false, true);
                    }

                    this.AcceptButton = btnBuy;
                }

                if (cboInstrument.Text == "")
                {
                    return;
                }

                // In bulk entry, EQUITY unloads the derivatives entry and shows this form again.
                // Any other instrument hides this form and loads the derivatives entry for NSE.
                // The side passed on is the Buy/Sell combo's index plus one, cast to
                // EnumOrderSide.
                if (isBulkOrderEntry)
                {
                    if (cboInstrument.Text == "EQUITY")
                    {
                        clsMain.gobjFrmMdi.ShowOrderEntry("D", cboExchange.Text, cboInstrument.Text, frmMDI.EnumLoadUnload.Unload, (clsConstantsEnums.EnumOrderSide)(cboBuySell.SelectedIndex + 1));
                        this.Show();
                    }
                    else if (cboInstrument.Text != "EQUITY")
                    {
                        this.Hide();
                        clsMain.gobjFrmMdi.ShowOrderEntry("D", "NSE", cboInstrument.Text, frmMDI.EnumLoadUnload.Load, (clsConstantsEnums.EnumOrderSide)(cboBuySell.SelectedIndex + 1));
                    }
                    return;
                }

                // The method stops during form load and while cboExchange_SelectedIndexChanged is
                // refilling instruments (populateInstrument false). Programmatic changes therefore
                // don't swap forms.
                if (!isFormLoaded)
                {
                    return;
                }

                if (!populateInstrument)
                {
                    return;
                }

              

                // A non-equity choice unloads this form and opens the derivatives entry for NSE
                // with the same side.
                if (cboInstrument.Text != "EQUITY")
                {
                    unloadForm();
                    clsMain.gobjFrmMdi.ShowOrderEntry("D", "NSE", cboInstrument.Text, frmMDI.EnumLoadUnload.Load, (clsConstantsEnums.EnumOrderSide)(cboBuySell.SelectedIndex + 1));
                }

                if (!clsVariables.gstrAFI)
                {
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        clientType = clsVariables.gstrOWSClientType;
                    }
                    else
                    {
                        clientType = clsBALCommon.gobjclsFunction.GetClientType(txtClientId.Text.Trim());
                    }

                    // Products are rebuilt the same way as on a side change. NR clients get NRI
                    // privileges and the settlement-type combo, and all other clients get default
                    // privileges with that combo hidden.
                    cboProduct.DataSource = null;
                    //if user is a NRI then different meta data needs to be shown for the respective account
                    if (clientType == "NR")
                    {
                        //added for populating the cboproduct with the respective metadata
                        InteractiveStructure.ProductPrivilage prodPriveledge = clsBALCommon.gobjclsFunction.InitializeProductPrivForNRI("E", cboExchange.Text.Trim(), cboBuySell.Text.Trim());
                        clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProduct, prodPriveledge, cboInstrument.Text.ToString(), cboBuySell.Text.Trim(), cboExchange.Text.Trim(), clientType);
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProduct, new InteractiveStructure.ProductPrivilage(), cboInstrument.Text.ToString(), cboBuySell.Text.Trim(), cboExchange.Text.Trim());
                    }

                    if (clientType == "NR")
                    {
                        // added for populating the cboSettlement type accoding to the segment
                        ShowSettlementType();
                    }
                    else
                    {
                        cboSettType.Visible = false;
                        lblSettType.Visible = false;
                    }
                }
            }
            catch (Exception exp)
            {
                // Exceptions are logged under this handler's name and not rethrown.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ClientInformation, "frmOrderEntry-cboInstrumentSelectedIndexChanged", "Exception", exp); 
            }
        }

    }
}
