/*
 * Validates and sets up the time-slicing and exchange inputs of the bulk order form, and keeps its
 * controls consistent when combo boxes, tabs or check boxes change. AutoGeneration and CheckToTime
 * validate the from time, to time and interval fields against the clock and the per-exchange slice
 * end times in shared settings. GetQuantityLot rounds a quantity to the lot size and reports a
 * freeze-quantity excess through the mbClear and _errmsg fields. The combo handlers set the from
 * time to the current time plus an ExchOffset taken from a fixed clsVariables.ExchUserDetail
 * entry: 0 for NSE equity, 1 for NSE futures or options, 4 for BSE equity and 5 for BSE futures or
 * options. Some handlers change other controls' values, which can raise further handlers, so the
 * order of these assignments matters.
 */
using RaldeVia.MiraVex;
using Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmBulkOrderCreate : Form
    {
        /// <summary>
        /// Returns true only when chkPTAutoGen is checked and every check passes. Each failed check
        /// shows a message, may reset the control, moves focus there and returns false. Any
        /// exception is logged and the method returns false.
        /// </summary>
        private bool AutoGeneration()
        {
            bool result = false;
            DateTime dtpFrmTime;
            int hh;
            DateTime dtpTdTime;
            DateTime datTme;
            int tmHR;
            double perTmDiff;
            // The interval text is turned into totalTmDiff, measured in seconds, so that it can be
            // compared with the whole-second span between the from and to times.
            double intTmDiff = 0;
            double mintTmDiff = 0;
            double totalTmDiff = 0;
            try
            {
                dtpFrmTime = dtpPTFromTime.Value;
                // Only hours are compared with the current time. With the clock at 10:50, a from
                // time of 10:05 passes, but 09:59 fails.
                hh = dtpFrmTime.Hour;
                dtpTdTime = dtpPTToTime.Value;
                datTme = DateTime.Now;
                tmHR = datTme.Hour;
                if (!chkPTAutoGen.Checked)
                {
                    return result;
                }
                if (dtpFrmTime.ToString() == string.Empty)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("From time cannot  be blank", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    dtpPTFromTime.Focus();
                    return result;
                }
                else if (hh < tmHR)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("From time cannot  be less than current time", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // A time-only string gets today's date, so this resets the picker to midnight
                    // of the current day.
                    dtpPTFromTime.Value = System.Convert.ToDateTime("00:00:00");
                    dtpPTFromTime.Focus();
                    return result;
                }
                if (dtpTdTime.ToString() == string.Empty)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow(" To time cannot be blank", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    dtpPTToTime.Focus();
                    return result;
                }
                else if (dtpTdTime <= dtpFrmTime)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("To time cannot  be less than From time", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    dtpPTToTime.Value = System.Convert.ToDateTime("00:00:00");
                    dtpPTToTime.Focus();
                    return result;
                }
                else if (dtpTdTime < datTme)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("To time cannot be less than or equal to current time", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    dtpPTToTime.Value = System.Convert.ToDateTime("00:00:00");
                    dtpPTToTime.Focus();
                    return result;
                }
                if (txtPTTimeInt.Text == string.Empty)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Time Interval can not be blank", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtPTTimeInt.Text = "";
                    txtPTTimeInt.Focus();
                    return result;
                }
                else if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTTimeInt.Text) == 0)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Time Interval can not be Zero", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtPTTimeInt.Text = "";
                    txtPTTimeInt.Focus();
                    return result;
                }
                else if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtPTTimeInt.Text) > 300)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Time interval can not greater that 300 minutes", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtPTTimeInt.Text = "";
                    txtPTTimeInt.Focus();
                    return result;
                }
                // The code treats Search_Decimal's result as a 1-based position of the decimal
                // point, with -1 meaning there is none. Digits after the point are multiplied by
                // 100 and added as seconds. For "2.30", the position is 2, Mid gives ".30", which
                // becomes 30, and Substring(0, 1) gives "2", which becomes 2 minutes, so the total
                // is 2*60+30 = 150. For "2.5" the total is 120+50 = 170.
                if (clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) != -1)
                {
                    intTmDiff = 0;
                    mintTmDiff = 0;
                    string x;
                    x = Strings.Mid(txtPTTimeInt.Text, clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text));
                    intTmDiff = clsBALCommon.gobjclsFunction.ConvertToDouble(x) * 100;
                    // A leading point, as in ".30", means there are no whole minutes, so only the
                    // fractional part counts.
                    if (clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) == 1)
                    {
                        mintTmDiff = 0;
                    }
                    else
                    {
                        x = txtPTTimeInt.Text.Substring(0, clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) - 1);
                        mintTmDiff = clsBALCommon.gobjclsFunction.ConvertToLong(x);
                    }
                    totalTmDiff = mintTmDiff * 60 + intTmDiff;
                }
                else
                {
                    // Without a decimal point the whole text is read as minutes. For example, "5"
                    // gives 300 seconds.
                    totalTmDiff = clsBALCommon.gobjclsFunction.ConvertToLong(txtPTTimeInt.Text) * 60;
                }
                TimeSpan diff = dtpTdTime - dtpFrmTime;
                // The span is truncated to whole seconds. From 10:00 to 10:02 gives 120. An
                // interval of "2.30" (150) is then rejected, while "2" (120) is accepted because
                // equal values pass.
                perTmDiff = (long)diff.TotalMilliseconds / 1000;
                if (totalTmDiff > perTmDiff)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Time interval is greater than time difference", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtPTTimeInt.Text = "";
                    txtPTTimeInt.Focus();
                    return result;
                }
                result = true;
                return result;
            }
            catch (Exception e)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SYSTEM_LOG, this.Name + "AutoGeneration", this.Name + "AutoGeneration", e, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.INFO);
            }
            return result;
        }

        /// <summary>
        /// Clears the count, quantity and per fields of both field sets, the plain ones and the PQ
        /// ones.
        /// </summary>
        private void EraseOrderDetails()
        {
            txtNoOfOrders.Text = "";
            txtOrdQty.Text = "";
            txtQtyPer.Text = "";
            txtPQNoOfOrders.Text = "";
            txtPQOrdQty.Text = "";
            txtPQQtyPer.Text = "";
        }

        /// <summary>
        /// Picks the slice end time from shared settings by exchange and by whether the instrument
        /// is EQUITY. Any exchange other than "NSE" uses the BSE values. The limit is checked only
        /// on the first tab. The method returns false only when that check fails, after moving the
        /// to time to the limit. An exception is logged and the method returns true.
        /// </summary>
        private bool CheckToTime(string exchange)
        {
            string toTime;
            try
            {
                if (exchange == "NSE")
                {
                    if (txtInstrument.Text == "EQUITY")
                    {
                        toTime = clsBALCommon.gobjclsVariable.UserSliceTimeNSEeq;
                    }
                    else
                    {
                        toTime = clsBALCommon.gobjclsVariable.UserSliceTimeNSEdrv;
                    }
                }
                else
                {
                    if (txtInstrument.Text == "EQUITY")
                    {
                        toTime = clsBALCommon.gobjclsVariable.UserSliceTimeBSEeq;
                    }
                    else
                    {
                        toTime = clsBALCommon.gobjclsVariable.UserSliceTimeBSEdrv;
                    }
                }
                if (tbBulkOrder.SelectedIndex == 0)
                {
                    // When the to time, formatted with _timeStringFormat, equals _defaultTime, the
                    // check is skipped. Otherwise the to time is compared with the configured time
                    // on today's date.
                    if (dtpPTToTime.Value.ToString(_timeStringFormat) != _defaultTime && dtpPTToTime.Value > Convert.ToDateTime(toTime))
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("To time cannot be greater than " + exchange + " Slice End Time in Preferences", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        dtpPTToTime.Value = Convert.ToDateTime(toTime);
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SYSTEM_LOG, this.Name + "CheckToTime", this.Name + "CheckToTime", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.INFO);
            }
            return true;
        }

        /// <summary>
        /// Equity quantities are returned unchanged. Other quantities are fitted to
        /// _quantitySnapshot.LotSize. With a lot size of 50, an input of 30 gives 50, an input of
        /// 100 gives 100, and an input of 130 gives (130/50)*50 = 100 by integer division, so the
        /// result is rounded down except below one lot.
        /// </summary>
        private long GetQuantityLot(long actualQuantity)
        {
            long quantity = 0;
            if (txtInstrument.Text == "EQUITY")
            {
                quantity = actualQuantity;
            }
            else
            {
                if (actualQuantity <= _quantitySnapshot.LotSize)
                {
                    quantity = _quantitySnapshot.LotSize;
                }
                else if ((actualQuantity % _quantitySnapshot.LotSize) == 0)
                {
                    quantity = actualQuantity;
                }
                else
                {
                    quantity = ((actualQuantity / _quantitySnapshot.LotSize) * _quantitySnapshot.LotSize);
                }
                // A freezeQuantity of 0 means no freeze check is made. An excess only sets mbClear
                // and _errmsg. The rounded quantity is still returned, so the caller must read
                // those fields.
                if (freezeQuantity != 0)
                {
                    if (quantity > freezeQuantity)
                    {
                        mbClear = true;
                        _errmsg = "Your order qty is exceeding freeze qty " + freezeQuantity.ToString() + " .Please generate slices again";
                    }
                }
            }
            return quantity;
        }

        /// <summary>
        /// Acts only while btnClose is disabled. If the prompt returns 0, the timer keeps running
        /// and the user is asked again on the next tick. Any other answer enables btnClose and
        /// stops the timer.
        /// </summary>
        private void timerFormUnload_Tick(object sender, EventArgs e)
        {
            try
            {
                const int Custom_ID = 0;
                if (!btnClose.Enabled)
                {
                    if (Custom_ID == clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Do you want to Unload Generate Multiple Orders Screen? ", MessageBoxIcon.Question))
                        return;
                    btnClose.Enabled = true;
                    timerFormUnload.Enabled = false;
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SYSTEM_LOG, string.Empty, " frmMultiOrdcreate : tmrUnload_Tick", exc, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.RED, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.INFO);
            }
        }

        /// <summary>
        /// When the box is checked, the inputs are validated first. On success the quantity group
        /// is hidden and the time group is locked. On failure both are opened and the box is
        /// unchecked.
        /// </summary>
        private void chkPTAutoGen_CheckedChanged_1(object sender, EventArgs e)
        {
            if (chkPTAutoGen.Checked)
            {
                if (AutoGeneration() == true)
                {
                    gbPTQuantityCond.Enabled = false;
                    gbPTQuantityCond.Visible = false;
                    gbPTTimeCond.Enabled = false;
                }
                else
                {
                    gbPTQuantityCond.Enabled = true;
                    gbPTQuantityCond.Visible = true;
                    gbPTTimeCond.Enabled = true;
                    // Unchecking the box raises CheckedChanged again if this handler is subscribed
                    // to it. The else branch then runs and shows the quantity group only for
                    // EQUITY.
                    chkPTAutoGen.Checked = false;
                }
            }
            else
            {
                // Unchecked state: the quantity condition group is shown and enabled only for
                // EQUITY instruments, while the time condition group is always re-enabled.
                if (txtInstrument.Text == "EQUITY")
                {
                    gbPTQuantityCond.Enabled = true;
                    gbPTQuantityCond.Visible = true;
                }
                else
                {
                    gbPTQuantityCond.Enabled = false;
                    gbPTQuantityCond.Visible = false;
                }
                gbPTTimeCond.Enabled = true;
            }
        }

        /// <summary>
        /// Tab settings and the exchange list are refreshed on every tab change. The strategy list
        /// is filled only for the first tab.
        /// </summary>
        private void tbBulkOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            Set_Tab_Settings();
            PopulateExchange();
            if (tbBulkOrder.SelectedIndex == 0)
            {
                PopulatePTStartegy();
            }
        }

        /// <summary>
        /// MKT on any exchange other than NSE, including "ALL", enables txtPTMProt with a value of
        /// "10". Every other combination clears and disables it.
        /// </summary>
        private void cboPTPrice_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((cboPTPrice.Text == "MKT") && (cboExchange.Text != "NSE"))
            {
                txtPTMProt.Enabled = true;
                txtPTMProt.Text = "10";
            }
            else
            {
                txtPTMProt.Text = "";
                txtPTMProt.Enabled = false;
            }
        }

        /// <summary>
        /// Any change of the send exchange disables btnSend and clears the rows, so rows built for
        /// the previous exchange are discarded. The from time is then set to now plus the matching
        /// ExchOffset in seconds. If no branch matches, it stays at the plain current time.
        /// </summary>
        private void cboVTExchForSend_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (btnSend.Enabled)
            {
                btnSend.Enabled = false;
                ClearRows();
            }
            DateTime dtmDefTime = DateTime.Now;
            DateTime dtmCurrentTime = DateTime.Now;
            if (cboVTExchForSend.Text != "NSE")
            {
                // A non-NSE send exchange always resets the reference price to its first entry,
                // which can run cboVTReferencePrice_SelectedIndexChanged.
                cboVTReferencePrice.SelectedIndex = 0;
                if (cboVTExchForSend.Text == "ALL")
                {
                    // For "ALL", the offset is chosen from the user's own exchange and instrument
                    // in shared settings, not from the form's txtInstrument. The other branches
                    // use the form's instrument.
                    if (clsBALCommon.gobjclsVariable.UserExchange == "NSE" && clsBALCommon.gobjclsVariable.UserInstrument == "EQUITY")
                    {
                        // The offset is added as seconds. An ExchOffset of "5" gives a from time 5
                        // seconds after now.
                        dtmCurrentTime = dtmDefTime.AddSeconds(Convert.ToInt32(clsVariables.ExchUserDetail[0].ExchOffset));
                    }
                    else if ((clsBALCommon.gobjclsVariable.UserExchange == "NSE") && (clsBALCommon.gobjclsVariable.coll_FUTURES[clsBALCommon.gobjclsVariable.UserInstrument.Trim()] || clsBALCommon.gobjclsVariable.coll_OPTIONS[clsBALCommon.gobjclsVariable.UserInstrument.Trim()]))
                    {
                        dtmCurrentTime = dtmDefTime.AddSeconds(Convert.ToInt32(clsVariables.ExchUserDetail[1].ExchOffset));
                    }
                    else if (clsBALCommon.gobjclsVariable.UserExchange == "BSE" && clsBALCommon.gobjclsVariable.UserInstrument == "EQUITY")
                    {
                        dtmCurrentTime = dtmDefTime.AddSeconds(Convert.ToInt32(clsVariables.ExchUserDetail[4].ExchOffset));
                    }
                    else if ((clsBALCommon.gobjclsVariable.UserExchange == "BSE") && (clsBALCommon.gobjclsVariable.coll_FUTURES[clsBALCommon.gobjclsVariable.UserInstrument.Trim()] || clsBALCommon.gobjclsVariable.coll_OPTIONS[clsBALCommon.gobjclsVariable.UserInstrument.Trim()]))
                    {
                        dtmCurrentTime = dtmDefTime.AddSeconds(Convert.ToInt32(clsVariables.ExchUserDetail[5].ExchOffset));
                    }
                    dtpVTFromTimeSheet.Value = dtmCurrentTime;
                }
                else if (cboVTExchForSend.Text == "BSE")
                {
                    if (cboVTExchForSend.Text == "BSE" && txtInstrument.Text == "EQUITY")
                    {
                        dtmCurrentTime = dtmDefTime.AddSeconds(Convert.ToInt32(clsVariables.ExchUserDetail[4].ExchOffset));
                    }
                    else if ((cboVTExchForSend.Text == "BSE") && (clsBALCommon.gobjclsVariable.coll_FUTURES[txtInstrument.Text.Trim()] || clsBALCommon.gobjclsVariable.coll_OPTIONS[txtInstrument.Text.Trim()]))
                    {
                        dtmCurrentTime = dtmDefTime.AddSeconds(Convert.ToInt32(clsVariables.ExchUserDetail[5].ExchOffset));
                    }
                    dtpVTFromTimeSheet.Value = dtmCurrentTime;
                }
            }
            else if (cboVTExchForSend.Text == "NSE")
            {
                if (cboVTExchForSend.Text == "NSE" && txtInstrument.Text == "EQUITY")
                {
                    dtmCurrentTime = dtmDefTime.AddSeconds(Convert.ToInt32(clsVariables.ExchUserDetail[0].ExchOffset));
                }
                else if ((cboVTExchForSend.Text == "NSE") && (clsBALCommon.gobjclsVariable.coll_FUTURES[txtInstrument.Text.Trim()] || clsBALCommon.gobjclsVariable.coll_OPTIONS[txtInstrument.Text.Trim()]))
                {
                    dtmCurrentTime = dtmDefTime.AddSeconds(Convert.ToInt32(clsVariables.ExchUserDetail[1].ExchOffset));
                }
                dtpVTFromTimeSheet.Value = dtmCurrentTime;
            }

        }
        /// <summary>
        ///     Event:  cboVTExchForBaseVol_SelectedIndexChanged
        ///     Type:   Event
        ///     Description: This event allow user to set the exchange of volume distirbution combobox on selection of exchange for base volume combo box 
        /// </summary>

        private void cboVTExchForBaseVol_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the send list from the base volume choice. "ALL" offers NSE, BSE and ALL,
            // and NSE or BSE offers only itself. Clearing the items resets the selection, so
            // setting index 0 raises cboVTExchForSend_SelectedIndexChanged, which recomputes the
            // from time. Any other text leaves the list empty.
            cboVTExchForSend.Items.Clear();
            if (cboVTExchForBaseVol.Text == "ALL")
            {
                cboVTExchForSend.Items.Add("NSE");
                cboVTExchForSend.Items.Add("BSE");
                cboVTExchForSend.Items.Add("ALL");
                cboVTExchForSend.SelectedIndex = 0;
            }
            else if (cboVTExchForBaseVol.Text == "NSE")
            {
                cboVTExchForSend.Items.Add("NSE");
                cboVTExchForSend.SelectedIndex = 0;
            }
            else if (cboVTExchForBaseVol.Text == "BSE")
            {
                cboVTExchForSend.Items.Add("BSE");
                cboVTExchForSend.SelectedIndex = 0;
            }
        }


        /// <summary>
        ///     Event:   cboPTStrategy_SelectedIndexChanged
        ///     Type:  Event
        ///     Description: This event will be fired when selected index is changed in cboPTStrategy is changed
        /// </summary>
        private void cboPTStrategy_SelectedIndexChanged_1(object sender, EventArgs e)
        {
        }

        private void cboVTReferencePrice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This follows the same rule as cboPTPrice, but for txtVTMProt, and it is keyed on the
            // send exchange.
            if ((cboVTReferencePrice.Text == "MKT") && (cboVTExchForSend.Text != "NSE"))
            {
                txtVTMProt.Enabled = true;
                txtVTMProt.Text = "10";
            }
            else
            {
                txtVTMProt.Text = "";
                txtVTMProt.Enabled = false;
            }
        }

        /// <summary>
        /// Clears both price fields and reloads the price combos on every change. The time and
        /// quantity resets that follow apply only on the first tab, while the DQ visibility at the
        /// end applies on every tab.
        /// </summary>
        private void cboExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtPrice.Text = "";
            txtPQPrice.Text = "";
            LoadPriceCombos();
            DateTime dtmDefTime;
            DateTime dtmCurrentTime = DateTime.Now;
            if (tbBulkOrder.SelectedIndex == 0)
            {
                dtmDefTime = DateTime.Now;
                if (cboExchange.Text == "NSE" && txtInstrument.Text == "EQUITY")
                {
                    dtmCurrentTime = dtmDefTime.AddSeconds(Convert.ToInt32(clsVariables.ExchUserDetail[0].ExchOffset));
                }
                else if (((cboExchange.Text == "NSE") && (txtInstrument.Text != "EQUITY")))
                {
                    dtmCurrentTime = dtmDefTime.AddSeconds(Convert.ToInt32(clsVariables.ExchUserDetail[1].ExchOffset));
                }
                else if (cboExchange.Text == "BSE" && txtInstrument.Text == "EQUITY")
                {
                    dtmCurrentTime = dtmDefTime.AddSeconds(Convert.ToInt32(clsVariables.ExchUserDetail[4].ExchOffset));
                }
                else if (cboExchange.Text == "ALL")
                {
                    if (clsBALCommon.gobjclsVariable.UserExchange == "NSE" && txtInstrument.Text == "EQUITY")
                    {
                        dtmCurrentTime = dtmDefTime.AddSeconds(Convert.ToInt32(clsVariables.ExchUserDetail[0].ExchOffset));
                    }
                    else if ((clsBALCommon.gobjclsVariable.UserExchange == "NSE") && (clsBALCommon.gobjclsVariable.coll_FUTURES[txtInstrument.Text.Trim()] || clsBALCommon.gobjclsVariable.coll_OPTIONS[txtInstrument.Text.Trim()]))
                    {
                        dtmCurrentTime = dtmDefTime.AddSeconds(Convert.ToInt32(clsVariables.ExchUserDetail[1].ExchOffset));
                    }
                    else if ((clsBALCommon.gobjclsVariable.UserExchange == "BSE") && (txtInstrument.Text == "EQUITY"))
                    {
                        dtmCurrentTime = dtmDefTime.AddSeconds(Convert.ToInt32(clsVariables.ExchUserDetail[4].ExchOffset));
                    }
                    else if (((clsBALCommon.gobjclsVariable.UserExchange == "BSE")) && (clsBALCommon.gobjclsVariable.coll_FUTURES[txtInstrument.Text.Trim()] || clsBALCommon.gobjclsVariable.coll_OPTIONS[txtInstrument.Text.Trim()]))
                    {
                        dtmCurrentTime = dtmDefTime.AddSeconds(Convert.ToInt32(clsVariables.ExchUserDetail[5].ExchOffset));
                    }
                }
                else
                {
                    dtmCurrentTime = dtmDefTime.AddSeconds(Convert.ToInt32(clsVariables.ExchUserDetail[5].ExchOffset));
                }
                if (cboExchange.Text == "ALL")
                {
                    // "ALL" forces the percentage split and disables the quantity radio. Both
                    // pickers are reset to midnight, but the from time is overwritten again by the
                    // computed time a few lines below, so only the to time stays at midnight.
                    gbPTSelection.Enabled = true;
                    gbPTQuantity.Enabled = false;
                    rdbPTPercentage.Checked = true;
                    rdbPTQty.Enabled = false;
                    txtPTNseQty.Text = "";
                    txtPTBseQty.Text = "";
                    txtPTNsePer.Text = "";
                    txtPTBsePer.Text = "";
                    dtpPTFromTime.Value = Convert.ToDateTime("00:00:00");
                    dtpPTToTime.Value = Convert.ToDateTime("00:00:00");
                }
                else if (cboExchange.Text == "NSE")
                {
                    rdbPTPercentage.Checked = false;
                    gbPTSelection.Enabled = false;
                    gbPTQuantity.Enabled = false;
                    gbPTPercentage.Enabled = false;
                    // A single exchange receives the whole outstanding quantity in its own
                    // quantity box, and every other split field is cleared.
                    txtPTNseQty.Text = this.txtOutQuantity.Text;
                    txtPTBseQty.Text = "";
                    txtPTNsePer.Text = "";
                    txtPTBsePer.Text = "";
                }
                else if (this.cboExchange.Text == "BSE")
                {
                    rdbPTPercentage.Checked = false;
                    gbPTSelection.Enabled = false;
                    gbPTQuantity.Enabled = false;
                    gbPTPercentage.Enabled = false;
                    txtPTNseQty.Text = "";
                    txtPTBseQty.Text = this.txtOutQuantity.Text;
                    txtPTNsePer.Text = "";
                    txtPTBsePer.Text = "";
                }
                dtpPTFromTime.Value = Convert.ToDateTime(dtmCurrentTime);
                txtPTOrdNSE.Text = "";
                txtPTOrdBSE.Text = "";
                txtPTPerNSE.Text = "";
                txtPTPerBSE.Text = "";
                txtPTNoOrdNSE.Text = "";
                txtPTNoOrdBSE.Text = "";
                // Unchecking auto generation can raise its handler's unchecked branch. The
                // quantity condition handler is called directly so that its logic runs even when
                // the radio was already checked and setting it raised no event.
                chkPTAutoGen.Checked = false;
                rdbPTQtyCond.Checked = true;
                rdbPTQtyCond_CheckedChanged_1(this, e);
            }
            // The DQ fields for both tabs are shown only for EQUITY instruments.
            if (txtInstrument.Text != "EQUITY")
            {
                lblDQPerPT.Visible = false;
                txtDQPerPT.Visible = false;
                gbDQPerVT.Visible = false;
            }
            else
            {
                lblDQPerPT.Visible = true;
                txtDQPerPT.Visible = true;
                gbDQPerVT.Visible = true;
            }
        }
    }
}
