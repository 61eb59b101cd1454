/*
 * Turns the price-time tab's inputs into a list of slice quantities, then writes each non-zero
 * quantity as one ORDER_SLICING row with a staggered order time. There are two ways to build the
 * list. Lot strategies in order-count or auto-generate mode spread whole lots. Every other case
 * steps by the per-order size, and the last slice takes the rest. If mbClear is set after the
 * quantity pass, the method returns before any row is written. The counters minoofslices and
 * mlSliceqty are only ever added to here, so they accumulate across calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using Microsoft.VisualBasic;
using static RaldeVia.MiraVex.clsConstantsEnums;

namespace EvtaNo.BNCSUI
{
    public partial class frmBulkOrderCreate : Form
    {
        /// <summary>
        /// Most columns are fixed literals, including OS_ORDER_NO 0, OS_STATUS 'O' and
        /// OS_SLICE_TYPE 'PT'. The 35 @ parameters are filled by CreatePTSlice's values array, one
        /// entry each, in the same order as they appear here.
        /// </summary>
        private const string mstrInsertBulkPTSlice = "insert into ORDER_SLICING ( OS_ORDER_NO , OS_SERIAL_NO , OS_SEM_SMST_SECURITY_ID , OS_INSTRUMENT_NAME , OS_SYMBOL , OS_EXPIRY_DATE , OS_STRIKE_PRICE , OS_OPTION_TYPE , OS_BTM_EMM_MKT_TYPE , OS_BTM_BOOK_TYPE , OS_EXCH_ID , OS_EPM_EM_ENTITY_ID , OS_EXCH_ORDER_NO , OS_CLIENT_ID , OS_BUY_SELL_IND , OS_TRANS_CODE , OS_STATUS , OS_ENTRY_DATE , OS_ORDER_TIME , OS_ORDER_TIME_SEC , OS_QTY_ORIGINAL , OS_QTY_REMAINING , OS_QTY_DISC , OS_QTY_DISC_REMAINING , OS_QTY_FILLED_TODAY , OS_ORDER_PRICE , OS_ORDER_LIMIT_PRICE , OS_TRIGGER_PRICE , OS_DISC_QTY_FLG , OS_GTC_FLG , OS_DAY_FLG , OS_IOC_FLG , OS_MIN_FILL_FLG , OS_MKT_FLG , OS_STOP_LOSS_FLG , OS_AON_FLG , OS_GOOD_TILL_DAYS , OS_GOOD_TILL_DATE , OS_ACC_CODE , OS_UM_USER_ID , OS_MIN_FILL_QTY , OS_SETTLEMENT_DAYS , OS_COMPETITOR_PERIOD , OS_SOLICITOR_PERIOD , OS_PRO_CLIENT , OS_PARTICIPANT_TYPE , OS_PARTICIPANT_CODE , OS_COUNTER_BROKER_CODE , OS_CUSTODIAN_CODE , OS_SETTLER , OS_REMARKS , OS_SOURCE_FLG , OS_BUY_BACK_FLG , OS_CARRY_FORWARD_FLAG , OS_D2C1Flag , OS_RetailFIFlag , OS_InternalRefId , OS_INC_PERC_QTY , OS_SLICE_TYPE , OS_TIME_INTERVAL , OS_DIRECT_SEND , OS_EXCHID_BASE_VOL , OS_NSE_BASE_VOL , OS_BSE_BASE_VOL , OS_PRODUCT_ID , OS_MKTPROT , OS_Settlement_Type , OS_Bulk_Slice , OS_SECURITY_ID1 , OS_COMB_EXPDATE , OS_VT_POPUP_APPEAR , OS_Limit_Price_Flag ) values ( 0 , @OS_SERIAL_NO , @OS_SEM_SMST_SECURITY_ID , @OS_INSTRUMENT_NAME , @OS_SYMBOL , @OS_EXPIRY_DATE , @OS_STRIKE_PRICE , @OS_OPTION_TYPE , 'NL' , 'RL' , @OS_EXCH_ID , @OS_EPM_EM_ENTITY_ID , 0 , @OS_CLIENT_ID , @OS_BUY_SELL_IND , @OS_TRANS_CODE , 'O' , @OS_ENTRY_DATE , @OS_ORDER_TIME , @OS_ORDER_TIME_SEC , @OS_QTY_ORIGINAL , @OS_QTY_REMAINING , @OS_QTY_DISC , 0 , @OS_QTY_FILLED_TODAY , @OS_ORDER_PRICE , @OS_ORDER_LIMIT_PRICE , 0 , 0 , 0 , @OS_DAY_FLG , 0 , 0 , @OS_MKT_FLG , 0 , 0 , 0 , ' ' , @OS_ACC_CODE , @OS_UM_USER_ID , 0 , 7 , 0 , 0 , @OS_PRO_CLIENT , 'A' , '898' , ' ' , '1442' , @OS_SETTLER , ';' , @OS_SOURCE_FLG , 'N' , @OS_CARRY_FORWARD_FLAG , 'N' , '' , @OS_InternalRefId , 0 , 'PT' , 0 , @OS_DIRECT_SEND , '' , 0 , 0 , @OS_PRODUCT_ID , @OS_MKTPROT , '' , 'Y' , @OS_SECURITY_ID1 , @OS_COMB_EXPDATE , 'N' , '' ) ";

        /// <summary>
        /// Works out the price-time slices of listOfOis[x] for one exchange from the PT tab and
        /// stores each as a bulk ORDER_SLICING row (OS_Bulk_Slice='Y'), adding to minoofslices and
        /// mlSliceqty. A problem is left in _errmsg for the result grid.
        /// </summary>
        private void CreatePTSlice(string exchange, int x)
        {
            // An exception anywhere, including an out-of-range x or a zero lot divisor, is logged
            // by the catch below. Rows inserted before the failure stay written and stay counted.
            try
            {
                BlotterDetailForBulkSlicing oi = clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[x];
                bool isNse = exchange == "NSE";
                // Any exchange other than "NSE" reads the BSE boxes.
                long tot_qty = clsBALCommon.gobjclsFunction.ConvertToLong(isNse ? txtPTNseQty.Text : txtPTBseQty.Text);
                long disp_qty = clsBALCommon.gobjclsFunction.ConvertToLong(isNse ? txtPTOrdNSE.Text : txtPTOrdBSE.Text);
                long s_cnt = clsBALCommon.gobjclsFunction.ConvertToLong(isNse ? txtPTNoOrdNSE.Text : txtPTNoOrdBSE.Text);
                // Equity quantities skip lot rounding through GetQuantityLot.
                bool equity = txtInstrument.Text == "EQUITY";
                string strategy = cboPTStrategy.Text;

                // The interval is minutes.seconds: "2.30" is 2 * 60 + 30 = 150 seconds.
                double sec;
                // The fraction is scaled by 100, so "2.3" also gives 150 seconds. A leading point,
                // as in ".45", has no minutes part and gives 45.
                int pos = clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text);
                if (pos != -1)
                {
                    sec = clsBALCommon.gobjclsFunction.ConvertToDouble(Strings.Mid(txtPTTimeInt.Text, pos)) * 100
                        + (pos == 1 ? 0 : clsBALCommon.gobjclsFunction.ConvertToLong(txtPTTimeInt.Text.Substring(0, pos - 1)) * 60);
                }
                else
                {
                    // A whole number is minutes, so "5" gives 300 seconds.
                    sec = clsBALCommon.gobjclsFunction.ConvertToLong(txtPTTimeInt.Text) * 60;
                }

                // Slice quantities in the order they are worked out. The lot strategies spread the
                // lots (20 lots over 3 slices: Residual 6, 7, 7; Acc. 6, 7, 7); the others give
                // each slice the order quantity and the last one what remains.
                List<long> qtys = new List<long>();
                if ((chkPTAutoGen.Checked | rdbPTNoOrdCond.Checked) && (strategy == "Residual" || strategy == "Acc. At Beginning" || strategy == "Acc. At End"))
                {
                    long multi_lot = GetQuantityLot(1);
                    // Integer division drops any part of the total below one lot. A total of 2,050
                    // with a lot of 100 gives 20 lots, and the 50 is not sliced.
                    long lots = tot_qty / multi_lot;
                    long resi = 0;
                    for (int i = 0; i < s_cnt; i++)
                    {
                        long qty_lot;
                        if (strategy == "Residual")
                        {
                            qty_lot = (resi + lots) / s_cnt;
                            // Each pass carries the remainder forward. For 20 lots over 3 slices
                            // the remainder goes 2, then 1, then 0.
                            resi = (resi + lots) % s_cnt;
                        }
                        else
                        {
                            // resi holds the lots already handed out, so the final pass divides
                            // the rest by 1 and the lots are used exactly.
                            qty_lot = (lots - resi) / (s_cnt - i);
                            resi += qty_lot;
                        }
                        long qty = qty_lot * multi_lot;
                        // A zero-lot slice stays 0 so that the insert loop can skip it.
                        qtys.Add(equity || qty == 0 ? qty : GetQuantityLot(qty));
                    }
                }
                else
                {
                    long step = equity ? disp_qty : GetQuantityLot(disp_qty);
                    long p_qty = 0;
                    for (int i = 0; i < s_cnt; i++)
                    {
                        long qty = step;
                        // Each slice except the last takes step while quantity remains. The last
                        // takes whatever is left, even if it is more than step. For 1,000 with
                        // step 300 this gives 300, 300, 300, 100 over 4 slices, or 300, 300, 400
                        // over 3.
                        if (!((tot_qty - p_qty) > 0 & i != s_cnt - 1))
                        {
                            // Nothing (or less than nothing) left ends the slices made so far.
                            qty = tot_qty - p_qty;
                            if (qty <= 0)
                                break;
                            // The freeze check applies only to this final remainder slice.
                            if ((freezeQuantity != 0) && (qty > freezeQuantity))
                                _errmsg = "Your last order qty has exceeded freeze qty by " + (qty - freezeQuantity + 1).ToString();
                        }
                        p_qty += qty;
                        qtys.Add(qty);
                    }
                }
                // GetQuantityLot flags a slice over the freeze quantity; then no slice is kept.
                if (mbClear)
                    return;

                string instSeg = clsBALCommon.gobjclsVariable.GetSegment[oi.Instrument];
                int transCode;
                // Any non-equity instrument is an equity derivative. Equity in segment "G" is a
                // commodity derivative, and other equity is a basket.
                if (oi.Instrument != "EQUITY")
                    transCode = Convert.ToInt16(EnumInternalTranscode.TC_EQ_DERIVATIVE);
                else if (instSeg == "G")
                    transCode = Convert.ToInt16(EnumInternalTranscode.TC_CMDTY_DERIVATIVE);
                else
                    transCode = Convert.ToInt16(EnumInternalTranscode.TC_EQ_BASKET);
                // Cash (basket) orders carry no expiry, strike or option type.
                bool cash = transCode == Convert.ToInt16(EnumInternalTranscode.TC_EQ_BASKET);
                // The first order's market type decides for every order. When it is "SS", the
                // security id and expiry are copied into OS_SECURITY_ID1 and OS_COMB_EXPDATE.
                bool ss = clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[0].MktType == "SS";
                string price = cboPTPrice.Text;
                double mktProt = 0;
                // Market protection applies only to non-NSE equity at MKT. An empty box defaults
                // to 10, and every other case stays 0.
                if (!isNse && price == "MKT" && oi.Instrument == "EQUITY")
                    mktProt = txtPTMProt.Text != string.Empty ? clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTMProt.Text) : 10;

                long sno = 0;
                // Serial numbers continue from the table's current maximum. On an empty table the
                // max is null, TryParse fails and leaves sno at 0, so the first row gets 1.
                DataTable dt = clsBALCommon.gobjclsorderBlotter.GetSliceData("select max(OS_SERIAL_NO) from ORDER_SLICING");
                if (dt != null && dt.Rows.Count > 0)
                    long.TryParse(dt.Rows[0][0].ToString(), out sno);

                bool bottomUp = strategy == "Remaining At Start" || strategy == "Acc. At Beginning";
                System.DateTime orderTime;
                for (int i = 0; i < qtys.Count; i++)
                {
                    // Bottom-up strategies give the first worked-out slice the latest time.
                    orderTime = dtpPTFromTime.Value.AddSeconds(sec * (bottomUp ? s_cnt - 1 - i : i));
                    // The time is worked out before this skip, so a zero slice still keeps its
                    // time slot. With 150 seconds over 3 bottom-up slices, the offsets are 300,
                    // 150 and 0.
                    if (qtys[i] == 0)
                        continue;
                    // sno advances only for rows actually inserted, so the serials have no gaps.
                    sno += 1;
                    object[] values = new object[] { sno, oi.SecurityID, oi.Instrument, oi.SecurityName,
                        cash ? "" : oi.ExpDate, cash ? "" : oi.StrikePrice.ToString(), cash ? "" : oi.OptionType,
                        exchange, clsBALCommon.gobjclsLogin.EntityId, oi.ClientId, oi.Side.ToString(), transCode,
                        System.DateTime.Now.ToShortDateString(), orderTime.ToString(_timeStringFormat), clsBALCommon.gobjclsFunction.ConvertTime2Seconds(orderTime),
                        qtys[i], qtys[i], equity && txtDQPerPT.Text != string.Empty ? clsBALCommon.gobjclsFunction.ConvertToLong(txtDQPerPT.Text) : 0, qtys[i],
                        price, price == "MKT" ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(oi.LimitPrice), isNse ? 1 : 0, price == "MKT" ? 1 : 0,
                        oi.ClientId, clsBALCommon.gobjclsVariable.LoginID, isNse ? "CLI" : oi.ClientType,
                        isNse ? (equity ? oi.NSECust : oi.NSEDrvCust) : (equity ? oi.BSECust : oi.BSEDrvCust),
                        oi.Source, isNse ? "" : "C", oi.OIB_ID, chkPTSendDirect.Checked.ToString(),
                        clsConstantsEnums.ProductValues.ContainsKey(oi.Product) ? clsConstantsEnums.ProductValues[oi.Product] : oi.Product.Substring(0, 1), mktProt, ss ? oi.SecurityID : "", ss ? oi.ExpDate : "" };
                    // One insert per non-zero slice. The minoofslices and mlSliceqty counters
                    // follow only after it returns.
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuerySlice("InsertBulkPTSlice", mstrInsertBulkPTSlice, ref values);
                    minoofslices += 1;
                    mlSliceqty += qtys[i];
                }
                // A set To Time (not midnight) that the last slice goes past is reported.
                orderTime = dtpPTFromTime.Value.AddSeconds(sec * (bottomUp ? s_cnt - 1 : qtys.Count - 1));
                // Bottom-up strategies check the first slice's time, which is the latest. For
                // example, starting at 09:15:00 with 150 seconds and 4 slices, the last slice
                // falls at 09:22:30, which passes a To Time of 09:20:00.
                if (qtys.Count > 0 && dtpPTToTime.Value.TimeOfDay.TotalSeconds != 0 && System.DateTime.Compare(dtpPTToTime.Value, orderTime) < 0)
                    _errmsg = "Some slices are exceeding the defined To Time";
            }
            catch (Exception ex)
            {
                // The failure is logged as crash-critical. _errmsg is not set here, so the result
                // grid gets no message from this path.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LogForErrorLog, "frmBulkOrderCreate", "CreatePTSlice", ex, "", EnumCriticality.CriticCrashApp, EnumRespOutputColor.OutError, System.DateTime.Now.ToString(), EnumRequestType.FILERESPONSE);
            }
        }
    }
}
