/*
 * Drives the cover-order entry form through its setup steps: choosing the order side, resetting
 * fields, filling the pro/client choices from per-exchange privileges, and copying a market-watch
 * snapshot into the order fields. ShowForm sets the side and then clears the form.
 * GetQuerySnapShot reads that side back from cboBuySell to choose which snapshot quantity to use
 * and how to caption the OK button. PopulateData writes the market session into lblSession, and
 * PopulateDQqty later reads it to decide whether a disclosed quantity is derived. The security and
 * custodian pickers are single windows kept on the MDI parent and routed back to this form. Every
 * method logs its own exceptions instead of raising them.
 */
using System;
using System.Windows.Forms;
using System.Data;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using static RaldeVia.MiraVex.clsConstantsEnums;
namespace EvtaNo.BNCSUI
{
    public partial class frmCoverOrders : Form
    {
        #region ***** Functions *****
        /// <summary>
        /// Sets the side before clearing because ClearControls never resets cboBuySell, so the
        /// chosen side survives the reset. A side other than Buy or Sell leaves the combo text as
        /// it was.
        /// </summary>
        public void ShowForm(EnumOrderSide buysell)
        {
            try
            {
                if (buysell == EnumOrderSide.Buy)
                {
                    cboBuySell.Text = "BUY";
                }
                else if (buysell == EnumOrderSide.Sell)
                {
                    cboBuySell.Text = "SELL";
                }
                // Raises the form above its siblings before the fields are reset.
                this.BringToFront();
                GetEmptyForm();
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FTLog, "frmCoverOrders", "ShowForm", exc, string.Empty, EnumCriticality.Low, EnumRespOutputColor.Red, string.Empty, EnumRequestType.Orders);
            }
        }

        /// <summary>
        /// Thin wrapper that runs ClearControls under a second logging handler, so a reset failure
        /// is logged under both method names.
        /// </summary>
        private void GetEmptyForm()
        {
            try
            {
                ClearControls();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FTLog, "frmCoverOrders", "GetEmptyForm", ex, "", EnumCriticality.Low, EnumRespOutputColor.Red, "", EnumRequestType.Orders);
            }
        }

        /// <summary>
        /// Re-enables the identity fields, because other paths may have locked them, and blanks the
        /// per-order text. Book type, exchange, instrument and product keep their selections.
        /// </summary>
        private void ClearControls()
        {
            try
            {
                cboBuySell.Enabled = true;
                cboBookType.Enabled = true;
                cboExchId.Enabled = true;
                cboInstrument.Enabled = true;
                txtSecurityId.Enabled = true;
                cboProClient.Enabled = true;
                txtClientId.Enabled = true;
                cboProductID.Enabled = true;
                txtSecurityId.Text = "";
                // During a square-off the quantity entered beforehand is kept. Every other entry
                // starts with an empty quantity.
                if (isSqureOff == false)
                {
                    txtQty.Text = "";
                }
                txtDisclQty.Text = "";
                txtClientId.Text = "";
                txtCustId.Text = "";
                txtexchclientid.Text = "";
                lblErrMsg.Text = "";
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FTLog, "frmCoverOrders", "ClearControls", ex, "", EnumCriticality.Low, EnumRespOutputColor.Red, "", EnumRequestType.Orders);
            }
        }
        /// <summary>
        /// When the global HNW flag is "Y", the pro/client choice is locked to CLI and the client
        /// id is filled with the logged-in entity id. Any other flag value leaves both controls
        /// untouched, including any earlier lock.
        /// </summary>
        private void EnableHNWClient()
        {
            try
            {
                if (clsVariables.gstrHNWClientflg == "Y")
                {
                    cboProClient.Enabled = false;
                    cboProClient.Text = "CLI";
                    txtClientId.Text = clsBALCommon.gobjclsLogin.EntityId;
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FTLog, "frmCoverOrders", "EnableHNWClient", ex, "", EnumCriticality.Low, EnumRespOutputColor.Red, "", EnumRequestType.Orders);
            }
        }
        /// <summary>
        /// The error label is cleared outside the try, so it is reset even if one of the populate
        /// steps then throws.
        /// </summary>
        public void PopulateData()
        {
            lblErrMsg.Text = "";
            try
            {
                PopulateInstrumentType();
                PopulateExchange();
                PopulateOptioType();
                // The book type text is converted to the market form that GetMktStatus expects
                // before the session is looked up.
                string lstrBookType = clsBALCommon.gobjclsFunction.ConvertBookStrToMktStr(cboBookType.Text);
                // The instrument picks the segment code: EQUITY gives "E", DERIVATIVE gives "D",
                // and any other text, including an empty one, falls through to "F".
                if (cboInstrument.Text == "EQUITY")
                {
                    lblSession.Text = clsBALCommon.gobjclsFunction.GetMktStatus(cboExchId.Text, "E", lstrBookType);
                }
                else if (cboInstrument.Text == "DERIVATIVE")
                {
                    lblSession.Text = clsBALCommon.gobjclsFunction.GetMktStatus(cboExchId.Text, "D", lstrBookType);
                }
                else
                {
                    lblSession.Text = clsBALCommon.gobjclsFunction.GetMktStatus(cboExchId.Text, "F", lstrBookType);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FTLog, "frmCoverOrders-PopulateData", "Exception", ex, "", EnumCriticality.Low, EnumRespOutputColor.Red, "", EnumRequestType.Orders);
            }
        }

        /// <summary>
        /// Rebuilds the pro/client combo from the privilege row for the chosen exchange. The list
        /// comes out empty when the exchange flag is off or the exchange is neither NSE nor BSE.
        /// Nothing else is reassigned through the ref parameter; only its items and selection
        /// change.
        /// </summary>
        public void InitializeProCli(ref ComboBoxEx pcboProCli, string pstrInstrumentType, string exch)
        {
            try
            {
                // Old items are removed first, so each call shows only the choices allowed for the
                // current instrument and exchange.
                pcboProCli.Items.Clear();
                int pintCount;
                if (pstrInstrumentType == "EQUITY")
                {
                    switch (exch)
                    {
                        case "NSE":
                            // The linear search stops at the first privilege row whose exch is
                            // "NSE", and pintCount keeps that index for the checks below.
                            for (pintCount = 0; pintCount <= clsVariables.structProdPriv.GetUpperBound(0); pintCount++)
                            {

                                if (clsVariables.structProdPriv[pintCount].exch == "NSE")
                                    break;
                            }
                            // The privilege row is only consulted when the global NSE flag is set.
                            // Otherwise the combo stays empty.
                            if (clsVariables.gblnNSE == true)
                            {
                                if (clsVariables.structProdPriv[pintCount].eq_retail_prvl == true)
                                    pcboProCli.Items.Add("CLI");

                                if (clsVariables.structProdPriv[pintCount].FIEqPriv == true)
                                    pcboProCli.Items.Add("FI");

                                // One privilege flag adds two entries, so a row with all three
                                // flags set gives CLI, FI, PRO and CLI-PRO in that order.
                                if (clsVariables.structProdPriv[pintCount].epm_pro_allowed == true)
                                {
                                    pcboProCli.Items.Add("PRO");
                                    pcboProCli.Items.Add("CLI-PRO");
                                }
                            }
                            break;
                        case "BSE":
                            for (pintCount = 0; pintCount <= clsVariables.structProdPriv.GetUpperBound(0); pintCount++)
                            {

                                if (clsVariables.structProdPriv[pintCount].exch == "BSE")
                                    break;
                            }
                            if (clsVariables.gblnBSE == true)
                            {
                                if (clsVariables.structProdPriv[pintCount].eq_retail_prvl == true)
                                    pcboProCli.Items.Add("CLI");

                                if (clsVariables.structProdPriv[pintCount].FIEqPriv == true)
                                    pcboProCli.Items.Add("FI");

                                // BSE offers "OWN" where NSE offers "PRO" under the same privilege
                                // flag.
                                if (clsVariables.structProdPriv[pintCount].epm_pro_allowed == true)
                                {
                                    pcboProCli.Items.Add("OWN");
                                    pcboProCli.Items.Add("CLI-PRO");
                                }
                            }
                            break;
                        default:
                            break;
                    }

                }
                else
                {
                    // Every non-equity instrument uses the NSE privilege row and the NSE flag,
                    // whatever value exch holds, and checks the derivative privileges in place of
                    // the equity ones.
                    for (pintCount = 0; pintCount <= clsVariables.structProdPriv.GetUpperBound(0); pintCount++)
                    {

                        if (clsVariables.structProdPriv[pintCount].exch == "NSE")
                            break;
                    }
                    if (clsVariables.gblnNSE == true)
                    {
                        if (clsVariables.structProdPriv[pintCount].der_retail_prvl == true)
                            pcboProCli.Items.Add("CLI");

                        if (clsVariables.structProdPriv[pintCount].FIPriv == true)
                            pcboProCli.Items.Add("FI");

                        if (clsVariables.structProdPriv[pintCount].epm_pro_allowed == true)
                        {
                            pcboProCli.Items.Add("PRO");
                            pcboProCli.Items.Add("CLI-PRO");
                        }
                    }
                }
                // The first allowed entry becomes the default. An empty list leaves the selection
                // unset.
                if (pcboProCli.Items.Count > 0)
                {
                    pcboProCli.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FTLog, "frmCoverOrders", "InitializeProCli", ex, "", EnumCriticality.Low, EnumRespOutputColor.Red, "", EnumRequestType.Orders);
            }

        }

        /// <summary>
        /// Copies a market-watch row into the order fields. The sequence that follows sets the
        /// quantity, then the button caption, then the client, then focus, then which of the
        /// expiry, strike and option fields are active, then the decimal input rules.
        /// </summary>
        public void GetQuerySnapShot(MarketWatchSnapShot lobjMarketSnapShot)
        {
            try
            {
                // The flag is raised before the exchange and instrument texts are assigned.
                popExch = true;
                cboExchId.Text = lobjMarketSnapShot.ExchID;
                // The snapshot's exchange is also stored in a shared global, not only in this
                // form.
                clsVariables.exchFrmMktWatch = lobjMarketSnapShot.ExchID;
                cboInstrument.Text = lobjMarketSnapShot.InstrumentType;
                txtSecurityId.Text = lobjMarketSnapShot.SecurityName;
                txtExpDate.Text = lobjMarketSnapShot.ExpiryDate;
                txtStkPrc.Text = lobjMarketSnapShot.StrikePrice;
                cboOptType.Text = lobjMarketSnapShot.OptionType;

                // A SELL order takes its quantity from the snapshot's buy side, and a BUY order
                // takes it from the sell side. With UserOrdQty 0 and a snapshot BuyQuantity of 50,
                // a sell shows 50; with BuyQuantity 0 it shows "1".
                if (cboBuySell.Text.ToUpper() == "SELL")
                {
                    // A UserOrdQty value other than 0 or 1 leaves the quantity field untouched.
                    if (clsBALCommon.gobjclsVariable.UserOrdQty == 0) //Configurable Order Qty
                    {
                        MinMktLotPopulation();
                        // The quantity assigned here replaces whatever txtQty held after
                        // MinMktLotPopulation ran.
                        if (lobjMarketSnapShot.BuyQuantity != 0)
                        {
                            txtQty.Text = lobjMarketSnapShot.BuyQuantity.ToString();
                        }
                        else
                            txtQty.Text = "1";
                    }
                    else if (clsBALCommon.gobjclsVariable.UserOrdQty == 1)
                    {
                        MinMktLotPopulation();
                    }
                }
                if (cboBuySell.Text.ToUpper() == "BUY")
                {
                    if (clsBALCommon.gobjclsVariable.UserOrdQty == 0)
                    {
                        MinMktLotPopulation();

                        if (lobjMarketSnapShot.SellQuantity != 0)
                        {
                            txtQty.Text = lobjMarketSnapShot.SellQuantity.ToString();
                        }
                        else
                            txtQty.Text = "1";
                    }
                    else if (clsBALCommon.gobjclsVariable.UserOrdQty == 1)
                    {
                        MinMktLotPopulation();
                    }
                }
                // Any side text other than BUY, including an empty one, captions the button as
                // Sell. The ampersand makes the next letter the Alt-key mnemonic.
                if (cboBuySell.Text.ToUpper() == "BUY")
                {
                    btnOK.Text = "&Buy";
                }
                else
                {
                    btnOK.Text = "&Sell";
                }

                CheckForRetainClient();

                // With an "ALL" exchange the user must still choose one, so focus goes to the
                // exchange combo instead of the quantity.
                if (lobjMarketSnapShot.ExchID == "ALL")
                {
                    cboExchId.Focus();
                }
                else
                {
                    txtQty.Focus();
                }

                // Option instruments need expiry, strike and option type. An empty option type in
                // the snapshot falls back to the user's configured default.
                if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstrument.Text] == true)
                {
                    txtExpDate.Enabled = true;
                    txtStkPrc.Enabled = true;
                    cboOptType.Enabled = true;
                    if (lobjMarketSnapShot.OptionType == string.Empty)
                    {
                        cboOptType.Text = clsBALCommon.gobjclsVariable.UserOptionType;
                    }
                    else
                    {
                        cboOptType.Text = lobjMarketSnapShot.OptionType;
                    }
                }
                else if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInstrument.Text] == true)
                {
                    txtExpDate.Enabled = true;
                    txtStkPrc.Enabled = false;
                    cboOptType.Enabled = false;
                }
                else
                {
                    // For all other instruments the expiry and strike are blanked as well as
                    // disabled. cboOptType keeps the text copied from the snapshot.
                    txtExpDate.Text = string.Empty;
                    txtStkPrc.Text = "";
                    txtExpDate.Enabled = false;
                    txtStkPrc.Enabled = false;
                    cboOptType.Enabled = false;
                }
                // Segment "F" switches the price boxes to the Cdx key filter, and any other
                // segment uses the two-decimal filter.
                if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] == "F")
                {
                    // Each handler pair removes the other filter before adding this one. Removing
                    // a handler that is not attached has no effect.
                    txtTriggerPrice.KeyPress -= new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                    txtTriggerPrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimalDigitForCdx);
                    txtTrlTgPrice.KeyPress -= new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                    txtTrlTgPrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimalDigitForCdx);
                    txtLtp.KeyPress -= new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                    txtLtp.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimalDigitForCdx);
                    txtTrailAmt.KeyPress -= new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                    txtTrailAmt.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimalDigitForCdx);
                    txtBookProfit.KeyPress -= new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                    txtBookProfit.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimalDigitForCdx);
                    txtTrlLeg1Price.KeyPress -= new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                    txtTrlLeg1Price.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimalDigitForCdx);
                    txtTrlLeg2Price.KeyPress -= new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                    txtTrlLeg2Price.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimalDigitForCdx);
                }
                else
                {
                    // This mirrors the "F" branch, so switching segment back and forth never
                    // leaves both filters attached to one box.
                    txtTriggerPrice.KeyPress -= new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimalDigitForCdx);
                    txtTriggerPrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                    txtTrlTgPrice.KeyPress -= new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimalDigitForCdx);
                    txtTrlTgPrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                    txtLtp.KeyPress -= new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimalDigitForCdx);
                    txtLtp.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                    txtTrailAmt.KeyPress -= new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimalDigitForCdx);
                    txtTrailAmt.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                    txtBookProfit.KeyPress -= new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimalDigitForCdx);
                    txtBookProfit.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                    txtTrlLeg1Price.KeyPress -= new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimalDigitForCdx);
                    txtTrlLeg1Price.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                    txtTrlLeg2Price.KeyPress -= new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimalDigitForCdx);
                    txtTrlLeg2Price.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FTLog, "frmCoverOrders", "GetQuerySnapShot", ex, string.Empty, EnumCriticality.Low, EnumRespOutputColor.Red, string.Empty, EnumRequestType.Orders);
            }
        }

        /// <summary>
        /// Derives a disclosed quantity from the client's percentage in CLIENT_MASTER. Stop-loss
        /// and OL books and the PreOpen session skip all of this and leave the field as it is.
        /// </summary>
        private void PopulateDQqty()
        {
            string strSQLQuery, strQty;
            DataTable dtrExec;
            double douQty = 0.0;
            try
            {
                if ((cboBookType.Text != "SL") && (cboBookType.Text != "OL") && (lblSession.Text != "PreOpen"))
                {
                    // An NSE IOC order always clears the disclosed quantity, whatever the client
                    // setting.
                    if ((cboExchId.Text == "NSE") && (cboOrdType.Text == "IOC"))
                    {
                        txtDisclQty.Text = "";
                    }
                    else if (clsBALCommon.gobjclsVariable.UserDiscQty == 0)
                    {

                        // Only equity orders with a quantity entered are derived. Otherwise the
                        // field keeps its previous value.
                        if ((txtQty.Text != string.Empty) && (cboInstrument.Text == "EQUITY"))
                        {
                            // Single quotes in the client id are doubled so the value stays inside
                            // the SQL string literal.
                            strSQLQuery = "select iDiscQty,em_exch_client_id from CLIENT_MASTER where CM_ENTITY_ID='" + txtClientId.Text.Replace("'", "''") + "'";
                            dtrExec = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strSQLQuery);
                            // A missing client row, or an iDiscQty of "0" or empty, also leaves
                            // the field unchanged.
                            if ((dtrExec != null) && (dtrExec.Rows.Count > 0))
                            {
                                if ((dtrExec.Rows[0]["iDiscQty"].ToString() != "0") && (dtrExec.Rows[0]["iDiscQty"].ToString() != string.Empty) && (txtQty.Text != string.Empty))
                                {
                                    // The stored value is read as a percentage of the order
                                    // quantity: iDiscQty 10 with quantity 25 gives 0.10 × 25 =
                                    // 2.5.
                                    douQty = (clsBALCommon.gobjclsFunction.ConvertToDouble(dtrExec.Rows[0]["iDiscQty"].ToString()) / 100) * clsBALCommon.gobjclsFunction.ConvertToDouble(txtQty.Text);
                                    // A result below one share becomes an empty string. For
                                    // example, 10% of 5 gives 0.5, so the field is cleared.
                                    strQty = (douQty < 1 ? "" : Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(dtrExec.Rows[0]["iDiscQty"].ToString()) / 100 * clsBALCommon.gobjclsFunction.ConvertToDouble(txtQty.Text)));
                                    if (strQty != string.Empty)
                                    {
                                        // Fractions are rounded up, so 2.5 becomes a disclosed
                                        // quantity of 3.
                                        douQty = 1 * System.Math.Ceiling(clsBALCommon.gobjclsFunction.ConvertToDouble(strQty));
                                        txtDisclQty.Text = douQty.ToString();
                                    }
                                    else
                                    {
                                        txtDisclQty.Text = "";
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        txtDisclQty.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FTLog, "frmCoverOrders", "PopulateDQqty", ex, "", EnumCriticality.Low, EnumRespOutputColor.Red, "", EnumRequestType.Validation);
            }
        }

        /// <summary>
        /// Opens the shared security picker on the MDI parent, filtered by this form's exchange,
        /// symbol text and instrument, with the picker's chosen security delivered to
        /// SetSecurityDataSent.
        /// </summary>
        private void ShowSecurityList()
        {
            try
            {

                // The first call creates the picker, makes the MDI form its owner and shows it.
                // Creation alone loads it with the filters set here.
                if (BNCSUI.clsMain.gobjFrmMdi.gobjfrmSecurityList == null)
                {
                    BNCSUI.clsMain.gobjFrmMdi.gobjfrmSecurityList = new BNCSUI.frmSecurityList();
                    BNCSUI.clsMain.gobjFrmMdi.gobjfrmSecurityList.Owner = BNCSUI.clsMain.gobjFrmMdi;
                    BNCSUI.clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = EnumForms.frmCoverOrders;
                    BNCSUI.clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new BNCSUI.frmSecurityList.SetSecurityData(SetSecurityDataSent);
                    BNCSUI.clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExchId.Text.ToString();
                    BNCSUI.clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSecurityId.Text.ToString();
                    // The instrument type defaults to EQUITY and is replaced by any other
                    // instrument text.
                    BNCSUI.clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = "EQUITY";
                    if (cboInstrument.Text.ToString() != "EQUITY")
                    {
                        BNCSUI.clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument.Text.ToString();
                    }
                    BNCSUI.clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                }
                else
                {
                    // A picker that already exists is pointed back at this form, given the current
                    // filters, shown again, and then reloaded through LoadForm so its list
                    // reflects the new filters.
                    BNCSUI.clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = EnumForms.frmCoverOrders;
                    BNCSUI.clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new BNCSUI.frmSecurityList.SetSecurityData(SetSecurityDataSent);
                    BNCSUI.clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExchId.Text.ToString();
                    BNCSUI.clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSecurityId.Text.ToString();
                    BNCSUI.clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = "EQUITY";
                    if (cboInstrument.Text.ToString() != "EQUITY")
                    {
                        BNCSUI.clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument.Text.ToString();
                    }
                    BNCSUI.clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                    BNCSUI.clsMain.gobjFrmMdi.gobjfrmSecurityList.LoadForm();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FTLog, "frmCoverOrders", "ShowSecurityList", ex, string.Empty, EnumCriticality.Low, EnumRespOutputColor.Red, string.Empty, EnumRequestType.Orders);
            }
        }

        /// <summary>
        /// Opens the shared custodian picker with this form's exchange and instrument, and routes
        /// the chosen custodian to SetCustId.
        /// </summary>
        private void ShowCustodianList()
        {
            try
            {
                // The custodian list is likewise a single shared window owned by this form. A
                // later call updates its filters, routes it back to this form with its handler
                // attached once, and activates it.
                if (clsMain.gobjFrmMdi.gobjfrmCustodianList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmCustodianList = new frmCustodianList();
                    // The exchange text is trimmed before it is passed. The instrument text is
                    // passed as shown.
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Exchange = cboExchId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.InstrumentType = cboInstrument.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.enumForm = EnumForms.frmCoverOrders;
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.SetCustodianDataSent += new frmCustodianList.SetCustodianData(SetCustId);
                    // On first creation this form, not the MDI parent, owns the picker, and
                    // Show(this) keeps it tied to this form.
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Owner = this;
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Show(this);
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Exchange = cboExchId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.InstrumentType = cboInstrument.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.enumForm = EnumForms.frmCoverOrders;
                    // Unsubscribing before subscribing means repeated opens never make SetCustId
                    // run more than once per selection.
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.SetCustodianDataSent -= new frmCustodianList.SetCustodianData(SetCustId);
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.SetCustodianDataSent += new frmCustodianList.SetCustodianData(SetCustId);
                    // The existing window is activated rather than shown again, so it comes to the
                    // front without being rebuilt.
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Activate();
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FTLog, "frmCoverOrders", "ShowCustodianList", ex, string.Empty, EnumCriticality.Low, EnumRespOutputColor.Red, string.Empty, EnumRequestType.Orders);
            }
        }
        
        #endregion //*****Functions*****
    }
}
