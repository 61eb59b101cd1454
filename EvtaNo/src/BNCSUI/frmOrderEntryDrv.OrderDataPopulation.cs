/*
 * Fills the derivatives order-entry form from two sources: a market-watch row (GetQuerySnapShot)
 * or an existing order (PopulateOrderData), which is used for both new and modify modes. Both
 * paths set the exchange, instrument and contract fields first and derive price, quantity and lot
 * size from them. They then rebuild the dependent combo lists and set which controls are enabled
 * for the chosen mode. The shared state lives on the form: minLot, blotterQty, mobjOrder and the
 * trailing-order fields are read and written across these methods. The client-list popup, its
 * SetClient callback and PopulateClientDetails form a separate path that fills the
 * client-dependent fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using ProductPrivilage = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ProductPrivilage;
namespace EvtaNo.BNCSUI
{
    public partial class frmOrderEntryDrv : Form
    {
        /// <summary>
        /// Prefills a new order from a market-watch row. The price comes from the opposite side of
        /// the book, so a sell takes the best buy price and a buy takes the best sell price. Any
        /// exception is logged with low criticality rather than rethrown, so a failure part way
        /// through leaves the form partly filled.
        /// </summary>
        public void GetQuerySnapShot(MarketWatchSnapShot lobjMarketSnapShot)
        {
            try
            {
                // Clears the trailing and second-leg values that a previous order may have left on
                // the form, so a snapshot never carries them into a new order.
                this.Leg2Price = 0;
                this.TrailPrice = 0;
                this.TrailAmt = 0;
                this.BookProfit = 0;
                this.ATOrderType = 0;
                this.TrailingOrderRefID = 0.0;
                this.TrlAtMktFlag = 'N';
                cboExchange.Text = lobjMarketSnapShot.ExchID;
                cboInstrument.Text = lobjMarketSnapShot.InstrumentType;
                txtExpDt.Text = lobjMarketSnapShot.ExpiryDate;
                txtSecId.Text = lobjMarketSnapShot.SecurityName;
                chkRetain.Visible = true;

                #region Sell
                // Both sides compare upper-cased text, so the combo text matches in any letter
                // case.
                if (cboBuySell.Text.ToUpper() == "Sell".ToUpper())
                {
                    // A zero best price leaves whatever is already in txtPrice unchanged.
                    if (lobjMarketSnapShot.BuyPrice != 0)
                    {
                        txtPrice.Text = lobjMarketSnapShot.BuyPrice.ToString();
                    }

                    // With UserOrdQty 0, the snapshot's quantity overrides the lot size that
                    // MinMktLotPopulation has just written; a zero quantity falls back to "1".
                    // With UserOrdQty 1, the lot-size quantity stands. With any other value,
                    // txtQty is not touched.
                    if (clsBALCommon.gobjclsVariable.UserOrdQty == 0)
                    {
                        this.MinMktLotPopulation();
                        if (lobjMarketSnapShot.BuyQuantity != 0)
                        {
                            txtQty.Text = lobjMarketSnapShot.BuyQuantity.ToString();
                        }
                        else
                        {
                            txtQty.Text = "1";
                        }
                    }
                    else if (clsBALCommon.gobjclsVariable.UserOrdQty == 1)
                    {
                        this.MinMktLotPopulation();
                    }
                }
                #endregion

                #region Buy
                if (cboBuySell.Text.ToUpper() == "Buy".ToUpper())
                {
                    if (lobjMarketSnapShot.SellPrice != 0)
                    {
                        txtPrice.Text = lobjMarketSnapShot.SellPrice.ToString();
                    }

                    if (clsBALCommon.gobjclsVariable.UserOrdQty == 0)
                    {
                        this.MinMktLotPopulation();
                        if (lobjMarketSnapShot.SellQuantity != 0)
                        {
                            txtQty.Text = lobjMarketSnapShot.SellQuantity.ToString();
                        }
                        else
                        {
                            txtQty.Text = "1";
                        }
                    }
                    else if (clsBALCommon.gobjclsVariable.UserOrdQty == 1)
                    {
                        this.MinMktLotPopulation();
                    }
                }
                #endregion

                // The button caption follows the side only for new orders; in other modes the
                // caption set elsewhere is kept.
                if (mobjOrder.orderMode == clsOrderEntry.EnumOrderMode.NEW)
                {
                    if (cboBuySell.Text.ToUpper() == "BUY")
                    {
                        btnBuy.Text = "&Buy";
                    }
                    else
                    {
                        btnBuy.Text = "&Sell";
                    }
                }

                checkForRetainClient();

                // The "ALL" exchange needs a real choice before anything else, so focus goes to
                // the exchange combo; otherwise the user is taken straight to quantity.
                if (lobjMarketSnapShot.ExchID == "ALL")
                    cboExchange.Focus();
                else
                    txtQty.Focus();

                // Options keep strike and option type enabled and copy them from the snapshot.
                // Futures blank and disable both. Any other instrument also clears and disables
                // the expiry.
                if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstrument.Text])
                {
                    txtExpDt.Enabled = true;
                    txtStkPrc.Enabled = true;
                    cboOptType.Enabled = true;
                    txtStkPrc.Text = lobjMarketSnapShot.StrikePrice;
                    cboOptType.Text = lobjMarketSnapShot.OptionType;
                }
                else if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInstrument.Text])
                {
                    txtStkPrc.Text = string.Empty;
                    cboOptType.Text = string.Empty;
                    txtExpDt.Enabled = true;
                    txtStkPrc.Enabled = false;
                    cboOptType.Enabled = false;
                }
                else
                {
                    txtStkPrc.Text = string.Empty;
                    cboOptType.Text = string.Empty;
                    txtExpDt.Text = string.Empty;
                    txtExpDt.Enabled = false;
                    txtStkPrc.Enabled = false;
                    cboOptType.Enabled = false;
                }

                // The pro/client list depends on the instrument and exchange set above, so it is
                // rebuilt only after they are filled. The "ALL" entry is then removed because an
                // order needs a concrete pro/client type.
                clsBALCommon.gobjclsFunction.InitializeProCli(ref cboProCli, cboInstrument.Text.ToString(), cboExchange.Text);
                if (cboProCli.Items.Contains("ALL"))
                {
                    cboProCli.Items.Remove("ALL");
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.MAIN_LOG, "frmOrderEntryDrv", "frmOrderEntryDrv_GetQuerySnapShot", ex, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Low, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.FAIL, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.WARNING);
            }
        }
        /// <summary>
        /// Outstanding quantity is original minus previous, minus the quantities outstanding on the
        /// two exchanges, minus executed. For example, original 100, previous 10, outstanding 20
        /// and 5, and executed 30 give 35. It reads the blotterQty field, so it must run after the
        /// blotter quantities are loaded.
        /// </summary>
        private double CalcOutstdExecQtyForOEForm()
        {
            return (blotterQty.OriginalQuantity - blotterQty.PreviousQuantity - (blotterQty.NseOutQuantity + blotterQty.BseOutQuantity) - blotterQty.ExecutedQuantity);
        }
        /// <summary>
        /// Copies an existing order snapshot into the form and then sets field states for MODIFY or
        /// for a new order based on it. Control values are assigned in dependency order: side,
        /// exchange and instrument come before the lists (pro/client, product) that are derived
        /// from them. Exceptions are logged, not rethrown.
        /// </summary>
        public void PopulateOrderData(OrderSnapshot mobjOrderSnapshot)
        {
            try
            {
                // Side codes other than "B" or "S" leave the side combo unchanged.
                switch (mobjOrderSnapshot.buySell)
                {
                    case "B":
                        cboBuySell.Text = "BUY";
                        break;
                    case "S":
                        cboBuySell.Text = "SELL";
                        break;
                }
                // The release flags force the exchange; only when neither is set does the
                // snapshot's own exchange apply.
                if (clsVariables.isReleaseBSE)
                    cboExchange.Text = "BSE";
                else if (clsVariables.isReleaseNSE)
                    cboExchange.Text = "NSE";
                else
                    cboExchange.Text = mobjOrderSnapshot.exch;
                if (mobjOrderSnapshot.oc != null)//OC Offercover flag Based on the Call it will set Offer / Cover Flag.
                    cboOC.Text = mobjOrderSnapshot.oc;
                if (mobjOrderSnapshot.uv != null)// UV Unlock Against Value flag is added 
                    cboUV.Text = mobjOrderSnapshot.uv;

                cboInstrument.Text = mobjOrderSnapshot.instrument;
                cboBook.Text = mobjOrderSnapshot.book;
                txtSecId.Text = mobjOrderSnapshot.securityId;

                if (mobjOrderSnapshot.expDt != null)
                    txtExpDt.Text = mobjOrderSnapshot.expDt;
                if (mobjOrderSnapshot.strPrice != null)
                    txtStkPrc.Text = mobjOrderSnapshot.strPrice;
                if (mobjOrderSnapshot.opt != null)
                    cboOptType.Text = mobjOrderSnapshot.opt;
                txtQty.Text = mobjOrderSnapshot.quantity;
                // Keeps the original quantity as a number on the form; it is captured before the
                // quantity rules below can overwrite txtQty.
                msfilledQty = clsBALCommon.gobjclsFunction.ConvertToDouble(mobjOrderSnapshot.quantity);
                txtPrice.Text = mobjOrderSnapshot.price;
                if (mobjOrderSnapshot.instrument != null)
                {

                    // The price is reformatted with 2 decimals for segment "D" and 4 for segment
                    // "F"; other segments keep the text exactly as it came from the snapshot.
                    if (clsBALCommon.gobjclsVariable.GetSegment[mobjOrderSnapshot.instrument.ToString()] == "D")
                    {
                        txtPrice.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtPrice.Text.ToString(), 2);
                    }
                    else if (clsBALCommon.gobjclsVariable.GetSegment[mobjOrderSnapshot.instrument.ToString()] == "F")
                    {
                        txtPrice.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtPrice.Text.ToString(), 4);
                    }
                }
                txtMProt.Text = mobjOrderSnapshot.mProt;
                txtTrgrPrice.Text = mobjOrderSnapshot.trgPrice;
                if (mobjOrderSnapshot.ordType != null)
                    cboOrdType.Text = mobjOrderSnapshot.ordType;
                // An "NC" pro/client code is shown as "CLI".
                if (mobjOrderSnapshot.proCli == "NC")
                    cboProCli.Text = "CLI";
                else
                    cboProCli.Text = mobjOrderSnapshot.proCli;

                // The list is rebuilt after the text is set, as in GetQuerySnapShot, and "ALL" is
                // again removed.
                clsBALCommon.gobjclsFunction.InitializeProCli(ref cboProCli, cboInstrument.Text.ToString(), cboExchange.Text);
                if (cboProCli.Items.Contains("ALL"))
                {
                    cboProCli.Items.Remove("ALL");
                }
                // In modify mode the displayed type is taken from the client master rather than
                // the snapshot code: a "C…" code maps the client to "FI" or "CLI", a "W…" code
                // keeps what was set above, and anything else becomes "PRO" with the client id
                // swapped for its account code. A null or empty proCli makes Substring throw; the
                // catch logs it and the fields after this point stay unfilled.
                if (mobjOrder.orderMode == clsOrderEntry.EnumOrderMode.MODIFY)
                {
                    txtClientId.Text = mobjOrderSnapshot.clientId;
                    if (mobjOrderSnapshot.proCli.Substring(0, 1) == "C")
                    {
                        string typ = clsBALCommon.gobjclsValidation.GetClientType(txtClientId.Text);
                        if (typ == "FI")
                            cboProCli.Text = "FI";
                        else if (typ == "NC")
                            cboProCli.Text = "CLI";
                    }
                    else if (mobjOrderSnapshot.proCli.Substring(0, 1) == "W")
                    {

                    }
                    else
                    {
                        cboProCli.Text = "PRO";
                        txtClientId.Text = clsBALCommon.gobjclsValidation.GetAccCode(txtClientId.Text);
                    }
                }
                // Outside modify mode the client id is copied only when present. In modify mode it
                // was already set above and may have been converted to an account code.
                if (mobjOrderSnapshot.clientId != null && mobjOrder.orderMode != clsOrderEntry.EnumOrderMode.MODIFY)
                    txtClientId.Text = mobjOrderSnapshot.clientId;
                string clientType = string.Empty;
                clientType = clsBALCommon.gobjclsFunction.GetClientType(txtClientId.Text.Trim());

                // A client of type "NR" gets a product list restricted by the privileges built for
                // that exchange and side. All other clients get the list built from a fresh,
                // default privilege object.
                if (clientType == "NR")
                {
                    ProductPrivilage ObjProdPriv = new ProductPrivilage();

                    ObjProdPriv = clsBALCommon.gobjclsFunction.InitializeProductPrivForNRI("D", cboExchange.Text.Trim(), cboBuySell.Text.Trim());

                    clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProduct, ObjProdPriv, cboInstrument.Text.ToString(), cboBuySell.Text.Trim(), cboExchange.Text.Trim(), clientType);
                }
                else
                {
                    clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProduct, new ProductPrivilage(), cboInstrument.Text.ToString(), cboBuySell.Text.Trim(), cboExchange.Text.Trim(),string.Empty);
                }
                if (mobjOrderSnapshot.product != null)
                    cboProduct.Text = mobjOrderSnapshot.product;
                // A cover order being modified may only stay a cover order, so the product list is
                // cut down to that single entry.
                if (mobjOrder.orderMode == clsOrderEntry.EnumOrderMode.MODIFY)
                {
                    if (mobjOrderSnapshot.product == "COVER")
                    {
                        cboProduct.Items.Clear();
                        cboProduct.Items.Add("COVER");
                        cboProduct.Text = mobjOrderSnapshot.product;
                    }
                }
                if (!string.IsNullOrEmpty(mobjOrderSnapshot.custId))
                    txtCustID.Text = mobjOrderSnapshot.custId;
                // A remark is shown only when its source flag is absent, "O" or "T"; any other
                // source blanks the remark. An empty remark leaves txtRemark unchanged.
                if (!string.IsNullOrEmpty(mobjOrderSnapshot.remark))
                    if (mobjOrderSnapshot.SourceFlg != null)
                    {
                        if (mobjOrderSnapshot.SourceFlg == 'O'.ToString() || mobjOrderSnapshot.SourceFlg == 'T'.ToString())
                            txtRemark.Text = mobjOrderSnapshot.remark;
                        else
                            txtRemark.Text = "";
                    }
                    else
                        txtRemark.Text = mobjOrderSnapshot.remark;

                txtOINo.Text = mobjOrderSnapshot.OINo;
                // Works out the lot size for the contract. Options pass option type and strike to
                // the lookup; futures pass only the security and expiry. A missing security or
                // expiry gives 0. For other instruments minLot keeps whatever value it had before
                // this call.
                if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstrument.Text])
                {
                    if (txtSecId.Text == string.Empty || txtExpDt.Text == string.Empty)
                    {
                        minLot = 0;
                    }
                    else
                    {

                        DateTime TradeDt = Convert.ToDateTime(txtExpDt.Text).Date;
                        // Turns the expiry into zero-padded day/month/year text; day 5 and month 3
                        // give "05/03/" followed by the four-digit year.
                        string date = string.Format("{0:00}", TradeDt.Day) + "/" + string.Format("{0:00}", TradeDt.Month) + "/" + TradeDt.Year;

                        minLot = clsBALCommon.gobjclsFunction.getMinMktLot(txtSecId.Text, cboInstrument.Text, date, cboOptType.Text, txtStkPrc.Text);
                    }
                }
                else if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInstrument.Text])
                {
                    if (txtSecId.Text == string.Empty || txtExpDt.Text == string.Empty)
                    {
                        minLot = 0;
                    }
                    else
                    {
                        DateTime TradeDt = Convert.ToDateTime(txtExpDt.Text).Date;
                        string date = string.Format("{0:00}", TradeDt.Day) + "/" + string.Format("{0:00}", TradeDt.Month) + "/" + TradeDt.Year;

                        minLot = clsBALCommon.gobjclsFunction.getMinMktLot(txtSecId.Text, cboInstrument.Text, date);
                    }
                }
                // The default quantity is the lot size. When the order carries a nonzero OI
                // number, the blotter quantities for that number are loaded and the default
                // becomes the outstanding quantity computed from them.
                double tmpMinQty = minLot;
                BlotterQuantity objBlotterQty = new BlotterQuantity();
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(mobjOrderSnapshot.OINo) != 00 && mobjOrderSnapshot.OINo != null)
                {
                    double oiNo;
                    double.TryParse(mobjOrderSnapshot.OINo, out oiNo);
                    objBlotterQty = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterQuantity(oiNo);
                    BlotterQty = objBlotterQty;
                    tmpMinQty = CalcOutstdExecQtyForOEForm();

                }

                // For new orders, UserOrdQty 1 means use the lot size, or "1" when the lot size is
                // 0; any other setting uses tmpMinQty.
                if (mobjOrder.orderMode != clsOrderEntry.EnumOrderMode.MODIFY)
                {
                    if (clsBALCommon.gobjclsVariable.UserOrdQty == 1)
                    {
                        if (minLot == 0)
                            txtQty.Text = "1";
                        else
                            txtQty.Text = minLot.ToString();
                    }
                    else
                        txtQty.Text = tmpMinQty.ToString();
                }
                // Modify mode enables the form and then locks the contract and client identity
                // fields. Cover orders also lock quantity, disclosed quantity and validity, and
                // force validity to "DAY". For the "RL" book their price is fixed at "MKT"; for
                // "SL" a "MKT" price is cleared so a limit can be typed.
                if (mobjOrder.orderMode == clsOrderEntry.EnumOrderMode.MODIFY)
                {
                    EnableDisable(true);
                    EnableDisableFields(false);
                    btnBuy.Text = "Modify";
                    if (cboProduct.Text == "COVER")
                    {
                        txtDQQty.Enabled = false;
                        txtQty.Enabled = false;
                        cboOrdType.Text = "DAY";
                        cboOrdType.Enabled = false;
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
                    // The settlement type is shown from the order but cannot be changed while
                    // modifying.
                    cboSettType.Text = mobjOrderSnapshot.settType;
                    cboSettType.Enabled = false;
                }
                else
                {
                    EnableDisable(true);
                    if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstrument.Text])
                    {
                        txtExpDt.Enabled = true;
                        txtStkPrc.Enabled = true;
                        cboOptType.Enabled = true;
                    }
                    else if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInstrument.Text])
                    {
                        txtExpDt.Enabled = true;
                        txtStkPrc.Enabled = false;
                        cboOptType.Enabled = false;
                    }
                    else
                    {
                        txtExpDt.Enabled = false;
                        txtStkPrc.Enabled = false;
                        cboOptType.Enabled = false;
                    }

                    // MinMktLotPopulation overwrites txtQty with the lot size or "1". The block
                    // below therefore applies the UserOrdQty rule again, so a tmpMinQty based on
                    // outstanding quantity wins for new orders.
                    MinMktLotPopulation();
                }
                if (mobjOrder.orderMode != clsOrderEntry.EnumOrderMode.MODIFY)
                {
                    if (clsBALCommon.gobjclsVariable.UserOrdQty == 1)
                    {
                        if (minLot == 0)
                            txtQty.Text = "1";
                        else
                            txtQty.Text = minLot.ToString();
                    }
                    else
                        txtQty.Text = tmpMinQty.ToString();
                }
                // The retain-client option is hidden in the modify/cancel flows and whenever the
                // order is tied to an OI number.
                if (clsVariables.gbModCanSELL || clsVariables.gbModCanBuy)
                    chkRetain.Visible = false;
                else if (txtOINo.Text != string.Empty)
                    chkRetain.Visible = false;
                else
                    chkRetain.Visible = true;

                if (mobjOrder.orderMode == clsOrderEntry.EnumOrderMode.MODIFY)
                {
                    txtDQQty.Text = mobjOrderSnapshot.DQQtyRem;
                    // While modifying, the book can be changed except on the exchange held in
                    // mobjOrder.Exchange that matches the "BSE" literal.
                    if ((mobjOrder.Exchange == "BSE"))
                        cboBook.Enabled = false;
                    else
                        cboBook.Enabled = true;
                }
                if (mobjOrderSnapshot.exch == "ALL")
                    cboExchange.Focus();
                else
                    txtQty.Focus();

                if (clsVariables.gbModCanBuy || clsVariables.gbModCanSELL)
                {
                    btnKYM.Visible = false;
                }
                else
                {
                    btnKYM.Visible = false;
                }

                // The trailing and second-leg values are copied back last, after all control
                // updates, so they match the loaded order.
                Leg2Price = mobjOrderSnapshot.Leg2Price;
                TrailPrice = mobjOrderSnapshot.TrailPrice;
                TrailAmt = mobjOrderSnapshot.TrailAmt;
                BookProfit = mobjOrderSnapshot.BookProfit;
                ATOrderType = mobjOrderSnapshot.ATOrderType;
                TrailingOrderRefID = mobjOrderSnapshot.TrailingOrderRefID;
                TrlAtMktFlag = mobjOrderSnapshot.TrlAtMktFlag;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.MAIN_LOG, "frmOrderEntryDrv-PopulateOrderData", "Exception", ex, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Low, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.FAIL, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.WARNING);
            }

        }
        #region NewSplitOrderEntryFunctions
        /// <summary>
        /// Fills the option-type list only when an exchange is chosen and the instrument is an
        /// option. The combo is passed as an object reference because the shared populate helper
        /// takes that parameter type.
        /// </summary>
        private void PopulateOptioType()
        {
            try
            {
                if ((cboExchange.Text != string.Empty) && clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstrument.Text])
                {
                    object objcboOption = cboOptType;
                    clsBALCommon.gobjclsFunction.PopulateOptionType(ref objcboOption, cboExchange.Text, cboInstrument.Text, false);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.MAIN_LOG, "frmOrderEntryDrv-PopulateOptioType", "Exception", ex, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Low, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.FAIL, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.WARNING);
            }
        }
        /// <summary>
        /// Sets minLot from the security, instrument and expiry and writes it into txtQty. Without
        /// a security or expiry the lot is 0 and the quantity falls back to "1". An expiry that
        /// cannot be parsed throws; the catch logs it, and both minLot and txtQty keep their
        /// previous values.
        /// </summary>
        private void MinMktLotPopulation()
        {
            try
            {
                if (txtSecId.Text == string.Empty || txtExpDt.Text == string.Empty)
                {
                    minLot = 0;
                }
                else
                {

                    DateTime TradeDt = Convert.ToDateTime(txtExpDt.Text).Date;
                    string date = string.Format("{0:00}", TradeDt.Day) + "/" + string.Format("{0:00}", TradeDt.Month) + "/" + TradeDt.Year;

                    minLot = clsBALCommon.gobjclsFunction.getMinMktLot(txtSecId.Text, cboInstrument.Text, date);
                }
                if (minLot == 0)
                    txtQty.Text = "1";
                else
                    txtQty.Text = minLot.ToString();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.MAIN_LOG, "frmOrderEntryDrv", "frmOrderEntryDrv_MinMktLotPopulation", ex, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Low, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.FAIL, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.WARNING);
            }
        }
        /// <summary>
        /// Turns the order-identity fields on or off together. For the operator user type matching
        /// OPERATOR_SPEEDEX_USER, the OC and UV combos stay disabled whatever is requested.
        /// Quantity and validity are switched only for cover products. The custodian field follows
        /// only in modify mode, only off the exchange matching the "BSE" literal, and only for user
        /// types other than 'W'.
        /// </summary>
        private void EnableDisableFields(bool enable)
        {
            try
            {
                cboBuySell.Enabled = enable;
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    cboOC.Enabled = false;
                    cboUV.Enabled = false;
                }
                else
                {
                    cboOC.Enabled = enable;
                    cboUV.Enabled = enable;
                }
                cboExchange.Enabled = enable;
                cboInstrument.Enabled = enable;
                txtSecId.Enabled = enable;
                txtExpDt.Enabled = enable;
                txtStkPrc.Enabled = enable;
                cboOptType.Enabled = enable;
                cboProCli.Enabled = enable;
                txtClientId.Enabled = enable;
                cboProduct.Enabled = enable;
                txtOINo.Enabled = enable;
                // Quantity and validity are left alone for non-cover products, so their current
                // enabled state is kept.
                if (cboProduct.Text == "COVER")
                {
                    txtQty.Enabled = enable;
                    cboOrdType.Enabled = enable;
                }
                if (mobjOrder != null)
                {
                    if (mobjOrder.orderMode == clsOrderEntry.EnumOrderMode.MODIFY && cboExchange.Text != "BSE")
                    {
                        if (clsBALCommon.gobjclsLogin.UserType != 'W')
                        {
                            txtCustID.Enabled = enable;
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Loads the exchange list through the shared helper and then filters a copy of the bound
        /// table. Working on the copy keeps the helper's own table unchanged. The row matching the
        /// "BSE" literal is always dropped; the other exchanges are dropped when their release
        /// flags are off. Only the first matching row of each symbol is removed.
        /// </summary>
        private void PopulateExchange()
        {
            cboExchange.DataSource = null;
            cboExchange.Items.Clear();
            object objcboExchange = cboExchange;
            clsBALCommon.gobjclsFunction.PopulateExchange(ref objcboExchange, false);
            DataTable dt = ((DataTable)cboExchange.DataSource).Copy();
            DataRow[] drow = dt.Select("SEM_EXCH_SYMBL = 'BSE'");
            if (drow.Length > 0)
            {
                dt.Rows.Remove(drow[0]);
            }
            if (!clsVariables.gblnNSEDrv && !clsVariables.gblnNSECdx)
            {
                drow = dt.Select("SEM_EXCH_SYMBL = 'NSE'");
                if (drow.Length > 0)
                    dt.Rows.Remove(drow[0]);
            }

            if (!clsVariables.gblnMCXCmd)
            {
                drow = dt.Select("SEM_EXCH_SYMBL = 'MCX'");
                if (drow.Length > 0)
                    dt.Rows.Remove(drow[0]);
            }
            if (!clsVariables.gblnNCDEXCmd)
            {
                drow = dt.Select("SEM_EXCH_SYMBL = 'NCDEX'");
                if (drow.Length > 0)
                    dt.Rows.Remove(drow[0]);
            }
            if (cboExchange.Items.Count > 0)
            {
                cboExchange.SelectedIndex = 0;
            }
            // Clearing the DataSource before setting the display and value members, and binding
            // the filtered table last, makes the combo pick up the new column mapping when it
            // rebinds.
            cboExchange.DataSource = null;
            cboExchange.DisplayMember = "SEM_EXCH_SYMBL";
            cboExchange.ValueMember = "SEM_EXCH_ID";
            cboExchange.DataSource = dt;
        }
        /// <summary>
        /// Fills the side combo through the shared helper. The false argument is passed just as in
        /// the other populate calls in this file.
        /// </summary>
        private void PopulateBuySell()
        {
            object objcboBuySell = cboBuySell;
            clsBALCommon.gobjclsFunction.PopulateSide(ref objcboBuySell, false);
        }
        /// <summary>
        /// The instrument list depends on the exchange, so this must run after the exchange is
        /// selected.
        /// </summary>
        private void PopulateInstrumentType()
        {
            object objtxtInstrument = cboInstrument;
            clsBALCommon.gobjclsFunction.PopulateInstrument(ref objtxtInstrument, cboExchange.Text, true);
        }
        /// <summary>
        /// Keeps one shared client-list window on the main MDI form. The window is created and
        /// shown on first use; if one already exists it is given the current client id and brought
        /// forward. Each call adds SetClient to the window's SetClientSent event.
        /// </summary>
        private void ShowClientList()
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmClientList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList = new frmClientList();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.OrderEntry;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Show();
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.OrderEntry;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.Activate();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.MAIN_LOG, "frmOrderEntryDrv", "frmOrderEntryDrv_ShowClientList", ex, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Low, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.FAIL, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.WARNING);
            }
        }
        /// <summary>
        /// Reacts only to selections made for the order-entry form. It copies the chosen id, fills
        /// the dependent fields, then closes the window and clears the shared reference so the next
        /// ShowClientList builds a new window.
        /// </summary>
        private void SetClient(clsConstantsEnums.EnumForms penumForm)
        {
            if (penumForm == clsConstantsEnums.EnumForms.OrderEntry && clsMain.gobjFrmMdi.gobjfrmClientList != null)
            {
                txtClientId.Text = clsMain.gobjFrmMdi.gobjfrmClientList.ClientId;
                PopulateClientDetails();
                clsMain.gobjFrmMdi.gobjfrmClientList.Close();
                clsMain.gobjFrmMdi.gobjfrmClientList = null;
            }
        }
        /// <summary>
        /// Checks the client id against the chosen pro/client type. On failure it shows the
        /// validator's message, or a default one when the message is empty, and clears the
        /// custodian and exchange client ids. On success it fills those ids and, for "NR" clients,
        /// rebuilds the product list. An empty client id skips validation and still runs the
        /// lookups with the empty text.
        /// </summary>
        private void PopulateClientDetails()
        {
            try
            {
                bool valstatus = true;
                bool status = false;
                string clievalmsg = string.Empty;
                string clientType = string.Empty;
                if (txtClientId.Text != string.Empty)
                {
                    status = clsBALCommon.gobjclsValidation.Client_Validation(txtClientId.Text.Trim(), cboProCli.Text.Trim(), ref clievalmsg);

                    if (status == false && clievalmsg != string.Empty)
                    {
                        txtClientId.Enabled = true;
                        this.lblErrMsg.Text = clievalmsg;
                        valstatus = false;
                    }
                    else if (status == false && clievalmsg == string.Empty)
                    {
                        txtClientId.Enabled = true;
                        this.lblErrMsg.Text = "Please enter a valid client id";
                        valstatus = false;

                    }
                }
                if (valstatus)
                {
                    string exchCliId = clsBALCommon.gobjclsFunction.GetExhClientId(txtClientId.Text);
                    // An empty lookup result leaves the existing exchange client id in place. The
                    // custodian id below follows the same rule.
                    if (exchCliId != string.Empty)
                        txtExchCliId.Text = exchCliId;

                    clientType = clsBALCommon.gobjclsFunction.GetClientType(txtClientId.Text.Trim());
                    // Only "NR" clients get the product list rebuilt here; for other clients the
                    // existing list is kept.
                    if (clientType == "NR")
                    {
                        ProductPrivilage ObjProdPriv = new ProductPrivilage();

                        ObjProdPriv = clsBALCommon.gobjclsFunction.InitializeProductPrivForNRI("D", cboExchange.Text.Trim(), cboBuySell.Text.Trim());
                        clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProduct, ObjProdPriv, cboInstrument.Text.ToString(), cboBuySell.Text.Trim(), cboExchange.Text.Trim(), clientType);
                    }
                    string custodianId = clsBALCommon.gobjclsFunction.GetCustodianId(cboExchange.Text, "D", txtClientId.Text.Trim());
                    if (custodianId != string.Empty)
                        txtCustID.Text = custodianId;
                }
                else
                {
                    txtCustID.Text = string.Empty;
                    txtExchCliId.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.MAIN_LOG, "frmOrderEntryDrv-PopulateClientDetails", "Exception", ex, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Low, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.FAIL, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.WARNING);
            }
        }
        #endregion
    }
}
