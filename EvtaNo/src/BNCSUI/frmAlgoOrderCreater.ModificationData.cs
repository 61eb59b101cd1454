/*
 * Fills the algo order form in one of two modes and handles closing it. For modifying an existing
 * algo order, PopulateDataForModification reads the stored order rows and the blotter snapshot. It
 * decodes a semicolon-separated list of key:value parameters at fixed positions for each strategy,
 * fills the controls, derives disclosed-quantity ratios, and then locks controls based on the
 * market time and on who is logged in. For creating an order, PopulateData fills the same shared
 * fields (OINumber, ClientId, OIRemainQty, MaxDQQtyPer and others) from a snapshot and the
 * available quantity. The create button's caption records which mode the form is in, and
 * UnloadForm closes the form and detaches it from the MDI parent when it was opened for a FIX algo
 * order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmAlgoOrderCreater : Form
    {
        #region Population for Modification

        /// <summary>
        /// Reloads an existing algo order into the form for editing. Row 0 of dtOIDetails supplies
        /// most values, and a second row is read only when the order spans both exchanges. The
        /// method expects at least one row and has no catch, so an empty table or a short parameter
        /// list throws to the caller.
        /// </summary>
        public void PopulateDataForModification(BlotterSnapShot blotterSnapShot, System.Data.DataTable dtOIDetails, string AlgoStrategies)
        {
            // IsAll marks an order split over both exchanges. Despite their names, qtyNSE holds
            // row 0's quantity and qtyBSE holds row 1's; they are matched to exchanges only when
            // the quantity boxes are filled further down.
            bool IsAll = false;
            double qtyNSE = 0, qtyBSE = 0;
            string parameterString = string.Empty;

            // Only these four strategy names do anything; any other value leaves the form
            // untouched.
            if (AlgoStrategies == "POV" || AlgoStrategies == "TWAP" || AlgoStrategies == "VWAP" || AlgoStrategies == "ICEBERG")
            {
                // The two-row "all exchanges" case applies only when row 0's indicator is
                // something other than "0". Two rows with indicator "0", or any other row count,
                // leave both child numbers as they were.
                if (dtOIDetails.Rows.Count == 2 && dtOIDetails.Rows[0]["AO_EXCH_ALL_IND"].ToString() != "0")
                {
                    IsAll = true;
                    qtyNSE = clsMain.gobjclsFunction.ConvertToDouble(dtOIDetails.Rows[0]["AO_TOTAL_QTY"].ToString());

                    // Each row's child order number goes to the NSE or BSE field according to that
                    // row's own exchange ID, not its position in the table.
                    if ((dtOIDetails.Rows[0]["AO_EXCH_ID"].ToString() == "NSE"))
                        ChildOIBNumNSE = clsMain.gobjclsFunction.ConvertToDouble((dtOIDetails.Rows[0]["AO_CHILD_OIB_NUM"].ToString()));
                    else
                        ChildOIBNumBSE = clsMain.gobjclsFunction.ConvertToDouble((dtOIDetails.Rows[0]["AO_CHILD_OIB_NUM"].ToString()));

                    qtyBSE = clsMain.gobjclsFunction.ConvertToDouble(dtOIDetails.Rows[1]["AO_TOTAL_QTY"].ToString());
                    if ((dtOIDetails.Rows[1]["AO_EXCH_ID"].ToString() == "NSE"))
                        ChildOIBNumNSE = clsMain.gobjclsFunction.ConvertToDouble((dtOIDetails.Rows[1]["AO_CHILD_OIB_NUM"].ToString()));
                    else
                        ChildOIBNumBSE = clsMain.gobjclsFunction.ConvertToDouble((dtOIDetails.Rows[1]["AO_CHILD_OIB_NUM"].ToString()));
                }
                else if(dtOIDetails.Rows.Count == 1)
                {
                    // With one row, the exchange that is not used gets a child number of 0.
                    if ((dtOIDetails.Rows[0]["AO_EXCH_ID"].ToString() == "NSE"))
                    {
                        ChildOIBNumNSE = clsMain.gobjclsFunction.ConvertToDouble((dtOIDetails.Rows[0]["AO_CHILD_OIB_NUM"].ToString()));
                        ChildOIBNumBSE = 0;
                    }
                    else
                    {
                        ChildOIBNumNSE = 0;
                        ChildOIBNumBSE = clsMain.gobjclsFunction.ConvertToDouble((dtOIDetails.Rows[0]["AO_CHILD_OIB_NUM"].ToString()));
                    }
                }
                // A null ClordId keeps whatever the OMS ID box already shows.
                if (blotterSnapShot.ClordId != null)
                {
                    txtOMSId.Text = blotterSnapShot.ClordId;
                }
                txtSymbol.Text = blotterSnapShot.SecurityName;
                Symbol = blotterSnapShot.SecurityId;
                txtInst.Text = blotterSnapShot.InstrumentType;
                // LimitPrice keeps the snapshot price as text; the visible limit price box is
                // filled from the stored row further down.
                LimitPrice = Convert.ToString(blotterSnapShot.Price);
                if (blotterSnapShot.OIB_CLIENT_ID != null)
                {
                    ClientId = blotterSnapShot.OIB_CLIENT_ID;
                }
                NSEAskPrice = blotterSnapShot.NSEBuyPrice;
                // The order number, handling instruction and side all come from row 0, which in
                // the two-row case covers both exchanges.
                OINumber = clsMain.gobjclsFunction.ConvertToDouble(dtOIDetails.Rows[0]["AO_OIB_NUM"].ToString());
                HandleInst = dtOIDetails.Rows[0]["AO_HANDLINST"].ToString();
                // Any side code other than "B" is shown as SELL.
                txtSide.Text = (dtOIDetails.Rows[0]["AO_SIDE"].ToString() == "B") ? "BUY" : "SELL";

                // The exchange combo ends up with exactly one entry, "ALL" or row 0's exchange,
                // which is selected and then locked because the exchange cannot change during
                // modification.
                if (IsAll)
                {
                    cboExchange.Items.Clear();
                    cboExchange.Items.Add("ALL");
                }
                else
                {
                    cboExchange.Items.Clear();
                    cboExchange.Items.Add(dtOIDetails.Rows[0]["AO_EXCH_ID"].ToString());
                }
                cboExchange.SelectedIndex = 0;
                cboExchange.Enabled = false;

                // The ampersand makes M the Alt-key mnemonic. PopulateData tests this caption to
                // tell create mode from modify mode.
                btnCreate.Text = "&Modify";
                // SEM data and the strategy-specific control layout are loaded before any strategy
                // field is filled from the stored parameters.
                GetAlgoDataFromSEM(Symbol);
                SetAlgoFormControls(AlgoStrategies);
                if (IsAll)
                {
                    // For a split order, the total is the sum of both rows; for example, 300 + 200
                    // gives 500.
                    double qty = qtyNSE + qtyBSE;
                    ActualQty = qty;
                    txtTotalQty.Text = qty.ToString();
                    gbExchangeAll.Enabled = true;
                    gbExchangeAll.Visible = true;
                    // If row 0 is NSE, the boxes receive row 0 and row 1 in order; otherwise they
                    // are swapped. Either way, each box shows the quantity of the row carrying
                    // that exchange, for example NSE 300 and BSE 200 whatever the row order.
                    if((dtOIDetails.Rows[0]["AO_EXCH_ID"].ToString() == "NSE"))
                    {
                        txtNSEQty.Text = qtyNSE.ToString();
                        txtBSEQty.Text = qtyBSE.ToString();
                    }
                    else
                    {
                        txtNSEQty.Text = qtyBSE.ToString();
                        txtBSEQty.Text = qtyNSE.ToString();
                    }
                }
                else
                {
                    ActualQty = clsMain.gobjclsFunction.ConvertToDouble(dtOIDetails.Rows[0]["AO_TOTAL_QTY"].ToString());
                    txtTotalQty.Text = dtOIDetails.Rows[0]["AO_TOTAL_QTY"].ToString();
                }
                // The remaining quantity comes from the order blotter for this order number, not
                // from the stored rows.
                OIRemainQty = clsMain.gobjclsorderBlotter.GetOIAvailQuantity(OINumber);
                OIOrderType = blotterSnapShot.OrderType;
                // Order type code "2" takes the limit-price path and restores the stored limit
                // price; any other code selects the second entry and shows "MKT". The item-count
                // guards avoid an out-of-range selection when the combo has too few entries.
                if (dtOIDetails.Rows[0]["AO_ORD_TYPE"].ToString() == "2")
                {
                    if (cboOrderType.Items.Count > 0)
                    {
                        cboOrderType.SelectedIndex = 0;
                    }
                    // The order type can still be changed unless the snapshot says LIMIT.
                    if (blotterSnapShot.OrderType == "LIMIT")
                    {
                        cboOrderType.Enabled = false;
                    }
                    txtLimitPrice.Text = dtOIDetails.Rows[0]["AO_LMT_PRICE"].ToString();
                }
                else
                {
                    if (cboOrderType.Items.Count > 1)
                    {
                        cboOrderType.SelectedIndex = 1;
                    }
                    txtLimitPrice.Text = "MKT";
                }
                // The parameters are stored over two columns and joined before parsing; the joined
                // text is also kept unchanged in AlgoOriginalString.
                parameterString = dtOIDetails.Rows[0]["AO_PARAMETER1"].ToString() + dtOIDetails.Rows[0]["AO_PARAMETER2"].ToString();
                AlgoOriginalString = parameterString;

                // Entries are separated by ';' and each has the form key:value. Only the value
                // (index 1 after splitting on ':') is read, and entries are located purely by
                // position. That is why each strategy below uses its own fixed set of indexes, and
                // why a list that is too short or an entry without a colon throws
                // IndexOutOfRangeException.
                string[] parameterArray = parameterString.Split(';');
                // Orders that originated over FIX get red start and end time labels.
                if (dtOIDetails.Rows[0]["AO_FIX_ORIGIN"].ToString() == "Y")
                {
                    lblROStartTime.ForeColor = Color.Red;
                    lblROEndTime.ForeColor = Color.Red;
                }

                if (AlgoStrategies == "POV")
                {
                    // Any value other than FALSE, in any casing, checks rollover. Once checked,
                    // the box is locked so modification cannot switch rollover off.
                    string[] pair1 = parameterArray[17].Split(':');
                    chkRollOverTime.Checked = (pair1[1].ToUpper() == "FALSE") ? false : true;
                    if (chkRollOverTime.Checked)
                    {
                        chkRollOverTime.Enabled = false;
                    }

                    // Each time is built from three consecutive entries: positions 1–3 give the
                    // start and 4–6 give the end. The first AlgoTime call uses mode 0 with an
                    // empty seed, and the next two use mode 1 to extend the running result.
                    string[] pair = parameterArray[1].Split(':');
                    string startTime = AlgoTime(0, string.Empty, pair[1]);
                    pair = parameterArray[2].Split(':');
                    startTime = AlgoTime(1, startTime, pair[1]);
                    pair = parameterArray[3].Split(':');
                    startTime = AlgoTime(1, startTime, pair[1]);

                    string endTime = string.Empty;
                    pair = parameterArray[4].Split(':');
                    endTime = AlgoTime(0, endTime, pair[1]);
                    pair = parameterArray[5].Split(':');
                    endTime = AlgoTime(1, endTime, pair[1]);
                    pair = parameterArray[6].Split(':');
                    endTime = AlgoTime(1, endTime, pair[1]);

                    pair = parameterArray[8].Split(':');
                    txtPOVSliceInterval.Text = pair[1];

                    pair1 = parameterArray[12].Split(':');
                    // A value of "0" means randomness is off and leaves the box blank; any other
                    // value is shown as is.
                    if (pair1[1] != "0")
                    {
                        chkPOVRandomness.Checked = true;
                        txtPOVRandomness.Text = pair1[1];
                    }
                    else
                    {
                        chkPOVRandomness.Checked = false;
                        txtPOVRandomness.Text = string.Empty;
                    }

                    pair = parameterArray[22].Split(':');
                    // The stored level is one-based and the combo index is zero-based, so a value
                    // of 1 selects index 0 and a value of 3 selects index 2.
                    cboPOVRefPriceLevel.SelectedIndex = (clsMain.gobjclsFunction.ConvertToInt(pair[1])) - 1;

                    pair = parameterArray[14].Split(':');
                    // The maximum order quantity is stored in lots and shown in units; for
                    // example, 4 lots with a lot size of 25 shows 100.
                    Double maxQty = (clsMain.gobjclsFunction.ConvertToDouble(pair[1])) * MktLotSize;
                    txtPOVMaxOrderQty.Text = maxQty.ToString();

                    pair = parameterArray[15].Split(':');
                    txtPOVTargetPerVolume.Text = pair[1];

                    pair = parameterArray[16].Split(':');
                    txtPOVBulkTrdQtyToBeExcluded.Text = pair[1];

                    pair = parameterArray[21].Split(':');
                    txtPOVAggressionMonitoringInterval.Text = pair[1];

                    pair1 = parameterArray[19].Split(':');
                    // A value of TRUE in any casing selects the first aggressiveness entry;
                    // anything else selects the second.
                    if (pair1[1].ToUpper() == "TRUE")
                    {
                        cboPOVAggressiveness.SelectedIndex = 0;
                    }
                    else
                    {
                        cboPOVAggressiveness.SelectedIndex = 1;
                    }

                    // The percentage box is cleared; the ratio itself is kept in MaxDQQtyPer
                    // below.
                    txtPOVMaxOrderQtyPer.Text = string.Empty;

                    pair = parameterArray[23].Split(':');
                    txtPOVTickSize.Text = pair[1];

                    pair = parameterArray[26].Split(':');
                    txtPOVMktProtPct.Text = pair[1];

                    pair = parameterArray[27].Split(':');
                    cboPOVVolAtExch.Text = pair[1];

                    // ActualStartTime keeps the start time as loaded, separate from the editable
                    // picker.
                    ActualStartTime = startTime;
                    dtStartTime.Text = startTime;
                    dtEndTime.Text = endTime;
                    // The maximum disclosed ratio is the unit quantity divided by the total; for
                    // example, 100 / 1000 gives 0.1.
                    MaxDQQtyPer = (clsMain.gobjclsFunction.ConvertToDouble(txtPOVMaxOrderQty.Text)) / ActualQty;
                    if (dtOIDetails.Rows[0]["AO_FIX_ORIGIN"].ToString() == "Y")
                    {
                        // For FIX-origin orders, the target-volume label is also marked red.
                        lblPOVTargetPerVolume.ForeColor = Color.Red;
                    }
                }
                else if (AlgoStrategies == "VWAP")
                {
                }
                else if (AlgoStrategies == "TWAP")
                {
                    // The TWAP layout places fields at different positions from POV: rollover is
                    // at 19 and the start and end times are again at 1–6.
                    string[] pair = parameterArray[18].Split(':');
                    txtTWAPBulkTrdQtyToBeExcluded.Text = pair[1];

                    string[] pair1 = parameterArray[19].Split(':');
                    chkRollOverTime.Checked = (pair1[1].ToUpper() == "FALSE") ? false : true;
                    if (chkRollOverTime.Checked)
                    {
                        chkRollOverTime.Enabled = false;
                    }

                    pair = parameterArray[1].Split(':');
                    string startTime = AlgoTime(0, string.Empty, pair[1]);
                    pair = parameterArray[2].Split(':');
                    startTime = AlgoTime(1, startTime, pair[1]);
                    pair = parameterArray[3].Split(':');
                    startTime = AlgoTime(1, startTime, pair[1]);

                    pair = parameterArray[4].Split(':');
                    string endTime = AlgoTime(0, string.Empty, pair[1]);
                    pair = parameterArray[5].Split(':');
                    endTime = AlgoTime(1, endTime, pair[1]);
                    pair = parameterArray[6].Split(':');
                    endTime = AlgoTime(1, endTime, pair[1]);   
                     
                    pair = parameterArray[10].Split(':');
                    txtTWAPSliceInterval.Text = pair[1];

                    pair = parameterArray[12].Split(':');
                    // The aggression value is kept as raw text rather than shown in a control.
                    TWAPAggression = pair[1];

                    pair = parameterArray[15].Split(':');
                    Double maxQty = (clsMain.gobjclsFunction.ConvertToDouble(pair[1])) * MktLotSize;
                    txtTWAPMaxOrderQty.Text = maxQty.ToString();

                    string[] pair2 = parameterArray[20].Split(':');
                    txtTWAPMaxPerVolume.Text = pair2[1];

                    pair = parameterArray[23].Split(':');
                    // Only the exact lowercase text "true" selects the first price type; any other
                    // value, including other casings, selects the second.
                    if (pair[1] == "true")
                    {
                        cboTWAPRefPriceType.SelectedIndex = 0;
                    }
                    else
                    {
                        cboTWAPRefPriceType.SelectedIndex = 1;
                    }

                    pair = parameterArray[21].Split(':');
                    // The long price-level names map to the short combo captions; an unrecognised
                    // value is shown verbatim.
                    if (pair[1] == "BestPriceSame")
                    {
                        cboTWAPRefPriceLevel.Text = "BP-SS";
                    }
                    else if (pair[1] == "BestPriceSame+1")
                    {
                        cboTWAPRefPriceLevel.Text = "BP-SS+1t";
                    }
                    else if (pair[1] == "BestPriceOpp-1")
                    {
                        cboTWAPRefPriceLevel.Text = "BP-OS-1t";
                    }
                    else if (pair[1] == "BestPriceOpp")
                    {
                        cboTWAPRefPriceLevel.Text = "BP-OS";
                    }
                    else if (pair[1] == "Market")
                    {
                        cboTWAPRefPriceLevel.Text = "MKT";
                    }
                    else
                    {
                        cboTWAPRefPriceLevel.Text = pair[1];
                    }
                    txtTWAPMaxOrderQtyPer.Text = string.Empty;

                    pair = parameterArray[22].Split(':');
                    txtTWAPTickSize.Text = pair[1];

                    string[] pair3 = parameterArray[13].Split(':');
                    // A value of "0" means randomness is off and clears the box.
                    if (pair3[1] != "0")
                    {
                        chkTWAPRandomness.Checked = true;
                        txtTWAPRandomness.Text = pair3[1];
                    }
                    else
                    {
                        chkTWAPRandomness.Checked = false;
                        txtTWAPRandomness.Text = string.Empty;
                    }

                    pair = parameterArray[24].Split(':');
                    txtTWAPAggressionMonitoringInterval.Text = pair[1];

                    pair = parameterArray[27].Split(':');
                    txtTWAPMktProtPct.Text = pair[1];

                    pair = parameterArray[28].Split(':');
                    cboTWAPVolAtExch.Text = pair[1];

                    ActualStartTime = startTime;
                    dtStartTime.Text = startTime;
                    dtEndTime.Text = endTime;
                    MaxDQQtyPer = (clsMain.gobjclsFunction.ConvertToDouble(txtTWAPMaxOrderQty.Text)) / ActualQty;
                    // For FIX-origin TWAP orders, the query reads AO_PARAMETER1 from this order's
                    // highest-serial row with child number 9999 and status 'C'. The order number
                    // is written into the SQL text through ToString.
                    if (dtOIDetails.Rows[0]["AO_FIX_ORIGIN"].ToString() == "Y")
                    {
                        string selectQuery = "SELECT AO_PARAMETER1 "
                                + "from ALGO_OIB b "
                                + "where AO_OIB_NUM = " + OINumber.ToString()
                                + " and AO_CHILD_OIB_NUM=9999 "
                                + "and AO_SERIAL_NUM=(select max(AO_SERIAL_NUM) from ALGO_OIB a where a.AO_OIB_NUM = " + OINumber.ToString() + " and a.AO_CHILD_OIB_NUM=9999 and a.AO_STATUS in ('C'))";

                        System.Data.DataTable dtParameter1 = clsMain.gobjclsFunction.ExecuteReader(selectQuery);
                        if (dtParameter1 != null && dtParameter1.Rows.Count > 0)
                        {

                            // That value is split on '|' and its third piece is tested. For
                            // example, "a|b|40" turns the label red, while a third piece of 0 or
                            // 100 does not. A non-numeric third piece throws FormatException, and
                            // fewer than three pieces throws IndexOutOfRangeException.
                            string[] pairUp1 = (dtParameter1.Rows[0]["AO_PARAMETER1"].ToString()).Split('|');

                            if (pairUp1[2] != null && Convert.ToDouble(pairUp1[2]) != 0 && Convert.ToDouble(pairUp1[2]) < 100)
                            {
                                lblTWAPMaxPerVolume.ForeColor = Color.Red;
                            }
                        }
                    }
                }
                else if (AlgoStrategies == "ICEBERG")
                {
                    /// Quantity
                    string[] pair = parameterArray[1].Split(':');
                    // ICEBERG puts the quantity first, the slice interval second, the randomness
                    // flag third, the times at 4–9 and rollover at 10.
                    Double maxQty = (clsMain.gobjclsFunction.ConvertToDouble(pair[1])) * MktLotSize;
                    txtIcebergMaxOrderQty.Text = maxQty.ToString();

                    /// Time Interval
                    pair = parameterArray[2].Split(':');
                    txtIcebergSliceInterval.Text = pair[1];

                    /// Roll Over
                    pair = parameterArray[10].Split(':');
                    chkRollOverTime.Checked = (pair[1].ToUpper() == "FALSE") ? false : true;
                    if (chkRollOverTime.Checked)
                    {
                        chkRollOverTime.Enabled = false;
                    }

                    /// Start and End Time
                    string startTime = string.Empty;
                    string endTime = string.Empty;
                    pair = parameterArray[4].Split(':');
                    // Start and end times use the same three-part AlgoTime build as the other
                    // strategies.
                    startTime = AlgoTime(0, startTime, pair[1]);
                    pair = parameterArray[5].Split(':');
                    startTime = AlgoTime(1, startTime, pair[1]);
                    pair = parameterArray[6].Split(':');
                    startTime = AlgoTime(1, startTime, pair[1]);

                    pair = parameterArray[7].Split(':');
                    endTime = AlgoTime(0, endTime, pair[1]);
                    pair = parameterArray[8].Split(':');
                    endTime = AlgoTime(1, endTime, pair[1]);
                    pair = parameterArray[9].Split(':');
                    endTime = AlgoTime(1, endTime, pair[1]);

                    /// Randomness Flag
                    pair = parameterArray[3].Split(':');
                    // Any value other than FALSE, in any casing, checks the randomness flag.
                    chkIcebergRandomnessFlag.Checked = (pair[1].ToUpper() == "FALSE") ? false : true;

                    /// Min Disclosed Quantity
                    pair = parameterArray[11].Split(':');
                    // The minimum disclosed quantity is also stored in lots and converted to units
                    // with the lot size.
                    Double minDisclosedQty = (clsMain.gobjclsFunction.ConvertToDouble(pair[1])) * MktLotSize;
                    txtIcebergMinDisclosedQty.Text = minDisclosedQty.ToString();

                    /// Price Level
                    pair = parameterArray[13].Split(':');
                    if (pair[1] == "BestPriceSame")
                    {
                        cboIcebergRefPriceLevel.Text = "BP-SS";
                    }
                    else if (pair[1] == "BestPriceSame+1")
                    {
                        cboIcebergRefPriceLevel.Text = "BP-SS+1t";
                    }
                    else if (pair[1] == "BestPriceOpp-1")
                    {
                        cboIcebergRefPriceLevel.Text = "BP-OS-1t";
                    }
                    else if (pair[1] == "BestPriceOpp")
                    {
                        cboIcebergRefPriceLevel.Text = "BP-OS";
                    }
                    else if (pair[1] == "Market")
                    {
                        cboIcebergRefPriceLevel.Text = "MKT";
                    }
                    else
                    {
                        cboIcebergRefPriceLevel.Text = pair[1];
                    }

                    /// Price Type
                    pair = parameterArray[12].Split(':');
                    // AUTO in any casing shows "Auto"; every other value shows "Manual".
                    if (pair[1].ToUpper() == "AUTO")
                    {
                        cboIcebergRefPriceType.Text = "Auto";
                    }
                    else
                    {
                        cboIcebergRefPriceType.Text = "Manual";
                    }
                    ///Ticksize
                    pair = parameterArray[14].Split(':');
                    txtIcebergTicksize.Text = pair[1];

                    /// max Per volume
                    pair = parameterArray[15].Split(':');
                    txtIcebergMaxPerVolume.Text = pair[1];

                    ///Aggression Monitoring Interval
                    pair = parameterArray[16].Split(':');
                    txtIcebergAggressionMonitoringInterval.Text = pair[1];

                    //// Max order Quantity%

                    txtIcebergMaxOrderQtyPer.Text = string.Empty;

                    //// Min DisClosedQty%

                    txtIcebergMinDisclosedQtyPer.Text = string.Empty;

                    ///Bulk Traded Qty
                    pair = parameterArray[18].Split(':');
                    txtICEBERGBulkTrdQtyToBeExcluded.Text = pair[1];

                    ///Market protection
                    pair = parameterArray[20].Split(':');
                    txtIcebergMktProtPct.Text = pair[1];

                    ///Volume at Exchange
                    pair = parameterArray[21].Split(':');
                    cboIcebergVolAtExch.Text = pair[1];


                    ActualStartTime = startTime;
                    dtStartTime.Text = startTime;
                    dtEndTime.Text = endTime;
                    // For example, a maximum of 200 and a minimum of 50 on a total of 1000 give
                    // ratios of 0.2 and 0.05.
                    MaxDQQtyPer = (clsMain.gobjclsFunction.ConvertToDouble(txtIcebergMaxOrderQty.Text)) / ActualQty;
                    MinDQQtyPer = (clsMain.gobjclsFunction.ConvertToDouble(txtIcebergMinDisclosedQty.Text)) / ActualQty;
                }

                string currTime = string.Empty;
                string marketClose = string.Empty;
                string marketOpen = string.Empty;
                string marketTime = string.Empty;
                string marketEndTime= string.Empty;
                // Each reference time is the current local time shifted by a per-entry offset in
                // seconds from ExchUserDetail (entries 0, 4, 1 and 5). Each is formatted as a
                // 12-hour clock with AM/PM.
                DateTime orderTime = DateAndTime.DateAdd(DateInterval.Second, clsVariables.ExchUserDetail[0].ExchOffset, DateTime.Now);
                currTime = orderTime.ToString("hh:mm:ss tt");
                orderTime = DateAndTime.DateAdd(DateInterval.Second, clsVariables.ExchUserDetail[4].ExchOffset, DateTime.Now);
                marketOpen = orderTime.ToString("hh:mm:ss tt");
                orderTime = DateAndTime.DateAdd(DateInterval.Second, clsVariables.ExchUserDetail[1].ExchOffset, DateTime.Now);
                marketClose = orderTime.ToString("hh:mm:ss tt");
                orderTime = DateAndTime.DateAdd(DateInterval.Second, clsVariables.ExchUserDetail[5].ExchOffset, DateTime.Now);
                marketEndTime = orderTime.ToString("hh:mm:ss tt");
                // Equity on NSE, or split across exchanges, compares against the entry-0 time, and
                // BSE equity against the entry-4 time. Equity on any other exchange leaves
                // marketTime empty, and non-equity uses the entry-1 time.
                if (txtInst.Text == "EQUITY")
                {
                    if (cboExchange.Text == "NSE" || IsAll)
                    {
                        marketTime = currTime;
                    }
                    else if(cboExchange.Text == "BSE")
                    {
                        marketTime = marketOpen;
                    }
                }
                else
                {
                    marketTime = marketClose;
                }
                DateTime StartTime, MarketTime;
                // Both times are parsed onto today's date. An empty or unparsable marketTime
                // leaves MarketTime at DateTime.MinValue, which makes the difference large and
                // positive, so nothing is locked.
                DateTime.TryParse(dtStartTime.Value.ToString("HH:mm:ss"), out StartTime);
                DateTime.TryParse(marketTime, out MarketTime);
                // The difference is StartTime minus MarketTime in seconds. For example, a start of
                // 09:20:00 against a market time of 10:05:30 gives −2730, so the start time and
                // rollover are locked.
                if (DateAndTime.DateDiff(DateInterval.Second, MarketTime, StartTime) < 0)
                {
                    chkRollOverTime.Enabled = false;
                    dtStartTime.Enabled = false;
                }
                // For user type H, the two nested tests together make the form read-only exactly
                // when the snapshot's dealer ID differs from the logged-in ID; the source "3" test
                // never changes that outcome.
                if (clsMain.gobjclsLogin.UserType.ToString() == 'H'.ToString())
                {
                    if (!(blotterSnapShot.Source == "3" && blotterSnapShot.DealerID == clsMain.gobjclsFunction.ConvertToInt(clsMain.gobjclsVariable.LoginID)))
                    {
                        if (!(clsMain.gobjclsLogin.UserType.ToString() == 'H'.ToString() && blotterSnapShot.DealerID == clsMain.gobjclsFunction.ConvertToInt(clsMain.gobjclsVariable.LoginID)))
                        {
                            // Read-only mode checks the non-mandatory box and disables both the
                            // input panel and the Modify button.
                            this.chkNonMandatory.Checked = true;
                            this.panel1.Enabled = false;
                            this.btnCreate.Enabled = false;
                        }
                    }
                }

            }
        }
        /// <summary>
        /// This function is needed to populate data from Snap-shot object
        /// </summary>
        /// <param name="snapShot"></param>
        public void PopulateData(BlotterSnapShot snapShot, Double avaiableQty, string AlgoStrategies)
        {
            // Fills the form for a new algo order from a snapshot. Errors are logged and not
            // rethrown, so a failure leaves the form partly filled.
            try
            {
                // An empty strategy name keeps the current window title.
                if (AlgoStrategies != string.Empty)
                {
                    this.Text = AlgoStrategies;
                }
                // The order number comes from the snapshot, and HandleInst takes the snapshot's
                // Source value.
                OINumber = snapShot.OIB_ID;
                ClientId = snapShot.OIB_CLIENT_ID;
                HandleInst = snapShot.Source;
                txtOMSId.Text = snapShot.ClordId;
                txtSymbol.Text = snapShot.SecurityName;
                Symbol = snapShot.SecurityId;
                txtInst.Text = snapShot.InstrumentType;
                NSEAskPrice = snapShot.NSEBuyPrice;
                // Only the first letter of the side is checked, in any casing; an empty side
                // leaves the side box as it was.
                if (snapShot.Side != string.Empty)
                {
                    txtSide.Text = (snapShot.Side.Substring(0, 1).ToUpper() == "B") ? "BUY" : "SELL";
                }
                // The available quantity serves as both the remaining quantity and the starting
                // total.
                OIRemainQty = avaiableQty;
                txtTotalQty.Text = Convert.ToString(avaiableQty);
                Exch = snapShot.Exchange;
                // The snapshot's exchange and contract details are handed to PopulateExch to set
                // up the exchange selection.
                PopulateExch(Exch, snapShot.SecurityId, snapShot.InstrumentType, snapShot.ExpiryDate, snapShot.OptionType, Convert.ToString(snapShot.StrikePrice));
                // This caption marks create mode (Alt+A); the check further down relies on it.
                btnCreate.Text = "Cre&ate";
                // A null order type leaves both OIOrderType and the order-type combo unchanged.
                if (snapShot.OrderType != null)
                {
                    OIOrderType = snapShot.OrderType;
                    // MKT in any casing selects the second entry and shows "MKT" in place of a
                    // price.
                    if (snapShot.OrderType.ToUpper() == "MKT")
                    {
                        if (cboOrderType.Items.Count > 1)
                        {
                            cboOrderType.SelectedIndex = 1;
                        }
                        txtLimitPrice.Text = "MKT";
                    }
                    else
                    {
                        if (snapShot.OrderType.ToUpper() == "LIMIT")
                        {
                            cboOrderType.Enabled = false;
                        }
                        if (cboOrderType.Items.Count > 0)
                        {
                            cboOrderType.SelectedIndex = 0;
                        }
                        // A zero price leaves the limit price box blank rather than showing 0.
                        txtLimitPrice.Text = (snapShot.Price == 0) ? "" : snapShot.Price.ToString();
                    }
                }
                // LimitPrice is set from the snapshot price whatever the order type.
                LimitPrice = Convert.ToString(snapShot.Price);
                GetAlgoDataFromSEM(snapShot.SecurityId);
                SetAlgoFormControls(AlgoStrategies);
                PopulateCurrentTime(AlgoStrategies);

                // In create mode, the disclosed ratios use the quantity boxes as they stand after
                // the setup calls above, parsed as integers and divided by the available quantity;
                // for example, 200 / 1000 gives 0.2.
                if (btnCreate.Text == "Cre&ate")
                {
                    if (AlgoStrategies == "POV")
                    {
                        MaxDQQtyPer = (clsMain.gobjclsFunction.ConvertToInt(txtPOVMaxOrderQty.Text)) / OIRemainQty;
                    }
                    if (AlgoStrategies == "TWAP")
                    {
                        MaxDQQtyPer = (clsMain.gobjclsFunction.ConvertToInt(txtTWAPMaxOrderQty.Text)) / OIRemainQty;
                    }
                    if (AlgoStrategies == "VWAP")
                    {
                        MaxDQQtyPer = (clsMain.gobjclsFunction.ConvertToInt(txtVWAPMaxOrderQty.Text)) / OIRemainQty;
                    }
                    if (AlgoStrategies == "ICEBERG")
                    {
                        MaxDQQtyPer = (clsMain.gobjclsFunction.ConvertToInt(txtIcebergMaxOrderQty.Text)) / OIRemainQty;
                        MinDQQtyPer = (clsMain.gobjclsFunction.ConvertToInt(txtIcebergMinDisclosedQty.Text)) / OIRemainQty;

                    }

                }
                // Focus and selection on the total quantity let the user overtype it immediately.
                txtTotalQty.Focus();
                txtTotalQty.SelectAll();
            }
            catch (Exception ex)
            {
                // The log entry is tagged with the form name followed by "PopulateData".
                clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLogFile, this.Name + "PopulateData", this.Name + "PopulateData", ex, "");
            }
        }
        #endregion

        #region Function to Check Is Form Loaded

        /// <summary>
        /// Returns whether the Cancel button is enabled; nothing else about the form is checked.
        /// </summary>
        public Boolean Is_form_loaded()
        {
            if (btnCancel.Enabled)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Closes the form and, when it was opened for a FIX algo order, detaches it from the MDI
        /// parent.
        /// </summary>
        public void UnloadForm()
        {
            // The unload timer is stopped first so it does not tick again during the close.
            tmr_Unload.Enabled = false;
            this.Enabled = true; // the create disabled it while waiting, and Mono closes no disabled form
            this.Close();
            // The flag is cleared before the other cleanup steps, so it stays false even if a
            // later step throws; any such failure is logged and swallowed.
            if (clsMain.gobjFrmMdi.IsLoadedForFixAlgo)
            {
                try
                {
                    clsMain.gobjFrmMdi.IsLoadedForFixAlgo = false;
                    UnSubscribeEvents();
                    clsMain.gobjFrmMdi.ReleaseMyForm(this);
                    // Clearing the parent's reference lets a later request create a fresh form
                    // instead of reusing this closed one.
                    clsMain.gobjFrmMdi.gobjfrmAlgoOrderCreater = null;
                    clsMain.gobjFrmMdi.PopulateControlsForDSA = false;
                }
                catch (Exception ex)
                {
                    clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLogFile, "frmAlgoOrderCreater_UnloadForm", "frmAlgoOrderCreater_UnloadForm", ex, "");
                }
            }
        }
    }
}
