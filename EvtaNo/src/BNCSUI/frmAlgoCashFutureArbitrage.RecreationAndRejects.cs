/*
 * Refills the arbitrage form from two existing order snapshots so an algo can be created again,
 * and reacts to algo rejection messages from the socket layer. PopulateDataForRecreation sorts the
 * two snapshots into cash/future legs or buy/sell legs, depending on the strategy, and writes them
 * into form fields. It then stores the parameter string and calls SetAlgoRecreateFormControls.
 * That method splits the string and copies values into controls by fixed position, and for
 * rollover it reads the RO_LongRoll flag that the first method set. The two reject handlers move
 * onto the UI thread, decode an ALGO_ORD_ENTRY_RESP, show the reason and re-enable the form; the
 * internal one also clears shared request flags and updates the blotter.
 */
using System;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.InterLib;

namespace EvtaNo.BNCSUI
{
    public partial class frmAlgoCashFutureArbitrage : Form
    {
        #region  Constructor and Delegate
        /// <summary>
        /// The strategy name is compared after ToUpper, so its case does not matter. A value other
        /// than CASHARB or ROLLOVER skips both branches but still stores AlgoParameter and calls
        /// SetAlgoRecreateFormControls. A null strategy or snapshot throws, and the catch below
        /// logs it.
        /// </summary>
        public void PopulateDataForRecreation(BlotterSnapShot SnapShot_1, BlotterSnapShot SnapShot_2, double Qty, string AlgoParameter, string AlgoStrategies)
        {
            try
            {
                // The button caption is reset to Create whichever branch runs.
                btnCreate.Text = "Create";
                if (AlgoStrategies.ToUpper() == "CASHARB")
                {
                    // Qty becomes both the remaining and the actual quantity of the cash-arb pair.
                    CA_OIRemainQty = Qty;
                    CA_ActualQty = CA_OIRemainQty;

                    // The OMS ID labels follow SnapShot_1.Side. Any value other than BUY, ignoring
                    // case, makes SnapShot_1 the sell leg and SnapShot_2 the buy leg.
                    if (SnapShot_1.Side.ToUpper() == "BUY")
                    {
                        lblBuyOMSID.Text = SnapShot_1.OIB_ID.ToString();
                        lblSellOMSID.Text = SnapShot_2.OIB_ID.ToString();
                    }
                    else
                    {
                        lblBuyOMSID.Text = SnapShot_2.OIB_ID.ToString();
                        lblSellOMSID.Text = SnapShot_1.OIB_ID.ToString();
                    }

                    // The cash leg is the snapshot whose InstrumentType is EQUITY. If SnapShot_1
                    // is not EQUITY, it is taken as the future and SnapShot_2 as the cash leg,
                    // whatever SnapShot_2 actually holds.
                    if (SnapShot_1.InstrumentType.ToUpper() == "EQUITY")
                    {
                        CA_OINumCash = SnapShot_1.OIB_ID; CA_OINumFut = SnapShot_2.OIB_ID;
                        CA_SymbolIDCash = SnapShot_1.SecurityId; CA_SymbolIDFut = SnapShot_2.SecurityId;
                        CA_ClientIDCash = SnapShot_1.OIB_CLIENT_ID; CA_ClientIDFut = SnapShot_2.OIB_CLIENT_ID;
                        // The side is normalised so that anything other than BUY, ignoring case,
                        // is stored as SELL.
                        CA_SideCash = SnapShot_1.Side.ToUpper() == "BUY" ? "BUY" : "SELL";
                        CA_SideFut = SnapShot_2.Side.ToUpper() == "BUY" ? "BUY" : "SELL";
                        // Source must parse as an Int16. A non-numeric value throws here, and
                        // every field assigned after this point keeps its old value.
                        CA_HandleInstCash = Convert.ToInt16(SnapShot_1.Source);
                        CA_HandleInstFut = Convert.ToInt16(SnapShot_2.Source);
                        CA_OrderTypeCash = SnapShot_1.OrderType; CA_OrderTypeFut = SnapShot_2.OrderType;
                        // Instrument type, tick size and the SEM lookup all use the future leg.
                        // GetAlgoDataFromSEM writes freeze quantity, price range and lot size back
                        // through its ref parameters into form fields.
                        lsInstrument = SnapShot_2.InstrumentType.ToString();
                        ldTickSize = clsBALCommon.gobjclsAlgo.GetAlgoTick(SnapShot_2.NSELTP.ToString());
                        clsBALCommon.gobjclsAlgo.GetAlgoDataFromSEM(CA_SymbolIDFut, lsInstrument, "NSE", ref ldFreezeQty, ref lsPriceRange, ref ldMktLotSize);
                        // The symbol comes from the cash leg, while exchange and expiry come from
                        // the future leg.
                        txtSymbol.Text = SnapShot_1.SecurityName.ToString();
                        txtExchange.Text = SnapShot_2.Exchange.ToString();
                        txtExpiry.Text = SnapShot_2.ExpiryDate.ToString();
                    }
                    else
                    {
                        CA_OINumCash = SnapShot_2.OIB_ID; CA_OINumFut = SnapShot_1.OIB_ID;
                        CA_SymbolIDCash = SnapShot_2.SecurityId; CA_SymbolIDFut = SnapShot_1.SecurityId;
                        CA_ClientIDCash = SnapShot_2.OIB_CLIENT_ID; CA_ClientIDFut = SnapShot_1.OIB_CLIENT_ID;
                        CA_SideCash = SnapShot_2.Side.ToUpper() == "BUY" ? "BUY" : "SELL";
                        CA_SideFut = SnapShot_1.Side.ToUpper() == "BUY" ? "BUY" : "SELL";
                        CA_HandleInstCash = Convert.ToInt16(SnapShot_2.Source);
                        CA_HandleInstFut = Convert.ToInt16(SnapShot_1.Source);
                        CA_OrderTypeCash = SnapShot_2.OrderType; CA_OrderTypeFut = SnapShot_1.OrderType;
                        lsInstrument = SnapShot_1.InstrumentType.ToString();
                        ldTickSize = clsBALCommon.gobjclsAlgo.GetAlgoTick(SnapShot_1.NSELTP.ToString());
                        clsBALCommon.gobjclsAlgo.GetAlgoDataFromSEM(CA_SymbolIDFut, lsInstrument, "NSE", ref ldFreezeQty, ref lsPriceRange, ref ldMktLotSize);

                        txtSymbol.Text = SnapShot_2.SecurityName.ToString();
                        txtExchange.Text = SnapShot_1.Exchange.ToString();
                        txtExpiry.Text = SnapShot_1.ExpiryDate.ToString();
                    }

                    // The caption shows the fresh or reverse cash-arb text, chosen by the cash
                    // leg's side.
                    if (CA_SideCash.ToUpper() == "BUY")
                    {
                        lblAlgoOrderCreator.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_FreshCashArb");
                    }
                    else
                    {
                        lblAlgoOrderCreator.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_ReverseCashArb");
                    }
                    // The quantity is converted to whole lots with Convert.ToInt32, which rounds
                    // to nearest-even rather than truncating. With lot 500: Qty 1250 gives 2.5,
                    // rounds to 2, and shows 1000; Qty 1300 gives 2.6, rounds to 3, and shows
                    // 1500. A lot size of zero makes the division non-finite, and the conversion
                    // then throws.
                    txtTotalQty.Text = Convert.ToString((Convert.ToInt32(CA_OIRemainQty / ldMktLotSize)) * ldMktLotSize);
                }
                else if (AlgoStrategies.ToUpper() == "ROLLOVER")
                {
                    // For rollover, SnapShot_1 is the buy leg when its Side is BUY; otherwise the
                    // roles are swapped in the else branch below.
                    if (SnapShot_1.Side.ToUpper() == "BUY")
                    {
                        lblROBuyOMSID.Text = SnapShot_1.OIB_ID.ToString();
                        lblROSellOMSID.Text = SnapShot_2.OIB_ID.ToString();

                        // Both legs start from the same Qty, which is kept as both remaining and
                        // actual quantity.
                        RO_OIRemainQtyBuy = Qty;
                        RO_OIRemainQtySell = Qty;
                        RO_ActualQtyBuy = RO_OIRemainQtyBuy;
                        RO_ActualQtySell = RO_OIRemainQtySell;
                        RO_OINumBuy = SnapShot_1.OIB_ID;
                        RO_OINumSell = SnapShot_2.OIB_ID;
                        RO_SymbolIDBuy = SnapShot_1.SecurityId; RO_SymbolIDSell = SnapShot_2.SecurityId;
                        RO_ClientIDBuy = SnapShot_1.OIB_CLIENT_ID; RO_ClientIDSell = SnapShot_2.OIB_CLIENT_ID;
                        RO_HandleInstBuy = Convert.ToInt16(SnapShot_1.Source); RO_HandleInstSell = Convert.ToInt16(SnapShot_2.Source);
                        RO_OrderTypeBuy = SnapShot_1.OrderType; RO_OrderTypeSell = SnapShot_2.OrderType;
                        // Instrument type and tick size come from the buy leg. The lot size is
                        // looked up for each leg, and the second call overwrites ldFreezeQty and
                        // lsPriceRange, so those end up holding the sell leg's values.
                        lsInstrument = SnapShot_1.InstrumentType.ToString();
                        ldTickSize = clsBALCommon.gobjclsAlgo.GetAlgoTick(SnapShot_1.NSELTP.ToString());
                        clsBALCommon.gobjclsAlgo.GetAlgoDataFromSEM(RO_SymbolIDBuy, lsInstrument, "NSE", ref ldFreezeQty, ref lsPriceRange, ref ldMktLotSizeBuy);
                        clsBALCommon.gobjclsAlgo.GetAlgoDataFromSEM(RO_SymbolIDSell, lsInstrument, "NSE", ref ldFreezeQty, ref lsPriceRange, ref ldMktLotSizeSell);
                        // When both lot sizes are equal, both remaining quantities are set to the
                        // smaller of the two so the legs stay matched.
                        if (ldMktLotSizeBuy == ldMktLotSizeSell)
                        {
                            RO_OIRemainQtyBuy = RO_OIRemainQtyBuy < RO_OIRemainQtySell ? RO_OIRemainQtyBuy : RO_OIRemainQtySell;
                            RO_OIRemainQtySell = RO_OIRemainQtyBuy;
                        }
                        txtROSymbol.Text = SnapShot_1.SecurityName.ToString();
                        txtROExchange.Text = SnapShot_1.Exchange.ToString();
                        txtBuyExpiry.Text = SnapShot_1.ExpiryDate.ToString();
                        txtSellExpiry.Text = SnapShot_2.ExpiryDate.ToString();
                        txtROTotalQtyBuy.Text = RO_OIRemainQtyBuy.ToString();
                        txtROTotalQtySell.Text = RO_OIRemainQtySell.ToString();

                        // Both expiries are parsed with Convert.ToDateTime under the current
                        // culture. The roll is long only when the buy expiry is strictly later, so
                        // equal expiries count as a short roll. RO_LongRoll is read later by
                        // SetAlgoRecreateFormControls.
                        if (Convert.ToDateTime(SnapShot_1.ExpiryDate) > Convert.ToDateTime(SnapShot_2.ExpiryDate))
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
                        // This mirrors the branch above with SnapShot_2 as the buy leg and
                        // SnapShot_1 as the sell leg.
                        lblROBuyOMSID.Text = SnapShot_2.OIB_ID.ToString();
                        lblROSellOMSID.Text = SnapShot_1.OIB_ID.ToString();

                        RO_OIRemainQtyBuy = Qty;
                        RO_OIRemainQtySell = Qty;
                        RO_ActualQtyBuy = RO_OIRemainQtyBuy;
                        RO_ActualQtySell = RO_OIRemainQtySell;
                        RO_OINumBuy = SnapShot_2.OIB_ID;
                        RO_OINumSell = SnapShot_1.OIB_ID;
                        RO_SymbolIDBuy = SnapShot_2.SecurityId; RO_SymbolIDSell = SnapShot_1.SecurityId;
                        RO_ClientIDBuy = SnapShot_2.OIB_CLIENT_ID; RO_ClientIDSell = SnapShot_1.OIB_CLIENT_ID;
                        RO_HandleInstBuy = Convert.ToInt16(SnapShot_2.Source); RO_HandleInstSell = Convert.ToInt16(SnapShot_1.Source);
                        RO_OrderTypeBuy = SnapShot_2.OrderType; RO_OrderTypeSell = SnapShot_1.OrderType;
                        lsInstrument = SnapShot_2.InstrumentType.ToString();
                        ldTickSize = clsBALCommon.gobjclsAlgo.GetAlgoTick(SnapShot_2.NSELTP.ToString());
                        clsBALCommon.gobjclsAlgo.GetAlgoDataFromSEM(RO_SymbolIDBuy, lsInstrument, "NSE", ref ldFreezeQty, ref lsPriceRange, ref ldMktLotSizeBuy);
                        clsBALCommon.gobjclsAlgo.GetAlgoDataFromSEM(RO_SymbolIDSell, lsInstrument, "NSE", ref ldFreezeQty, ref lsPriceRange, ref ldMktLotSizeSell);

                        // As above, equal lot sizes force both legs to the smaller remaining
                        // quantity.
                        if (ldMktLotSizeBuy == ldMktLotSizeSell)
                        {
                            RO_OIRemainQtyBuy = RO_OIRemainQtyBuy < RO_OIRemainQtySell ? RO_OIRemainQtyBuy : RO_OIRemainQtySell;
                            RO_OIRemainQtySell = RO_OIRemainQtyBuy;
                        }
                        txtROSymbol.Text = SnapShot_2.SecurityName.ToString();
                        txtROExchange.Text = SnapShot_2.Exchange.ToString();
                        txtBuyExpiry.Text = SnapShot_2.ExpiryDate.ToString();
                        txtSellExpiry.Text = SnapShot_1.ExpiryDate.ToString();
                        txtROTotalQtyBuy.Text = RO_OIRemainQtyBuy.ToString();
                        txtROTotalQtySell.Text = RO_OIRemainQtySell.ToString();

                        // Same roll rule as above: long only when the buy leg (here SnapShot_2)
                        // expires strictly later.
                        if (Convert.ToDateTime(SnapShot_2.ExpiryDate) > Convert.ToDateTime(SnapShot_1.ExpiryDate))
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
                // The parameter string must be stored before the call below, because
                // SetAlgoRecreateFormControls reads lsParameter rather than taking an argument.
                lsParameter = AlgoParameter;
                SetAlgoRecreateFormControls();
            }
            catch (Exception ex)
            {
                // The failure is logged and not rethrown, so the form may be left partly filled.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Report, "frmAlgoCashFutureArbitrage", "PopulateDataForRecreation", ex, "", clsConstantsEnums.EnumCriticality.ECriticalError, clsConstantsEnums.EnumRespOutputColor.VBBlack, "", clsConstantsEnums.EnumRequestType.AlgoRecreation);
            }
        }

        /// <summary>
        /// Splits lsParameter on ';' into fields shaped like name:value, and takes index 1 after
        /// splitting a field on ':'. A value that itself contains ':' therefore keeps only its
        /// first part. Too few fields throws IndexOutOfRangeException, which the catch below logs.
        /// </summary>
        public void SetAlgoRecreateFormControls()
        {
            try
            {
                string[] ParamArray; string[] Strngcnvt;
                string TempSttime = string.Empty; string TempEndTime = string.Empty;

                // The branch follows MultiLegStrategyType, not the AlgoStrategies argument passed
                // to PopulateDataForRecreation.
                if (MultiLegStrategyType.ToUpper() == "CASHARB")
                {

                    ParamArray = lsParameter.Split(';');
                    Strngcnvt = ParamArray[7].Split(':');
                    // The start time is assembled from fields 7, 8 and 9. Each AlgoTime result
                    // feeds into the next call: mode 0 starts the string and mode 1 extends it.
                    // Fields 10 to 12 build the end time the same way.
                    TempSttime = AlgoTime(0, TempSttime, Strngcnvt[1]);
                    Strngcnvt = ParamArray[8].Split(':');
                    TempSttime = AlgoTime(1, TempSttime, Strngcnvt[1]);
                    Strngcnvt = ParamArray[9].Split(':');
                    TempSttime = AlgoTime(1, TempSttime, Strngcnvt[1]);
                    Strngcnvt = ParamArray[10].Split(':');
                    TempEndTime = AlgoTime(0, TempEndTime, Strngcnvt[1]);
                    Strngcnvt = ParamArray[11].Split(':');
                    TempEndTime = AlgoTime(1, TempEndTime, Strngcnvt[1]);
                    Strngcnvt = ParamArray[12].Split(':');
                    TempEndTime = AlgoTime(1, TempEndTime, Strngcnvt[1]);

                    dtStartTime.Text = TempSttime.ToString();
                    dtEndTime.Text = TempEndTime.ToString();


                    Strngcnvt = ParamArray[5].Split(':');
                    // This is an exact, case-sensitive match; any other text selects the second
                    // entry.
                    if (Strngcnvt[1] == "Yield(BPS)") cboTargetDiffType.SelectedIndex = 0;
                    else cboTargetDiffType.SelectedIndex = 1;

                    Strngcnvt = ParamArray[17].Split(':');
                    // An exact match on Absolute selects the first entry; anything else selects
                    // the second.
                    if (Strngcnvt[1] == "Absolute") cboQtyCap.SelectedIndex = 0;
                    else cboQtyCap.SelectedIndex = 1;

                    Strngcnvt = ParamArray[22].Split(':');
                    // Only the literal True selects the first algo-process entry.
                    if (Strngcnvt[1] == "True") cboAlgoProcess.SelectedIndex = 0;
                    else cboAlgoProcess.SelectedIndex = 1;

                    Strngcnvt = ParamArray[21].Split(':');
                    txtFactorofLeg2Per.Text = Strngcnvt[1];

                    Strngcnvt = ParamArray[19].Split(':');
                    if (Strngcnvt[1] == "True") chkStrictPriceDiff.Checked = true;
                    else chkStrictPriceDiff.Checked = false;

                    Strngcnvt = ParamArray[18].Split(':');
                    txtCapValue.Text = Strngcnvt[1];

                    Strngcnvt = ParamArray[14].Split(':');
                    txtMaxOrderQty.Text = Strngcnvt[1];

                    Strngcnvt = ParamArray[6].Split(':');
                    txtTargetPriceDiff.Text = Strngcnvt[1];

                    Strngcnvt = ParamArray[24].Split(':');
                    txtAutoAggressionMonitoringInterval.Text = Strngcnvt[1];

                    Strngcnvt = ParamArray[25].Split(':');
                    // The stored aggression level is one-based, so a value of 1 selects index 0
                    // and a value of 3 selects index 2. A non-numeric value throws.
                    cboAggressionLevel.SelectedIndex = Convert.ToInt16(Strngcnvt[1]) - 1;

                    Strngcnvt = ParamArray[26].Split(':');
                    txtTickSize.Text = Strngcnvt[1];

                    Strngcnvt = ParamArray[27].Split(':');
                    txtMinTargetPriceDiff.Text = Strngcnvt[1];

                    Strngcnvt = ParamArray[28].Split(':');
                    txtVisibleCashQty.Text = Strngcnvt[1];

                    Strngcnvt = ParamArray[29].Split(':');
                    txtWaitTime.Text = Strngcnvt[1];

                    Strngcnvt = ParamArray[30].Split(':');
                    txtThresholdQty.Text = Strngcnvt[1];

                    Strngcnvt = ParamArray[31].Split(':');
                    // The cash-arb layout needs at least 32 fields, since index 31 is the highest
                    // one read.
                    txtMktProtPct.Text = Strngcnvt[1];
                }
                else if (MultiLegStrategyType.ToUpper() == "ROLLOVER")
                {
                    // Rollover uses its own field positions: start time from fields 5 to 7 and end
                    // time from fields 8 to 10.
                    ParamArray = lsParameter.Split(';');
                    Strngcnvt = ParamArray[5].Split(':');
                    TempSttime = AlgoTime(0, TempSttime, Strngcnvt[1]);
                    Strngcnvt = ParamArray[6].Split(':');
                    TempSttime = AlgoTime(1, TempSttime, Strngcnvt[1]);
                    Strngcnvt = ParamArray[7].Split(':');
                    TempSttime = AlgoTime(1, TempSttime, Strngcnvt[1]);
                    Strngcnvt = ParamArray[8].Split(':');
                    TempEndTime = AlgoTime(0, TempEndTime, Strngcnvt[1]);
                    Strngcnvt = ParamArray[9].Split(':');
                    TempEndTime = AlgoTime(1, TempEndTime, Strngcnvt[1]);
                    Strngcnvt = ParamArray[10].Split(':');
                    TempEndTime = AlgoTime(1, TempEndTime, Strngcnvt[1]);

                    dtRollOverStartTime.Text = TempSttime.ToString();
                    dtRollOverEndTime.Text = TempEndTime.ToString();


                    Strngcnvt = ParamArray[3].Split(':');
                    if (Strngcnvt[1] == "Yield(BPS)") cboROTargetDiffType.SelectedIndex = 0;
                    else cboROTargetDiffType.SelectedIndex = 1;

                    Strngcnvt = ParamArray[12].Split(':');
                    if (Strngcnvt[1] == "Absolute") cboROQtyCap.SelectedIndex = 0;
                    else cboROQtyCap.SelectedIndex = 1;

                    Strngcnvt = ParamArray[25].Split(':');
                    if (Strngcnvt[1] == "True") cboROAlgoProcess.SelectedIndex = 0;
                    else cboROAlgoProcess.SelectedIndex = 1;


                    Strngcnvt = ParamArray[13].Split(':');
                    // Reactive selects 0 and Proactive selects 1. Any other text selects 2, the
                    // custom setting handled further down.
                    if (Strngcnvt[1] == "Reactive") cboActionSetting.SelectedIndex = 0;
                    else if (Strngcnvt[1] == "Proactive") cboActionSetting.SelectedIndex = 1;
                    else cboActionSetting.SelectedIndex = 2;

                    Strngcnvt = ParamArray[22].Split(':');
                    txtROCapValue.Text = Strngcnvt[1];

                    // For a long roll, field 15 fills the sell maximum and field 16 the buy
                    // maximum; for a short roll they are the other way round.
                    if (RO_LongRoll == true)
                    {


                        Strngcnvt = ParamArray[15].Split(':');
                        txtROMaxOrderQtySell.Text = Strngcnvt[1];

                        Strngcnvt = ParamArray[16].Split(':');
                        txtROMaxOrderQtyBuy.Text = Strngcnvt[1];
                    }
                    else
                    {
                        Strngcnvt = ParamArray[15].Split(':');
                        txtROMaxOrderQtyBuy.Text = Strngcnvt[1];

                        Strngcnvt = ParamArray[16].Split(':');
                        txtROMaxOrderQtySell.Text = Strngcnvt[1];
                    }

                    Strngcnvt = ParamArray[23].Split(':');
                    if (Strngcnvt[1] == "True") chkROStrictPriceDiff.Checked = true;
                    else chkROStrictPriceDiff.Checked = false;

                    Strngcnvt = ParamArray[27].Split(':');
                    if (RO_LongRoll == true)
                    {
                        // For a long roll the stored minimum difference is shown with its sign
                        // flipped, so 2.5 is displayed as -2.5.
                        txtROMinTargetPriceDiff.Text = Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(Strngcnvt[1]) * -1);
                    }
                    else
                    {
                        txtROMinTargetPriceDiff.Text = Strngcnvt[1];
                    }

                    Strngcnvt = ParamArray[28].Split(':');
                    txtROAutoAggressionMonitoringInterval.Text = Strngcnvt[1];

                    Strngcnvt = ParamArray[29].Split(':');
                    cboROAggressionLevel.SelectedIndex = Convert.ToInt16(Strngcnvt[1]) - 1;

                    Strngcnvt = ParamArray[30].Split(':');
                    txtROTickSize.Text = Strngcnvt[1];

                    Strngcnvt = ParamArray[31].Split(':');
                    txtROFactorofLeg2Per.Text = Strngcnvt[1];

                    Strngcnvt = ParamArray[18].Split(':');
                    if (Strngcnvt[1] == "True") chkRollOverTime.Checked = true;
                    else chkRollOverTime.Checked = false;

                    Strngcnvt = ParamArray[4].Split(':');

                    if (RO_LongRoll == true)
                    {
                        // The target difference is negated the same way for a long roll, so 4 is
                        // displayed as -4.
                        txtROTargetPriceDiff.Text = Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(Strngcnvt[1]) * -1);
                    }
                    else
                    {
                        txtROTargetPriceDiff.Text = Strngcnvt[1];
                    }

                    // Field 14 is read only for the custom action setting. For the other two
                    // settings the text box is disabled and keeps whatever text it already had.
                    if (cboActionSetting.SelectedIndex == 2)
                    {
                        Strngcnvt = ParamArray[14].Split(':');
                        txtActionSetting.Text = Strngcnvt[1];
                        txtActionSetting.Enabled = true;
                    }
                    else txtActionSetting.Enabled = false;

                    // The rollover layout needs at least 39 fields, since index 38 is the highest
                    // one read.
                    Strngcnvt = ParamArray[36].Split(':');
                    txtROWaitTime.Text = Strngcnvt[1];

                    Strngcnvt = ParamArray[38].Split(':');
                    txtROMktProtPct.Text = Strngcnvt[1];

                }
                return;

            }
            catch (Exception ex)
            {
                // Parse failures are logged and the controls filled so far keep their new values.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Report, "frmAlgoCashFutureArbitrage", "SetAlgoFormControls", ex, "", clsConstantsEnums.EnumCriticality.ECriticalError, clsConstantsEnums.EnumRespOutputColor.VBBlack, "", clsConstantsEnums.EnumRequestType.AlgoRecreation);
            }
        }
        #endregion

        #region Other Methods
        /// <summary>
        /// Returns false only when the form and every listed group and control are enabled. Any
        /// single disabled control, or an exception while checking, returns true.
        /// </summary>
        public bool IsFormDisabled()
        {
            try
            {
                if (Enabled == true && btnCreate.Enabled == true && gbTime.Enabled == true && gbMandatory.Enabled == true && chkNonMandatory.Enabled == true && gbRollOverTime.Enabled == true && gbRollOver.Enabled == true && gbCashArb.Enabled == true && gbROMandatory.Enabled == true)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Report, "frmAlgoCashFutureArbitrage", "DisableFormControls", ex, "", clsConstantsEnums.EnumCriticality.ECriticalError, clsConstantsEnums.EnumRespOutputColor.VBBlack, "", clsConstantsEnums.EnumRequestType.AlgoRecreation);
                return true;
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Runs when the socket layer reports an algo reject. If called from another thread, it
        /// re-enters itself through a blocking Invoke and returns, so the body always runs on the
        /// UI thread.
        /// </summary>
        private void mobjSocketLayer_TC_INT_ALGO_REJECT_Received(byte[] data)
        {

            if (InvokeRequired)
            {
                //Using Delegate to make it Thread Safe
                Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_ALGO_REJECT_Received), new object[] { data });
                return;
            }

            try
            {
                ALGO_ORD_ENTRY_RESP lobjResp;
                lobjResp = default(ALGO_ORD_ENTRY_RESP);
                // The raw bytes are mapped onto the response structure, and Twiddle is applied
                // before any field is read.
                lobjResp = StructureFactory<ALGO_ORD_ENTRY_RESP>.GetStructure(data);
                lobjResp.Twiddle();

                short TCType = 0;
                string tmpString = string.Empty;
                TCType = lobjResp.RespHeader.MsgCode;
                // Code -8086 means a rejection and -8087 a modification rejection. Any other code
                // leaves the prefix empty, so the message starts with ",Reason for Rejection".
                if (TCType == -8086)
                {
                    tmpString = "Algo Rejection";
                }
                else if (TCType == -8087)
                {

                    tmpString = "Algo Modification Rejection";
                }
                lblErrorMsg.Text = tmpString + ",Reason for Rejection: " + clsBALCommon.gobjclsFunction.getString(lobjResp.ErrorMessage);
                clsBALCommon.gobjclsSystemMessages.SendAlgoSystemMessage(tmpString + ",Reason for Rejection: " + clsBALCommon.gobjclsFunction.getString(lobjResp.ErrorMessage));
                // The form controls are re-enabled so the user can edit and submit again.
                EnableFormControls();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Report, "frmAlgoCashFutureArbitrage", "mobjSocketLayer_TC_INT_ALGO_REJECT_Received", ex, "", clsConstantsEnums.EnumCriticality.ECriticalError, clsConstantsEnums.EnumRespOutputColor.VBBlack, "", clsConstantsEnums.EnumRequestType.AlgoRecreation);
            }
        }

        /// <summary>
        /// Handles the internal reject. It uses the same thread hop as the handler above, then also
        /// updates shared state and the blotter.
        /// </summary>
        private void mobjSocketLayer_TC_INT_ALGO_INTERNAL_REJECT_Received(byte[] data)
        {
            if (InvokeRequired)
            {
                //Using Delegate to make it Thread Safe
                Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_ALGO_INTERNAL_REJECT_Received), new object[] { data });
                return;
            }

            try
            {
                short TCType = 0;
                string tmpString = string.Empty;
                ALGO_ORD_ENTRY_RESP lobjResp;
                lobjResp = default(ALGO_ORD_ENTRY_RESP);
                lobjResp = StructureFactory<ALGO_ORD_ENTRY_RESP>.GetStructure(data);
                lobjResp.Twiddle();

                // The internal OI number, child OIB number and ML order number are logged with the
                // reason before the UI is touched.
                clsBALCommon.gobjclsFunction.LogAlgoInformation(clsConstantsEnums.EnumAlgoType.INT, clsConstantsEnums.EnumAlgoMessageType.SendingALgoOrderReject, lobjResp.SubAlgoOrdEntry.fIntOINum.ToString() + "," + lobjResp.SubAlgoOrdEntry.fChildOIBNum.ToString() + "," + lobjResp.fMLOrderNum.ToString() + " Reason - " + clsBALCommon.gobjclsFunction.getString(lobjResp.ErrorMessage));

                TCType = lobjResp.RespHeader.MsgCode;

                // These are shared static flags: the reject is marked as received and the general
                // request flag is cleared.
                clsVariables.RejReceive = true;
                clsVariables.AlgoReqFlag = false;
                // Only leg 1 or leg 2 clears its own flag; any other leg number leaves both
                // per-leg flags unchanged.
                if (lobjResp.iLegNo == 1)
                {
                    clsVariables.AlgoReqFlag1 = false;
                }
                if (lobjResp.iLegNo == 2)
                {
                    clsVariables.AlgoReqFlag2 = false;
                }

                if (TCType == -8086)
                {
                    tmpString = "Algo Rejection";
                }
                else if (TCType == -8087)
                {

                    tmpString = "Algo Modification Rejection";
                }
                lblErrorMsg.Text = tmpString + ",Reason for Rejection: " + clsBALCommon.gobjclsFunction.getString(lobjResp.ErrorMessage);
                clsBALCommon.gobjclsSystemMessages.SendAlgoSystemMessage(tmpString + ",Reason for Rejection: " + clsBALCommon.gobjclsFunction.getString(lobjResp.ErrorMessage));
                EnableFormControls();
                // The blotter is updated only if its form exists, passing false and 0.0 for this
                // order's internal OI number.
                if (clsMain.gobjFrmMdi.gobjfrmBlotter != null) clsMain.gobjFrmMdi.gobjfrmBlotter.UpdateAlgoStatusOnBlotter(lobjResp.SubAlgoOrdEntry.fIntOINum, false, 0.0);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Report, "frmAlgoCashFutureArbitrage", "mobjSocketLayer_TC_INT_ALGO_INTERNAL_REJECT_Received", ex, "", clsConstantsEnums.EnumCriticality.ECriticalError, clsConstantsEnums.EnumRespOutputColor.VBBlack, "", clsConstantsEnums.EnumRequestType.AlgoRecreation);
            }
        }
        #endregion
        #region Private Methods

        /// <summary>
        /// Detaches both reject handlers. Removing a new delegate that wraps the same method on
        /// this form matches the subscribed one; removing a handler that was never added does
        /// nothing. A null socket layer throws on the first line, and that exception is logged.
        /// </summary>
        private void UnSubscribeEvents()
        {
            try
            {
                mobjSocketLayer.TC_INT_ALGO_REJECT_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_ALGO_REJECT_Received);
                mobjSocketLayer.TC_INT_ALGO_INTERNAL_REJECT_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_ALGO_INTERNAL_REJECT_Received);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Report, "frmAlgoCashFutureArbitrage", "UnSubscribeEvents", ex, "", clsConstantsEnums.EnumCriticality.ECriticalError, clsConstantsEnums.EnumRespOutputColor.VBBlack, "", clsConstantsEnums.EnumRequestType.AlgoRecreation);
            }
        }
        #endregion

    }
}
