/*
 * Event handlers and helpers of the order entry form that keep its combo boxes and fields
 * consistent as the user picks book type, client type, order type and client. Changing the book
 * rebuilds the order type list from exchange, book and product, then sets a selection, and the
 * order type handler toggles disclosed quantity and the GTD date picker. Changing the client type
 * resets the client and customer id fields by exchange and user type, reloads the product list for
 * some client types, and re-applies demat prefill values last. A privilege lookup checks a product
 * against buy or sell tables keyed by instrument plus exchange. A response timer prompts the user
 * when no reply arrives, and a client list opens from mouse or key gestures.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmOrderEntry : Form
    {
        #region "Product Privilage"

        /// <summary>
        /// Returns whether product Prod is allowed for instrument Inst on exchange Exch, on the
        /// side shown in cboBuySell. A missing table entry, an unknown product or an exception each
        /// give false. Example: Inst "ABC", Exch "SOR", Prod "MARGIN" with side "B" looks up key
        /// "ABCNSE" in the buy table and returns that entry's marginPriv.
        /// </summary>
        private bool ExchangeProductPrivilage(string Exch, string Inst, string Prod)
        {
            bool ret = false;

            try
            {
                Dictionary<string,RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ProductPrivilage> objprodpriv = new Dictionary<string, RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ProductPrivilage>();
                // Maps each product code to the name of the privilege flag the switch below reads.
                // Product codes must match exactly, because a string-keyed Dictionary compares
                // ordinally by default.
                Dictionary<string,string> diclist = new Dictionary<string,string>();
                diclist.Add("CASH", "ccPriv");
                diclist.Add("M2M", "MarginLendingPriv");
                diclist.Add("ML", "mlbPriv");
                diclist.Add("PMS", "pmsPriv");
                diclist.Add("COLLATERAL", "collsellPriv");
                diclist.Add("INTRADAY", "intDayPriv");
                diclist.Add("MARGIN", "marginPriv");
                diclist.Add("E-MARGIN", "tplus2Priv");
                diclist.Add("ENCASH", "spotPriv");
                diclist.Add("COVER", "coverPriv");
                diclist.Add("SIP", "sipPriv");
                // SOR privileges are read from the NSE entry of the table.
                if (Exch.Equals("SOR"))
                {
                    Exch = "NSE";
                }
                // Only the trimmed texts "B" or "BUY" select the buy table; any other text, empty
                // included, selects the sell table.
                if ((cboBuySell.Text.Trim() == "B" || cboBuySell.Text.Trim() == "BUY"))
                {
                    objprodpriv = clsVariables.ProductPrivInstMasterBuy;
                }
                else
                {
                    objprodpriv = clsVariables.ProductPrivInstMasterSell;
                }
                // The key is the trimmed instrument followed by the trimmed exchange with no
                // separator, e.g. "ABC" and "NSE" give "ABCNSE".
                string _str = Inst.Trim() + Exch.Trim();
                string value = "";
                // An unmapped product leaves value empty, which falls to the default case and
                // returns false.
                if (diclist.ContainsKey(Prod))
                {
                    value = diclist[Prod].ToString();
                }
                // When the instrument/exchange key is absent, ret keeps its starting value of
                // false.
                if (objprodpriv.ContainsKey(_str))
                {
                    switch (value)
                    {

                            case "ccPriv":
                                ret = objprodpriv[_str].ccPriv;
                                break;
                            case "MarginLendingPriv":
                                ret = objprodpriv[_str].MarginLendingPriv;
                                break;
                            case "mlbPriv":
                                ret = objprodpriv[_str].mlbPriv;
                                break;
                            case "pmsPriv":
                                ret = objprodpriv[_str].pmsPriv;
                                break;
                            case "collsellPriv":
                                ret = objprodpriv[_str].collsellPriv;
                                break;
                            case "intDayPriv":
                                ret = objprodpriv[_str].intdayPriv;
                                break;
                            case "marginPriv":
                                ret = objprodpriv[_str].marginPriv;
                                break;
                            case "tplus2Priv":
                                ret = objprodpriv[_str].tplus2Priv;
                                break;
                            case "spotPriv":
                                ret = objprodpriv[_str].spotPriv;
                                break;
                            case "coverPriv":
                                ret = objprodpriv[_str].coverPriv;
                                break;
                            case "sipPriv":
                                ret=objprodpriv[_str].sipPriv;
                                break;
                            default:
                                ret=false;
                                break;
                        }
                }

            }
            catch (Exception ex)
            {
                // The exception is only logged, and the method returns false because ret is set
                // only at the end of the switch.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MULTIPLE_FILES, "frmOrderEntryDrv-ExchangeProductPrivilage", "Exception", ex);
            }
            return ret;
        }

        #endregion

        #region "Book Type Changed for both Product and Pro/Cli"

        /// <summary>
        /// Rebuilds the order type list for the chosen book and exchange, then adjusts disclosed
        /// quantity, trigger price and price fields. Example: BSE with book RL and product MARGIN
        /// lists DAY, SES, IOC and GTDt, drops GTDt for the product, and selects SES.
        /// </summary>
        private void cboBook_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                lblErrMsg.Text = "";
                cboOrdType.Items.Clear();
                // While the hold button is active, any book change turns it off, calls
                // enable_disablePassword for two organisation codes, and makes btnBuy the form's
                // Enter button again.
                if ((btnHold.Enabled == true))
                {
                    btnHold.Enabled = false;
                    if (clsVariables.gstrOrganisation == "AXIS" | clsVariables.gstrOrganisation == "FENSANOR")
                    {
                        clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, false, true);
                    }
                    AcceptButton = btnBuy;
                }
                string strBookTypePar = null;
                // The book text is converted to the market string GetMktStatus takes, and the
                // session label is read for the selected exchange and the instrument's segment.
                strBookTypePar = clsBALCommon.gobjclsFunction.ConvertBookStrToMktStr(cboBook.Text);
                lblSession.Text = clsBALCommon.gobjclsFunction.GetMktStatus(cboExchange.Text, clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text], strBookTypePar);
                // The non-short-circuit | evaluates both comparisons, which gives the same result
                // as || here.
                if (clsVariables.gstrOrganisation == "LANNELIA" | clsVariables.gstrOrganisation == "FENSANOR")
                {
                    // For SOR under these organisation codes, the label becomes Open only when
                    // both NSE and BSE report Open; otherwise it keeps the status read for SOR
                    // above.
                    if (cboExchange.Text == "SOR")
                    {
                        string strMktStatusNSE = null;
                        string strMktstatusBSE = null;
                        strMktStatusNSE = clsBALCommon.gobjclsFunction.GetMktStatus("NSE", clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text], strBookTypePar);
                        strMktstatusBSE = clsBALCommon.gobjclsFunction.GetMktStatus("BSE", clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text], strBookTypePar);
                        if (strMktStatusNSE == "Open" & strMktstatusBSE == "Open")
                        {
                            lblSession.Text = "Open";
                        }
                    }
                }
                // NSE offers DAY, plus IOC and GTDt unless the book is SL. Market protection is
                // cleared and disabled.
                if (cboExchange.Text == "NSE")
                {
                    cboOrdType.Items.Add("DAY");
                    if (cboBook.Text != "SL")
                    {
                        cboOrdType.Items.Add("IOC");
                        cboOrdType.Items.Add("GTDt");
                    }
                    txtMProt.Text = "";
                    txtMProt.Enabled = false;
                    lblMProt.Enabled = false;
                }

                // BSE lists depend on the book: ST gets IOC and GTDt, OL gets DAY and GTDt, and RL
                // and other books get DAY, SES, IOC and GTDt. For SL, IOC and GTDt are left out.
                // Market protection is enabled and cleared.
                if (cboExchange.Text == "BSE")
                {
                    if (cboBook.Text == "RL")
                    {
                        cboOrdType.Items.Add("DAY");
                        cboOrdType.Items.Add("SES");
                        if (cboBook.Text != "SL")
                        {
                            cboOrdType.Items.Add("IOC");
                            cboOrdType.Items.Add("GTDt");
                        }
                    }
                    else if (cboBook.Text == "ST")
                    {
                        cboOrdType.Items.Add("IOC");
                        cboOrdType.Items.Add("GTDt");
                    }
                    else if (cboBook.Text == "OL")
                    {
                        cboOrdType.Items.Add("DAY");
                        cboOrdType.Items.Add("GTDt");
                    }
                    else
                    {
                        cboOrdType.Items.Add("DAY");
                        cboOrdType.Items.Add("SES");
                        if (cboBook.Text != "SL")
                        {
                            cboOrdType.Items.Add("IOC");
                            cboOrdType.Items.Add("GTDt");
                        }
                    }
                    txtMProt.Enabled = true;
                    txtMProt.Text = "";
                    lblMProt.Enabled = true;
                }
                // Only under these two organisation codes does SOR get items here: a combined
                // DAY/SES entry plus IOC unless the book is SL. Market protection is disabled.
                if (clsVariables.gstrOrganisation == "LANNELIA" | clsVariables.gstrOrganisation == "FENSANOR")
                {
                    if (cboExchange.Text == "SOR")
                    {
                        cboOrdType.Items.Add("DAY/SES");
                        if (cboBook.Text != "SL")
                        {
                            cboOrdType.Items.Add("IOC");
                        }
                        txtMProt.Text = "";
                        txtMProt.Enabled = false;
                        lblMProt.Enabled = false;
                    }
                }
                // Book-specific setup runs after the exchange lists. Books not named below leave
                // these fields as they were.
                switch (cboBook.Text)
                {
                    // SP appends DAY and IOC to whatever the exchange block added and selects the
                    // first item.
                    case "SP":
                        cboOrdType.Items.Add("DAY");
                        cboOrdType.Items.Add("IOC");
                        cboOrdType.SelectedIndex = 0;
                        break;
                    // OL disables and clears disclosed quantity and hides and clears the trigger
                    // price.
                    case "OL":
                        lblDQQuantity.Enabled = false;
                        txtDQQty.Enabled = false;
                        txtDQQty.Text = "";
                        txtTrgrPrice.Enabled = false;
                        txtTrgrPrice.Text = "";
                        txtTrgrPrice.Visible = false;
                        lblTrgrPrice.Visible = false;
                        break;
                    // SL shows the trigger price and disables disclosed quantity. On BSE a MKT
                    // price is cleared, so a price has to be typed.
                    case "SL":
                        txtTrgrPrice.Enabled = true;
                        txtTrgrPrice.Visible = true;
                        lblTrgrPrice.Visible = true;
                        if (txtPrice.Text == "MKT" & cboExchange.Text == "BSE")
                        {
                            txtPrice.Text = "";
                        }
                        lblDQQuantity.Enabled = false;
                        txtDQQty.Enabled = false;
                        txtDQQty.Text = "";
                        break;
                    // RL enables a cleared disclosed quantity and hides the trigger price; NT
                    // below only hides the trigger price.
                    case "RL":
                        lblDQQuantity.Enabled = true;
                        txtDQQty.Enabled = true;
                        txtDQQty.Text = "";
                        txtTrgrPrice.Enabled = false;
                        txtTrgrPrice.Text = "";
                        txtTrgrPrice.Visible = false;
                        lblTrgrPrice.Visible = false;
                        break;
                    case "NT":
                        txtTrgrPrice.Enabled = false;
                        txtTrgrPrice.Text = "";
                        txtTrgrPrice.Visible = false;
                        lblTrgrPrice.Visible = false;
                        break;
                }
                // GTDt is kept only for the CASH and E-MARGIN products.
                if (cboProduct.Text != "CASH" & cboProduct.Text != "E-MARGIN" & cboOrdType.Items.Contains("GTDt"))
                {
                    cboOrdType.Items.Remove("GTDt");
                }
                // NSE selects the first item. Other exchanges prefer SES when it is listed and
                // otherwise take the first item. Items.Clear at the top reset the selection to -1,
                // so setting index 0 here is always a change. Example: NSE, book SL and product
                // CASH leave only DAY, which is selected.
                if (cboOrdType.Items.Count > 0)
                {
                    if (cboExchange.Text == "NSE")
                    {
                        cboOrdType.SelectedIndex = 0;
                    }
                    else if (cboOrdType.Items.Contains("SES"))
                    {
                        cboOrdType.Text = "SES";
                    }
                    else
                    {
                        cboOrdType.SelectedIndex = 0;
                    }
                }
                CheckBuyBack();
                #region "Changes for Cover Order"
                // A cover order on RL is locked to a MKT price. On SL a MKT price is cleared and
                // the box re-enabled so a limit can be typed; other books just re-enable the
                // price.
                if (cboProduct.Text == "COVER")
                {
                    if (cboBook.Text == "RL")
                    {
                        txtPrice.Text = "MKT";
                        txtPrice.Enabled = false;
                    }
                    else if (cboBook.Text == "SL" & (txtPrice.Text == "MKT"))
                    {
                        txtPrice.Text = "";
                        txtPrice.Enabled = true;
                    }
                    else
                    {
                        txtPrice.Enabled = true;
                    }
                }
                #endregion
                // After CheckBuyBack and the cover order step, GTDt is taken out again for
                // products other than CASH and E-MARGIN.
                if (cboProduct.Text != "CASH" & cboProduct.Text != "E-MARGIN")
                {
                    cboOrdType.Items.Remove("GTDt");
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MULTIPLE_FILES, "frmOrderEntry-cboBookSelectedIndexChanged", "Exception", ex);
            }
        }

        #endregion

        #region "Pro/Cli IndexChange"

        /// <summary>
        /// Resets the client, exchange client and customer id fields when the client type changes.
        /// Exchange rules run first, then rules shared by all exchanges, then CheckBuyBack and the
        /// retain-client check. The demat prefill comes last because the earlier steps clear
        /// txtClientId.
        /// </summary>
        private void cboProCli_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                lblErrMsg.Text = "";
                // Only BSE and NSE have rules here; for other exchanges this step does nothing.
                switch (cboExchange.Text)
                {
                    case "BSE":
                        // For OWN or FI on BSE, client ids are cleared unconditionally. For user
                        // types other than 'W', the customer id box is also cleared, enabled and
                        // shown.
                        if (cboProCli.Text == "OWN" || cboProCli.Text == "FI")
                        {
                            if (clsBALCommon.gobjclsLogin.UserType != 'W')
                            {
                                txtCustID.Text = "";
                                txtCustID.Enabled = true;
                                lblCustId.Enabled = true;
                                txtCustID.Visible = true;
                                lblCustId.Visible = true;
                            }
                            txtClientId.Text = "";
                            txtExchCliId.Text = "";
                        }
                        else if (clsBALCommon.gobjclsVariable.Interoperability != true || mobjOrder.orderMode != clsOrderEntry.EnumOrderMode.MODIFY)
                        {
                            txtClientId.Text = "";
                            txtExchCliId.Text = "";
                        }
                        break;
                    case "NSE":
                        // On NSE the customer id is cleared first. The operator user-type constant
                        // disables it and other users can edit it; the client type cases below may
                        // refill it.
                        txtCustID.Text = "";

                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                            txtCustID.Enabled = false;
                            lblCustId.Enabled = false;
                        }
                        else
                        {
                            txtCustID.Enabled = true;
                            lblCustId.Enabled = true;
                        }
                        switch (cboProCli.Text)
                        {
                            // WHS fills an editable customer id of INST for non-'W' users, sets
                            // the order type to DAY and locks the combo.
                            case "WHS":
                                txtClientId.Text = "";
                                txtExchCliId.Text = "";
                                if (clsBALCommon.gobjclsLogin.UserType != 'W')
                                {
                                    lblCustId.Visible = true;
                                    txtCustID.Visible = true;
                                }
                                if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                                {
                                    txtClientId.Enabled = true;
                                }
                                lblClientId.Enabled = true;
                                if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                                {
                                    chkRetain.Visible = true;
                                }
                                if (clsBALCommon.gobjclsLogin.UserType != 'W')
                                {
                                    txtCustID.Text = "INST";
                                    txtCustID.Enabled = true;
                                    lblCustId.Enabled = true;
                                    txtCustID.ReadOnly = false;
                                }
                                cboOrdType.Text = "DAY";
                                cboOrdType.Enabled = false;
                                break;

                            // NCIT-FI fills a read-only NCIT customer id for non-'W' users and
                            // locks the order type at its current value.
                            case "NCIT-FI":
                                txtClientId.Text = "";
                                txtExchCliId.Text = "";
                                if (clsBALCommon.gobjclsLogin.UserType != 'W')
                                {
                                    lblCustId.Visible = true;
                                    txtCustID.Visible = true;
                                }
                                if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                                {
                                    txtClientId.Enabled = true;
                                }
                                lblClientId.Enabled = true;
                                if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                                {
                                    chkRetain.Visible = true;
                                }
                                if (clsBALCommon.gobjclsLogin.UserType != 'W')
                                {
                                    lblCustId.Visible = true;
                                    txtCustID.Visible = true;
                                    txtCustID.Text = "NCIT";
                                    txtCustID.Enabled = true;
                                    lblCustId.Enabled = true;
                                    txtCustID.ReadOnly = true;
                                }
                                cboOrdType.Enabled = false;
                                break;

                            // FI sets up the ids and the INST customer id as WHS does, but leaves
                            // the order type combo enabled.
                            case "FI":
                                txtClientId.Text = "";
                                txtExchCliId.Text = "";
                                if (clsBALCommon.gobjclsLogin.UserType != 'W')
                                {
                                    lblCustId.Visible = true;
                                    txtCustID.Visible = true;
                                }
                                if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                                {
                                    txtClientId.Enabled = true;
                                }
                                lblClientId.Enabled = true;
                                if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                                {
                                    chkRetain.Visible = true;
                                }
                                if (clsBALCommon.gobjclsLogin.UserType != 'W')
                                {
                                    lblCustId.Visible = true;
                                    txtCustID.Visible = true;
                                    txtCustID.Text = "INST";
                                    txtCustID.Enabled = true;
                                    lblCustId.Enabled = true;
                                    txtCustID.ReadOnly = false;
                                }
                                cboOrdType.Enabled = true;
                                break;

                            // Other client types clear the ids under the interoperability rule and
                            // show the customer id only to non-'W' users. CLI with the operator
                            // user type disables client id entry, and any type other than CLI
                            // hides the customer id. Order type is re-enabled unless the book is
                            // NT or AU.
                            default:
                                if (clsBALCommon.gobjclsVariable.Interoperability != true || mobjOrder.orderMode != clsOrderEntry.EnumOrderMode.MODIFY)
                                {
                                    txtClientId.Text = "";
                                    txtExchCliId.Text = "";
                                }

                                if (clsBALCommon.gobjclsLogin.UserType != 'W')
                                {
                                    lblCustId.Visible = true;
                                    txtCustID.Visible = true;
                                }
                                else
                                {
                                    lblCustId.Visible = false;
                                    txtCustID.Visible = false;
                                }
                                if (cboProCli.Text == "CLI")
                                {
                                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                                    {
                                        txtClientId.Enabled = false;
                                    }
                                }
                                else
                                {
                                    if (clsBALCommon.gobjclsLogin.UserType != 'W')
                                    {
                                        lblCustId.Visible = false;
                                        txtCustID.Visible = false;
                                    }
                                }
                                if ((cboBook.Text != "NT" & cboBook.Text != "AU"))
                                {
                                    cboOrdType.Enabled = true;
                                }
                                break;
                        }
                        break;
                    default:
                        break;
                }
                // These rules run on every exchange after the NSE rules, so for FI on NSE the
                // exchange client id settings here are applied on top.
                switch (cboProCli.Text)
                {
                    #region "CLI-PRO selected"
                    // CLI-PRO shows the book id label and a read-only exchange client id box. It
                    // restricts products to MARGIN and CASH, with MARGIN selected.
                    case "CLI-PRO":
                        if (clsBALCommon.gobjclsVariable.Interoperability != true || mobjOrder.orderMode != clsOrderEntry.EnumOrderMode.MODIFY)
                        {
                            txtExchCliId.Text = "";
                            txtClientId.Text = "";
                        }
                        lblClientId.Visible = false;
                        lblExchCliId.Visible = true;
                        txtExchCliId.Enabled = false;
                        txtExchCliId.Visible = true;
                        lblbookid.Visible = true;
                        cboProduct.Items.Clear();
                        cboProduct.Items.Add("MARGIN");
                        cboProduct.Items.Add("CASH");
                        cboProduct.SelectedIndex = 0;
                        break;
                    #endregion

                    #region "CLI selected"

                    // CLI and FI show the client id label and a read-only exchange client id, and
                    // hide the book id label. The product list is left unchanged.
                    case "CLI":
                    case "FI":
                        if (clsBALCommon.gobjclsVariable.Interoperability != true || mobjOrder.orderMode != clsOrderEntry.EnumOrderMode.MODIFY)
                        {
                            txtExchCliId.Text = "";
                            txtClientId.Text = "";
                        }
                        txtExchCliId.Visible = true;
                        lblExchCliId.Visible = true;
                        txtExchCliId.Enabled = false;
                        lblbookid.Visible = false;
                        lblClientId.Visible = true;
                        break;
                    #endregion
                    #region "PRO selected"

                    // PRO and OWN enable client id entry, hide the exchange client id, show the
                    // book id, and reload the same MARGIN/CASH product list.
                    case "PRO":
                    case "OWN":
                        if (clsBALCommon.gobjclsVariable.Interoperability != true || mobjOrder.orderMode != clsOrderEntry.EnumOrderMode.MODIFY)
                        {
                            txtExchCliId.Text = "";
                            txtClientId.Text = "";
                        }
                        lblClientId.Visible = false;
                        lblbookid.Visible = true;
                        txtClientId.Enabled = true;
                        txtExchCliId.Visible = false;
                        lblExchCliId.Visible = false;
                        cboProduct.Items.Clear();
                        cboProduct.Items.Add("MARGIN");
                        cboProduct.Items.Add("CASH");
                        cboProduct.SelectedIndex = 0;
                        break;
                }
                CheckBuyBack();
                #endregion
                checkForRetainClient_ProCliChanged();
                // When called from the demat screen, the stored client, symbol, price and product
                // values are written over the cleared fields. The settlement type is set only when
                // one was stored, and focus moves to quantity.
                if (clsVariables.gstrCalledFromDemat == true)
                {
                    txtClientId.Text = msClientId;
                    txtSecId.Text = msSymbol;
                    txtPrice.Text = msLTP;
                    cboProduct.Text = msProduct;
                    if (!String.IsNullOrEmpty(_msSett))
                    {
                        cboSettType.Text = _msSett;
                    }
                    this.txtQty.Focus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MULTIPLE_FILES, "frmOrderEntry-cboProCliSelectedIndexChanged", "Exception", ex);
            }
        }

        #endregion

        #region "Order Type Index Changed for both Product and Pro/Cli"

        /// <summary>
        /// Sets disclosed quantity and the GTD date picker from the chosen order type and book.
        /// Combinations not handled here, such as DAY with an SL book, leave disclosed quantity as
        /// the book handler set it.
        /// </summary>
        private void cboOrdType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            lblErrMsg.Text = "";
            // Same hold reset as in the book handler: hold off, password controls switched for two
            // organisation codes, Enter back to btnBuy.
            if ((btnHold.Enabled == true))
            {
                btnHold.Enabled = false;
                if (clsVariables.gstrOrganisation == "AXIS" | clsVariables.gstrOrganisation == "FENSANOR")
                {
                    clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, false, true);
                }
                AcceptButton = btnBuy;
            }
            // IOC always clears and disables disclosed quantity.
            if ((cboOrdType.Text == "IOC"))
            {
                txtDQQty.Text = "";
                txtDQQty.Enabled = false;
                lblDQQuantity.Enabled = false;
            }
            else
            {
                // DAY, DAY/SES and SES enable disclosed quantity only with an RL book, clearing
                // any typed value.
                if ((cboOrdType.Text == "DAY" | cboOrdType.Text == "DAY/SES") & cboBook.Text == "RL")
                {
                    txtDQQty.Text = "";
                    txtDQQty.Enabled = true;
                    lblDQQuantity.Enabled = true;

                }
                else if ((cboOrdType.Text == "SES")& cboBook.Text == "RL")
                {
                    txtDQQty.Text = "";
                    txtDQQty.Enabled = true;
                    lblDQQuantity.Enabled = true;
                }
            }
            // GTDt shows the picker and enables disclosed quantity, and the earliest allowed date
            // is the current time. A default expiry is set only when gbModCanBuy and gbModCanSELL
            // are both false; otherwise the picker keeps its value. Example: giGTDDays of 7 gives
            // today's date at midnight plus 7 days.
            if ((cboOrdType.Text == "GTDt"))
            {
                dateTimePickerGTD.Visible = true;
                dateTimePickerGTD.Enabled = true;
                lblGTDDate.Visible = true;
                txtDQQty.Text = "";
                txtDQQty.Enabled = true;
                lblDQQuantity.Enabled = true;
                dateTimePickerGTD.MinDate = System.DateTime.Now;
                if (clsVariables.gbModCanBuy == false & clsVariables.gbModCanSELL == false)
                {
                    dateTimePickerGTD.Value = System.DateTime.Now.Date.AddDays(clsVariables.giGTDDays);
                }
            }
            else
            {
                // Other types hide the picker and its label but leave its Enabled state and value
                // as they were.
                dateTimePickerGTD.Visible = false;
                lblGTDDate.Visible = false;
            }
        }

        #endregion

        #region "tmrResp tick"

        /// <summary>
        /// Runs when the response timer fires. With isResFromITS set, the prompt names cboBankName
        /// for Buy or cboDpName for Sell, and any other side leaves the name empty. Yes enables
        /// btnBuy, No enables btnCancel, and the flag is cleared so the next tick takes the other
        /// path.
        /// </summary>
        private void tmrResp_Tick(System.Object sender, System.EventArgs e)
        {
            string strExchange = string.Empty;
            if (isResFromITS)
            {
                if (cboBuySell.Text == "Buy")
                {
                    strExchange = cboBankName.Text;
                }
                else if (cboBuySell.Text == "Sell")
                {
                    strExchange = cboDpName.Text;
                }
                // The timer is stopped before the modal prompt so this branch does not run again
                // while the box is open.
                tmrResp.Enabled = false;
                if (MessageBox.Show("There is no response from " + strExchange + ".Do you still want to send the order", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    btnBuy.Enabled = true;
                    tmrResp.Enabled = false;
                }
                else
                {
                    this.btnCancel.Enabled = true;
                    tmrResp.Enabled = false;
                }
                isResFromITS = false;
            }
            else
            {
                // Without a pending response, a disabled Cancel button triggers the unload prompt.
                // Unless the prompt returns 1, the timer stays enabled and asks again on the next
                // tick. With Cancel already enabled, the timer is just stopped.
                if (!btnCancel.Enabled)
                {
                    if((clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Do you want to Unload Order Entry Screen? ", MessageBoxIcon.Asterisk) == 1))
                    {
                        btnCancel.Enabled = true;
                        tmrResp.Enabled = false;
                    }
                }
                else
                {
                    tmrResp.Enabled = false;
                }
            }

        }

        #endregion

        #region "Client Id Double click Event"

        /// <summary>
        /// Sets ProCli to true for CLI-PRO, OWN and PRO and to false for any other client type,
        /// refreshing it on each double-click before the client list opens.
        /// </summary>
        private void txtClientId_DoubleClick(System.Object sender, System.EventArgs e)
        {
            #region "Pro Type"
            if (cboProCli.Text == "CLI-PRO" |   cboProCli.Text == "OWN" |    cboProCli.Text == "PRO")
            {
                ProCli = true;
            }
            else
            {
                ProCli = false;
            }
            #endregion
            ShowClientList();
        }

        #endregion

        #region "Client id Key up listener"

        /// <summary>
        /// Opens the client list on Down arrow, or on F7 together with Shift. The F7 test accepts
        /// either the event's key code or GetKeyState(118) returning -127 or -128.
        /// </summary>
        private void txtClientId_KeyUp(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Down)
                {
                    ShowClientList();
                }
                // e.Shift covers Shift held with another key, and KeyCode ShiftKey covers the
                // release of Shift itself.
                if (e.Shift | e.KeyCode == Keys.ShiftKey)
                {
                    if (e.KeyCode == Keys.F7 | clsFunctions.GetKeyState(118) == -127 | clsFunctions.GetKeyState(118) == -128)
                    {
                        ShowClientList();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MULTIPLE_FILES, "frmOrderEntry", "txtClientId_Keyup", ex);
            }
        }

        #endregion

        #region "Client|Bank|Dp population"

        /// <summary>
        /// A delegate with the same empty signature as PopulateClientBankDPDetails, so the method
        /// can pass itself to Invoke.
        /// </summary>
        public delegate void PopulateBankDpDetails();
        /// <summary>
        /// Fills the bank and DP combos for the client id in txtClientId. Off the UI thread it
        /// re-runs itself through Invoke, which blocks until the UI thread finishes, and then
        /// returns. Errors are logged, not thrown.
        /// </summary>
        public void PopulateClientBankDPDetails()
        {
            if (InvokeRequired)
            {
                Invoke(new PopulateBankDpDetails(PopulateClientBankDPDetails));
                return;
            }
            try
            {
                clsBALCommon.gobjclsFunction.Populate_BankDp_Details(ref cboBankName, ref cboDpName, txtClientId.Text);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MULTIPLE_FILES, "frmOrderEntry", "PopulateClientBankDPDetails", ex);
            }
        }

        #endregion
    }
}
