/*
 * Reacts to changes in the order-entry form's instrument, book and pro/client combo boxes by
 * enabling, showing, hiding or clearing dependent fields and rebuilding the book, product and
 * order-type lists. Choosing "EQUITY" hands over to the "E" order-entry form through the MDI
 * parent. Option and futures instruments unload that form and show the existing "D" form, or load
 * one when none exists. After the instrument handler repopulates books, it sets the book to "RL",
 * fills the product list and calls cboProduct_SelectedIndexChanged, so book and product logic runs
 * downstream of an instrument change. A separate check maps a product name to one flag of a
 * privilege record, keyed by instrument and exchange, in the buy-side or sell-side global table.
 * Every handler logs any exception instead of letting it reach the UI.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;





using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RKLib.ExportData;
using System.Net.Sockets;
using FarPoint.Win.Spread.CellType;

using System.IO.Ports;

namespace EvtaNo.BNCSUI
{
    public partial class frmOrderEntryDrv : System.Windows.Forms.Form
    {
             /// <summary>
             /// Returns whether product Prod is allowed for instrument Inst on exchange Exch for
             /// the side currently shown in cboBuySell. The lookup key is the trimmed instrument
             /// followed directly by the trimmed exchange, with no separator: Inst "FUTIDX " and
             /// Exch "NSE" give "FUTIDXNSE". The result is false when the key is absent, when the
             /// product is not in the map, or when an exception is caught and logged.
             /// </summary>
             bool ExchangeProductPrivilage(string Exch, string Inst,string Prod)
        {
            bool retVal = false;
           
            try
            {
                // This starts as an empty dictionary, but the branch below makes it refer to one
                // of the shared global tables. Because it then points at shared data, it is only
                // read here.
                Dictionary<string, ProductPrivilage> TempDictPrivilage = new Dictionary<string,ProductPrivilage>();
                // Maps product display names to the name of the matching flag. Lookup is exact and
                // case-sensitive, and Prod is not trimmed, so "E-MARGIN" must arrive exactly as
                // written.
                Dictionary<string, string> DictProduct = new Dictionary<string, string>();
                DictProduct.Add("CASH", "ccPriv");
                DictProduct.Add("M2M", "MarginLendingPriv");
                DictProduct.Add("ML", "mlbPriv");
                DictProduct.Add("PMS", "pmsPriv");
                DictProduct.Add("COLLATERAL", "collsellPriv");
                DictProduct.Add("INTRADAY", "intDayPriv");
                DictProduct.Add("MARGIN", "marginPriv");
                DictProduct.Add("E-MARGIN", "tplus2Priv");
                DictProduct.Add("ENCASH", "spotPriv");
                DictProduct.Add("COVER", "coverPriv");
                DictProduct.Add("SIP", "sipPriv");

                // Only "B" or "BUY" selects the buy table. Any other text, including an empty box,
                // reads the sell table.
                if ((cboBuySell.Text.Trim() == "B") || (cboBuySell.Text.Trim() == "BUY"))
                {
                    TempDictPrivilage = clsVariables.ProductPrivInstMasterBuy;
                }
                else
                {
                    TempDictPrivilage = clsVariables.ProductPrivInstMasterSell;
                }

              

                string Key = Inst.Trim() + Exch.Trim();
                string InternalKey = "";

                // An unknown product leaves InternalKey empty. That value falls to the default
                // case below, which yields false.
                if (DictProduct.ContainsKey(Prod))
                {
                    InternalKey = DictProduct[Prod];
                }

                if (TempDictPrivilage.ContainsKey(Key))
                {

                    // Each case reads the flag that matches the product. For example, Prod "COVER"
                    // maps to "coverPriv", which returns the record's coverPriv. The "intDayPriv"
                    // case reads the field spelled intdayPriv.
                    switch (InternalKey)
                    {
                        case "ccPriv":
                            retVal = TempDictPrivilage[Key].ccPriv;
                            break;
                        case "MarginLendingPriv":
                            retVal = TempDictPrivilage[Key].MarginLendingPriv;
                            break;
                        case "mlbPriv":
                            retVal = TempDictPrivilage[Key].mlbPriv;
                            break;
                        case "pmsPriv":
                            retVal = TempDictPrivilage[Key].pmsPriv;
                            break;
                        case "collsellPriv":
                            retVal = TempDictPrivilage[Key].collsellPriv;
                            break;
                        case "intDayPriv":
                            retVal = TempDictPrivilage[Key].intdayPriv;
                            break;
                        case "marginPriv":
                            retVal = TempDictPrivilage[Key].marginPriv;
                            break;
                        case "tplus2Priv":
                            retVal = TempDictPrivilage[Key].tplus2Priv;
                            break;
                        case "spotPriv":
                            retVal = TempDictPrivilage[Key].spotPriv;
                            break;
                        case "coverPriv":
                            retVal = TempDictPrivilage[Key].coverPriv;
                            break;
                        case "sipPriv":
                            retVal = TempDictPrivilage[Key].sipPriv;
                            break;
                        default:
                            retVal = false;
                            break;
                    }
                }

                 }
            catch (Exception exp)
            {
                // The failure is logged and retVal keeps whatever value it had when the exception
                // was thrown.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EvtaNoUI, "frmOrderEntryDrv-ExchangeProductPrivilage", "Exception", exp, "", clsConstantsEnums.EnumCriticality.L, clsConstantsEnums.EnumRespOutputColor.B, "", clsConstantsEnums.EnumRequestType.Normal);
            }
            return retVal;
        }
     
        #region Control Events

        /// <summary>
        /// Runs when the instrument changes. It first resets hold state and clears the expiry,
        /// strike and security-id boxes. In bulk mode it may switch forms. Only when both
        /// isFormLoaded and populateInstrument are true does it reshape the option fields, books,
        /// products, quantity label and trigger-price key filter.
        /// </summary>
        private void cboInstrument_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string strCltType = string.Empty;
            try
            {
                lblErrMsg.Text = "";
                // If Hold was enabled, an instrument change disables it and makes btnBuy the
                // Enter-key button again. For two organisation codes, the password label and box
                // are also passed to enable_disablePassword with false arguments.
                if (btnHold.Enabled == true)
                {
                    btnHold.Enabled = false;
                    if ((clsVariables.gstrOrganisation == "AXIS") || (clsVariables.gstrOrganisation == "FENSANOR"))
                        clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, false, false);
                    this.AcceptButton = btnBuy;
                }
                txtExpDt.Text = string.Empty;
                txtStkPrc.Text = string.Empty;
                txtSecId.Text = string.Empty;

                // An empty instrument exits here, after the clearing above and before any lookup
                // that indexes coll_OPTIONS, coll_FUTURES or GetSegment by instrument text.
                if(cboInstrument.Text == string.Empty)
                    return;

                // In bulk entry mode, a non-equity instrument unloads the "E" form and shows this
                // one, while "EQUITY" hides this form and loads the "E" form. In either case
                // execution continues to the checks below.
                if (isBulkOrderEntry)
                {
                    if (cboInstrument.Text != "EQUITY")
                    {
                        // The side enum is SelectedIndex + 1, so the first entry gives 1, and no
                        // selection (index -1) gives 0.
                        clsMain.gobjFrmMdi.ShowOrderEntry("E", cboExchange.Text, cboInstrument.Text, frmMDI.EnumLoadUnload.Unload, (clsConstantsEnums.EnumOrderSide)(cboBuySell.SelectedIndex + 1));
                        this.Show();
                    }
                    
                    else if (cboInstrument.Text == "EQUITY")
                    {
                        this.Hide();
                        clsMain.gobjFrmMdi.ShowOrderEntry("E", cboExchange.Text, cboInstrument.Text, frmMDI.EnumLoadUnload.Load, (clsConstantsEnums.EnumOrderSide)(cboBuySell.SelectedIndex + 1));
                    }
                }

                // Until both flags are true, nothing below runs and only the clearing above takes
                // effect.
                if (!isFormLoaded)
                    return;

                if (!populateInstrument)
                    return;

                // "EQUITY" unloads this form and loads the "E" form. The method does not return
                // here, so the book, product and segment steps below still run against this form.
                if (cboInstrument.Text == "EQUITY")
                {
                    this.unloadForm();
                    clsMain.gobjFrmMdi.ShowOrderEntry("E", cboExchange.Text, cboInstrument.Text, frmMDI.EnumLoadUnload.Load, (clsConstantsEnums.EnumOrderSide)(cboBuySell.SelectedIndex + 1));
                }

                else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstrument.Text] == true)
                {
                    txtExpDt.Text = string.Empty;
                    txtSecId.Text = string.Empty;
                    txtExpDt.Enabled = true;
                    txtStkPrc.Enabled = true;
                    cboOptType.Enabled = true;
                    this.PopulateOptioType();
                    clsMain.gobjFrmMdi.ShowOrderEntry("E", cboExchange.Text, cboInstrument.Text, frmMDI.EnumLoadUnload.Unload, (clsConstantsEnums.EnumOrderSide)(cboBuySell.SelectedIndex + 1));

                    if (clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv == null)
                    {
                        clsMain.gobjFrmMdi.ShowOrderEntry("D", cboExchange.Text, cboInstrument.Text, frmMDI.EnumLoadUnload.Load, (clsConstantsEnums.EnumOrderSide)(cboBuySell.SelectedIndex + 1));
                    }
                    else if (clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.Show();
                    }

                }
                else if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInstrument.Text] == true)
                {
                    txtStkPrc.Text = string.Empty;
                    txtSecId.Text = string.Empty;
                    txtExpDt.Text = string.Empty;
                    txtExpDt.Enabled = true;
                    txtStkPrc.Enabled = false;
                    cboOptType.Enabled = false;

                    if (cboOptType.Items.Count > 0)
                    {
                        // A ComboBox's Items cannot be cleared while DataSource is set, so the
                        // binding is removed before Clear.
                        cboOptType.DataSource = null;
                        cboOptType.Items.Clear();
                    }
                    clsMain.gobjFrmMdi.ShowOrderEntry("E", cboExchange.Text, cboInstrument.Text, frmMDI.EnumLoadUnload.Unload, (clsConstantsEnums.EnumOrderSide)(cboBuySell.SelectedIndex + 1));
                    if (clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv == null)
                    {
                        clsMain.gobjFrmMdi.ShowOrderEntry("D", cboExchange.Text, cboInstrument.Text, frmMDI.EnumLoadUnload.Load, (clsConstantsEnums.EnumOrderSide)(cboBuySell.SelectedIndex + 1));
                    }
                    else if (clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.Show();
                    }
                }
                else
                {
                    txtExpDt.Text = string.Empty;
                    txtStkPrc.Text = string.Empty;
                    txtSecId.Text = string.Empty;
                    txtExpDt.Enabled = false;
                    txtStkPrc.Enabled = false;
                    cboOptType.Enabled = false;

                    if (cboOptType.Items.Count > 0)
                    {
                        cboOptType.DataSource = null;
                        cboOptType.Items.Clear();
                    }
                }

                // PopulateBook takes its combo as a ref object, so cboBook is passed through an
                // object local.
                object objBook = cboBook;
                clsBALCommon.gobjclsFunction.PopulateBook(ref objBook, false, cboExchange.Text, cboInstrument.Text);

                // After repopulating, the book is set to "RL" whatever was selected before.
                cboBook.Text = "RL";

                // Runs only when gstrAFI is false. Settlement-type visibility uses the stored OWS
                // client type for the speedex operator user type, and the client type of
                // txtClientId for everyone else. "NR" shows the settlement type and any other
                // value hides it.
                if (clsVariables.gstrAFI == false)
                {
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        strCltType = clsVariables.gstrOWSClientType;
                    }
                    else
                    {
                        strCltType = clsBALCommon.gobjclsFunction.GetClientType(txtClientId.Text.Trim());
                    }
                    if (strCltType == "NR")
                    {
                        ShowSettlementType();
                    }
                    else
                    {
                        cboSettType.Visible = false;
                        lblSettType.Visible = false;
                    }

                    // The product list always uses the client type looked up from txtClientId,
                    // even for the speedex operator, so it can differ from strCltType above.
                    string strCltTypeTemp = clsBALCommon.gobjclsFunction.GetClientType(txtClientId.Text.Trim());
                    if (strCltTypeTemp == "NR")
                    {
                        // For "NR" clients, privileges are initialised from segment "D", the
                        // exchange and the side. Other clients get a newly constructed
                        // ProductPrivilage and an empty client type.
                        ProductPrivilage passProductPrivilege = clsBALCommon.gobjclsFunction.InitializeProductPrivForNRI("D", cboExchange.Text.Trim(), cboBuySell.Text.Trim());
                        clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProduct, passProductPrivilege, cboInstrument.Text.ToString(), cboBuySell.Text.Trim(), cboExchange.Text.Trim(), strCltTypeTemp);
                    }
                    else
                    {
                        ProductPrivilage passProductPrivilege = new ProductPrivilage();
                        clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProduct, passProductPrivilege, cboInstrument.Text.ToString(), cboBuySell.Text.Trim(), cboExchange.Text.Trim(), String.Empty);
                    }
                    // The product handler is called directly so that controls depending on the
                    // product follow the rebuilt list.
                    cboProduct_SelectedIndexChanged(sender, e);
                }
                // Segment "F" labels the quantity box "Lots" and any other segment labels it
                // "Quantity". The price is cleared in both cases.
                if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] == "F")
                {
                    lblQuantity.Text = "Lots";
                    txtPrice.Text = string.Empty;
                }
                else
                {
                    lblQuantity.Text = "Quantity";
                    txtPrice.Text = string.Empty;
                }
                // Exactly one trigger-price key filter is kept attached. The other filter is
                // removed first, and removing a handler that is not attached does nothing, so
                // repeated instrument changes do not stack filters. Segment "F" uses the Cdx
                // filter and other segments use the two-digit filter.
                if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] == "F")
                {
                    txtTrgrPrice.KeyPress -= new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                    txtTrgrPrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimalDigitForCdx);
                    txtTrgrPrice.KeyPress -= new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                }
                else
                {
                    txtTrgrPrice.KeyPress -= new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimalDigitForCdx);
                    txtTrgrPrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EvtaNoUI, "frmOrderEntryDrv-cboInstrumentSelectedIndexChanged", "Exception", exp, "", clsConstantsEnums.EnumCriticality.L, clsConstantsEnums.EnumRespOutputColor.B, "", clsConstantsEnums.EnumRequestType.Normal);
            }
        }

        /// <summary>
        /// Runs when the book changes. It resets hold state, refreshes the session label from the
        /// market status for the exchange, segment and book, and rebuilds the order-type list for
        /// the book.
        /// </summary>
        private void cboBook_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                lblErrMsg.Text = "";
                if (btnHold.Enabled == true)
                {
                    btnHold.Enabled = false;
                    this.AcceptButton = btnBuy;
                }

                string strSegment = "D";
                strSegment = clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text];
                cboOrdType.Items.Clear();
                // The book text is converted to a market string before GetMktStatus. The segment
                // comes from the instrument, so an instrument missing from GetSegment ends in the
                // catch block.
                string strBookType = clsBALCommon.gobjclsFunction.ConvertBookStrToMktStr(cboBook.Text);
                lblSession.Text = clsBALCommon.gobjclsFunction.GetMktStatus(cboExchange.Text, strSegment, strBookType);

                switch (cboBook.Text)
                {

                    // "SP" offers DAY and IOC.
                    case "SP":
                        cboOrdType.Items.Add("DAY");
                        cboOrdType.Items.Add("IOC");
                        cboOrdType.SelectedIndex = 0;
                        break;
                    // "SL" shows and enables trigger price, disables and clears DQ quantity, and
                    // offers DAY only. On BSE, a price of "MKT" is cleared.
                    case "SL":
                        txtTrgrPrice.Enabled = true;
                        txtTrgrPrice.Visible = true;
                        lblTrgrPrice.Visible = true;
                        if (txtPrice.Text == "MKT" && cboExchange.Text == "BSE")
                        {
                            txtPrice.Text = string.Empty;
                        }
                        lblDQQuantity.Enabled = false;
                        txtDQQty.Enabled = false;
                        txtDQQty.Text = string.Empty;

                        cboOrdType.Items.Add("DAY");
                        break;

                    // "RL" hides and clears trigger price, enables DQ quantity and offers DAY,
                    // plus IOC on every exchange except BSE.
                    case "RL":
                        txtTrgrPrice.Enabled = false;
                        txtTrgrPrice.Text = string.Empty;
                        txtTrgrPrice.Visible = false;
                        lblTrgrPrice.Visible = false;
                        lblDQQuantity.Enabled = true;
                        txtDQQty.Enabled = true;
                        txtDQQty.Text = string.Empty;

                        cboOrdType.Items.Add("DAY");
                        if (cboExchange.Text != "BSE")
                            cboOrdType.Items.Add("IOC");
                        break;

                    // "NT" hides and clears trigger price but adds no order types, so the list
                    // stays empty. Any other book also leaves the list empty.
                    case "NT":
                        txtTrgrPrice.Enabled = false;
                        txtTrgrPrice.Text = "";
                        txtTrgrPrice.Visible = false;
                        lblTrgrPrice.Visible = false;
                        break;
                    default:
                        break;
                }


                // The first order type is selected only when at least one exists. An empty list,
                // as for "NT", has nothing selected.
                if (cboOrdType.Items.Count > 0)
                {
                    cboOrdType.SelectedIndex = 0;
                }

                // For the "COVER" product, "RL" forces the price to "MKT" and locks it. "SL" with
                // a "MKT" price clears and unlocks it. Any other case unlocks the price and keeps
                // its text.
                if (cboProduct.Text == "COVER")
                {
                    if (cboBook.Text == "RL")
                    {
                        txtPrice.Text = "MKT";
                        txtPrice.Enabled = false;
                    }
                    else if (cboBook.Text == "SL" && txtPrice.Text == "MKT")
                    {
                        txtPrice.Text = "";
                        txtPrice.Enabled = true;
                    }
                    else
                        txtPrice.Enabled = true;
                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EvtaNoUI, "frmOrderEntryDrv-cboBookSelectedIndexChanged", "Exception", exp, "", clsConstantsEnums.EnumCriticality.L, clsConstantsEnums.EnumRespOutputColor.B, "", clsConstantsEnums.EnumRequestType.Normal);
            }

        }

        /// <summary>
        /// Runs when the pro/client choice changes. Per exchange, it adjusts the customer-id,
        /// client-id and exchange-client-id fields, with user type 'W' skipping most customer-id
        /// changes. It then applies exchange-independent blocks for CLI-PRO, CLI/FI and PRO/OWN,
        /// and finally refreshes retain-client and retail control states.
        /// </summary>
        private void cboProCli_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                lblErrMsg.Text = "";
                if (btnHold.Enabled == true)
                {
                    btnHold.Enabled = false;
                    this.AcceptButton = btnBuy;
                }
                switch (cboExchange.Text)
                {
                    case "BSE":
                        switch (cboProCli.Text)
                        {
                            case "OWN":
                                // For BSE "OWN" and "FI", non-'W' users get a cleared, enabled and
                                // visible customer id. Both client ids are always cleared.
                                if (clsBALCommon.gobjclsLogin.UserType != 'W')
                                {
                                    txtCustID.Text = string.Empty;
                                    txtCustID.Enabled = true;
                                    lblCustId.Enabled = true;
                                    txtCustID.Visible = true;
                                    lblCustId.Visible = true;
                                }
                                txtClientId.Text = string.Empty;
                                txtExchCliId.Text = string.Empty;
                                break;
                            case "FI":
                                if (clsBALCommon.gobjclsLogin.UserType != 'W')
                                {
                                    txtCustID.Text = string.Empty;
                                    txtCustID.Enabled = true;
                                    lblCustId.Enabled = true;
                                    txtCustID.Visible = true;
                                    lblCustId.Visible = true;
                                }
                                txtClientId.Text = string.Empty;
                                txtExchCliId.Text = string.Empty;
                                break;
                            // For other BSE values, only non-'W' users have the customer id
                            // disabled and the client ids cleared here. The blocks after the
                            // switch may still clear them.
                            default:
                                if (clsBALCommon.gobjclsLogin.UserType != 'W')
                                {
                                    txtCustID.Text = string.Empty;
                                    txtCustID.Enabled = false;
                                    txtClientId.Text = string.Empty;
                                    txtExchCliId.Text = string.Empty;
                                }
                                break;
                        }
                        break;

                    // For NSE, the customer id is always cleared, then disabled for the speedex
                    // operator and enabled for others. The branches below may override this.
                    case "NSE":
                        txtCustID.Text = string.Empty;
                        if ( clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER )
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
                            // "WHS" fixes the order type to DAY and locks it. Client id and the
                            // retain checkbox are enabled or shown for everyone except the speedex
                            // operator, and non-'W' users get an editable customer id.
                            case "WHS":
                                txtClientId.Text = string.Empty;
                                txtExchCliId.Text = string.Empty;
                                if (clsBALCommon.gobjclsLogin.UserType != 'W')
                                {
                                    lblCustId.Visible = true;
                                    txtCustID.Visible = true;
                                }
                                if ( clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER )
                                    txtClientId.Enabled = true;
                                lblClientId.Enabled = true;
                                if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                                {
                                    chkRetain.Visible = true;
                                }
                                if (clsBALCommon.gobjclsLogin.UserType != 'W')
                                {
                                    txtCustID.Enabled = true;
                                    lblCustId.Enabled = true;
                                    txtCustID.ReadOnly = false;
                                }
                                cboOrdType.Text = "DAY";
                                cboOrdType.Enabled = false;
                                break;
                            // "NCIT-FI" prefills the customer id with "NCIT" and makes it
                            // read-only for non-'W' users. It locks the order type without
                            // changing its text.
                            case "NCIT-FI":
                                txtClientId.Text = string.Empty;
                                txtExchCliId.Text = string.Empty;
                                if (clsBALCommon.gobjclsLogin.UserType != 'W')
                                {
                                    lblCustId.Visible = true;
                                    txtCustID.Visible = true;
                                }
                                if ( clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER )
                                    txtClientId.Enabled = true;                                   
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
                            // "FI" on NSE keeps the customer id editable for non-'W' users and
                            // enables the order type.
                            case "FI":
                                txtClientId.Text = string.Empty;
                                txtExchCliId.Text = string.Empty;
                                if (clsBALCommon.gobjclsLogin.UserType != 'W')
                                {
                                    lblCustId.Visible = true;
                                    txtCustID.Visible = true;
                                }
                                if ( clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER )
                                    txtClientId.Enabled = true;
                                lblClientId.Enabled = true;
                                if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                                {
                                    chkRetain.Visible = true;
                                }
                                if (clsBALCommon.gobjclsLogin.UserType != 'W')
                                {
                                    lblCustId.Visible = true;
                                    txtCustID.Visible = true;
                                    txtCustID.Enabled = true;
                                    lblCustId.Enabled = true;
                                    txtCustID.ReadOnly = false;
                                }
                                cboOrdType.Enabled = true;
                                break;
                            // For other NSE values, "CLI" keeps the customer id visible and
                            // disables the client id for the speedex operator. Any other value
                            // hides the customer id for non-'W' users. The order type is enabled
                            // unless the book is "NT" or "AU".
                            default:
                                txtClientId.Text = string.Empty;
                                txtExchCliId.Text = string.Empty;
                                if (clsBALCommon.gobjclsLogin.UserType != 'W')
                                {
                                    lblCustId.Visible = true;
                                    txtCustID.Visible = true;
                                }

                                if (cboProCli.Text == "CLI")
                                {
                                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                                        txtClientId.Enabled = false;
                                }
                                else
                                {
                                    if (clsBALCommon.gobjclsLogin.UserType != 'W')
                                    {
                                        lblCustId.Visible = false;
                                        txtCustID.Visible = false;
                                    }
                                }
                                if (cboBook.Text != "NT" && cboBook.Text != "AU")
                                {
                                    cboOrdType.Enabled = true;
                                }
                                break;
                        }
                        break;
                }

                // These three blocks run after the exchange switch for any exchange and clear both
                // client ids again. "CLI-PRO" shows the exchange client id disabled, hides the
                // client-id label and shows lblbookid.
                if (cboProCli.Text == "CLI-PRO")
                {
                    txtExchCliId.Text = string.Empty;
                    txtClientId.Text = string.Empty;
                    lblClientId.Visible = false;
                    lblExchCliId.Visible = true;
                    txtExchCliId.Enabled = false;
                    txtExchCliId.Visible = true;
                    lblbookid.Visible = true;
                }

                // "CLI" and "FI" show the client-id label and a disabled exchange client id, and
                // hide lblbookid.
                if (cboProCli.Text == "CLI" || cboProCli.Text == "FI")
                {
                    txtExchCliId.Text = string.Empty;
                    txtClientId.Text = string.Empty;
                    txtExchCliId.Visible = true;
                    lblExchCliId.Visible = true;
                    txtExchCliId.Enabled = false;
                    lblbookid.Visible = false;
                    lblClientId.Visible = true;


                }

                // "PRO" and "OWN" hide the exchange client id and its label, enable the client id
                // and show lblbookid in place of the client-id label.
                if (cboProCli.Text == "PRO" || cboProCli.Text == "OWN")
                {
                    txtExchCliId.Text = string.Empty;
                    txtClientId.Text = string.Empty;
                    lblClientId.Visible = false;
                    lblbookid.Visible = true;
                    txtClientId.Enabled = true;
                    txtExchCliId.Visible = false;
                    lblExchCliId.Visible = false;
                }

                // These two calls run last, after every visibility and enabled state above has
                // been set.
                checkForRetainClient_ProCliChanged();
                this.EnableDisableControlsForRetail();
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EvtaNoUI, "frmOrderEntryDrv-cboProCli_SelectedIndexChanged", "Exception", exp, "", clsConstantsEnums.EnumCriticality.L, clsConstantsEnums.EnumRespOutputColor.B, "", clsConstantsEnums.EnumRequestType.Normal);
            }

        }

        /// <summary>
        /// Hovering over the error label clears its text unless the text equals _resp or
        /// _confirmOrder, so those two messages stay until replaced.
        /// </summary>
        private void lblErrMsg_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {

            if ((lblErrMsg.Text != _resp) && (lblErrMsg.Text != _confirmOrder))
            {
                lblErrMsg.Text = string.Empty;
            }
        }

        #endregion

        /// <summary>
        /// GetFormSettings takes the form by ref as a Form, so this is passed through a typed
        /// local.
        /// </summary>
        private void InitializeResources()
        {
            System.Windows.Forms.Form This = this;
            clsUICommon.GetFormSettings(ref This, clsConstantsEnums.EnumFormWindowType.FORM_NORMALWINDOW);
        }
        /// <summary>
        /// Computes top and left with SetFormPosition, using CENTERLEFT, the form and MDI parent
        /// sizes and activeFrmLeft. The results are written to the _top and _left fields and then
        /// applied. clsMain.gobjFrmMdi must be set before this is called.
        /// </summary>
        private void SetPosition()
        {
            clsBALCommon.gobjclsFunction.SetFormPosition(this.Height, this.Width, clsMain.gobjFrmMdi.Height, clsMain.gobjFrmMdi.Width, clsConstantsEnums.EnumFormPosition.CENTERLEFT, clsBALCommon.gobjclsVariable.activeFrmLeft, out _top, out _left);
            this.Left = _left;
            this.Top = _top;
        }
    }
}
