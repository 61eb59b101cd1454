/*
 * Handles the instrument-dependent part of a retail basket entry form: enabling fields when the
 * instrument changes, opening the shared client and security picker windows, taking their
 * selections back through event callbacks, filling the quantity with a market lot, and validating
 * an entry before it is added to the grid. An instrument change clears dependent fields, reloads
 * option types and the product list, and swaps the trigger-price keypress filter by segment. Each
 * picker is a single window held on the MDI parent and tagged with this form's enum, so callbacks
 * ignore selections meant for other forms. Adding runs ValidateForAdd, which must set MktLot from
 * the security lookup before InitialValidation checks the lot multiple; only a fully valid entry
 * reaches the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer;
using static RaldeVia.MiraVex.clsConstantsEnums;



namespace EvtaNo.BNCSUI
{
    public partial class frmCreateRetailBasket : Form
    {
        /// <summary>
        /// Clears security, expiry, quantity, strike and option-type data first so nothing from the
        /// previous instrument survives. It then enables fields by instrument class: EQUITY
        /// disables every derivative field, options enable first expiry, strike and option type,
        /// futures enable both expiries, and any other instrument disables them. An empty
        /// instrument text leaves the fields cleared and does nothing more.
        /// </summary>
        private void cboInst_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                txtSecId.Text = string.Empty; txtExpDt1.Text = string.Empty; txtQuantity.Text = string.Empty;
                cboOptType.DataSource = null; txtStrikePrice.Text = string.Empty;
                string sSegment = string.Empty;

                if (cboInst.Text != "")
                {
                    if (cboInst.Text == "EQUITY")
                    {
                        grpExpDate.Enabled = false;
                        txtExpDt1.Enabled = false;
                        txtExpDt2.Enabled = false;
                        lblStrikePrice.Enabled = false;
                        txtStrikePrice.Enabled = false;
                        lblOrdType.Enabled = false;
                        cboOptType.Enabled = false;
                    }
                    else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInst.Text])  //for Cdx-Options and Fo-Options
                    {
                        txtExpDt1.Text = string.Empty; txtExpDt2.Text = string.Empty; txtSecId.Text = string.Empty;
                        txtExpDt1.Enabled = true;
                        txtExpDt2.Enabled = false;
                        txtStrikePrice.Enabled = true;
                        cboOptType.Enabled = true;

                        // Runs after the option type combo is re-enabled, so the reloaded list is
                        // usable straight away.
                        PopulateOptionType();
                    }
                    else if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInst.Text])    //for Cdx-Futures and Fo-Futures
                    {
                        txtStrikePrice.Text = string.Empty;
                        txtStrikePrice.Enabled = false;
                        txtExpDt1.Text = string.Empty; txtExpDt2.Text = string.Empty; txtSecId.Text = string.Empty;
                        txtExpDt1.Enabled = true;
                        txtExpDt2.Enabled = true;
                        cboOptType.Enabled = false;
                        // DataSource is reset before Items.Clear because WinForms does not allow
                        // the item list of a data-bound combo to be changed directly.
                        if (cboOptType.Items.Count > 0)
                        { cboOptType.DataSource = null; cboOptType.Items.Clear(); }

                        // Market type NL uses only one expiry, so the second box is disabled. SS
                        // enables it, and any other market type keeps the enabled state set just
                        // above.
                        if (cboMktType.Text == "NL") { txtExpDt2.Enabled = false; }
                        else if (cboMktType.Text == "SS") { txtExpDt2.Enabled = true; }
                    }
                    else
                    {
                        txtExpDt1.Text = string.Empty; txtExpDt2.Text = string.Empty; txtStrikePrice.Text = string.Empty; txtSecId.Text = string.Empty;
                        txtExpDt1.Enabled = false;
                        txtExpDt2.Enabled = false;
                        txtStrikePrice.Enabled = false;
                        cboOptType.Enabled = false;
                        if (cboOptType.Items.Count > 0)
                        { cboOptType.DataSource = null; cboOptType.Items.Clear(); }
                    }

                    // The product list is rebuilt only when gstrAFI is false. The trigger-price
                    // filter below is switched in either case.
                    if (!clsVariables.gstrAFI) //Check if Trading applicaton is "AFI"
                    {
                        // The client type, looked up from the trimmed client ID, decides which
                        // privilege structure is used to fill the products.
                        string sClientType = clsBALCommon.gobjclsFunction.GetClientType(txtClientId.Text.Trim());

                        if (sClientType == "NR")
                        {
                            // The segment code comes from the checked radio button (E, D or F). If
                            // none is checked, it stays empty and is passed on as it is.
                            if (rdoEquity.Checked) { sSegment = "E"; }
                            else if (rdoDerivative.Checked) { sSegment = "D"; }
                            else if (rdoCurrency.Checked) { sSegment = "F"; }

                            RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ProductPrivilage sPrivNRA = clsBALCommon.gobjclsFunction.InitializeProductPrivForNRI(sSegment, cboExch.Text.Trim(), cboBuySell.Text.Trim());
                            clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProduct, sPrivNRA, cboInst.Text.ToString(), cboBuySell.Text.Trim(), cboExch.Text.Trim(), sClientType);
                        }
                        else if (sClientType != "NR")
                        {
                            clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProduct, new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ProductPrivilage(), cboInst.Text.ToString(), cboBuySell.Text.Trim(), cboExch.Text.Trim(), string.Empty);
                        }

                        #region  E-MARGIN and PLEDGE-SELL
                        // PLEDGE-SELL is removed whenever the list holds it. E-MARGIN is removed
                        // only on a sell; the side is compared in upper case, so "Sell" counts
                        // too.
                        if (cboProduct.Items.Contains("PLEDGE-SELL"))
                        {
                            cboProduct.Items.Remove("PLEDGE-SELL");
                        }
                        if (cboBuySell.Text.ToUpper() == "SELL")
                        {
                            if (cboProduct.Items.Contains("E-MARGIN"))
                            {
                                cboProduct.Items.Remove("E-MARGIN");
                            }
                        }
                        #endregion
                        // Called directly so that controls depending on the product are refreshed
                        // for the rebuilt list, even when the selected index did not change.
                        cboProduct_SelectedIndexChanged(sender, e);
                    }
                    // Segment F uses the Cdx decimal keypress filter and every other segment uses
                    // the two-digit filter. Each branch detaches the other segment's filter before
                    // attaching its own; detaching a handler that is not attached has no effect.
                    if (clsBALCommon.gobjclsVariable.GetSegment[cboInst.Text] == "F")
                    {
                        txtTriggerPrice.KeyPress -= clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit;
                        txtTriggerPrice.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimalDigitForCdx;
                        txtTriggerPrice.KeyPress -= clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit;
                    }
                    else
                    {
                        txtTriggerPrice.KeyPress -= clsBALCommon.gobjclsFunction.KeyPressDecimalDigitForCdx;
                        txtTriggerPrice.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so the form stays open with whatever fields
                // were already reset.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Debug, this.Name, "cboInst_SelectedIndexChanged", ex);
            }
        }

        /// <summary>
        /// Reloads option types only when an exchange is chosen and the instrument is an option.
        /// Otherwise the combo stays as the caller left it.
        /// </summary>
        private void PopulateOptionType()
        {
            try
            {
                if (cboExch.Text != string.Empty)
                {
                    if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInst.Text])
                    {
                        // The shared helper takes the combo by ref as Object, so it is copied into
                        // a local first. If the helper replaced the reference, only this local
                        // would change, not the cboOptType field.
                        Object OptType = cboOptType;
                        clsBALCommon.gobjclsFunction.PopulateOptionType(ref OptType, cboExch.Text, cboInst.Text, false);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Debug, "frmOrderEntryDrv-PopulateOptioType", "Exception", ex);
            }
        }

        /// <summary>
        /// Loads option types without the exchange and option checks that PopulateOptionType makes.
        /// </summary>
        private void InitializeOptionType()
        {
            try
            {
                Object OptType = cboOptType;
                clsBALCommon.gobjclsFunction.PopulateOptionType(ref OptType, cboExch.Text, cboInst.Text, false);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Debug, "frmCreateRetailBasket", "InitializeOptType", ex);
            }
        }

        private void frmCreateRetailBasket_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        /// <summary>
        /// A double-click in the client box opens the client picker prefilled with the typed ID.
        /// </summary>
        private void txtClientId_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ShowClientList();
        }

        /// <summary>
        /// The first time, this creates the window, makes the MDI form its owner, tags it with this
        /// form's enum, prefills the client ID and shows it. If the window exists, it is re-tagged,
        /// prefilled and brought forward. Both branches subscribe SetClient; the callback clears
        /// the shared reference after closing, so the next request creates a fresh window.
        /// </summary>
        private void ShowClientList()
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmClientList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList = new frmClientList();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = global::RaldeVia.MiraVex.clsConstantsEnums.EnumForms.frmCreateRetailBasket;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.IsNormal = true;
                    clsMain.gobjFrmMdi.gobjfrmClientList.Show();
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = global::RaldeVia.MiraVex.clsConstantsEnums.EnumForms.frmCreateRetailBasket;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.Activate();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Debug, "frmCreateRetailBasket", "ShowClientList", ex);
            }
        }

        /// <summary>
        /// The enum check drops callbacks meant for other forms sharing the picker. The chosen ID
        /// is copied into the client box before the picker is closed and its shared reference set
        /// to null. The next ShowClientList call therefore builds a new picker.
        /// </summary>
        private void SetClient(EnumForms penumForm)
        {
            try
            {
                if (penumForm == EnumForms.frmCreateRetailBasket)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmClientList != null)
                    {
                        txtClientId.Text = clsMain.gobjFrmMdi.gobjfrmClientList.ClientId;

                        clsMain.gobjFrmMdi.gobjfrmClientList.Close();
                        clsMain.gobjFrmMdi.gobjfrmClientList = null;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Debug, "frmCreateRetailBasket", "SetClient", ex);
            }
        }

        /// <summary>
        /// A double-click in the security box opens the security picker.
        /// </summary>
        private void txtSymbol_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ShowSecurityList();
        }

        /// <summary>
        /// Follows the client picker pattern, but passes the exchange, the current security text
        /// and the instrument type as search inputs. The callback hides the picker instead of
        /// closing it, so a reused window is shown again, then LoadForm is called after the new
        /// inputs are set.
        /// </summary>
        private void ShowSecurityList()
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmSecurityList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList = new frmSecurityList();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = global::RaldeVia.MiraVex.clsConstantsEnums.EnumForms.frmCreateRetailBasket;

                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);

                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExch.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSecId.Text.ToString();

                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInst.Text.ToString();
                    if (cboInst.Text.ToString() != "EQUITY")
                    {
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInst.Text.ToString();
                    }

                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = global::RaldeVia.MiraVex.clsConstantsEnums.EnumForms.frmCreateRetailBasket;

                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);

                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExch.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSecId.Text.ToString();

                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInst.Text.ToString();
                    if (cboInst.Text.ToString() != "EQUITY")
                    {
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInst.Text.ToString();
                    }

                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.LoadForm();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Debug, "frmCreateRetailBasket", "txtSymbol_MouseDoubleClick", ex);
            }
        }

        /// <summary>
        /// Exchange and security are copied for every instrument. For non-EQUITY instruments,
        /// option type, strike, first expiry and (for market type SS) second expiry are copied too,
        /// and the quantity is reset to one lot. The data callback is then detached, the error
        /// callback attached, and the window hidden for reuse.
        /// </summary>
        private void SetSecurityDataSent(EnumForms penumForm)
        {
            try
            {
                if (penumForm == EnumForms.frmCreateRetailBasket)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmSecurityList != null)
                    {
                        cboExch.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange;
                        txtSecId.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol;

                        if (cboInst.Text != "EQUITY")
                        {
                            cboOptType.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType;
                            // A strike of exactly "0" is shown as "0.00". Any other strike text is
                            // copied unchanged.
                            if (clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice == "0")
                            {
                                txtStrikePrice.Text = "0.00";
                            }
                            else
                            {
                                txtStrikePrice.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice;
                            }
                            txtExpDt1.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry.ToString();
                            if (cboMktType.Text == "SS") { txtExpDt2.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry2.ToString(); }
                            // Uses the expiry just written, so the quantity defaults to one market
                            // lot of the picked contract.
                            PopulateMinLot(cboInst.Text, txtSecId.Text, txtExpDt1.Text);
                        }
                        // A new delegate instance can remove the handler because delegates compare
                        // equal by target and method, so one subscription added in
                        // ShowSecurityList is detached.
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent -= new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityError += new frmSecurityList.SecurityError(gobjfrmSecurityList_SetSecurityError);

                        clsMain.gobjFrmMdi.gobjfrmSecurityList.Hide();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Debug, "frmCreateRetailBasket", "SetSecurityDataSent", ex);
            }
        }

        #region  PopulateMinLot
       

        /// <summary>
        /// Sets the minLot field and writes it to the quantity box. An empty instrument only logs
        /// and leaves the quantity alone. For non-EQUITY instruments the expiry text is parsed with
        /// Convert.ToDateTime under the current culture and rebuilt as day/month/year. For example,
        /// day 5 and month 3 give "05/03/" plus the four-digit year. A non-date expiry throws, is
        /// logged, and leaves the quantity unchanged.
        /// </summary>
        private void PopulateMinLot(string Instrument, string SecurityId, string ExpiryDate)
        {
            try
            {
                if (!string.IsNullOrEmpty(Instrument))
                {
                    string sqlStr = string.Empty;
                    DateTime dtExpiryDate;
                    DataTable dtDataTable = null;
                    string sstrExpiryDate = string.Empty;

                    if (Instrument == "EQUITY")
                    {
                        // For EQUITY the lot comes from the FUTSTK contract on the same asset
                        // token with the earliest expiry. The token is escaped by doubling single
                        // quotes because it is placed inside a SQL string literal. If no row is
                        // found, minLot is 0.
                        sqlStr = "select MKT_LOT,expiry_date from security_exch_map " +
                            "where SEM_ASSET_TOKEN = '" + (SecurityId ?? string.Empty).Replace("'", "''") + "' and instrument_name ='FUTSTK' order by expiry_date asc";
                        // Returns the rows of the masters query; a null result or no rows both
                        // lead to a lot of 0 below.
                        dtDataTable = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(sqlStr);
                        if (dtDataTable != null && dtDataTable.Rows.Count > 0)
                        {
                            if (dtDataTable.Rows[0]["MKT_LOT"].ToString() != null)
                            {
                                // Only the first row is read, which the ascending order makes the
                                // nearest expiry.
                                minLot = clsBALCommon.gobjclsFunction.ConvertToInt(dtDataTable.Rows[0]["MKT_LOT"].ToString());
                            }
                            else
                            {
                                minLot = 0;
                            }
                        }
                        else
                        {
                            // A token with no FUTSTK row gives 0. If left unchanged, that quantity
                            // is later rejected by InitialValidation as zero.
                            minLot = 0;
                        }
                    }
                    else
                    {
                        dtExpiryDate = Convert.ToDateTime(ExpiryDate).Date;
                        sstrExpiryDate = dtExpiryDate.Day.ToString("00") + "/" + dtExpiryDate.Month.ToString("00") + "/" + dtExpiryDate.Year.ToString();
                        // The lookup receives the dd/MM/yyyy text built just above, together with
                        // the form's current security and instrument text.
                        minLot = clsBALCommon.gobjclsFunction.getMinMktLot(txtSecId.Text, cboInst.Text, sstrExpiryDate);
                    }
                    // Both branches assign minLot before this line, so the box shows the lot
                    // found, for example "50", or "0".
                    txtQuantity.Text = minLot.ToString();
                }
                else
                {
                    clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Debug, "PopulateMinLot", "Instrument:" + Instrument);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Debug, "frmCreateRetailBasket", "PopulateMinLot", ex);
            }
        }
        #endregion
        /// <summary>
        /// Shows the picker's error text only when it is addressed to this form and the picker
        /// still exists.
        /// </summary>
        private void gobjfrmSecurityList_SetSecurityError(EnumForms penumForm, string msg)
        {
            if (penumForm == EnumForms.frmCreateRetailBasket)
            {
                if (clsMain.gobjFrmMdi.gobjfrmSecurityList != null)
                {
                    lblErrorMsg.Text = msg;
                }
            }
        }
        #region btnAdd_Click
        /// <summary>
        /// Nothing is written unless ValidateForAdd passes. The row is written at the current grid
        /// row counter, and only then does SettingsAfterAdd run.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (ValidateForAdd())
                {
                  
                    ShowDataInGrid(mintGridRowCounter);
                    SettingsAfterAdd();
                }
               
            }
            catch (Exception ex)
            {
               clsBALCommon. gobjclsFunction.LogInformation(EnumLogFOR.Debug, "frmCreateRetailBasket", "btnAdd_Click", ex);
            }
        }
        /// <summary>
        /// Runs three checks in order: product present, security valid, then InitialValidation.
        /// Each failure puts its message in lblErrorMsg and returns false. An exception is logged
        /// and also returns false. A successful security lookup sets Symbol, SecurityID and, for
        /// non-equity, MktLot, whatever the later steps decide.
        /// </summary>
        bool ValidateForAdd()
        {
            EnumOrderValidation invalidAtt = EnumOrderValidation.None;
            bool bIsValid = false;
            string sMsg = string.Empty;
            try
            {
                lblErrorMsg.Text = string.Empty;
               

                // An empty product means the chosen client gave no product privilege, so nothing
                // else is checked.
                if (cboProduct.Text == "")
                {
                    lblErrorMsg.Text = "Please choose client with a product privilege.";
                    InvalidOrderEntry("Please choose client with a product privilege", EnumOrderValidation.Product);
                    return false;
                }

                // Removing before adding stops repeated Add clicks from attaching
                // mobjOrder_InvalidOrderEntry more than once from this method.
                InvalidOrderEntry -= new InvalidEntry(this.mobjOrder_InvalidOrderEntry);
                InvalidOrderEntry += new InvalidEntry(this.mobjOrder_InvalidOrderEntry);

               

                // The strike text is converted to a number. The returned row SecDtls supplies the
                // symbol, exchange security ID and market lot read below.
                SecDtls = clsBALCommon.gobjclsValidation.ValidateSecurity(txtClientId.Text.Trim(), cboExch.Text.Trim(), txtSecId.Text.Trim(),
                                                     cboInst.Text.Trim(), txtExpDt1.Text.Trim(), cboOptType.Text.Trim(),
                                                     clsBALCommon.gobjclsFunction.ConvertToDouble(txtStrikePrice.Text.Trim()), 0,
                                                     out bIsValid, out sMsg);

                if (!bIsValid)
                {
                    lblErrorMsg.Text = sMsg;
                   clsBALCommon. gobjclsFunction.LogInformation(EnumLogFOR.Debug, "frmCreateRetailBasket", "ValidateForAdd : clsBALCommon.gobjclsValidation.ValidateSecurity", null, string.Empty, clsConstantsEnums.EnumCriticality.None, clsConstantsEnums.EnumRespOutputColor.Red, sMsg, EnumRequestType.GETOSPORDERNO);
                    return false;
                }
                else
                {
                    // Equity takes the symbol from SEM_SMST_SECURITY_ID and leaves MktLot as it
                    // was, since equity skips the lot check. Other segments read SYMBOL and
                    // MKT_LOT.
                    if (rdoEquity.Checked)
                    {
                        Symbol = SecDtls["SEM_SMST_SECURITY_ID"].ToString();
                        SecurityID = SecDtls["SEM_EXCH_SECURITY_ID"].ToString();
                    }
                    else
                    {
                        Symbol = SecDtls["SYMBOL"].ToString();
                        SecurityID = SecDtls["SEM_EXCH_SECURITY_ID"].ToString();

                        int iMktLot = 0;
                        // A MKT_LOT that does not parse leaves 0. With a double modulo by 0 the
                        // result is NaN, which is never equal to 0, so every quantity then fails
                        // the lot check.
                        int.TryParse(SecDtls["MKT_LOT"].ToString(), out iMktLot);
                        MktLot = iMktLot;
                    }
                }

                // The later checks need MktLot from the step above, so they must run after the
                // security lookup.
                if (!InitialValidation(out sMsg, out invalidAtt))
                {
                    lblErrorMsg.Text = sMsg;
                    return false;
                }



                return true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Debug, "frmCreateRetailBasket", "ValidateForAdd", ex);
             return false;
            }
        }
      

        /// <summary>
        /// Sets PriceType, OrdPrice and MKTFlg from the price box before any check, so these fields
        /// change even when validation fails. The checks run in this order: quantity, lot multiple,
        /// price, BSE range, client, NRI/Cdx, stop loss, disclosed quantity. The first failure
        /// returns false with msg and usually invalidAtt. A pass can still return a client note in
        /// msg.
        /// </summary>
        public bool InitialValidation(out string msg, out EnumOrderValidation invalidAtt)
        {
            msg = "";
            string sMsg = string.Empty;
            invalidAtt = EnumOrderValidation.None;

            #region ORDER PRICE
            // MKT and MLT are price keywords. Both set the price to 0, and MKTFlg becomes "1" for
            // MKT and "0" for MLT. Any other text is taken as a numeric price and leaves MKTFlg
            // unchanged.
            if (txtPrice.Text == "MLT" | txtPrice.Text == "MKT")
            {

                if (txtPrice.Text == "MKT")
                {
                    PriceType = "MKT";
                }
                else if (txtPrice.Text == "MLT")
                {
                    PriceType = "MLT";
                }

                OrdPrice = 0;
                if (txtPrice.Text == "MKT")
                {
                    MKTFlg = "1";
                }
                else
                {
                    MKTFlg = "0";
                }
            }
            else
            {
                PriceType = txtPrice.Text;
                OrdPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(txtPrice.Text);
            }
            #endregion

            #region Validation
            try
            {
                //// Validation - CHECK TOTAL QUANITY
                if (txtQuantity.Text.Trim() == "")
                {
                    msg = " Quantity can not be blank"; invalidAtt = EnumOrderValidation.OrdQty;
                    return false;
                }
                // Runs after the blank check, so any quantity that converts to 0 is reported
                // separately from an empty box.
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtQuantity.Text.Trim()) == 0)
                {
                    msg = " Quantity can not be zero"; invalidAtt = EnumOrderValidation.OrdQty;
                    return false;
                }


                if (!clsBALCommon.gobjclsValidation.ValidateQty(clsBALCommon.gobjclsFunction.ConvertToDouble(txtQuantity.Text.Trim()), out msg))
                {
                    invalidAtt = EnumOrderValidation.OrdQty;
                    return false;
                }

                
                if (rdoDerivative.Checked || rdoCurrency.Checked)
                {
                    // Applies only to derivative and currency entries. For example, with MktLot
                    // 50, a quantity of 150 passes (150 % 50 = 0), while 120 fails with "Order
                    // qty: 120 is not Regular Lot(RL), RL is 50". invalidAtt stays None on this
                    // failure.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtQuantity.Text.Trim()) % MktLot != 0)
                    {
                        msg = "Order qty: " + txtQuantity.Text.Trim() + " is not Regular Lot(RL), RL is " + MktLot;
                        return false;
                    }                    
                }
                


                // //// Validation - Check price
                if (txtPrice.Text.Trim() == "")
                {
                    msg = " Price can not be blank"; invalidAtt = EnumOrderValidation.OrdPrice;
                    return false;
                }
                // Keyword prices are rejected when BookType is NT.
                if (PriceType == "MKT" || PriceType == "MLT")
                {
                    if (BookType == "NT")
                    {
                        msg = " Enter a valid Price"; invalidAtt = EnumOrderValidation.OrdPrice;
                        return false;
                    }
                }
                if (PriceType != "MKT" && PriceType != "MLT")
                {
                    // A numeric price that ended up as 0 is rejected. Keyword prices are exempt
                    // because their 0 is expected.
                    if (OrdPrice.ToString() == "0")
                    {
                        msg = " Price can not be 0"; invalidAtt = EnumOrderValidation.OrdPrice;
                        return false;
                    }
                }
                if (!clsBALCommon.gobjclsValidation.ValidatePrice(OrdPrice, out msg))
                {
                    invalidAtt = EnumOrderValidation.OrdPrice;
                    return false;
                }

                //// BSE Price Range
                if (cboExch.Text == "BSE" && PriceType != "MKT")
                {
                    // Applies to every BSE price type except MKT. MLT sets OrdPrice to 0, and 0 <
                    // 0.01, so an MLT order on BSE fails here.
                    if (OrdPrice < 0.01 || OrdPrice > 9999999.99)
                    {
                        msg = "Price should be between " + 0.01 + " and " + 9999999.99;
                        invalidAtt = EnumOrderValidation.OrdPrice;
                        return false;
                    }
                }

               

                bool bResult;
                string strErrorMsg = string.Empty;
                string strNonErrMsg = string.Empty;
                EnumOrderValidation invalidAttForClient = EnumOrderValidation.None;
                // Three outcomes are handled. True with a message passes, and the message is kept
                // as a note for the end. False with a message returns that message. False with no
                // message returns a generic client ID error. True with no message passes silently.
                bResult = clsBALCommon.gobjclsValidation.Client_Validation(txtClientId.Text.Trim(),"CLI", ref sMsg);
                if (bResult == true && sMsg != string.Empty)  //// True with NonErrMsg => Client_validation() passed..
                {
                    strNonErrMsg = sMsg;
                    invalidAttForClient = EnumOrderValidation.RemoteClient;
                }
                else if (bResult == false && sMsg != string.Empty) //// False with ErrorMsg => Client_validation() got failed..
                {
                    msg = sMsg;
                    invalidAtt = EnumOrderValidation.ClientID;
                    return false;
                }
                else if (bResult == false && sMsg == string.Empty) // False without ErrMsg => NoCondition.. - Return from bottom of the function..
                {
                    msg = "Please enter a valid client id.";
                    invalidAtt = EnumOrderValidation.ClientID;
                    return false;
                }

                // The segment comes from the trimmed instrument text. Only segment F is checked
                // against the client category.
                string strSegment = clsBALCommon.gobjclsVariable.GetSegment[cboInst.Text.Trim()];

                string strClientCategory = string.Empty;
                strClientCategory = clsBALCommon.gobjclsFunction.GetClientType(txtClientId.Text.Trim());
                if (strSegment == "F")
                {
                    // NR from either the client lookup or gstrOWSClientType blocks a segment F
                    // order.
                    if (strClientCategory == "NR" || clsVariables.gstrOWSClientType == "NR")
                        // client is NRI & putting order through DOTEX (NR is returned while getting client type from .act file, it will be changed to NRI in cpp)
                    {
                        msg = "NRI Clients are not allowed to place Cdx Orders.";
                        return false;
                    }
                }

                // The stop-loss check runs only for market type NL. The disclosed quantity check
                // below runs for every entry.
                if (cboMktType.Text == "NL") ////////Stop Loss 
                {
                    if (!StopLossValidation(out msg, out invalidAtt))
                    { return false; }
                }

                if (!DiscQtyValidation(out msg, out invalidAtt))
                { return false; }

                //Finally if there is no error or special condition, en error msg, 
                //then simply assign NonErrMsg to return msg.
                if (msg == string.Empty && invalidAtt == EnumOrderValidation.None)
                {
                    msg = strNonErrMsg;
                    invalidAtt = invalidAttForClient;
                }
                return true;
            }
            #endregion
            catch (Exception ex) { throw ex; }
        }
        #endregion btnAdd_Click
    }
}
