/*
 * Fills the cash-future arbitrage and rollover sections of this form from two order-blotter legs.
 * PopulateData handles a new order and reads two live blotter snapshots plus the available
 * quantities passed in. PopulateDataForModification handles an existing order: it reads the first
 * leg's stored algo row, fetches the second leg's row and snapshot, and queries available
 * quantities itself. Both methods branch on the strategy string and map each leg to a cash/future
 * or buy/sell role. They then look up market lot sizes through GetAlgoDataFromSEM, derive
 * remaining quantities and set the title label, leaving the CA_*, RO_* and ld* values as instance
 * state of the form. Both end with SetAlgoFormControls (true to create, false to modify) and log
 * any exception instead of rethrowing it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;

namespace EvtaNo.BNCSUI
{
    public partial class frmAlgoCashFutureArbitrage : System.Windows.Forms.Form
    {
        /// <summary>
        /// Puts the form in modify mode for an existing algo order. Only row 0 of dtAlgoData_leg1
        /// is read, so it must hold at least one row. The second leg is found from this leg's
        /// OIB_ID together with its AO_ML_ORDER_NO.
        /// </summary>
        public void PopulateDataForModification(BlotterSnapShot SnapShot_leg1, DataTable dtAlgoData_leg1, string AlgoStrategies)
        {
            // A missing row, a DBNull in a converted column or a failed lookup lands in the catch
            // below. The controls and fields set up to that point keep their new values, and
            // SetAlgoFormControls is not reached.
            try
            {
                // These hold the available quantities of leg1 and leg2, whatever their sides. Cash
                // arbitrage uses only their minimum, and the rollover branch swaps them when leg1
                // is the sell leg.
                double ldQtyBuy = 0;
                double ldQtySell = 0;

                // The caption is set before the second-leg lookup, so it reads "Modify" even when
                // that lookup fails and nothing else is filled.
                btnCreate.Text = "Modify";

                // When no second-leg data is found, the user is told and the method returns before
                // any field is set or SetAlgoFormControls runs.
                if (!clsBALCommon.gobjclsAlgo.GetMLAlgoDataForSecondLeg(SnapShot_leg1.OIB_ID, Convert.ToDouble(dtAlgoData_leg1.Rows[0]["AO_ML_ORDER_NO"]), out DataTable dtAlgoData_leg2))
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Strategy does not exist, Please Update ClientOrderBook ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The second leg's snapshot is looked up in the blotter by the order number stored
                // in its algo row.
                BlotterSnapShot SnapShot_leg2 = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterSnapShot(Convert.ToDouble(dtAlgoData_leg2.Rows[0]["AO_OIB_NUM"]));

                // Both available quantities are read once, before the strategy branch, so every
                // branch below works from the same pair of values.
                ldQtyBuy = clsBALCommon.gobjclsorderBlotter.GetOIAvailQuantity(SnapShot_leg1.OIB_ID);
                ldQtySell = clsBALCommon.gobjclsorderBlotter.GetOIAvailQuantity(SnapShot_leg2.OIB_ID);

                // The strategy match ignores case. Any other strategy value leaves every field
                // untouched, but SetAlgoFormControls(false) still runs.
                if (AlgoStrategies.ToUpper() == "CASHARB")
                {
                    // Leg1's stored AO_SIDE decides which OMS ID goes in the buy label. The
                    // comparison is upper-cased, so "b" also counts as buy, and every other value
                    // counts as sell.
                    if (dtAlgoData_leg1.Rows[0]["AO_SIDE"].ToString().ToUpper() == "B")
                    {
                        lblBuyOMSID.Text = SnapShot_leg1.OIB_ID.ToString();
                        lblSellOMSID.Text = SnapShot_leg2.OIB_ID.ToString();
                    }
                    else
                    {
                        lblBuyOMSID.Text = SnapShot_leg2.OIB_ID.ToString();
                        lblSellOMSID.Text = SnapShot_leg1.OIB_ID.ToString();
                    }

                    // An AO_SEGMENT of "E" on leg1 makes leg1 the cash leg and leg2 the future. In
                    // the else branch the same fields are filled with the two rows swapped.
                    if (dtAlgoData_leg1.Rows[0]["AO_SEGMENT"].ToString().ToUpper() == "E")
                    {
                        // The ML order number and the first child number come from the cash leg's
                        // row, and the second child number from the future leg's row.
                        ldMLOrdNum = Convert.ToDouble(dtAlgoData_leg1.Rows[0]["AO_ML_ORDER_NO"]);
                        ldChildOINum1 = Convert.ToDouble(dtAlgoData_leg1.Rows[0]["AO_CHILD_OIB_NUM"]);
                        ldChildOINum2 = Convert.ToDouble(dtAlgoData_leg2.Rows[0]["AO_CHILD_OIB_NUM"]);

                        CA_OINumCash = Convert.ToDouble(dtAlgoData_leg1.Rows[0]["AO_OIB_NUM"]);
                        CA_OINumFut = Convert.ToDouble(dtAlgoData_leg2.Rows[0]["AO_OIB_NUM"]);
                        CA_SymbolIDCash = dtAlgoData_leg1.Rows[0]["AO_INT_SEC_ID"].ToString();
                        CA_SymbolIDFut = dtAlgoData_leg2.Rows[0]["AO_INT_SEC_ID"].ToString();
                        CA_ClientIDCash = dtAlgoData_leg1.Rows[0]["AO_CLIENT_ID"].ToString();
                        CA_ClientIDFut = dtAlgoData_leg2.Rows[0]["AO_CLIENT_ID"].ToString();
                        // Unlike the label choice above, this comparison is exact, so only "B"
                        // maps to BUY and any other value, lowercase included, maps to SELL.
                        CA_SideCash = dtAlgoData_leg1.Rows[0]["AO_SIDE"].ToString() == "B" ? "BUY" : "SELL";
                        CA_SideFut = dtAlgoData_leg2.Rows[0]["AO_SIDE"].ToString() == "B" ? "BUY" : "SELL";
                        CA_HandleInstCash = Convert.ToInt16(dtAlgoData_leg1.Rows[0]["AO_HANDLINST"]);
                        CA_HandleInstFut = Convert.ToInt16(dtAlgoData_leg2.Rows[0]["AO_HANDLINST"]);
                        CA_OrderTypeCash = dtAlgoData_leg1.Rows[0]["AO_ORD_TYPE"].ToString();
                        CA_OrderTypeFut = dtAlgoData_leg2.Rows[0]["AO_ORD_TYPE"].ToString();
                        // The future leg's instrument type and symbol drive the lookup. It fills
                        // freeze quantity, price range and market lot size through ref, and the
                        // lot size feeds the quantity rounding below.
                        lsInstrument = SnapShot_leg2.InstrumentType.ToString();
                        clsBALCommon.gobjclsAlgo.GetAlgoDataFromSEM(CA_SymbolIDFut, lsInstrument, "NSE", ref ldFreezeQty, ref lsPriceRange, ref ldMktLotSize);

                        txtSymbol.Text = SnapShot_leg1.SecurityName.ToString();
                        txtExchange.Text = dtAlgoData_leg1.Rows[0]["AO_EXCH_ID"].ToString();
                        txtExpiry.Text = SnapShot_leg2.ExpiryDate.ToString();
                        // The smaller available quantity is rounded down to whole lots. Example:
                        // 1250 and 900 with a lot of 250 gives 900 / 250 = 3.6, truncated to 3, so
                        // 750. A lot size of zero yields NaN or infinity rather than an exception.
                        CA_OIRemainQty = Math.Truncate(((ldQtyBuy < ldQtySell ? ldQtyBuy : ldQtySell) / ldMktLotSize)) * ldMktLotSize;
                        // The actual quantity keeps the order's stored total, not the remaining
                        // quantity computed above.
                        CA_ActualQty = Convert.ToDouble(dtAlgoData_leg1.Rows[0]["AO_TOTAL_QTY"]);
                        txtTotalQty.Text = dtAlgoData_leg1.Rows[0]["AO_TOTAL_QTY"].ToString();
                    }
                    else
                    {
                        // This mirrors the branch above with leg2 as the cash row and leg1 as the
                        // future row.
                        ldMLOrdNum = Convert.ToDouble(dtAlgoData_leg2.Rows[0]["AO_ML_ORDER_NO"]);
                        ldChildOINum1 = Convert.ToDouble(dtAlgoData_leg2.Rows[0]["AO_CHILD_OIB_NUM"]);
                        ldChildOINum2 = Convert.ToDouble(dtAlgoData_leg1.Rows[0]["AO_CHILD_OIB_NUM"]);
                        CA_OINumCash = Convert.ToDouble(dtAlgoData_leg2.Rows[0]["AO_OIB_NUM"]);
                        CA_OINumFut = Convert.ToDouble(dtAlgoData_leg1.Rows[0]["AO_OIB_NUM"]);
                        CA_SymbolIDCash = dtAlgoData_leg2.Rows[0]["AO_INT_SEC_ID"].ToString();
                        CA_SymbolIDFut = dtAlgoData_leg1.Rows[0]["AO_INT_SEC_ID"].ToString();
                        CA_ClientIDCash = dtAlgoData_leg2.Rows[0]["AO_CLIENT_ID"].ToString();
                        CA_ClientIDFut = dtAlgoData_leg1.Rows[0]["AO_CLIENT_ID"].ToString();
                        CA_SideCash = dtAlgoData_leg2.Rows[0]["AO_SIDE"].ToString() == "B" ? "BUY" : "SELL";
                        CA_SideFut = dtAlgoData_leg1.Rows[0]["AO_SIDE"].ToString() == "B" ? "BUY" : "SELL";
                        CA_HandleInstCash = Convert.ToInt16(dtAlgoData_leg2.Rows[0]["AO_HANDLINST"]);
                        CA_HandleInstFut = Convert.ToInt16(dtAlgoData_leg1.Rows[0]["AO_HANDLINST"]);
                        CA_OrderTypeCash = dtAlgoData_leg2.Rows[0]["AO_ORD_TYPE"].ToString();
                        CA_OrderTypeFut = dtAlgoData_leg1.Rows[0]["AO_ORD_TYPE"].ToString();
                        // Here leg1 is the future leg, so its instrument type goes to the lot-size
                        // lookup.
                        lsInstrument = SnapShot_leg1.InstrumentType.ToString();
                        clsBALCommon.gobjclsAlgo.GetAlgoDataFromSEM(CA_SymbolIDFut, lsInstrument, "NSE", ref ldFreezeQty, ref lsPriceRange, ref ldMktLotSize);
                        txtSymbol.Text = SnapShot_leg2.SecurityName.ToString();
                        txtExchange.Text = dtAlgoData_leg2.Rows[0]["AO_EXCH_ID"].ToString();
                        txtExpiry.Text = SnapShot_leg1.ExpiryDate.ToString();
                        CA_OIRemainQty = Math.Truncate(((ldQtyBuy < ldQtySell ? ldQtyBuy : ldQtySell) / ldMktLotSize)) * ldMktLotSize;
                        CA_ActualQty = Convert.ToDouble(dtAlgoData_leg1.Rows[0]["AO_TOTAL_QTY"]);
                        txtTotalQty.Text = dtAlgoData_leg2.Rows[0]["AO_TOTAL_QTY"].ToString();
                    }

                    // Buying the cash leg selects the fresh cash arbitrage title, and selling it
                    // selects the reverse one.
                    if (CA_SideCash.ToUpper() == "BUY")
                    {
                        lblAlgoOrderCreator.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_FreshCashArb");
                    }
                    else
                    {
                        lblAlgoOrderCreator.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_ReverseCashArb");
                    }

                    // The two parameter columns are joined with no separator. A DBNull column
                    // converts to an empty string and adds nothing.
                    lsParameter = dtAlgoData_leg1.Rows[0]["AO_PARAMETER1"].ToString() + dtAlgoData_leg1.Rows[0]["AO_PARAMETER2"].ToString();

                }
                else if (AlgoStrategies.ToUpper() == "ROLLOVER")
                {
                    // For rollover, the leg roles come from the live snapshot's Side, not from the
                    // stored AO_SIDE used for cash arbitrage.
                    if (SnapShot_leg1.Side.ToUpper() == "BUY")
                    {
                        lblROBuyOMSID.Text = SnapShot_leg1.OIB_ID.ToString();
                        lblROSellOMSID.Text = SnapShot_leg2.OIB_ID.ToString();
                        // Each leg starts with its own available quantity. The equalisation below
                        // may change both.
                        RO_OIRemainQtyBuy = ldQtyBuy;
                        RO_OIRemainQtySell = ldQtySell;

                        ldMLOrdNum = Convert.ToDouble(dtAlgoData_leg1.Rows[0]["AO_ML_ORDER_NO"]);
                        ldChildOINum1 = Convert.ToDouble(dtAlgoData_leg1.Rows[0]["AO_CHILD_OIB_NUM"]);
                        ldChildOINum2 = Convert.ToDouble(dtAlgoData_leg2.Rows[0]["AO_CHILD_OIB_NUM"]);
                        // The actual quantities are the stored order totals of the buy and sell
                        // rows.
                        RO_ActualQtyBuy = Convert.ToDouble(dtAlgoData_leg1.Rows[0]["AO_TOTAL_QTY"]);
                        RO_ActualQtySell = Convert.ToDouble(dtAlgoData_leg2.Rows[0]["AO_TOTAL_QTY"]);
                        RO_OINumBuy = Convert.ToDouble(dtAlgoData_leg1.Rows[0]["AO_OIB_NUM"]);
                        RO_OINumSell = Convert.ToDouble(dtAlgoData_leg2.Rows[0]["AO_OIB_NUM"]);
                        RO_SymbolIDBuy = dtAlgoData_leg1.Rows[0]["AO_INT_SEC_ID"].ToString();
                        RO_SymbolIDSell = dtAlgoData_leg2.Rows[0]["AO_INT_SEC_ID"].ToString();
                        RO_ClientIDBuy = dtAlgoData_leg1.Rows[0]["AO_CLIENT_ID"].ToString();
                        RO_ClientIDSell = dtAlgoData_leg2.Rows[0]["AO_CLIENT_ID"].ToString();
                        RO_HandleInstBuy = Convert.ToInt16(dtAlgoData_leg1.Rows[0]["AO_HANDLINST"]);
                        RO_HandleInstSell = Convert.ToInt16(dtAlgoData_leg2.Rows[0]["AO_HANDLINST"]);
                        RO_OrderTypeBuy = dtAlgoData_leg1.Rows[0]["AO_ORD_TYPE"].ToString();
                        RO_OrderTypeSell = dtAlgoData_leg2.Rows[0]["AO_ORD_TYPE"].ToString();
                        lsInstrument = SnapShot_leg1.InstrumentType.ToString();
                        // Both lookups pass the buy leg's instrument type. Freeze quantity and
                        // price range are overwritten by the second call and end up holding
                        // sell-leg values, while each lot size goes to its own field.
                        clsBALCommon.gobjclsAlgo.GetAlgoDataFromSEM(RO_SymbolIDBuy, lsInstrument, "NSE", ref ldFreezeQty, ref lsPriceRange, ref ldMktLotSizeBuy);
                        clsBALCommon.gobjclsAlgo.GetAlgoDataFromSEM(RO_SymbolIDSell, lsInstrument, "NSE", ref ldFreezeQty, ref lsPriceRange, ref ldMktLotSizeSell);

                        // Only when the two lot sizes match are both remaining quantities cut to
                        // the smaller one, for example 600 and 400 both becoming 400. With
                        // different lot sizes each leg keeps its own figure. Rollover quantities
                        // are not rounded to lots.
                        if (ldMktLotSizeBuy == ldMktLotSizeSell)
                        {
                            RO_OIRemainQtyBuy = RO_OIRemainQtyBuy < RO_OIRemainQtySell ? RO_OIRemainQtyBuy : RO_OIRemainQtySell;
                            RO_OIRemainQtySell = RO_OIRemainQtyBuy;
                        }

                        txtROSymbol.Text = SnapShot_leg1.SecurityName.ToString();
                        txtROExchange.Text = dtAlgoData_leg1.Rows[0]["AO_EXCH_ID"].ToString();
                        txtBuyExpiry.Text = SnapShot_leg1.ExpiryDate.ToString();
                        txtSellExpiry.Text = SnapShot_leg2.ExpiryDate.ToString();
                        // The total quantity boxes show the stored order totals, not the remaining
                        // quantities.
                        txtROTotalQtyBuy.Text = dtAlgoData_leg1.Rows[0]["AO_TOTAL_QTY"].ToString();
                        txtROTotalQtySell.Text = dtAlgoData_leg2.Rows[0]["AO_TOTAL_QTY"].ToString();

                        // A buy leg expiring later than the sell leg gives a long roll, and an
                        // equal or earlier expiry gives a short roll. An expiry that
                        // Convert.ToDateTime cannot read throws into the catch, leaving the title
                        // and RO_LongRoll unchanged.
                        if (Convert.ToDateTime(SnapShot_leg1.ExpiryDate) > Convert.ToDateTime(SnapShot_leg2.ExpiryDate))
                        {
                            lblAlgoOrderCreator.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_LongRoll");
                            RO_LongRoll = true;
                        }
                        else
                        {
                            lblAlgoOrderCreator.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_ShortRoll");
                            RO_LongRoll = false;
                        }
                    }
                    else
                    {
                        // This mirrors the branch above for a leg1 that is not a buy, so leg2
                        // becomes the buy leg throughout.
                        lblROBuyOMSID.Text = SnapShot_leg2.OIB_ID.ToString();
                        lblROSellOMSID.Text = SnapShot_leg1.OIB_ID.ToString();
                        // The available quantities are swapped because leg2 is now the buy side.
                        RO_OIRemainQtyBuy = ldQtySell;
                        RO_OIRemainQtySell = ldQtyBuy;

                        ldMLOrdNum = Convert.ToDouble(dtAlgoData_leg2.Rows[0]["AO_ML_ORDER_NO"]);
                        ldChildOINum1 = Convert.ToDouble(dtAlgoData_leg2.Rows[0]["AO_CHILD_OIB_NUM"]);
                        ldChildOINum2 = Convert.ToDouble(dtAlgoData_leg1.Rows[0]["AO_CHILD_OIB_NUM"]);
                        RO_ActualQtyBuy = Convert.ToDouble(dtAlgoData_leg2.Rows[0]["AO_TOTAL_QTY"]);
                        RO_ActualQtySell = Convert.ToDouble(dtAlgoData_leg1.Rows[0]["AO_TOTAL_QTY"]);
                        RO_OINumBuy = Convert.ToDouble(dtAlgoData_leg2.Rows[0]["AO_OIB_NUM"]);
                        RO_OINumSell = Convert.ToDouble(dtAlgoData_leg1.Rows[0]["AO_OIB_NUM"]);
                        RO_SymbolIDBuy = dtAlgoData_leg2.Rows[0]["AO_INT_SEC_ID"].ToString();
                        RO_SymbolIDSell = dtAlgoData_leg1.Rows[0]["AO_INT_SEC_ID"].ToString();
                        RO_ClientIDBuy = dtAlgoData_leg2.Rows[0]["AO_CLIENT_ID"].ToString();
                        RO_ClientIDSell = dtAlgoData_leg1.Rows[0]["AO_CLIENT_ID"].ToString();
                        RO_HandleInstBuy = Convert.ToInt16(dtAlgoData_leg2.Rows[0]["AO_HANDLINST"]);
                        RO_HandleInstSell = Convert.ToInt16(dtAlgoData_leg1.Rows[0]["AO_HANDLINST"]);
                        RO_OrderTypeBuy = dtAlgoData_leg2.Rows[0]["AO_ORD_TYPE"].ToString();
                        RO_OrderTypeSell = dtAlgoData_leg1.Rows[0]["AO_ORD_TYPE"].ToString();
                        lsInstrument = SnapShot_leg2.InstrumentType.ToString();
                        clsBALCommon.gobjclsAlgo.GetAlgoDataFromSEM(RO_SymbolIDBuy, lsInstrument, "NSE", ref ldFreezeQty, ref lsPriceRange, ref ldMktLotSizeBuy);
                        clsBALCommon.gobjclsAlgo.GetAlgoDataFromSEM(RO_SymbolIDSell, lsInstrument, "NSE", ref ldFreezeQty, ref lsPriceRange, ref ldMktLotSizeSell);

                        if (ldMktLotSizeBuy == ldMktLotSizeSell)
                        {
                            RO_OIRemainQtyBuy = RO_OIRemainQtyBuy < RO_OIRemainQtySell ? RO_OIRemainQtyBuy : RO_OIRemainQtySell;
                            RO_OIRemainQtySell = RO_OIRemainQtyBuy;
                        }

                        txtROSymbol.Text = SnapShot_leg2.SecurityName.ToString();
                        txtROExchange.Text = dtAlgoData_leg2.Rows[0]["AO_EXCH_ID"].ToString();
                        txtBuyExpiry.Text = SnapShot_leg2.ExpiryDate.ToString();
                        txtSellExpiry.Text = SnapShot_leg1.ExpiryDate.ToString();
                        txtROTotalQtyBuy.Text = dtAlgoData_leg2.Rows[0]["AO_TOTAL_QTY"].ToString();
                        txtROTotalQtySell.Text = dtAlgoData_leg1.Rows[0]["AO_TOTAL_QTY"].ToString();

                        // The test compares leg2's expiry against leg1's, so a later buy-leg
                        // expiry still means a long roll.
                        if (Convert.ToDateTime(SnapShot_leg2.ExpiryDate) > Convert.ToDateTime(SnapShot_leg1.ExpiryDate))
                        {
                            lblAlgoOrderCreator.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_LongRoll");
                            RO_LongRoll = true;
                        }
                        else
                        {
                            lblAlgoOrderCreator.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_ShortRoll");
                            RO_LongRoll = false;
                        }
                    }

                    // The parameters always come from leg1's row, whichever side it is.
                    lsParameter = dtAlgoData_leg1.Rows[0]["AO_PARAMETER1"].ToString() + dtAlgoData_leg1.Rows[0]["AO_PARAMETER2"].ToString();
                }

                // False selects the modify layout of the form's controls.
                SetAlgoFormControls(false);

            }
            catch (Exception ex)
            {
                // The failure is only logged to a local file under this method's name, and no
                // message is shown to the user.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_GUI, "frmAlgoCashFutureArbitrage", "PopulateDataForModification", ex, "", clsConstantsEnums.EnumCriticality.LOCAL_FILE_LOGGING, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.RUNTIME_EXCEPTION);
            }
        }

        /// <summary>
        /// Puts the form in create mode from two live blotter snapshots. It uses the quantities the
        /// caller passes in and reads no stored algo rows, so ldMLOrdNum and the child numbers keep
        /// their current values.
        /// </summary>
        public void PopulateData(BlotterSnapShot snapShot_1, BlotterSnapShot snapShot_2, double availableQty_1, double availableQty_2, string AlgoStrategies)
        {
            try
            {
                // The caption is set before any parsing, so it reads "Create" even if a later step
                // throws.
                btnCreate.Text = "Create";

                // Any strategy other than these two leaves the fields untouched, and the method
                // still calls SetAlgoFormControls(true).
                if (AlgoStrategies.ToUpper() == "CASHARB")
                {
                    // The OMS ID labels follow snapShot_1's Side without regard to case.
                    if (snapShot_1.Side.ToUpper() == "BUY")
                    {
                        lblBuyOMSID.Text = snapShot_1.OIB_ID.ToString();
                        lblSellOMSID.Text = snapShot_2.OIB_ID.ToString();
                    }
                    else
                    {
                        lblBuyOMSID.Text = snapShot_2.OIB_ID.ToString();
                        lblSellOMSID.Text = snapShot_1.OIB_ID.ToString();
                    }
                    // A snapShot_1 with instrument type "EQUITY" is the cash leg. Any other
                    // instrument type makes snapShot_2 the cash leg.
                    if (snapShot_1.InstrumentType.ToUpper() == "EQUITY")
                    {
                        CA_OINumCash = snapShot_1.OIB_ID;
                        CA_OINumFut = snapShot_2.OIB_ID;
                        CA_SymbolIDCash = snapShot_1.SecurityId;
                        CA_SymbolIDFut = snapShot_2.SecurityId;
                        CA_ClientIDCash = snapShot_1.OIB_CLIENT_ID;
                        CA_ClientIDFut = snapShot_2.OIB_CLIENT_ID;
                        // This side mapping ignores case, so "buy" also maps to BUY.
                        CA_SideCash = snapShot_1.Side.ToUpper() == "BUY" ? "BUY" : "SELL";
                        CA_SideFut = snapShot_2.Side.ToUpper() == "BUY" ? "BUY" : "SELL";
                        // The handling instruction is the snapshot's Source converted to Int16. A
                        // non-numeric source throws into the catch.
                        CA_HandleInstCash = Convert.ToInt16(snapShot_1.Source);
                        CA_HandleInstFut = Convert.ToInt16(snapShot_2.Source);
                        CA_OrderTypeCash = snapShot_1.OrderType;
                        CA_OrderTypeFut = snapShot_2.OrderType;
                        lsInstrument = snapShot_2.InstrumentType.ToString(); //switch symbol
                        // The tick size is derived from the future leg's last traded price. Only
                        // the create path sets it, so modify keeps whatever value the field
                        // already held.
                        ldTickSize = clsBALCommon.gobjclsAlgo.GetAlgoTick(snapShot_2.NSELTP.ToString());  //switch symbol
                        clsBALCommon.gobjclsAlgo.GetAlgoDataFromSEM(CA_SymbolIDFut, lsInstrument, "NSE", ref ldFreezeQty, ref lsPriceRange, ref ldMktLotSize);

                        txtSymbol.Text = snapShot_1.SecurityName.ToString();
                        // The exchange shown is the future leg's, while the symbol is the cash
                        // leg's name.
                        txtExchange.Text = snapShot_2.Exchange.ToString();
                        txtExpiry.Text = snapShot_2.ExpiryDate.ToString();
                    }
                    else
                    {
                        CA_OINumCash = snapShot_2.OIB_ID;
                        CA_OINumFut = snapShot_1.OIB_ID;
                        CA_SymbolIDCash = snapShot_2.SecurityId;
                        CA_SymbolIDFut = snapShot_1.SecurityId;
                        CA_ClientIDCash = snapShot_2.OIB_CLIENT_ID;
                        CA_ClientIDFut = snapShot_1.OIB_CLIENT_ID;
                        CA_SideCash = snapShot_2.Side.ToUpper() == "BUY" ? "BUY" : "SELL";
                        CA_SideFut = snapShot_1.Side.ToUpper() == "BUY" ? "BUY" : "SELL";
                        CA_HandleInstCash = Convert.ToInt16(snapShot_2.Source);
                        CA_HandleInstFut = Convert.ToInt16(snapShot_1.Source);
                        CA_OrderTypeCash = snapShot_2.OrderType;
                        CA_OrderTypeFut = snapShot_1.OrderType;
                        lsInstrument = snapShot_1.InstrumentType.ToString(); //switch symbol
                        ldTickSize = clsBALCommon.gobjclsAlgo.GetAlgoTick(snapShot_1.NSELTP.ToString());  //switch symbol
                        clsBALCommon.gobjclsAlgo.GetAlgoDataFromSEM(CA_SymbolIDFut, lsInstrument, "NSE", ref ldFreezeQty, ref lsPriceRange, ref ldMktLotSize);
                        txtSymbol.Text = snapShot_2.SecurityName.ToString();
                        txtExchange.Text = snapShot_1.Exchange.ToString();
                        txtExpiry.Text = snapShot_1.ExpiryDate.ToString();
                    }

                    // The title follows the cash leg's side, as in the modify path.
                    if (CA_SideCash.ToUpper() == "BUY")
                    {
                        lblAlgoOrderCreator.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_FreshCashArb");
                    }
                    else
                    {
                        lblAlgoOrderCreator.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_ReverseCashArb");
                    }

                    // The remaining quantity is the smaller of the two passed-in quantities,
                    // rounded down to whole future lots. Example: 700 and 1000 with a lot of 300
                    // gives 700 / 300 = 2.33, truncated to 2, so 600.
                    CA_OIRemainQty = Math.Truncate(((availableQty_1 < availableQty_2 ? availableQty_1 : availableQty_2) / ldMktLotSize)) * ldMktLotSize;
                    // In create mode the actual quantity starts equal to the rounded remaining
                    // quantity.
                    CA_ActualQty = CA_OIRemainQty;
                    // CA_OIRemainQty is already a whole number of lots, so this reproduces the
                    // same value as text. A zero lot size makes the division NaN, and
                    // Convert.ToInt32 then throws OverflowException into the catch.
                    txtTotalQty.Text = System.Convert.ToString(System.Convert.ToInt32(CA_OIRemainQty / ldMktLotSize) * ldMktLotSize);
                }
                else if (AlgoStrategies.ToUpper() == "ROLLOVER")
                {
                    // As in modify, snapShot_1's Side picks the buy leg, but the test here ignores
                    // case.
                    if (snapShot_1.Side.ToUpper() == "BUY")
                    {
                        lblROBuyOMSID.Text = snapShot_1.OIB_ID.ToString();
                        lblROSellOMSID.Text = snapShot_2.OIB_ID.ToString();
                        RO_OIRemainQtyBuy = availableQty_1;
                        RO_OIRemainQtySell = availableQty_2;
                        // The actual quantities are captured before the equalisation below, so
                        // they keep the raw passed-in figures.
                        RO_ActualQtyBuy = RO_OIRemainQtyBuy;
                        RO_ActualQtySell = RO_OIRemainQtySell;
                        RO_OINumBuy = snapShot_1.OIB_ID;
                        RO_OINumSell = snapShot_2.OIB_ID;
                        RO_SymbolIDBuy = snapShot_1.SecurityId;
                        RO_SymbolIDSell = snapShot_2.SecurityId;
                        RO_ClientIDBuy = snapShot_1.OIB_CLIENT_ID;
                        RO_ClientIDSell = snapShot_2.OIB_CLIENT_ID;
                        RO_HandleInstBuy = Convert.ToInt16(snapShot_1.Source);
                        RO_HandleInstSell = Convert.ToInt16(snapShot_2.Source);
                        RO_OrderTypeBuy = snapShot_1.OrderType;
                        RO_OrderTypeSell = snapShot_2.OrderType;
                        lsInstrument = snapShot_1.InstrumentType.ToString(); //switch symbol
                        // The tick size comes from the buy leg's last traded price. Both lot-size
                        // lookups below use the buy leg's instrument type.
                        ldTickSize = clsBALCommon.gobjclsAlgo.GetAlgoTick(snapShot_1.NSELTP.ToString());  //switch symbol
                        clsBALCommon.gobjclsAlgo.GetAlgoDataFromSEM(RO_SymbolIDBuy, lsInstrument, "NSE", ref ldFreezeQty, ref lsPriceRange, ref ldMktLotSizeBuy);
                        clsBALCommon.gobjclsAlgo.GetAlgoDataFromSEM(RO_SymbolIDSell, lsInstrument, "NSE", ref ldFreezeQty, ref lsPriceRange, ref ldMktLotSizeSell);

                        // Matching lot sizes cut both remaining quantities to the smaller one, for
                        // example 500 and 800 both becoming 500. Differing lot sizes leave each as
                        // passed in.
                        if (ldMktLotSizeBuy == ldMktLotSizeSell)
                        {
                            RO_OIRemainQtyBuy = RO_OIRemainQtyBuy < RO_OIRemainQtySell ? RO_OIRemainQtyBuy : RO_OIRemainQtySell;
                            RO_OIRemainQtySell = RO_OIRemainQtyBuy;
                        }

                        txtROSymbol.Text = snapShot_1.SecurityName.ToString();
                        txtROExchange.Text = snapShot_1.Exchange.ToString();
                        txtBuyExpiry.Text = snapShot_1.ExpiryDate.ToString();
                        txtSellExpiry.Text = snapShot_2.ExpiryDate.ToString();
                        // Unlike modify mode, the total boxes show the remaining quantities, which
                        // may already have been equalised.
                        txtROTotalQtyBuy.Text = RO_OIRemainQtyBuy.ToString();
                        txtROTotalQtySell.Text = RO_OIRemainQtySell.ToString();

                        // A later expiry on the buy leg marks a long roll, and otherwise the roll
                        // is short. An expiry that cannot be converted goes to the catch.
                        if (Convert.ToDateTime(snapShot_1.ExpiryDate) > Convert.ToDateTime(snapShot_2.ExpiryDate))
                        {
                            lblAlgoOrderCreator.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_LongRoll");
                            RO_LongRoll = true;
                        }
                        else
                        {
                            lblAlgoOrderCreator.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_ShortRoll");
                            RO_LongRoll = false;
                        }
                    }
                    else
                    {
                        lblROBuyOMSID.Text = snapShot_2.OIB_ID.ToString();
                        lblROSellOMSID.Text = snapShot_1.OIB_ID.ToString();
                        // The passed-in quantities are swapped because snapShot_2 is the buy leg
                        // in this branch.
                        RO_OIRemainQtyBuy = availableQty_2;
                        RO_OIRemainQtySell = availableQty_1;
                        RO_ActualQtyBuy = RO_OIRemainQtyBuy;
                        RO_ActualQtySell = RO_OIRemainQtySell;
                        RO_OINumBuy = snapShot_2.OIB_ID;
                        RO_OINumSell = snapShot_1.OIB_ID;
                        RO_SymbolIDBuy = snapShot_2.SecurityId;
                        RO_SymbolIDSell = snapShot_1.SecurityId;
                        RO_ClientIDBuy = snapShot_2.OIB_CLIENT_ID;
                        RO_ClientIDSell = snapShot_1.OIB_CLIENT_ID;
                        RO_HandleInstBuy = Convert.ToInt16(snapShot_2.Source);
                        RO_HandleInstSell = Convert.ToInt16(snapShot_1.Source);
                        RO_OrderTypeBuy = snapShot_2.OrderType;
                        RO_OrderTypeSell = snapShot_1.OrderType;
                        lsInstrument = snapShot_2.InstrumentType.ToString(); //switch symbol
                        // The tick size and instrument type come from snapShot_2, the buy leg
                        // here.
                        ldTickSize = clsBALCommon.gobjclsAlgo.GetAlgoTick(snapShot_2.NSELTP.ToString());  //switch symbol
                        clsBALCommon.gobjclsAlgo.GetAlgoDataFromSEM(RO_SymbolIDBuy, lsInstrument, "NSE", ref ldFreezeQty, ref lsPriceRange, ref ldMktLotSizeBuy);
                        clsBALCommon.gobjclsAlgo.GetAlgoDataFromSEM(RO_SymbolIDSell, lsInstrument, "NSE", ref ldFreezeQty, ref lsPriceRange, ref ldMktLotSizeSell);

                        if (ldMktLotSizeBuy == ldMktLotSizeSell)
                        {
                            RO_OIRemainQtyBuy = RO_OIRemainQtyBuy < RO_OIRemainQtySell ? RO_OIRemainQtyBuy : RO_OIRemainQtySell;
                            RO_OIRemainQtySell = RO_OIRemainQtyBuy;
                        }

                        txtROSymbol.Text = snapShot_2.SecurityName.ToString();
                        txtROExchange.Text = snapShot_2.Exchange.ToString();
                        txtBuyExpiry.Text = snapShot_2.ExpiryDate.ToString();
                        txtSellExpiry.Text = snapShot_1.ExpiryDate.ToString();
                        txtROTotalQtyBuy.Text = RO_OIRemainQtyBuy.ToString();
                        txtROTotalQtySell.Text = RO_OIRemainQtySell.ToString();
                        // Comparing snapShot_2's expiry against snapShot_1's keeps the rule that a
                        // later buy-leg expiry means a long roll.
                        if (Convert.ToDateTime(snapShot_2.ExpiryDate) > Convert.ToDateTime(snapShot_1.ExpiryDate))
                        {
                            lblAlgoOrderCreator.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_LongRoll");
                            RO_LongRoll = true;
                        }
                        else
                        {
                            lblAlgoOrderCreator.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_ShortRoll");
                            RO_LongRoll = false;
                        }
                    }
                }

                // True selects the create layout. It runs only when every step above succeeded.
                SetAlgoFormControls(true);
            }
            catch (Exception ex)
            {
                // As in the modify path, the exception is only logged, so the caller is not told
                // that population failed.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_GUI, "frmAlgoCashFutureArbitrage", "PopulateData", ex, "", clsConstantsEnums.EnumCriticality.LOCAL_FILE_LOGGING, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.RUNTIME_EXCEPTION);
            }
        }
    }
}
