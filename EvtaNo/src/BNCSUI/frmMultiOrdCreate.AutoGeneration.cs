/*
 * Helpers for the multi-order creation form that split an order into time-based slices and price
 * them. AutoGeneration validates the time window and interval typed for time slicing, works out
 * how many slices fit, caps that count by the per-exchange quantity boxes, writes it into the NSE
 * and/or BSE order-count boxes and then runs their leave handlers. GetQuantityLot snaps a slice
 * quantity to the lot size in _quantitySnapshot and warns when it passes freezeQuantity, setting
 * mbclear. PickPriceFromBlotter reads live quotes from the blotter snapshot for _snapshot.OIB_ID
 * and turns a reference-price keyword into a number. EraseOrderDetails and ClearRows reset the
 * form's inputs and grid.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace EvtaNo.BNCSUI
{
    public partial class frmMultiOrdCreate
    {
        #region Events

        #region Method
        /// <summary>
        /// Returns true only when auto-generate is checked, every check on the window and interval
        /// passes, and the order counts have been written. It returns false at once when
        /// auto-generate is unchecked. It also returns false after showing a message and focusing
        /// the offending control when a check fails, or after logging an exception. The checks run
        /// in a fixed order and stop at the first failure, so the interval is already known to be
        /// non-blank and non-zero when the slice count divides by it.
        /// </summary>
        private bool AutoGeneration()
        {
            bool mbReturnValue = false;
            DateTime dtFromTime = default(DateTime);
            int hourFrom = 0;
            DateTime dtToTime = default(DateTime);
            DateTime systemTime = default(DateTime);
            int hourTo = 0;
            // By the end, mlQuantity holds the interval in seconds, mlReultdbl holds the window
            // length in whole seconds, and mlqty holds the number of slices.
            long mlqty;
            double mlBigtimeinterval;
            double mstimeinterval;
            string mstimintchar;
            double mlReultdbl;
            double mlQuantity;


            mlBigtimeinterval = 0;
            mstimeinterval = 0;
            mstimintchar = "";

            mlReultdbl = 0;
            mlQuantity = 0;
            try
            {
                dtFromTime = dtpPTFromTime.Value;
                hourFrom = dtFromTime.Hour;

                dtToTime = dtpPTToTime.Value;

                // Only the hour of the current time feeds the From check below, while the To
                // checks compare full DateTime values.
                systemTime = System.DateTime.Now;
                hourTo = systemTime.Hour;

                if (chkPTAutoGen.Checked == false)
                    return mbReturnValue;
                if (dtFromTime.ToString() == string.Empty)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("From time cannot  be blank", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    dtpPTFromTime.Focus();
                    return false;
                }

                // Compares hours only. With the clock at 09:40, a From of 09:05 passes because
                // both hours are 9, while 08:55 is rejected and the picker is reset to midnight.
                if (hourFrom < hourTo)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("From time cannot  be less than current time", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    dtpPTFromTime.Value = Convert.ToDateTime("00:00:00");
                    dtpPTFromTime.Focus();
                    return false;
                }

                if (dtToTime.ToString() == string.Empty)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow(" To time cannot be blank", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    dtpPTToTime.Focus();
                    return false;
                }
                else if (dtToTime <= dtFromTime)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("To time cannot  be less than From time", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    dtpPTToTime.Value = Convert.ToDateTime("00:00:00");
                    dtpPTToTime.Focus();
                    return false;
                }
                else if (dtToTime < systemTime)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("To time cannot be less than or equal to current time", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    dtpPTToTime.Value = Convert.ToDateTime("00:00:00");
                    dtpPTToTime.Focus();
                    return false;
                }
                else if (txtPTTimeInt.Text == string.Empty)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Time Interval can not be blank", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtPTTimeInt.Text = "";
                    txtPTTimeInt.Focus();
                    return false;
                }
                else if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTTimeInt.Text) == 0)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Time Interval can not be Zero", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtPTTimeInt.Text = "";
                    txtPTTimeInt.Focus();
                    return false;
                }
                else if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTTimeInt.Text) > 385)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Time interval can not greater that 385 minutes", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtPTTimeInt.Text = "";
                    txtPTTimeInt.Focus();
                    return false;
                }
                else
                {


                    // User can enter time as minutes.seconds, ie 1.25 for 1 min, 25 secs
                    if (!(clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) == -1))
                    {
                        // A Search_Decimal result of -1 takes the whole-minutes branch; otherwise
                        // it is used as the 1-based position p of the point. Strings.Mid from p
                        // keeps the point and the fraction, so "1.25" with p = 2 gives ".25", and
                        // 0.25 * 100 = 25 seconds. The text before the point, "1", becomes whole
                        // minutes. A single fraction digit counts as tens of seconds ("1.5" is 1
                        // minute 50 seconds), and "1.75" is accepted as 135 seconds. When p is 1,
                        // as in ".30", there is no minute part.
                        mlBigtimeinterval = 0;
                        mstimeinterval = 0;
                        mstimintchar = Strings.Mid(txtPTTimeInt.Text, clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text));
                        mlBigtimeinterval = clsBALCommon.gobjclsFunction.ConvertToDouble(mstimintchar) * 100;
                        if (clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) == 1)
                        {
                            mstimeinterval = 0;
                        }
                        else
                        {
                            mstimintchar = txtPTTimeInt.Text.Substring(0, clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) - 1);
                            mstimeinterval = clsBALCommon.gobjclsFunction.ConvertToLong(mstimintchar);
                        }
                        // For "1.25" this gives 1 * 60 + 25 = 85 seconds. Without a point, "5"
                        // becomes 300 seconds.
                        mlQuantity = mstimeinterval * 60 + mlBigtimeinterval;
                    }
                    else
                    {
                        mlQuantity = clsBALCommon.gobjclsFunction.ConvertToLong(txtPTTimeInt.Text) * 60;
                    }
                    TimeSpan ts = dtToTime - dtFromTime;
                    // The cast to long and division by the int 1000 use integer division, so the
                    // window is truncated to whole seconds: 3,600,999 ms becomes 3600.
                    mlReultdbl = (long)ts.TotalMilliseconds / 1000;
                    // An interval longer than the whole window is refused instead of producing a
                    // single slice.
                    if (mlQuantity > mlReultdbl)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Time interval is greater than time difference", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txtPTTimeInt.Text = "";
                        txtPTTimeInt.Focus();
                        return false;
                    }
                    // User can enter time as minutes.seconds, ie 1.25 for 1 min, 25 secs
                    if (!(clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) == -1))
                    {
                        // The same parse runs again to rebuild mlQuantity for the slice count.
                        // Here the minutes part goes through ConvertToDouble rather than
                        // ConvertToLong.
                        mlBigtimeinterval = 0;
                        mstimeinterval = 0;
                        mstimintchar = Strings.Mid(txtPTTimeInt.Text, clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text));
                        mlBigtimeinterval = clsBALCommon.gobjclsFunction.ConvertToDouble(mstimintchar) * 100;
                        if (clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) == 1)
                        {
                            mstimeinterval = 0;
                        }
                        else
                        {
                            mstimintchar = txtPTTimeInt.Text.Substring(0, clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) - 1);
                            mstimeinterval = clsBALCommon.gobjclsFunction.ConvertToDouble(mstimintchar);
                        }
                        mlQuantity = mstimeinterval * 60 + mlBigtimeinterval;
                    }
                    else
                    {
                        mlQuantity = clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTTimeInt.Text) * 60;
                    }

                    // One slice falls on each interval boundary, counting the start. A 3600-second
                    // window with a 300-second interval gives 3600 / 300 + 1 = 13; a 3500-second
                    // window gives 11.67 + 1, truncated to 12.
                    mlqty = (long)((mlReultdbl / mlQuantity) + 1);
                    // Checks rdbPTNoOrdCond before any count is written and before the leave
                    // handlers run.
                    rdbPTNoOrdCond.Checked = true;
                    // cboExchange decides which boxes get a count. "NSE" or "BSE" fills only that
                    // exchange's box, capped at the number in txtPTNseQty or txtPTBseQty, so 13
                    // slices against an NSE quantity of 10 gives 10. Any other text fills both
                    // boxes, each with its own cap.
                    if (cboExchange.Text == "NSE")
                    {
                        // Max order Enhancement : For checking no.of order given with no.of qty.
                        if (mlqty > clsBALCommon.gobjclsFunction.ConvertToLong(txtPTNseQty.Text))
                            mlqty = clsBALCommon.gobjclsFunction.ConvertToLong(txtPTNseQty.Text);
                        txtPTNoOrdNSE.Text = Convert.ToString(mlqty);
                        // Calls the leave handler directly, so the processing that normally
                        // follows editing the count box runs on the generated value.
                        txtPTNoOrdNSE_Leave(this, new EventArgs());
                    }
                    else if (cboExchange.Text == "BSE")
                    {
                        // Max order Enhancement : For checking no.of order given with no.of qty.
                        if (mlqty > clsBALCommon.gobjclsFunction.ConvertToLong(txtPTBseQty.Text))
                            mlqty = clsBALCommon.gobjclsFunction.ConvertToLong(txtPTBseQty.Text);
                        txtPTNoOrdBSE.Text = Convert.ToString(mlqty);
                        txtPTNoOrdBSE_Leave(this, new EventArgs());
                    }
                    else
                    {
                        // When capped here, the box receives the quantity box's own text rather
                        // than the converted number.
                        if (mlqty > clsBALCommon.gobjclsFunction.ConvertToLong(txtPTNseQty.Text))
                            txtPTNoOrdNSE.Text = txtPTNseQty.Text;
                        else
                            txtPTNoOrdNSE.Text = Convert.ToString(mlqty);

                        if (mlqty > clsBALCommon.gobjclsFunction.ConvertToLong(txtPTBseQty.Text))
                            txtPTNoOrdBSE.Text = txtPTBseQty.Text;
                        else
                            txtPTNoOrdBSE.Text = Convert.ToString(mlqty);
                        // Max order Enhancement : End

                        txtPTNoOrdNSE_Leave(this, new EventArgs());
                        txtPTNoOrdBSE_Leave(this, new EventArgs());

                    }


                }
                mbReturnValue = true;
                return mbReturnValue;

            }
            catch (Exception exp)
            {
                // Logs under the form name plus "AutoGeneration". The method then falls through
                // and returns false.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXECUTION, this.Name + "AutoGeneration", this.Name + "AutoGeneration", exp);
            }
            return mbReturnValue;

        }




        /// <summary>
        /// Blanks the order-count and quantity boxes of each entry group and unchecks chkPTAutoGen.
        /// A later AutoGeneration call therefore returns false until the box is checked again.
        /// </summary>
        private void EraseOrderDetails()
        {
            txtNoOfOrders.Text = "";
            txtOrdQty.Text = "";
            txtQtyPer.Text = "";
            txtPQNoOfOrders.Text = "";
            txtPQOrdQty.Text = "";
            txtPQQtyPer.Text = "";
            chkPTAutoGen.Checked = false;
            txtPTNoOrdNSE.Text = "";
            txtPTOrdNSE.Text = "";
            txtPTPerNSE.Text = "";
            txtPTNoOrdBSE.Text = "";
            txtPTOrdBSE.Text = "";
            txtPTPerBSE.Text = "";

        }

        /// <summary>
        /// Converts a requested quantity to one the lot size allows, with equity quantities passed
        /// through unchanged. For any txtInstrument text other than "EQUITY", with a LotSize of 50:
        /// 30 rises to 50, 100 stays 100, and 130 drops to 100 because integer division gives 130 /
        /// 50 * 50 = 100.
        /// </summary>
        private long GetQuantityLot(long actualQuantity)
        {
            long mlLotQuantity = 0;
            if (txtInstrument.Text == "EQUITY")
                mlLotQuantity = actualQuantity;
            else
            {
                if (actualQuantity <= _quantitySnapshot.LotSize)
                    mlLotQuantity = _quantitySnapshot.LotSize;
                else if (actualQuantity % _quantitySnapshot.LotSize == 0)
                    mlLotQuantity = actualQuantity;
                else
                    mlLotQuantity = (actualQuantity / _quantitySnapshot.LotSize) * _quantitySnapshot.LotSize;
            }

            // A freezeQuantity of 0 turns the check off. Exceeding it sets mbclear and shows a
            // message, but the lot-adjusted quantity is still returned unchanged.
            if (freezeQuantity != 0 && mlLotQuantity > freezeQuantity)
            {
                mbclear = true;
                clsBALCommon.gobjclsFunction.MessageBoxShow("Your order qty is exceeding freeze qty " + freezeQuantity.ToString() + " .Please generate slices again", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return mlLotQuantity;
        }

        /// <summary>
        /// Returns 0 when no case below matches, when the relevant quote is zero in the tick cases,
        /// or after an exception is logged. Any exchange value other than "NSE" reads the BSE
        /// fields. Sides are matched after ToUpper, so "buy" and "BUY" behave alike.
        /// </summary>
        private double PickPriceFromBlotter(string referencePrice, string exchange)
        {
            double MktRefPrice = 0;
            double BuyPrice = 0;
            double SellPrice = 0;
            try
            {
                BlotterSnapShot objBlotterSnapShot = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterSnapShot(_snapshot.OIB_ID);
                // BESTPRICE resolves to the bid for BUY/BSP and the ask for SELL/SSP. For any
                // other side it stays BESTPRICE, matches no case and yields 0.
                if (referencePrice == "BESTPRICE")
                {
                    if (_snapshot.Side.ToUpper() == "BUY" || _snapshot.Side.ToUpper() == "BSP")
                        referencePrice = "BID";
                    else if (_snapshot.Side.ToUpper() == "SELL" || _snapshot.Side.ToUpper() == "SSP")
                        referencePrice = "ASK";
                }

                switch (referencePrice)
                {
                    case "BID":
                        if (exchange == "NSE")
                            MktRefPrice = objBlotterSnapShot.NSEBuyPrice;
                        else
                            MktRefPrice = objBlotterSnapShot.BSEBuyPrice;
                        break;

                    case "ASK":
                        if (exchange == "NSE")
                            MktRefPrice = objBlotterSnapShot.NSESellPrice;
                        else
                            MktRefPrice = objBlotterSnapShot.BSESellPrice;
                        break;

                    case "LTP":
                        if (exchange == "NSE")
                            MktRefPrice = objBlotterSnapShot.NSELTP;
                        else
                            MktRefPrice = objBlotterSnapShot.BSELTP;
                        break;

                    // Takes the midpoint of bid and ask. When the hundredths digits of its
                    // two-decimal string are not a multiple of 5, the price moves onto a 0.05
                    // step: down for buys, up for sells. With bid 100.10 and ask 100.14 the mid is
                    // 100.12, and 12 % 5 = 2, so a buy gets (10012 - 2) / 100 = 100.10 and a sell
                    // gets (10012 + 3) / 100 = 100.15.
                    case "MIDPRICE":
                        if (exchange == "NSE")
                        {
                            BuyPrice = objBlotterSnapShot.NSEBuyPrice;
                            SellPrice = objBlotterSnapShot.NSESellPrice;
                            MktRefPrice = (BuyPrice + SellPrice) / 2;
                        }
                        else
                        {
                            BuyPrice = objBlotterSnapShot.BSEBuyPrice;
                            SellPrice = objBlotterSnapShot.BSESellPrice;
                            MktRefPrice = (BuyPrice + SellPrice) / 2;
                        }

                        string strMarketRefPrice = MktRefPrice.ToString("0.00");
                        strMarketRefPrice = strMarketRefPrice.Substring(strMarketRefPrice.IndexOf('.') + 1);
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(strMarketRefPrice) % 5 != 0)
                        {
                            if (_snapshot.Side.ToUpper() == "BUY" || _snapshot.Side.ToUpper() == "BSP")
                            {
                                MktRefPrice = (MktRefPrice * 100 - (MktRefPrice * 100) % 5);
                               
                                MktRefPrice = MktRefPrice / 100;
                            }
                            else if (_snapshot.Side.ToUpper() == "SELL" || _snapshot.Side.ToUpper() == "SSP")
                            {
                                MktRefPrice = (MktRefPrice * 100 + (5 - (MktRefPrice * 100) % 5));
                                MktRefPrice = MktRefPrice / 100;
                                
                            }
                        }
                        break;

                    // A buy is priced one tick above the best bid and a sell one tick below the
                    // best ask. TickSizeEquity is used when _snapshot.InstrumentType is "EQUITY",
                    // otherwise TickSizeDerivative. With a bid of 250.00 and an equity tick of
                    // 0.05, a buy gets 250.05. A zero quote yields 0 rather than a lone tick.
                    case "TICKFAVOUR":
                        if (_snapshot.Side.ToUpper() == "BUY" || _snapshot.Side.ToUpper() == "BSP")
                        {
                            if (exchange == "NSE")
                            {
                                if (objBlotterSnapShot.NSEBuyPrice != 0)
                                {
                                    if (_snapshot.InstrumentType == "EQUITY")
                                        BuyPrice = objBlotterSnapShot.NSEBuyPrice + clsBALCommon.gobjclsVariable.TickSizeEquity;
                                    else
                                        BuyPrice = objBlotterSnapShot.NSEBuyPrice + clsBALCommon.gobjclsVariable.TickSizeDerivative;
                                    MktRefPrice = BuyPrice;
                                }
                                else
                                    MktRefPrice = 0;
                            }
                            else
                            {
                                if (objBlotterSnapShot.BSEBuyPrice != 0)
                                {
                                    if (_snapshot.InstrumentType == "EQUITY")
                                        BuyPrice = objBlotterSnapShot.BSEBuyPrice + clsBALCommon.gobjclsVariable.TickSizeEquity;
                                    else
                                        BuyPrice = objBlotterSnapShot.BSEBuyPrice + clsBALCommon.gobjclsVariable.TickSizeDerivative;
                                    MktRefPrice = BuyPrice;
                                }
                                else
                                    MktRefPrice = 0;

                            }
                        }
                        else if (_snapshot.Side.ToUpper() == "SELL" || _snapshot.Side.ToUpper() == "SSP")
                        {
                            if (exchange == "NSE")
                            {
                                if (objBlotterSnapShot.NSESellPrice != 0)
                                {
                                    if (_snapshot.InstrumentType == "EQUITY")
                                        SellPrice = objBlotterSnapShot.NSESellPrice - clsBALCommon.gobjclsVariable.TickSizeEquity;
                                    else
                                        SellPrice = objBlotterSnapShot.NSESellPrice - clsBALCommon.gobjclsVariable.TickSizeDerivative;
                                    MktRefPrice = SellPrice;
                                }
                                else
                                    MktRefPrice = 0;
                            }
                            else
                            {
                                if (objBlotterSnapShot.BSESellPrice != 0)
                                {
                                    if (_snapshot.InstrumentType == "EQUITY")
                                        SellPrice = objBlotterSnapShot.BSESellPrice - clsBALCommon.gobjclsVariable.TickSizeEquity;
                                    else
                                        SellPrice = objBlotterSnapShot.BSESellPrice - clsBALCommon.gobjclsVariable.TickSizeDerivative;
                                    MktRefPrice = SellPrice;
                                }
                                else
                                    MktRefPrice = 0;
                            }
                        }
                        break;

                    // The mirror of TICKFAVOUR: a buy goes one tick below the best bid and a sell
                    // one tick above the best ask. Zero quotes again give 0.
                    case "TICKADVERSE":
                        if (_snapshot.Side.ToUpper() == "BUY" || _snapshot.Side.ToUpper() == "BSP")
                        {
                            if (exchange == "NSE")
                            {
                                if (objBlotterSnapShot.NSEBuyPrice != 0)
                                {
                                    if (_snapshot.InstrumentType == "EQUITY")
                                        BuyPrice = objBlotterSnapShot.NSEBuyPrice - clsBALCommon.gobjclsVariable.TickSizeEquity;
                                    else
                                        BuyPrice = objBlotterSnapShot.NSEBuyPrice - clsBALCommon.gobjclsVariable.TickSizeDerivative;

                                    MktRefPrice = BuyPrice;
                                }
                                else
                                    MktRefPrice = 0;
                            }
                            else
                            {
                                if (objBlotterSnapShot.BSEBuyPrice != 0)
                                {
                                    if (_snapshot.InstrumentType == "EQUITY")
                                        BuyPrice = objBlotterSnapShot.BSEBuyPrice - clsBALCommon.gobjclsVariable.TickSizeEquity;
                                    else
                                        BuyPrice = objBlotterSnapShot.BSEBuyPrice - clsBALCommon.gobjclsVariable.TickSizeDerivative;
                                    MktRefPrice = BuyPrice;
                                }
                                else
                                    MktRefPrice = 0;

                            }
                        }
                        else if (_snapshot.Side.ToUpper() == "SELL" || _snapshot.Side.ToUpper() == "SSP")
                        {
                            if (exchange == "NSE")
                            {
                                if (objBlotterSnapShot.NSESellPrice != 0)
                                {
                                    if (_snapshot.InstrumentType == "EQUITY")
                                        SellPrice = objBlotterSnapShot.NSESellPrice + clsBALCommon.gobjclsVariable.TickSizeEquity;
                                    else
                                        SellPrice = objBlotterSnapShot.NSESellPrice + clsBALCommon.gobjclsVariable.TickSizeDerivative;
                                    MktRefPrice = SellPrice;
                                }
                                else
                                    MktRefPrice = 0;
                            }
                            else
                            {
                                if (objBlotterSnapShot.BSESellPrice != 0)
                                {
                                    if (_snapshot.InstrumentType == "EQUITY")
                                        SellPrice = objBlotterSnapShot.BSESellPrice + clsBALCommon.gobjclsVariable.TickSizeEquity;
                                    else
                                        SellPrice = objBlotterSnapShot.BSESellPrice + clsBALCommon.gobjclsVariable.TickSizeDerivative;
                                    MktRefPrice = SellPrice;
                                }
                                else
                                    MktRefPrice = 0;
                            }
                        }
                        break;

                    // Takes the same-side quote that BID or ASK would give: the bid for buys and
                    // the ask for sells. An unrecognised side leaves 0.
                    case "MKT":
                        if (_snapshot.Side.ToUpper() == "BUY" || _snapshot.Side.ToUpper() == "BSP")
                        {
                            if (exchange == "NSE")
                                MktRefPrice = objBlotterSnapShot.NSEBuyPrice;
                            else
                                MktRefPrice = objBlotterSnapShot.BSEBuyPrice;
                        }
                        else if (_snapshot.Side.ToUpper() == "SELL" || _snapshot.Side.ToUpper() == "SSP")
                        {
                            if (exchange == "NSE")
                                MktRefPrice = objBlotterSnapShot.NSESellPrice;
                            else
                                MktRefPrice = objBlotterSnapShot.BSESellPrice;
                        }
                        break;
                }

            }
            catch (Exception ex)
            {
                // Logged with low criticality. The method then returns whatever MktRefPrice held
                // at the failure, which is 0 if no case had set it.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXECUTION, string.Empty, " frmMultiOrdcreate : CheckFromTime", ex, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.BLACK, System.DateTime.Now.ToString());
            }

            return MktRefPrice;
        }


        #endregion

        #endregion

        #region Clearing Methods

        /// <summary>
        /// Resets fpsMainSheet. Earlier rows are removed first, then the row count is set and blank
        /// rows are added, so nothing from a previous run stays in the sheet.
        /// </summary>
        private void ClearRows()
        {
            //'Clear all the previous rows 
            fpsMainSheet.Rows.Clear();

            //'Add new rows
            fpsMainSheet.RowCount = 500;
            fpsMainSheet.Rows.Add(0, 500);

        }
        #endregion


    }
}
