/*
 * Validates and sizes time-sliced multi-order entry against the user's slice end time from
 * preferences. Both methods pick that end time the same way: NSE versus any other exchange text,
 * and whether the instrument box reads EQUITY. CheckToTime checks the To time picker against that
 * end time and resets it when needed. CalculateMaxNoOfSlice turns the gap from the From time and
 * the typed interval into a slice count. Both log any exception instead of throwing.
 */
using System;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;

namespace EvtaNo.BNCSUI
{
    public partial class frmMultiOrdCreate : Form
    {
        /// <summary>
        /// Returns false only when the To time passes the end time, after warning the user and
        /// resetting the picker. Any exception is logged and treated as valid (true).
        /// </summary>
        private bool CheckToTime(string exchange)
        {
            try
            {
                string _strUserSliceEndTime ;
                // Any exchange other than exactly "NSE" uses the BSE preference values.
                if (exchange == "NSE")
                {
                    if (txtInstrument.Text == "EQUITY")
                    {
                        _strUserSliceEndTime = clsBALCommon.gobjclsVariable.UserSliceTimeNSEeq;
                    }
                    else
                    {
                        _strUserSliceEndTime = clsBALCommon.gobjclsVariable.UserSliceTimeNSEdrv;
                    }
                }
                else
                {
                    if (txtInstrument.Text == "EQUITY")
                    {
                        _strUserSliceEndTime = clsBALCommon.gobjclsVariable.UserSliceTimeBSEeq;
                    }
                    else
                    {
                        _strUserSliceEndTime = clsBALCommon.gobjclsVariable.UserSliceTimeBSEdrv;
                    }
                }

                // The check runs only while the third tab is selected; on other tabs the method
                // always returns true.
                if (tbMultiOrd.SelectedIndex == 2)
                {
                    // A To time that still shows the default formatted time counts as unset and is
                    // not checked.
                    if (dtpPTToTime.Value.ToString(_timeStringFormat) != _defaultTime)
                    {
                        if (dtpPTToTime.Value > Convert.ToDateTime(_strUserSliceEndTime))
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("To time cannot be greater than " + exchange + " Slice End Time in Preferences", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            // Clamps the picker to the end time so that a retry starts from a
                            // valid value.
                            dtpPTToTime.Value = Convert.ToDateTime(_strUserSliceEndTime);
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDER_EXECUTION, this.Name + "CheckToTime", this.Name + "CheckToTime", err, "", clsConstantsEnums.EnumCriticality.P, clsConstantsEnums.EnumRespOutputColor.B, "", clsConstantsEnums.EnumRequestType.SET);
            }
            return true;
        }

        /// <summary>
        /// Returns 0 when the gap is under 15, when the interval is zero, or when an exception
        /// occurs.
        /// </summary>
        private Int64 CalculateMaxNoOfSlice(string exchange)
        {
            Int64 _MaxNoOfSlice = 0;
            double _retSliceMinutes, _minutes;
            string _strUserSliceEndTime ;
            double _parthours = 0, _partmin = 0;
            try
            {
                if (exchange == "NSE")
                {
                    if (txtInstrument.Text == "EQUITY")
                    {
                        _strUserSliceEndTime = clsBALCommon.gobjclsVariable.UserSliceTimeNSEeq;
                    }
                    else
                    {
                        _strUserSliceEndTime = clsBALCommon.gobjclsVariable.UserSliceTimeNSEdrv;
                    }
                }
                else
                {
                    if (txtInstrument.Text == "EQUITY")
                    {
                        _strUserSliceEndTime = clsBALCommon.gobjclsVariable.UserSliceTimeBSEeq;
                    }
                    else
                    {
                        _strUserSliceEndTime = clsBALCommon.gobjclsVariable.UserSliceTimeBSEdrv;
                    }
                }

                // DateDiff with "s" counts the seconds from the formatted From time to the
                // end-time string.
                _retSliceMinutes = Microsoft.VisualBasic.DateAndTime.DateDiff("s", dtpPTFromTime.Value.ToString(_timeStringFormat),
                    _strUserSliceEndTime, Microsoft.VisualBasic.FirstDayOfWeek.Sunday,
                    Microsoft.VisualBasic.FirstWeekOfYear.System);

                // The interval is read as hours.minutes, and Search_Decimal gives the 1-based
                // position of the point, or -1 when there is none.
                if (clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) != -1)
                {
                    _parthours = 0; _partmin = 0;

                    // Mid takes the text from the point onward, so "2.30" gives ".30", which is
                    // 0.30 and becomes 30 after the multiply.
                    string strpart = Microsoft.VisualBasic.Strings.Mid(txtPTTimeInt.Text, clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text));
                    _parthours = clsBALCommon.gobjclsFunction.ConvertToDouble(strpart) * 100;

                    // A leading point such as ".45" has no hours part, so the hours count is 0.
                    if (clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) == 1)
                    {
                        _partmin = 0;
                    }
                    else
                    {
                        // For "2.30" the point is at position 2, so Substring(0, 1) gives "2".
                        strpart = txtPTTimeInt.Text.Substring(0, clsBALCommon.gobjclsFunction.Search_Decimal(txtPTTimeInt.Text) - 1);
                        _partmin = clsBALCommon.gobjclsFunction.ConvertToDouble(strpart);
                    }

                    // In this sum, _partmin holds the hours and _parthours the minutes, so "2.30"
                    // gives 2*60+30 = 150.
                    _minutes = (_partmin * 60) + _parthours;
                }
                else
                {
                    // A whole number is taken as hours, so "5" gives 300.
                    _minutes = clsBALCommon.gobjclsFunction.ConvertToLong(txtPTTimeInt.Text) * 60;
                }

                // The nonzero check keeps the division defined. For example, a gap of 3600 with an
                // interval of 150 truncates to 24, plus 1 gives 25 slices.
                if (_retSliceMinutes >= 15 && _minutes != 0)
                {
                    _MaxNoOfSlice = (Int64)(_retSliceMinutes / _minutes) + 1;
                }
            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDER_EXECUTION, this.Name + "CalculateMaxNoOfSlice", this.Name + "CalculateMaxNoOfSlice", err, "", clsConstantsEnums.EnumCriticality.P, clsConstantsEnums.EnumRespOutputColor.B, "", clsConstantsEnums.EnumRequestType.SET);
            }
            return _MaxNoOfSlice;
        }
    }
}
