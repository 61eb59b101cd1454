/*
 * Computes a combined average price for a two-leg algo order pair, built as either ARB or ROLL,
 * and writes it with a colour into both legs' rows of the blotter grid. It also opens or
 * reactivates a shared decimal-places window for a chosen grid row. The price routine runs on the
 * UI thread and finds the paired leg in one of two ways: from the ALGO_OIB table when a child
 * number is given, or from the in-memory Coll_MLPairedOI collection otherwise. It then reads both
 * legs' average price and traded quantity, and writes to the grid only when both legs have traded
 * the same non-zero quantity. Grid rows are located through tag2tagMap, so both orders need rows.
 * Exceptions in either method are logged, not rethrown.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using FarPoint.Win.Spread;
using RaldeVia.DrataVex.BcastLib;
using Microsoft.VisualBasic;
using FarPoint.Win;
using TormeDex;
using System.IO.Compression;
using FarPoint.Win.Spread.Model;

namespace EvtaNo.BNCSUI {
	public partial class frmBlotter : Form {
		#region Methods
        //To display Algo Average Price
        private void DisplayAlgoAvrPrice(double OINumber, double algoChildOIBNumber) {
            // Grid cells are touched only on the UI thread. A call from another thread re-enters
            // this method through Invoke with the same arguments, and the original call then
            // returns.
            if (this.InvokeRequired) {
                this.Invoke(new DisplayAlgoAvrPriceCrossThreading(DisplayAlgoAvrPrice), new object[] { OINumber, algoChildOIBNumber });
                return;
            }

            try {
                // OINumber1 stays 0 until the paired order number is found, and while it is 0 the
                // paired-row update below is skipped.
                double OINumber1 = 0, AvgPrice, FOAvgPrice, groupNo, tradedQuantity, foTradedQuantity;
                string PositionState;
                // Starts empty so that, when no strategy details come from the database, they are
                // read from the grid's AlgoStatusText cell later on.
                string[] StratergyDetails = new string[0];

                if (algoChildOIBNumber != 0) {//For Contract Form
                    string AlgoStatus;

                    // Reads the row with the highest AO_SERIAL_NUM for this order and child pair.
                    // The outer query repeats both filters, so the returned row belongs to this
                    // pair.
                    string qryToGetDetails = "select AO_STRATEGY_ID, AO_ML_ORDER_NO, AO_SIDE, AO_PARAMETER1, AO_PARAMETER2 " +
                            "from ALGO_OIB b where b.AO_SERIAL_NUM = " +
                                "(select max(AO_SERIAL_NUM) " +
                                "from ALGO_OIB a where a.AO_OIB_NUM = " + OINumber +
                                " and a.AO_CHILD_OIB_NUM = " + algoChildOIBNumber +
                                ") " +
                            "and b.AO_OIB_NUM = " + OINumber +
                            " and b.AO_CHILD_OIB_NUM = " + algoChildOIBNumber;
                    DataTable dtAlgoDetails = clsBALCommon.gobjclsFunction.ExecuteReader(qryToGetDetails);
                    if (dtAlgoDetails != null && dtAlgoDetails.Rows.Count > 0) {
                        // Only strategy IDs 5 (built as ARB) and 6 (built as ROLL) are handled.
                        // Any other strategy, or no row at all, ends the method without touching
                        // the grid.
                        if (dtAlgoDetails.Rows[0]["AO_STRATEGY_ID"].ToString() == "5" || dtAlgoDetails.Rows[0]["AO_STRATEGY_ID"].ToString() == "6") {
                            // The two parameter columns are joined into one string, so each key
                            // lookup below searches both.
                            AlgoStatus = dtAlgoDetails.Rows[0]["AO_PARAMETER1"].ToString() + dtAlgoDetails.Rows[0]["AO_PARAMETER2"].ToString();
                            groupNo = clsBALCommon.gobjclsFunction.ConvertToDouble(dtAlgoDetails.Rows[0]["AO_ML_ORDER_NO"].ToString());
                            PositionState = dtAlgoDetails.Rows[0]["AO_SIDE"].ToString();
                            if (dtAlgoDetails.Rows[0]["AO_STRATEGY_ID"].ToString() == "5") {
                                // Builds six fields: ARB, the last five characters of the group
                                // number, MnPD, ArbVal, the first letter of ArbType, and DTE.
                                // Indexes 4 and 5 feed the price calculation. A group number
                                // shorter than five characters makes Substring throw, which ends
                                // in the catch below.
                                StratergyDetails = System.Convert.ToString("ARB|" + dtAlgoDetails.Rows[0]["AO_ML_ORDER_NO"].ToString().Substring(dtAlgoDetails.Rows[0]["AO_ML_ORDER_NO"].ToString().Length - 5, 5) + "|" + clsBALCommon.gobjclsAlgo.GetValueFromAlgoString(AlgoStatus, "MnPD") + "|" + clsBALCommon.gobjclsAlgo.GetValueFromAlgoString(AlgoStatus, "ArbVal") + "|" + clsBALCommon.gobjclsAlgo.GetValueFromAlgoString(AlgoStatus, "ArbType").Substring(0, 1) + "|" + clsBALCommon.gobjclsAlgo.GetValueFromAlgoString(AlgoStatus, "DTE")).Split('|');
                            }
                            else {
                                // ROLL carries a seventh field, RT, at index 6, which later
                                // decides the sign of the result.
                                StratergyDetails = System.Convert.ToString("ROLL|" + dtAlgoDetails.Rows[0]["AO_ML_ORDER_NO"].ToString().Substring(dtAlgoDetails.Rows[0]["AO_ML_ORDER_NO"].ToString().Length - 5, 5) + "|" + clsBALCommon.gobjclsAlgo.GetValueFromAlgoString(AlgoStatus, "MnPD") + "|" + clsBALCommon.gobjclsAlgo.GetValueFromAlgoString(AlgoStatus, "TPDVal") + "|" + clsBALCommon.gobjclsAlgo.GetValueFromAlgoString(AlgoStatus, "TPDType").Substring(0, 1) + "|" + clsBALCommon.gobjclsAlgo.GetValueFromAlgoString(AlgoStatus, "DTE") + "|" + clsBALCommon.gobjclsAlgo.GetValueFromAlgoString(AlgoStatus, "RT")).Split('|');
                            }

                            // The paired order is the other order in the same group.
                            DataTable dtPairedOI = clsBALCommon.gobjclsFunction.ExecuteReader("Select distinct AO_OIB_NUM from ALGO_OIB where AO_ML_ORDER_NO = " + groupNo + " and AO_OIB_NUM <> " + OINumber);
                            // If no other order shares the group, OINumber1 stays 0 and nothing is
                            // displayed. If several do, the first row returned is used.
                            if (dtPairedOI != null && dtPairedOI.Rows.Count > 0)
                                OINumber1 = clsBALCommon.gobjclsFunction.ConvertToDouble(dtPairedOI.Rows[0]["AO_OIB_NUM"].ToString());
                        }
                        else {
                            return;
                        }
                    } 
                    else {
                        return;
                    }
                }
                else { // For OI Blotter
                    // Get the FO OINo of the Merge Order to update Average Avg Price
                    // Coll_MLPairedOI is keyed by child OI number, and the paired leg's entry
                    // holds this order's child number.
                    foreach (string pairedOI in clsVariables.Coll_MLPairedOI.Values) {
                        // Each entry reads OI number|side|group number|child number. When several
                        // entries carry this OI number, the last one enumerated wins.
                        if (pairedOI.Split('|')[0] == OINumber.ToString())
                            algoChildOIBNumber = clsBALCommon.gobjclsFunction.ConvertToDouble(pairedOI.Split('|')[3]);
                    }
                    // In the entry found this way, field 0 is the paired OI number, field 1 the
                    // side and field 2 the group number.
                    string[] temp = clsVariables.Coll_MLPairedOI[algoChildOIBNumber.ToString()].Split('|');
                    OINumber1 = clsBALCommon.gobjclsFunction.ConvertToDouble(temp[0]);
                    PositionState = temp[1];
                    groupNo = clsBALCommon.gobjclsFunction.ConvertToDouble(temp[2]);
                }
                // tag2tagMap maps an order number to its grid row key. Both legs need a row,
                // otherwise there is nowhere to write the shared value.
                if (OINumber1 != 0 && tag2tagMap.ContainsKey(OINumber) && tag2tagMap.ContainsKey(OINumber1)) {
                    int rowNumber1 = clsBALCommon.gobjclsFunction.ConvertToInt(tag2tagMap[OINumber]);
                    int rowNumber2 = clsBALCommon.gobjclsFunction.ConvertToInt(tag2tagMap[OINumber1]);
                    // The side decides which leg's price becomes AvgPrice: the paired leg's on S,
                    // otherwise this order's. FOAvgPrice is the other leg's. For example, with
                    // this order at 101.5 and the paired leg at 100.0, side S gives AvgPrice 100.0
                    // and FOAvgPrice 101.5, and any other side gives the reverse.
                    if (PositionState == "S") {
                        DataTable dtFOAvgPrice = clsBALCommon.gobjclsFunction.ExecuteReader("select AO_AVG_PRICE,AO_TRADED_QTY from ALGO_OIB where AO_OIB_NUM = " + OINumber.ToString() + " and AO_ML_ORDER_NO = " + groupNo.ToString());
                        DataTable dtAvgPrice = clsBALCommon.gobjclsFunction.ExecuteReader("select AO_AVG_PRICE,AO_TRADED_QTY from ALGO_OIB where AO_OIB_NUM = " + OINumber1.ToString() + " and AO_ML_ORDER_NO = " + groupNo.ToString());
                        if (dtAvgPrice != null && dtAvgPrice.Rows.Count > 0 && dtFOAvgPrice != null && dtFOAvgPrice.Rows.Count > 0) {
                            AvgPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(dtAvgPrice.Rows[0]["AO_AVG_PRICE"].ToString());
                            FOAvgPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(dtFOAvgPrice.Rows[0]["AO_AVG_PRICE"].ToString());
                            // The quantities are read crosswise from the two tables, but since
                            // they must be equal below, the crossing does not change the outcome.
                            tradedQuantity = clsBALCommon.gobjclsFunction.ConvertToDouble(dtFOAvgPrice.Rows[0]["AO_TRADED_QTY"].ToString());
                            foTradedQuantity = clsBALCommon.gobjclsFunction.ConvertToDouble(dtAvgPrice.Rows[0]["AO_TRADED_QTY"].ToString());
                        }
                        else {
                            return;
                        }
                    }
                    else {
                        DataTable dtAvgPrice = clsBALCommon.gobjclsFunction.ExecuteReader("select AO_AVG_PRICE,AO_TRADED_QTY from ALGO_OIB where AO_OIB_NUM = " + OINumber.ToString() + " and AO_ML_ORDER_NO = " + groupNo.ToString());
                        DataTable dtFOAvgPrice = clsBALCommon.gobjclsFunction.ExecuteReader("select AO_AVG_PRICE,AO_TRADED_QTY from ALGO_OIB where AO_OIB_NUM = " + OINumber1.ToString() + " and AO_ML_ORDER_NO = " + groupNo.ToString());
                        if (dtAvgPrice != null && dtAvgPrice.Rows.Count > 0 && dtFOAvgPrice != null && dtFOAvgPrice.Rows.Count > 0) {
                            AvgPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(dtAvgPrice.Rows[0]["AO_AVG_PRICE"].ToString());
                            FOAvgPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(dtFOAvgPrice.Rows[0]["AO_AVG_PRICE"].ToString());
                            tradedQuantity = clsBALCommon.gobjclsFunction.ConvertToDouble(dtFOAvgPrice.Rows[0]["AO_TRADED_QTY"].ToString());
                            foTradedQuantity = clsBALCommon.gobjclsFunction.ConvertToDouble(dtAvgPrice.Rows[0]["AO_TRADED_QTY"].ToString());
                        }
                        else {
                            return;
                        }
                    }
                    // The value is shown only when both legs have filled the same amount. For
                    // example, 100 and 100 proceed, while 100 against 50 leaves the cells
                    // unchanged.
                    if (tradedQuantity != foTradedQuantity) {
                        return;
                    }
                    // Equal quantities of zero mean neither leg has traded yet.
                    if (tradedQuantity == 0 && foTradedQuantity == 0) {
                        return;
                    }

                    // A zero price on either leg counts as not yet available and skips the update.
                    if (AvgPrice != 0 && FOAvgPrice != 0) {
                        if (StratergyDetails.Length == 0) {
                            // On the OI blotter path no details were built, so they come from this
                            // order's AlgoStatusText cell. That text must have the same
                            // pipe-separated layout for indexes 4 to 6 to exist.
                            StratergyDetails = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowNumber1.ToString()].Index), fpMainSheet.Columns[AlgoStatusText].Index].Text.Split('|');
                        }

                        // Passes the two prices, the type letter and the DTE value converted to
                        // int.
                        double algoAvrPrice = clsBALCommon.gobjclsAlgo.CalcAlgoAvrPrice(AvgPrice, FOAvgPrice, (StratergyDetails[4]), clsBALCommon.gobjclsFunction.ConvertToInt(StratergyDetails[5]));
                        // A ROLL whose RT field is 1 shows the result with its sign flipped, so
                        // 2.5 becomes -2.5.
                        if (StratergyDetails[0] == "ROLL" && StratergyDetails[6] == "1")
                            algoAvrPrice = algoAvrPrice * (-1);

                        // Formatted with the user's decimal setting for net positions. The same
                        // text and colour go to both legs.
                        string value = clsBALCommon.gobjclsFunction.Moneyformat((algoAvrPrice).ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                        Color AlgoColor = clsBALCommon.gobjclsAlgo.AlgoAvrPriceColor(algoAvrPrice, StratergyDetails);

                        // Rows are found by their string key, and the model index is converted to
                        // a view index, so the right cells are written when the view order differs
                        // from the model order.
                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowNumber1.ToString()].Index), fpMainSheet.Columns[AlgoAvgPrice].Index].Text = value;
                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowNumber1.ToString()].Index), fpMainSheet.Columns[AlgoAvgPrice].Index].BackColor = AlgoColor;
                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowNumber2.ToString()].Index), fpMainSheet.Columns[AlgoAvgPrice].Index].Text = value;
                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowNumber2.ToString()].Index), fpMainSheet.Columns[AlgoAvgPrice].Index].BackColor = AlgoColor;
                    }
                }

            }
            catch (Exception Ex) {
                // Logged with P3 criticality and not rethrown, so the cells may keep their earlier
                // values.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GENERAL, "frmBlotter-DisplayAlgoAvgPrice", string.Empty, Ex, string.Empty, clsConstantsEnums.EnumCriticality.P3, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.A_REALTIME);
            }
        }

        /// <summary>
        /// Collects the client, spread indicator, VWAP and incremental volume texts from one grid
        /// row, and hands them to the decimal-places window held on the MDI form.
        /// </summary>
        private void ShowfrmOBDec(int activeRow) {
            try {
                // activeRow is used as the cell row index as given.
                string sClientID = fpMainSheet.Cells[activeRow, fpMainSheet.Columns[ClientID].Index].Text;
                string sSpreadIND = fpMainSheet.Cells[activeRow, fpMainSheet.Columns[SPREAD_IND].Index].Text;

                // get vwap values
                string sNseVwap = fpMainSheet.Cells[activeRow, fpMainSheet.Columns[NseVwap].Index].Text;
                string sBseVwap = fpMainSheet.Cells[activeRow, fpMainSheet.Columns[BseVwap].Index].Text;
                string sAllVwap = fpMainSheet.Cells[activeRow, fpMainSheet.Columns[AllVwap].Index].Text;

                // incremental volume values
                string sNseIncrVol = fpMainSheet.Cells[activeRow, fpMainSheet.Columns[NseIncrementalVol].Index].Text;
                string sNseIncrVolPer = fpMainSheet.Cells[activeRow, fpMainSheet.Columns[NseIncrementalVolPer].Index].Text;
                string sBseIncrVol = fpMainSheet.Cells[activeRow, fpMainSheet.Columns[BseIncrementalVol].Index].Text;
                string sBseIncrVolPer = fpMainSheet.Cells[activeRow, fpMainSheet.Columns[BseIncrementalVolPer].Index].Text;
                string sALLIncrVol = fpMainSheet.Cells[activeRow, fpMainSheet.Columns[AllIncrementalVol].Index].Text;
                string sAllIncrVolPer = fpMainSheet.Cells[activeRow, fpMainSheet.Columns[AllIncrementalVolPer].Index].Text;

                // The value passed on as LastTradePrc is taken from the AveragePrice column.
                double LastTradePrc = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[activeRow, fpMainSheet.Columns[AveragePrice].Index].Text);
                // A single window instance is shared. It is created again only when none exists or
                // the previous one has been disposed.
                if (clsMain.gobjFrmMdi.gobjfrmOBDec == null || clsMain.gobjFrmMdi.gobjfrmOBDec.IsDisposed) {
                    clsMain.gobjFrmMdi.gobjfrmOBDec = new frmOBDecPlaces();
                    clsMain.gobjFrmMdi.gobjfrmOBDec.Owner = this;
                    clsMain.gobjFrmMdi.gobjfrmOBDec.BackColor = Color.Black;
                    clsMain.gobjFrmMdi.gobjfrmOBDec.Show();
                    // RoundValues runs after Show and only on a new instance, so the row values
                    // reach the window only when it is first opened.
                    clsMain.gobjFrmMdi.gobjfrmOBDec.RoundValues(sClientID, LastTradePrc, sSpreadIND, sNseVwap, sBseVwap, sAllVwap,sNseIncrVol, sNseIncrVolPer, sBseIncrVol, sBseIncrVolPer, sALLIncrVol, sAllIncrVolPer);
                }
                else {
                    // An already open window is re-owned by this blotter and brought to the front,
                    // keeping the values it already shows.
                    clsMain.gobjFrmMdi.gobjfrmOBDec.Owner = this;
                    clsMain.gobjFrmMdi.gobjfrmOBDec.BackColor = Color.Black;
                    clsMain.gobjFrmMdi.gobjfrmOBDec.Activate();
                    clsMain.gobjFrmMdi.gobjfrmOBDec.Focus();
                }
            }
            catch (Exception Ex) {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GENERAL, "frmBlotter-ShowfrmOBDec", string.Empty, Ex, string.Empty, clsConstantsEnums.EnumCriticality.P3, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.A_REALTIME);
            }
        }
		#endregion

	}
}
