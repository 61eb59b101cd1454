/*
 * Fills the order entry form's controls from whichever source opened it: a bulk order, a market
 * watch snapshot, an order blotter row or a cumulative MBP row. Each populate method resets or
 * copies the trailing and leg-2 fields, sets exchange, instrument, side, price and quantity, and
 * then enables, disables or hides controls for the order mode. PopulateOrderData reads several
 * shared flags, such as the release-to-NSE/BSE flags, UserOrdQty and the modify/cancel flags, that
 * the caller must set before calling it. Exceptions are logged to the trader log and not rethrown,
 * so a failure can leave the form partly filled.
 */
using EvtaNo.BNCSUI;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.MarketWatch;
using EvtaNo.BNCSUI;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmOrderEntry : Form
    {
        #region Populate Data

        /// <summary>
        /// Loads the exchange and instrument lists, then shows the market session for the selected
        /// exchange, instrument segment and book. A failure while loading the lists is only logged,
        /// and the session label is still computed from whatever the combos hold.
        /// </summary>
        public void PopulateData()
        {
            string session;
            try
            {
                PopulateExchange();

                PopulateInstrumentType();
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TraderLog, "frmOrderEntry-PopulateData", "Exception", exp);
            }

            // The book combo's text is turned into the market session string that GetMktStatus
            // expects.
            session = clsBALCommon.gobjclsFunction.ConvertBookStrToMktStr(cboBook.Text);
            lblSession.Text = clsBALCommon.gobjclsFunction.GetMktStatus(cboExchange.Text, clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text], session);

            // For the two organisations named here, the SOR exchange shows "Open" when both NSE
            // and BSE are open for this segment and session. In any other case the label keeps the
            // status returned for SOR itself.
            if ((clsVariables.gstrOrganisation == "LANNELIA") || (clsVariables.gstrOrganisation == "FENSANOR"))
            {
                if (cboExchange.Text == "SOR")
                {
                    string NseStatus = clsBALCommon.gobjclsFunction.GetMktStatus("NSE", clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text], session);
                    string BseStatus = clsBALCommon.gobjclsFunction.GetMktStatus("BSE", clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text], session);

                    if (NseStatus == "Open" && BseStatus == "Open")
                    {
                        lblSession.Text = "Open";
                    }
                }
            }
        }

        /// <summary>
        /// Asks the shared helper for the order entry form's position from this form's size and the
        /// MDI parent's size. The result goes into the _top and _left fields and is then applied.
        /// </summary>
        private void SetPosition()
        {
            clsBALCommon.gobjclsFunction.SetFormPosition(this.Height, this.Width, clsMain.gobjFrmMdi.Height, clsMain.gobjFrmMdi.Width, clsConstantsEnums.EnumFormPosition.OrderEntry, clsBALCommon.gobjclsVariable.activeFrmLeft, out _top, out _left);
            this.Left = _left;
            this.Top = _top;
        }
        /// <summary>
        /// Selects the given exchange and instrument in their combos. isValid becomes true if
        /// either one is found in its list; it does not require both.
        /// </summary>
        public void SetExchInstrument(string exch, string inst, clsConstantsEnums.EnumOrderSide orderSide, out bool isValid, bool notValidOnBothExch)
        {
            isValid = false;

            // The loop does not break, so if the display text occurs more than once the last
            // matching row is selected.
            try
            {
                //Fetching Exchange For the Symbol

                for (int i = 0; i <= cboExchange.Items.Count - 1; i++)
                {
                    if (((DataRowView)cboExchange.Items[i]).Row[cboExchange.DisplayMember].ToString() == exch)
                    {
                        cboExchange.SelectedIndex = i;
                        isValid = true;

                    }
                }

                // A real exchange ("--" excluded) with notValidOnBothExch set locks the exchange
                // combo; otherwise the user may change it. The single & evaluates both sides,
                // which gives the same result here.
                if (exch != "--" & notValidOnBothExch)
                {
                    cboExchange.Enabled = false;
                }
                else
                {
                    cboExchange.Enabled = true;
                }

                // Checking  For the Instrument For a Symbol

                if (IsBulkOrderEntry == true)
                {
                    // The data source is detached before Items.Clear, because a bound combo's
                    // items cannot be edited directly. Bulk entry then offers only EQUITY.
                    cboInstrument.DataSource = null;
                    cboInstrument.Items.Clear();
                    cboInstrument.Items.Add("EQUITY");
                    cboInstrument.SelectedIndex = 0;
                }

                // The side combo takes the enum name as text, for example BUY or SELL.
                cboBuySell.Text = orderSide.ToString();

                int j = 0;

                // Matching is on each item's ToString, so for a bound list the match depends on
                // what the item's ToString returns.
                for (j = 0; j <= cboInstrument.Items.Count - 1; j++)
                {
                    if (cboInstrument.Items[j].ToString() == inst)
                    {
                        cboInstrument.SelectedIndex = j;
                        cboInstrument.Text = inst;                         
                        isValid = true;

                    }
                }

                // The instrument text is set to "EQUITY" only when it already holds EQUITY and the
                // list has items, so a match found in the loop above is kept.
                if (cboInstrument.Text.Contains("EQUITY") && cboInstrument.Items.Count > 0)
                {
                    cboInstrument.Text = "EQUITY";
                }

            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TraderLog, "frmOrderEntry-SetExchInstrument", "", exp);
            }
        }
        /// <summary>
        /// Prepares the form for an order taken from the bulk order screen (mobjOrder). The
        /// trailing, leg-2 and book-profit values are zeroed first so that values from an earlier
        /// order are not carried into this one.
        /// </summary>
        public void PopulateDataFromBulkOrder()
        {
            try
            {
                Leg2Price = 0;
                TrailPrice = 0;
                TrailAmt = 0;
                BookProfit = 0;
                ATOrderType = 0;
                TrailingOrderRefID = 0;
                TrlAtMktFlag = 'N';

                PopulateData();
                // An exchange of "ALL" is selected by the combo's value "1", not by its display
                // text.
                if (mobjOrder.Exchange == "ALL")
                {
                    cboExchange.SelectedValue = "1";
                }
                else
                {
                    cboExchange.Text = mobjOrder.Exchange;
                }


                if (IsBulkOrderEntry == true)
                {
                    cboInstrument.DataSource = null;
                    cboInstrument.Items.Clear();
                    cboInstrument.Items.Add("EQUITY");
                    cboInstrument.SelectedIndex = 0;
                }

                // Any indicator other than 'S', including an unset one, is shown as BUY.
                switch (mobjOrder.BuySellIndicator)
                {
                    case 'B':
                        cboBuySell.Text = "BUY";
                        break;
                    case 'S':
                        cboBuySell.Text = "SELL";
                        break;
                    default:
                        cboBuySell.Text = "BUY";
                        break;

                }

                // The OI number starts at "0" for a bulk order.
                txtOINo.Text = 0.ToString();

                checkForRetainClient();

            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TraderLog, "frmOrderEntry-PopulateDataFromBulkOrder", "Exception", exp);
            }
        }

        /// <summary>
        /// Fills the form from a market watch row. The price is taken from the opposite side of the
        /// book: a SELL uses the best buy price and a BUY uses the best sell price. It only works
        /// if the side combo already holds BUY or SELL.
        /// </summary>
        public void GetQuerySnapShot(MarketWatchSnapShot lobjMarketSnapShot)
        {
            try
            {
                Leg2Price = 0;
                TrailPrice = 0;
                TrailAmt = 0;
                BookProfit = 0;
                ATOrderType = 0;
                TrailingOrderRefID = 0;
                TrlAtMktFlag = 'N';

                // These are text assignments, so a value that is not in a combo's list does not
                // select an item.
                cboExchange.Text = lobjMarketSnapShot.ExchID;
                cboInstrument.Text = lobjMarketSnapShot.InstrumentType;
                txtSecId.Text = lobjMarketSnapShot.SecurityName;
                

                // Populating Best Buy and Best Sell Data

                if (cboBuySell.Text.ToUpper() == "Sell".ToUpper())
                {
                    // A zero price in the snapshot leaves the price box as it was.
                    if (lobjMarketSnapShot.BuyPrice != 0)
                        txtPrice.Text = lobjMarketSnapShot.BuyPrice.ToString();

                    // Quantity is prefilled only when UserOrdQty is 0. A zero best quantity falls
                    // back to "1", for example a SELL against a zero best-buy quantity shows 1.
                    if (clsBALCommon.gobjclsVariable.UserOrdQty == 0)
                    {
                        if (lobjMarketSnapShot.BuyQuantity != 0)
                            txtQty.Text = lobjMarketSnapShot.BuyQuantity.ToString();
                        else
                            txtQty.Text = "1";
                    }

                }
                // The side is compared case-insensitively, so "Sell" and "SELL" match the same
                // way.
                if (cboBuySell.Text.ToUpper() == "Buy".ToUpper())
                {
                    if (lobjMarketSnapShot.SellPrice != 0)
                        txtPrice.Text = lobjMarketSnapShot.SellPrice.ToString();

                    if (clsBALCommon.gobjclsVariable.UserOrdQty == 0)
                    {
                        if (lobjMarketSnapShot.SellQuantity != 0)
                            txtQty.Text = lobjMarketSnapShot.SellQuantity.ToString();
                        else
                            txtQty.Text = "1";
                    }
                }

                // Only the "OL" market type changes the book. Any other value keeps the current
                // book.
                if (lobjMarketSnapShot.MktType == "OL")
                {
                    cboBook.Text = "OL";
                }

                //Changing Button Name

                if (mobjOrder.orderMode == clsOrderEntry.EnumOrderMode.New_Order)
                {
                    // The & marks the mnemonic key of the button, Alt+B or Alt+S, and the caption
                    // follows the chosen side.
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

                // With "ALL" the cursor goes to the exchange combo so the user picks one;
                // otherwise it goes straight to quantity.
                if (lobjMarketSnapShot.ExchID == "ALL")
                    cboExchange.Focus();
                else
                    txtQty.Focus();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TraderLog, "frmOrderEntry", "frmOrderEntry_GetQuerySnapShot", ex, string.Empty);
            }
        }

        /// <summary>
        /// Returns the quantity of a blotter instruction that is still open: the original quantity
        /// less previous, NSE outstanding, BSE outstanding and executed quantities. For example 100
        /// − 10 − 20 − 30 − 15 gives 25. A negative result is not clipped.
        /// </summary>
        private double CalcOutstdExecQtyForOEForm()
        {
            return blotterQty.OriginalQuantity - blotterQty.PreviousQuantity - blotterQty.NseOutQuantity - blotterQty.BseOutQuantity - blotterQty.ExecutedQuantity;
        }

        /// <summary>
        /// To Populate Order Data In Controls,To Fetch an Order Details from Blotter
        /// </summary>
        public void PopulateOrderData(OrderSnapshot mobjOrderSnapshot)
        {
            // fillQty stays 1 throughout this method and is used as the default quantity for
            // orders that are not modifications.
            double fillQty = 1;

            try
            {
                // A snapshot with no exchange leaves the form untouched.
                if (string.IsNullOrEmpty(mobjOrderSnapshot.exch))
                    return;
                switch (mobjOrderSnapshot.buySell)
                {
                    case "B":
                        cboBuySell.Text = "BUY";
                        break;
                    case "S":
                        cboBuySell.Text = "SELL";
                        break;
                    default:
                        cboBuySell.Text = "BUY";
                        break;
                }

                // The release-to-BSE and release-to-NSE flags override the snapshot's exchange,
                // and BSE is checked first. Only without either flag does exch_all record whether
                // the row was "ALL".
                if (clsVariables.isReleaseBSE)
                {
                    cboExchange.Text = "BSE";
                }
                else if (clsVariables.isReleaseNSE)
                {
                    cboExchange.Text = "NSE";
                }
                else
                {
                    cboExchange.Text = mobjOrderSnapshot.exch;
                    if (mobjOrderSnapshot.exch == "ALL")
                    {
                        // For an "ALL" row, the user's default exchange is shown when one is
                        // configured; otherwise the combo keeps the text "ALL".
                        if (clsBALCommon.gobjclsVariable.UserExchange != string.Empty)
                        {
                            cboExchange.Text = clsBALCommon.gobjclsVariable.UserExchange;
                        }
                        exch_all = "ALL";
                    }
                    else
                    {
                        exch_all = string.Empty;
                    }
                }



                cboInstrument.Text = mobjOrderSnapshot.instrument;

                cboBook.Text = mobjOrderSnapshot.book;
                txtSecId.Text = mobjOrderSnapshot.securityId;
                txtQty.Text = mobjOrderSnapshot.quantity;
                // msfilledQty keeps the snapshot's quantity as a number, while the text box is
                // overwritten further down for orders that are not modifications.
                msfilledQty = clsBALCommon.gobjclsFunction.ConvertToDouble(mobjOrderSnapshot.quantity);

                txtPrice.Text = mobjOrderSnapshot.price;

                // To Check Rate in terms of currency or in 00.00 as 10000 to 100.00 in case of MBP order
                txtPrice.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtPrice.Text.ToString(), 2);
                txtTrgrPrice.Text = mobjOrderSnapshot.trgPrice;
                // For a new BSE order the snapshot's order type is replaced with "SES" before it
                // reaches the combo. This changes the snapshot object passed in by the caller.
                if ((mobjOrder.orderMode != clsOrderEntry.EnumOrderMode.Modify) && (cboExchange.Text == "BSE"))
                    mobjOrderSnapshot.ordType = "SES";

                cboOrdType.Text = mobjOrderSnapshot.ordType;

                // A pro/cli value of "NC" is shown as CLI.
                if (mobjOrderSnapshot.proCli == "NC")
                    cboProCli.Text = "CLI";
                else
                    cboProCli.Text = mobjOrderSnapshot.proCli;

                // In modify mode the first letter of the stored pro/cli value decides the display.
                // C maps to FI or CLI by the client's type, W keeps the value, and any other
                // letter becomes PRO with the account code lookup. An empty proCli would make
                // Substring throw into the catch.
                if (mobjOrder.orderMode == clsOrderEntry.EnumOrderMode.Modify)
                {
                    txtClientId.Text = mobjOrderSnapshot.clientId;
                    if (mobjOrderSnapshot.proCli.Substring(0, 1) == "C")
                    {

                        string clientType = clsBALCommon.gobjclsValidation.GetClientType(txtClientId.Text);
                        if (clientType == "FI")
                            cboProCli.Text = "FI";
                        else if (clientType == "NC")
                            cboProCli.Text = "CLI";
                    }
                    else if (mobjOrderSnapshot.proCli.Substring(0, 1) == "W")
                    {
                        // NONE
                    }
                    else
                    {
                        cboProCli.Text = "PRO";
                        txtClientId.Text = clsBALCommon.gobjclsValidation.GetAccCode(txtClientId.Text);
                    }
                    // On BSE, a value starting with F is always shown as FI, whatever the branch
                    // above chose.
                    if (mobjOrderSnapshot.proCli.Substring(0, 1) == "F" && mobjOrderSnapshot.exch == "BSE")
                    {
                        cboProCli.Text = "FI";
                    }
                }
                else if (mobjOrder.orderMode == clsOrderEntry.EnumOrderMode.New_Order)
                {
                    // Check for 'cboOrdType.Items.Count>0' filled to remove RTE
                    if (cboOrdType.Items.Count > 0)
                    {
                        if (cboExchange.Text == "NSE")
                            cboOrdType.SelectedIndex = 0;
                        else
                            cboOrdType.SelectedIndex = 1;
                    }

                }

                // The client id is set again for every mode before PopulateClientDetails runs,
                // which reads the client fields once they are in place.
                txtClientId.Text = mobjOrderSnapshot.clientId;
                PopulateClientDetails();

                // A COVER product reduces the product list to that single entry, so the product
                // cannot be switched to another one.
                if (mobjOrderSnapshot.product == "COVER")
                {
                    cboProduct.Items.Clear();
                    cboProduct.Items.Add(("COVER"));
                    cboProduct.Text = mobjOrderSnapshot.product;
                }
                if (mobjOrderSnapshot.product != null)
                {
                    cboProduct.Text = mobjOrderSnapshot.product;
                }

                if (mobjOrder.orderMode == clsOrderEntry.EnumOrderMode.Modify)
                {
                    if (mobjOrderSnapshot.exch != "BSE")
                    {
                        if (!string.IsNullOrEmpty(mobjOrderSnapshot.custId))
                        {
                            // On non-BSE exchanges, a customer id equal to the first exchange
                            // user's settlor is shown as blank; any other id is shown trimmed.
                            if (mobjOrderSnapshot.custId != clsVariables.ExchUserDetail[0].Settlor.ToString())
                                txtCustID.Text = mobjOrderSnapshot.custId.Trim();
                            else
                                txtCustID.Text = string.Empty;
                        }
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(mobjOrderSnapshot.custId))
                    {

                        if (mobjOrderSnapshot.custId != clsVariables.ExchUserDetail[0].Settlor.ToString() && mobjOrderSnapshot.custId != clsVariables.ExchUserDetail[4].Settlor.ToString())
                        {
                            txtCustID.Text = mobjOrderSnapshot.custId.Trim();
                        }
                        else
                        {
                            txtCustID.Text = mobjOrderSnapshot.custId.Trim();
                        }
                    }
                }               

                // The remark is copied when the source flag is missing, "O" or "T". Any other
                // source flag blanks the remark.
                if (!string.IsNullOrEmpty(mobjOrderSnapshot.remark))
                {
                     if (mobjOrderSnapshot.SourceFlg!=null)
                      {
                              if (mobjOrderSnapshot.SourceFlg != 'O'.ToString()&& mobjOrderSnapshot.SourceFlg != 'T'.ToString()) 
                                                {
                                                    txtRemark.Text = "";
                                                }
                              else
                                                {
                                                    txtRemark.Text = mobjOrderSnapshot.remark;
                                                }
                     }
                    else
                                                {
                                                    txtRemark.Text = mobjOrderSnapshot.remark; 
                              }
                           
                }

              

                // A new order starts with a quantity of 1 whether or not UserOrdQty is set. The
                // order's own quantity is kept only in modify mode.
                if (mobjOrder.orderMode != clsOrderEntry.EnumOrderMode.Modify)
                {
                    if (clsBALCommon.gobjclsVariable.UserOrdQty == 1)
                    {
                        txtQty.Text = "1";
                    }
                    else
                    {
                        txtQty.Text = fillQty.ToString();
                    }
                }

                 

                if (mobjOrder.orderMode == clsOrderEntry.EnumOrderMode.Modify)
                {
                    {

                        // EnableDisable(true) runs before EnableDisableFields(false), so general
                        // controls come on first and then the order's identity fields (side,
                        // instrument, security, client and so on) are locked for the modification.
                        EnableDisable(true);
                        EnableDisableFields(false);
                        btnBuy.Text = "Modify";
                        // A COVER order being modified keeps its quantity and disclosed quantity
                        // and is forced to DAY. An RL book shows MKT with the price locked, while
                        // an SL book showing MKT clears the price so a limit can be typed.
                        if (cboProduct.Text == "COVER")
                        {
                            txtDQQty.Enabled = false;
                            txtQty.Enabled = false;
                            cboOrdType.Text = "DAY";
                            cboOrdType.Enabled = false;
                            if(cboBook.Text=="RL")
                            {
                                txtPrice.Text = "MKT";
                                txtPrice.Enabled = false;
                            }
                            else if (cboBook.Text == "SL" && txtPrice.Text=="MKT")
                            {
                                txtPrice.Text = "";
                              txtPrice.Enabled = true;
                            }
                            else
                            {
                                txtPrice.Enabled = true;
                            }
                        }
                        // The settlement type is set while the combo is enabled and then locked,
                        // so it shows the order's value but cannot be changed.
                        cboSettType.Enabled = true;
                        cboSettType.Text = mobjOrderSnapshot.settType;
                        cboSettType.Enabled = false;
                    }

                    // Allowed No Any DisclosedQty/BalanceQty/DQRateRange For Stop LossO


                    if ("SL".Equals(cboBook.Text.Trim()) || "IOC".Equals(cboOrdType.Text.Trim()))
                    {
                        txtDQQty.Enabled = false;
                    }
                    else
                    {
                        txtDQQty.Enabled = true;
                    }

                }
                else
                {
                    EnableDisable(true);
                }

                // The retain-client checkbox is hidden when a modify or cancel flag is set or an
                // OI number is present.
                if (clsVariables.gbModCanSELL == true || clsVariables.gbModCanBuy == true)
                {
                    chkRetain.Visible = false;
                }
                else if (txtOINo.Text != "")
                    chkRetain.Visible = false;
                else
                    chkRetain.Visible = true;

                // A market-price order turns on market protection. NSE enables the checkbox and
                // clears the value, while BSE enables the text box with a default of 10.
                if (cboExchange.Text == "NSE" && txtPrice.Text == "MKT")
                {
                    chkMProt.Enabled = true;
                    lblMProt.Enabled = true;
                    txtMProt.Text = string.Empty;
                }
                else if (cboExchange.Text == "BSE" && txtPrice.Text == "MKT")
                {
                    txtMProt.Enabled = true;
                    lblMProt.Enabled = true;
                    txtMProt.Text = "10";
                }


                // To Check if the Qty has to be 1 in all cases including Modify

                if (clsBALCommon.gobjclsVariable.UserOrdQty == 1)
                {
                    // When UserOrdQty is 1 and a modify/cancel flag is set, the order's own
                    // quantity is restored; otherwise the quantity is forced to 1.
                    if (clsVariables.gbModCanBuy || clsVariables.gbModCanSELL)
                        txtQty.Text = mobjOrderSnapshot.quantity;
                    else
                        txtQty.Text = "1";

                    if (mobjOrder.orderMode != clsOrderEntry.EnumOrderMode.Modify)
                    {
                        // Ticket-4598

                        if (clsBALCommon.gobjclsVariable.UserEquityLot)

                        {
                            // Looks up the market lot of the stock future with the nearest expiry
                            // for this symbol. Single quotes in the symbol are doubled so the
                            // string literal stays intact, and a null symbol becomes empty.
                            string sqlStr = "select MKT_LOT,expiry_date from security_exch_map where SEM_ASSET_TOKEN = '" + (mobjOrderSnapshot.symbol ?? string.Empty).Replace("'", "''") + "' and instrument_name ='FUTSTK'" + " order by expiry_date asc";
                            DataTable lobjDataTable = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(sqlStr);

                            if (lobjDataTable != null && lobjDataTable.Rows.Count > 0)
                            {

                                if (lobjDataTable.Rows[0]["MKT_LOT"].ToString() != null)
                                {
                                    // Because fillQty is 1, the quantity becomes the nearest
                                    // future's market lot unless the lot is below 1. For example,
                                    // a lot of 50 gives a quantity of 50.
                                    if (fillQty > clsBALCommon.gobjclsFunction.ConvertToDouble(lobjDataTable.Rows[0]["MKT_LOT"].ToString()))
                                    {
                                        txtQty.Text = fillQty.ToString();
                                    }
                                    else
                                    {
                                        txtQty.Text = lobjDataTable.Rows[0]["MKT_LOT"].ToString();
                                    }
                                }
                                else
                                {

                                    if (clsVariables.gbModCanBuy || clsVariables.gbModCanSELL)
                                        txtQty.Text = mobjOrderSnapshot.quantity;
                                    else
                                        txtQty.Text = "1";
                                }
                            }

                        }
                    }

                }


                if (mobjOrder.orderMode == clsOrderEntry.EnumOrderMode.Modify)
                {
                    // A BSE block-deal order being modified ticks the block-deal checkbox, and the
                    // book combo is unlocked.
                    if (mobjOrderSnapshot.exch == "BSE" && mobjOrderSnapshot.isblockDeal)
                        chkBSEBlDealOrd.Checked = true;

                    cboBook.Enabled = true;
                }

                // The disclosed quantity is copied whenever the snapshot has one.
                if (!string.IsNullOrEmpty(mobjOrderSnapshot.DQQty))
                {
                    txtDQQty.Text = string.Empty;
                    txtDQQty.Text = mobjOrderSnapshot.DQQty;
                }

                // For a BSE block deal the disclosed quantity is cleared again, after the copy
                // above has run.
                if (mobjOrder.orderMode == clsOrderEntry.EnumOrderMode.Modify && mobjOrderSnapshot.exch == "BSE" && mobjOrderSnapshot.isblockDeal)
                {
                    chkBSEBlDealOrd.Checked = true;
                    txtDQQty.Text = "";
                }



                if (mobjOrderSnapshot.exch == "ALL")
                    cboExchange.Focus();
                else
                {
                    txtQty.Focus();
                }


                // "NA", "0", empty (the order book's day orders) and null mean there is no
                // good-till date. Any other value must parse as a date, or DateTime.Parse throws
                // into the catch block.
                if (mobjOrderSnapshot.GdTDt != "NA" && mobjOrderSnapshot.GdTDt != "0")
                {
                    if (!string.IsNullOrEmpty(mobjOrderSnapshot.GdTDt))
                    {
                        cboOrdType.SelectedItem = "GTDt";
                        // A good-till date switches the order type to GTDt and loads the date
                        // picker, for example "25-Mar-2024" if the current culture can parse that
                        // form.
                        dateTimePickerGTD.Value = DateTime.Parse(mobjOrderSnapshot.GdTDt);

                    }
                    if (!string.IsNullOrEmpty(mobjOrderSnapshot.DQQty))
                    {
                        txtDQQty.Text = string.Empty;
                        txtDQQty.Text = mobjOrderSnapshot.DQQty;
                    }
                }

                if (clsVariables.gbModCanBuy == true || clsVariables.gbModCanSELL == true)
                {
                    btnKYM.Visible = false;
                }
                else
                {
                    btnKYM.Visible = false;
                }

                // The trailing, leg-2 and book-profit values are copied as they are, so a
                // modification or release carries the blotter order's own trailing settings.
                Leg2Price = mobjOrderSnapshot.Leg2Price;
                TrailPrice = mobjOrderSnapshot.TrailPrice;
                TrailAmt = mobjOrderSnapshot.TrailAmt;
                BookProfit = mobjOrderSnapshot.BookProfit;
                ATOrderType = mobjOrderSnapshot.ATOrderType;
                TrailingOrderRefID = mobjOrderSnapshot.TrailingOrderRefID;
                TrlAtMktFlag = mobjOrderSnapshot.TrlAtMktFlag;
                // A blotter instruction released to an exchange, or a new order of its own quantity that the instruction's row
                // hands over (Release VWAP Orders: the quantity fillable at the VWAP; the row's own snapshot carries the lot
                // beside the instruction's allQuantity). The dealer edition leaves the product list empty and the quantity at 1:
                // the exchange's products with the instruction's own (its stored code; the blotter shows a short text), its
                // outstanding (or the handed) quantity and its number, as the derivative window's PopulateOrderData takes them.
                bool lblnHanded = mobjOrder.orderMode != clsOrderEntry.EnumOrderMode.Modify && mobjOrderSnapshot.allQuantity == null && !string.IsNullOrEmpty(mobjOrderSnapshot.quantity) && BlotterQty.OIB_ID != 0 && clsBALCommon.gobjclsFunction.ConvertToDouble(mobjOrderSnapshot.OINo) == BlotterQty.OIB_ID;
                // A release to an exchange, or a handed-over quantity, rebuilds the product list
                // for this instrument, side and exchange. The OI row's stored product code is then
                // mapped back to its display text when a mapping exists; without a row or a
                // mapping the product is left as the list set it.
                if (clsVariables.isReleaseNSE || clsVariables.isReleaseBSE || lblnHanded)
                {
                    clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProduct, new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ProductPrivilage(), cboInstrument.Text, cboBuySell.Text.Trim(), cboExchange.Text.Trim());
                    DataTable ldtOI = clsBALCommon.gobjclsorderBlotter.GetOIRow(clsBALCommon.gobjclsFunction.ConvertToDouble(mobjOrderSnapshot.OINo));
                    string lsProduct;
                    if (ldtOI != null && ldtOI.Rows.Count > 0 && clsConstantsEnums.ProductValuesRev.TryGetValue(ldtOI.Rows[0]["OIB_PRODUCT"].ToString(), out lsProduct))
                        cboProduct.Text = lsProduct;
                    txtOINo.Text = mobjOrderSnapshot.OINo;
                    // For example, a handed-over row with quantity 40 shows 40. A release of an
                    // instruction with 25 still open shows 25, taken from
                    // CalcOutstdExecQtyForOEForm.
                    txtQty.Text = lblnHanded ? mobjOrderSnapshot.quantity : CalcOutstdExecQtyForOEForm().ToString();
                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TraderLog, "frmOrderEntry-PopulateOrderData", "Exception", exp);
            }
        }

        /// <summary>
        /// For K360 Order -CumOrder Entry-MBP
        /// </summary>
        /// <param name="mobjOrderSnapshot"></param>
        public void PopulateOrderData(MBPSnapshot mobjOrderSnapshot)
        {
            string filled = string.Empty;
            try
            {

                if (mobjOrderSnapshot.cumQty != null)
                {
                    txtQty.Text = mobjOrderSnapshot.cumQty;
                }

                if (mobjOrderSnapshot.VWAP != null)
                {
                    txtPrice.Text = mobjOrderSnapshot.VWAP;
                }

                cboExchange.Text = mobjOrderSnapshot.exchID;

                if (mobjOrderSnapshot.proCli != null)
                    cboProCli.Text = mobjOrderSnapshot.proCli;

                if (mobjOrderSnapshot.clientId != null)
                    txtClientId.Text = mobjOrderSnapshot.clientId;

                txtSecId.Text = mobjOrderSnapshot.security;

                // The internal reference becomes the OI number. When the blotter reports the
                // instruction as Reported or SentFulToExch, the number is replaced with "0", and
                // this change is also written to the snapshot object. A reference of 0, or no open
                // blotter, keeps the value as given.
                if (mobjOrderSnapshot.internalRefId != null)
                {
                    double intrlRefId = clsBALCommon.gobjclsFunction.ConvertToDouble(mobjOrderSnapshot.internalRefId);
                    if (intrlRefId != 0 && clsMain.gobjFrmMdi.gobjfrmBlotter != null)
                    {
                        filled = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterStatus(intrlRefId);

                        if (filled == "Reported" || filled == "SentFulToExch")
                        {

                            mobjOrderSnapshot.internalRefId = "0";
                        }
                    }

                    txtOINo.Text = mobjOrderSnapshot.internalRefId;
                }

                // Only the "OL" market type changes the book.
                if (mobjOrderSnapshot.mktTyp == "OL")
                {
                    cboBook.Text = mobjOrderSnapshot.mktTyp;
                }
                checkForRetainClient();

                txtQty.Focus();
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TraderLog, "Cum MBP-ORDER  ENTRY", "", exp, "", clsConstantsEnums.EnumCriticality.High);
            }
        }

        #endregion Populate Data

        #region EnableDisableFields
        /// <summary>
        ///  Enable Disable Fields on Form depending on User Preference and Permission
        /// </summary>
        /// <param name="enable"></param>
        private void EnableDisableFields(bool enable)
        {
            try
            {

                cboBuySell.Enabled = enable;
                if (clsBALCommon.gobjclsVariable.Interoperability)
                {
                    if (clsBALCommon.gobjclsVariable.isSquareOff)
                    {
                        cboExchange.Enabled = !enable;
                    }
                    // If User is Offline then Should Not Be able to Chnage the Exchnage

                    else if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && !clsBALCommon.gobjclsVariable.gbOnlineOrders)
                    {
                        cboExchange.Enabled = !enable;
                    }
                    else
                    {
                        cboExchange.Enabled = enable;
                    }
                }
                else
                {
                    cboExchange.Enabled = enable;
                }

                // Each call logs the exchange combo's resulting state together with the modify,
                // square-off, session and online flags, so the outcome can be traced afterwards.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TraderLog, "EnableDisableFields", "Exch Enabled : " + cboExchange.Enabled.ToString() + " isPendingOrderModify : " + clsBALCommon.gobjclsVariable.isPendingModify.ToString() + " isSquareOff : " + clsBALCommon.gobjclsVariable.isSquareOff.ToString() + " Session : " + lblSession.Text + " Is Online? : " + clsBALCommon.gobjclsVariable.gbOnlineOrders);

                cboInstrument.Enabled = enable;

                txtSecId.Enabled = enable;

                chkMProt.Enabled = enable;

                txtMProt.Enabled = enable;

                cboProCli.Enabled = enable;
                txtClientId.Enabled = enable;
                cboProduct.Enabled = enable;

                txtOINo.Enabled = enable;
                // Quantity and order type follow enable only for a COVER product. For other
                // products they keep whatever state they had before.
                if (cboProduct.Text == "COVER")
                {
                    txtQty.Enabled = enable;
                    cboOrdType.Enabled = enable;

                }


                // In modify mode the customer id follows enable except on BSE or for user type
                // 'W', and the trigger price follows enable unless the order's book is SL.
                if (mobjOrder != null)
                {
                    if (mobjOrder.orderMode == clsOrderEntry.EnumOrderMode.Modify)
                    {
                        if (cboExchange.Text != "BSE" && clsBALCommon.gobjclsLogin.UserType != 'W')
                        {
                            txtCustID.Enabled = enable;
                        }

                        if (mobjOrder.BookType != "SL")
                        {
                            txtTrgrPrice.Enabled = enable;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TraderLog, "frmOrderEntry", "frmOrderEntry_EnableDisableFields", exp, string.Empty);
            }
        }
        #endregion EnableDisableFields
    }
}
