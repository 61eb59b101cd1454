/*
 * Checks and fills the part-timer and VT slicing inputs of the bulk order form. DoPTAutoGenerate
 * turns the from/to time window and an interval typed as minutes.seconds into a number of orders.
 * It caps that number by the out quantity and the per-exchange quantity, writes it into the NSE
 * and/or BSE count boxes and replays their Leave handlers. bw_AutoGeneration checks the same
 * window and interval that DoPTAutoGenerate divides by, and bw_ValidateVTOrder checks the VT
 * inputs; on each failed check they set mobjControlToFocus, show a message and return false.
 * txtVTIntMin_Leave pads a lone 3 after the point to 30, so the multiple-of-15 seconds rule
 * accepts it, and every method logs exceptions instead of rethrowing them.
 */
#region USING DIRECTIVES

using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;

#endregion
namespace EvtaNo.BNCSUI
{
    public partial class frmBulkOrderCreate : Form
    {
        /// <summary>
        /// This function do autogeneration of slices in Part timer tab when slice button clicked
        /// </summary>

        private void DoPTAutoGenerate()
        {
            // The order count is the number of whole intervals in the window plus one, then capped
            // by the out quantity and by the exchange quantity box or boxes.
            long PTNoOrder;
            string subStrPTTimeInt;
            long llngsecPTTimeInt1, llngsecPTTimeInt2;
            DateTime dtFromPTTime = new DateTime();
            DateTime dtCurr = DateTime.Now;
            try
            {
                // When called from a worker thread, the method reruns itself on the UI thread
                // through Invoke and returns, so the control reads below happen only on the UI
                // thread.
                if (InvokeRequired)
                {
                    this.Invoke(new DelUIThread(DoPTAutoGenerate));
                    return;
                }
                dtFromPTTime = dtpPTFromTime.Value;
                DateTime dtToPTTime = dtpPTToTime.Value;
                DateTime DaTeCurr = DateTime.Now;
                // The cast applies to TotalMilliseconds before the division, so the result is
                // whole seconds with any fraction dropped; 10:00:00 to 10:10:00 gives 600.
                long diffPT = (long)(dtToPTTime - dtFromPTTime).TotalMilliseconds / 1000;


                long divPT;

                // A decimal point means the interval is read as minutes.seconds rather than as
                // whole minutes.
                if (clsBALCommon.gobjclsFunction.Search_Decimal(this.txtPTTimeInt.Text) != -1)
                {
                    llngsecPTTimeInt1 = 0;
                    llngsecPTTimeInt2 = 0;

                    // Mid is 1-based and starts at the point, so the point is kept: "2.30" gives
                    // ".30", and ×100 gives 30 seconds. "2.5" therefore means 2 minutes 50
                    // seconds, not two and a half minutes. Math.Round matters because 0.29×100 is
                    // 28.999999999999996 as a double, and a plain cast would give 28.
                    subStrPTTimeInt = Microsoft.VisualBasic.Strings.Mid(txtPTTimeInt.Text, clsBALCommon.gobjclsFunction.Search_Decimal(this.txtPTTimeInt.Text));
                    llngsecPTTimeInt1 = (long)Math.Round(clsBALCommon.gobjclsFunction.ConvertToDouble(subStrPTTimeInt) * 100);

                    // A point in the first position leaves no minute digits, so the minutes are 0;
                    // otherwise the minutes are the first position-minus-one characters, "2" for
                    // "2.30".
                    if (clsBALCommon.gobjclsFunction.Search_Decimal(this.txtPTTimeInt.Text) == 1)
                        llngsecPTTimeInt2 = 0;
                    else
                    {
                        subStrPTTimeInt = this.txtPTTimeInt.Text.Substring(0, clsBALCommon.gobjclsFunction.Search_Decimal(this.txtPTTimeInt.Text) - 1);
                        llngsecPTTimeInt2 = (long)clsBALCommon.gobjclsFunction.ConvertToDouble(subStrPTTimeInt);
                    }

                    // For "2.30" this gives 2×60 + 30 = 150 seconds per slice.
                    divPT = (llngsecPTTimeInt2 * 60) + llngsecPTTimeInt1;

                }
                else
                {
                    // With no point the text is whole minutes, so "5" gives 300 seconds.
                    divPT = (clsBALCommon.gobjclsFunction.ConvertToLong(this.txtPTTimeInt.Text) * 60);
                }

                // The +1 counts an order at the start of the window too: 600 / 150 = 4, and 4 + 1
                // = 5 orders.
                PTNoOrder = (diffPT / divPT) + 1;



                // The count can never exceed the total out quantity, so each order carries at
                // least one unit where the quantity allows it.
                if (PTNoOrder > clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtOutQuantity.Text))
                {
                    PTNoOrder = clsBALCommon.gobjclsFunction.ConvertToLong(this.txtOutQuantity.Text);
                }
                // Selects the number-of-orders condition, so the value written below is the one
                // the form uses.
                this.rdbPTNoOrdCond.Checked = true;
                // The count is written to the box, and that box's Leave handler is called directly
                // so it runs the same processing as when the user leaves the box.
                if (this.cboExchange.Text == "NSE")
                {
                    if (PTNoOrder > clsBALCommon.gobjclsFunction.ConvertToLong(this.txtPTNseQty.Text))
                    {
                        PTNoOrder = clsBALCommon.gobjclsFunction.ConvertToLong(this.txtPTNseQty.Text);
                    }
                    this.txtPTNoOrdNSE.Text = PTNoOrder.ToString();
                    txtPTNoOrdNSE_Leave_1(this, new EventArgs());

                    // When mbdrvlot is false, a false entry is added to the mobjIsValid queue
                    // after the count is applied. The BSE branch does the same, and the combined
                    // branch below does not.
                    if (!mbdrvlot)
                    {
                        mobjIsValid.Enqueue(false);
                    }

                }
                else if (this.cboExchange.Text == "BSE")
                {
                    if (PTNoOrder > clsBALCommon.gobjclsFunction.ConvertToLong(this.txtPTBseQty.Text))
                    {
                        PTNoOrder = clsBALCommon.gobjclsFunction.ConvertToLong(this.txtPTBseQty.Text);
                    }
                    this.txtPTNoOrdBSE.Text = PTNoOrder.ToString();
                    txtPTNoOrdBSE_Leave_1(this, new EventArgs());
                    if (!mbdrvlot)
                    {
                        mobjIsValid.Enqueue(false);
                    }
                }
                else
                {

                    // For any other exchange text, the NSE and BSE boxes are capped separately
                    // against their own quantities, so the two boxes can end up with different
                    // counts.
                    if (PTNoOrder > clsBALCommon.gobjclsFunction.ConvertToLong(this.txtPTNseQty.Text))
                    {
                        this.txtPTNoOrdNSE.Text = this.txtPTNseQty.Text;
                    }
                    else
                    {
                        this.txtPTNoOrdNSE.Text = PTNoOrder.ToString();
                    }

                    if (PTNoOrder > clsBALCommon.gobjclsFunction.ConvertToLong(this.txtPTBseQty.Text))
                    {
                        this.txtPTNoOrdBSE.Text = this.txtPTBseQty.Text;
                    }
                    else
                    {
                        this.txtPTNoOrdBSE.Text = PTNoOrder.ToString();
                    }

                    // Both Leave handlers run only after both boxes are filled, so neither handler
                    // sees a stale value in the other box.
                    txtPTNoOrdNSE_Leave_1(this, new EventArgs());
                    txtPTNoOrdBSE_Leave_1(this, new EventArgs());

                }

            }
            catch (Exception ex)
            {

                // Any failure, such as a zero interval in the division above, is logged here;
                // boxes already written before the failure keep their values.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TW, "frmBulkOrderCreate", "DoPTAutoGenerate", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Empty, "To be decided", clsConstantsEnums.EnumRequestType.NA);

            }
        }
        /// <summary>
        /// This function creates a datatable object structure
        /// </summary>
        private void CreateDatatableStructure()
        {
            try
            {
                // These four columns set the layout of dtSliceData. Calling the method a second
                // time makes Columns.Add throw a DuplicateNameException on the existing names, and
                // the catch below logs it.
                dtSliceData.Columns.Add(col_OINUMBER, typeof(long));
                dtSliceData.Columns.Add(col_SLICES, typeof(string));
                dtSliceData.Columns.Add(col_QUANTITY, typeof(long));
                dtSliceData.Columns.Add(col_ERRORMSG, typeof(string));

            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TW, "frmBulkOrderCreate", "CreateDatatableStructure", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Empty, "To be decided", clsConstantsEnums.EnumRequestType.NA);
            }

        }
        /// <summary>
        /// This function used to call the method for autogenerate and do validation also.
        /// </summary>

        private bool bw_AutoGeneration()
        {
            // The result starts false, and each failed check returns it unchanged, so true is
            // reached only when every check passes.
            bool AutoGeneration = false;
            try
            {
                DateTime fromTime = dtpPTFromTime.Value;
                // Only the hour of the from time and of the current time is kept, for the
                // from-time check below.
                Int32 intFromTime = fromTime.Hour;
                DateTime toTime = dtpPTToTime.Value;
                DateTime currTime = DateTime.Now;
                Int32 intcurrTime = currTime.Hour;


                // When auto generation is not ticked, the method returns false without a message.
                // A false result can therefore mean either "not requested" or "invalid".
                if (chkPTAutoGen.Checked == false)
                    return AutoGeneration;
                else
                {
                    if (fromTime.ToString() == string.Empty)
                    {
                        mobjControlToFocus = CntrlToFocus.dtpPTFromTime;
                        clsBALCommon.gobjclsFunction.MessageBoxShow("From time cannot  be blank", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return AutoGeneration;
                    }
                    // The check compares hours only. A from time of 10:05 passes at 10:50, while
                    // 09:59 fails at 10:00.
                    if (intFromTime < intcurrTime)
                    {
                        mobjControlToFocus = CntrlToFocus.dtpPTFromTime;
                        clsBALCommon.gobjclsFunction.MessageBoxShow("From time cannot  be less than current time", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return AutoGeneration;
                    }
                    if (toTime.ToString() == string.Empty)
                    {
                        mobjControlToFocus = CntrlToFocus.dtpPTToTime;
                        clsBALCommon.gobjclsFunction.MessageBoxShow(" To time cannot be blank", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return AutoGeneration;

                    }
                    // Equal from and to times are rejected as well, which keeps the window used by
                    // DoPTAutoGenerate above zero seconds.
                    if (toTime <= fromTime)
                    {
                        mobjControlToFocus = CntrlToFocus.dtpPTToTime;
                        clsBALCommon.gobjclsFunction.MessageBoxShow("To time cannot  be less than From time", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return AutoGeneration;
                    }
                    // Unlike the from-time check, this one compares full date-time values, not
                    // hours.
                    if (toTime < currTime)
                    {
                        mobjControlToFocus = CntrlToFocus.dtpPTToTime;
                        clsBALCommon.gobjclsFunction.MessageBoxShow("To time cannot be less than or equal to current time", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return AutoGeneration;
                    }
                    if (this.txtPTTimeInt.Text == string.Empty)
                    {
                        mobjControlToFocus = CntrlToFocus.txtPTTimeInt;
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Time Interval can not be blank", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return AutoGeneration;
                    }
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPTTimeInt.Text) == 0)
                    {
                        mobjControlToFocus = CntrlToFocus.txtPTTimeInt;
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Time Interval can not be Zero", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return AutoGeneration;
                    }
                    // The limit applies to the typed number as a decimal, so "299.59" passes and
                    // "300.30" fails.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPTTimeInt.Text) > 300)
                    {
                        mobjControlToFocus = CntrlToFocus.txtPTTimeInt;
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Time interval can not greater that 300 minutes", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return AutoGeneration;
                    }

                    double sliceplitimeSec;

                    double llngsecPTTimeInt2;
                    double llngsecPTTimeInt1;
                    // This is the same minutes.seconds reading as DoPTAutoGenerate, but kept as a
                    // double with no rounding, and the minutes are parsed with ConvertToLong.
                    if (clsBALCommon.gobjclsFunction.Search_Decimal(this.txtPTTimeInt.Text) != -1)
                    {
                        llngsecPTTimeInt1 = 0;
                        llngsecPTTimeInt2 = 0;
                        string strsubsecPTTimeInt = Microsoft.VisualBasic.Strings.Mid(txtPTTimeInt.Text, clsBALCommon.gobjclsFunction.Search_Decimal(this.txtPTTimeInt.Text));
                        llngsecPTTimeInt1 = clsBALCommon.gobjclsFunction.ConvertToDouble(strsubsecPTTimeInt) * 100;
                        if (clsBALCommon.gobjclsFunction.Search_Decimal(this.txtPTTimeInt.Text) == 1)
                            llngsecPTTimeInt2 = 0;
                        else
                        {
                            strsubsecPTTimeInt = this.txtPTTimeInt.Text.Substring(0, clsBALCommon.gobjclsFunction.Search_Decimal(this.txtPTTimeInt.Text) - 1);
                            llngsecPTTimeInt2 = clsBALCommon.gobjclsFunction.ConvertToLong(strsubsecPTTimeInt);
                        }


                        sliceplitimeSec = (llngsecPTTimeInt2 * 60) + llngsecPTTimeInt1;
                    }



                    else
                    {
                        sliceplitimeSec = clsBALCommon.gobjclsFunction.ConvertToLong(this.txtPTTimeInt.Text) * 60;
                    }

                    TimeSpan datediff = toTime - fromTime;
                    // The window is in whole seconds, matching the diffPT value that
                    // DoPTAutoGenerate divides.
                    double sliceavlbletime = (long)datediff.TotalMilliseconds / 1000;
                    // An interval equal to the window is allowed. In DoPTAutoGenerate that gives 1
                    // + 1 = 2 orders.
                    if (sliceplitimeSec > sliceavlbletime)
                    {
                        mobjControlToFocus = CntrlToFocus.txtPTTimeInt;
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Time interval is greater than time difference", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return AutoGeneration;
                    }

                }

                AutoGeneration = true;
                return AutoGeneration;
            }
            catch (Exception ex)
            {
                // After logging, control falls through to the final return, so an exception counts
                // as a failed check.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TW, this.Name + "AutoGeneration", this.Name + "AutoGeneration", ex, string.Empty, clsConstantsEnums.EnumCriticality.Empty, clsConstantsEnums.EnumRespOutputColor.Empty, string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }
            return AutoGeneration;
        }

        /// <summary>
        /// This function is used to validate VT orders
        /// </summary>
        private bool bw_ValidateVTOrder()
        {
            double db = 0;
            bool ValidateVTOrder = false;
            try
            {
                // TryParse rejects non-numeric text before ConvertToDouble reads it; the parsed
                // value in db is not used.
                if (!Double.TryParse(txtVTIncQuntity.Text, out db))
                {
                    mobjControlToFocus = CntrlToFocus.txtVTIncQuntity;
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Enter a valid Incremental %", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return ValidateVTOrder;
                }

                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtVTIncQuntity.Text) > 100)
                {
                    mobjControlToFocus = CntrlToFocus.txtVTIncQuntity;
                    clsBALCommon.gobjclsFunction.MessageBoxShow(@"Incremental % cannot be greater than 100 ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return ValidateVTOrder;

                }

                // Only the three listed exchange values are checked; any other text passes the
                // switch unchecked.
                switch (cboVTExchForBaseVol.Text)
                {

                    case "BSE":
                        if (cboVTExchForSend.Text != "BSE")
                        {
                            mobjControlToFocus = CntrlToFocus.cboVTExchForSend;
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Incorrect exchange combinations", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return ValidateVTOrder;

                        }


                        break;
                    case "NSE":
                        if (cboVTExchForSend.Text != "NSE")
                        {
                            mobjControlToFocus = CntrlToFocus.cboVTExchForSend;
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Incorrect exchange combinations", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return ValidateVTOrder;
                        }
                        break;
                    // ALL is accepted only when the instrument text is exactly "EQUITY".
                    case "ALL":
                        if (txtInstrument.Text != "EQUITY")
                        {
                            mobjControlToFocus = CntrlToFocus.cboVTExchForBaseVol;
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Exchange cannot be all for derivatives", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return ValidateVTOrder;
                        }
                        break;

                }

                // The empty check comes before TryParse so that a blank box gets its own message.
                if (txtVTIntMin.Text == "")
                {
                    mobjControlToFocus = CntrlToFocus.txtVTIntMin;
                    clsBALCommon.gobjclsFunction.MessageBoxShow(" Time interval cannot be blank", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return ValidateVTOrder;
                }


                if (!Double.TryParse(this.txtVTIntMin.Text, out db))
                {
                    mobjControlToFocus = CntrlToFocus.txtVTIntMin;
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Enter a valid time interval", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return ValidateVTOrder;
                }


                if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtVTIntMin.Text) == 0)
                {
                    mobjControlToFocus = CntrlToFocus.txtVTIntMin;
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Time interval cannot be zero", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return ValidateVTOrder;
                }

                // As in the part-timer check, the limit is on the typed number itself, here 600.
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtVTIntMin.Text) > 600)
                {
                    mobjControlToFocus = CntrlToFocus.txtVTIntMin;
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Time interval is too long", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return ValidateVTOrder;
                }
                if (clsBALCommon.gobjclsFunction.Search_Decimal(this.txtVTIntMin.Text) != -1)
                {
                    // Mid starting one past the point takes only the digits after it. "1.45" gives
                    // 45 and passes, and "1.20" gives 20 and fails. "1.3" would give 3 and fail,
                    // unless txtVTIntMin_Leave has already padded it to "1.30".
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(Microsoft.VisualBasic.Strings.Mid(txtVTIntMin.Text, clsBALCommon.gobjclsFunction.Search_Decimal(this.txtVTIntMin.Text) + 1)) % 15 != 0)
                    {
                        mobjControlToFocus = CntrlToFocus.txtVTIntMin;
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Seconds Should be multiple of 15", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return ValidateVTOrder;
                    }

                }

                // Reached only after every check above passes.
                ValidateVTOrder = true;
                return ValidateVTOrder;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TW, "", " ValidateVTOrder", ex, "", clsConstantsEnums.EnumCriticality.Empty, clsConstantsEnums.EnumRespOutputColor.Empty, DateTime.Now.ToString(),clsConstantsEnums.EnumRequestType.NA);
            }
            return ValidateVTOrder;
        }

        /// <summary>
        /// This function is used to add 0 to seconds in case of minutes.
        /// </summary>
        private void txtVTIntMin_Leave(System.Object sender, EventArgs e)
        {
            try
            {
                // Without a decimal point the text is whole minutes and is left as it is.
                if (clsBALCommon.gobjclsFunction.Search_Decimal(this.txtVTIntMin.Text) != -1)
                {
                    // The text gets a trailing 0 only when the first digit after the point is 3
                    // and no second digit follows, so "2.3" becomes "2.30". The non-short-circuit
                    // & evaluates both sides, and single digits other than 3, such as "2.4", are
                    // not padded.
                    if (clsBALCommon.gobjclsFunction.ConvertToLong(Microsoft.VisualBasic.Strings.Mid(txtVTIntMin.Text, clsBALCommon.gobjclsFunction.Search_Decimal(this.txtVTIntMin.Text) + 1, 1)) == 3 & Microsoft.VisualBasic.Strings.Len(Microsoft.VisualBasic.Strings.Mid(txtVTIntMin.Text, clsBALCommon.gobjclsFunction.Search_Decimal(this.txtVTIntMin.Text) + 1, 2)) < 2)
                        txtVTIntMin.Text = txtVTIntMin.Text + Convert.ToString(0);

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TW, "", "txtVTIntMin_Leave", ex, "", clsConstantsEnums.EnumCriticality.Empty, clsConstantsEnums.EnumRespOutputColor.Empty,DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.NA);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer components container is released only on an explicit dispose, before
            // the base Form cleans up its own handles.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }



}
