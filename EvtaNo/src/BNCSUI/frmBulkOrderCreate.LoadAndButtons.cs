/*
 * Runs the bulk-order dialog's setup, reload, keystroke filtering and button actions over the
 * shared slice table order_slicing. The load handler fills the form and attaches keystroke filters
 * to its text boxes, and LoadData reruns the same fill for a new snapshot pair and socket layer.
 * Generate clears the grid and starts the background worker bwGenerateSlices. Send changes rows
 * flagged OS_Bulk_Slice='Y' to 'N', refreshes blotter status and starts the slice timer. Close
 * deletes rows still flagged 'Y', resets the fields, hides the form and empties the blotter's
 * selection lists, so Send must change the flags before it calls Close.
 */
#region && NAME SPACE
using RaldeVia.MiraVex;
using RaldeVia.MiraVex;
using Microsoft.VisualBasic;
using System;
using System.Data;
using System.Windows.Forms;

#endregion && NAME SPACE

namespace EvtaNo.BNCSUI
{
    public partial class frmBulkOrderCreate : Form
    {
        #region --Event--

        #region--Form Events--
        /// <summary>
        /// Initilization Of Bulk Order Form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmBulkOrderCreate_Load(object sender, EventArgs e)
        {
            // The horizontal scroll bar stays visible even when every column fits, so the grid's
            // height does not change when slices are generated.
            fpsMainSpread.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Always;
            // Fills the form before the Send button is disabled; LoadData repeats these same three
            // calls when the form is reused.
            PopulateData();
            LoadPriceCombos();
            Set_Tab_Settings();
            btnSend.Enabled = false;

            // The handlers below are shared filters from the common function object. Where one
            // text box gets two or three handlers, they run in the order attached on each
            // keystroke, and all of them see the same KeyPressEventArgs.
            this.txtOutQuantity.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            this.txtPTNseQty.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            this.txtPTNseQty.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPerQty5MaxLength);
            this.txtPTBseQty.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            this.txtPTBseQty.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPerQty5MaxLength);
            this.txtPTNsePer.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
            this.txtPTNsePer.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPerQty5MaxLength);
            this.txtPTBsePer.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
            this.txtPTBsePer.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPerQty5MaxLength);
            this.txtPTMProt.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            this.txtVTMProt.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            // The limit price box uses this form's own Price_KeyPress instead of a shared filter,
            // because that handler reads the current snapshot's market type.
            this.txtVTLimitPrice.KeyPress += new KeyPressEventHandler(this.Price_KeyPress);
            this.txtPTOrdNSE1.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            this.txtPTOrdBSE1.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            this.txtPTOrdNSE.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressQuantity8MaxLength);
            this.txtPTOrdNSE.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            this.txtPTOrdBSE.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            this.txtPTOrdBSE.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressQuantity8MaxLength);
            this.txtPTPerNSE1.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
            this.txtPTPerBSE1.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
            this.txtPTNoOrdNSE1.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            this.txtPTNoOrdBSE1.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            this.txtVTIncQuntity.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
            this.txtPTPerNSE.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
            this.txtPTPerNSE.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPerQty6MaxLength);

            this.txtPTPerBSE.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
            this.txtPTPerBSE.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPerQty6MaxLength);
            this.txtPTNoOrdNSE.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            this.txtPTNoOrdNSE.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
            this.txtPTNoOrdNSE.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressQuantity8MaxLength);
            this.txtPTNoOrdBSE.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            this.txtPTNoOrdBSE.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
            this.txtPTNoOrdBSE.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressQuantity8MaxLength);
            this.txtPMKTProt.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            this.txtPQMKTProt.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            this.txtPrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
            this.txtPQPrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
            this.txtPLimitPrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
            this.txtPQLimitPrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
            this.txtOrdQty.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            this.txtQtyPer.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
            this.txtNoOfOrders.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            this.txtPQOrdQty.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            this.txtPQQtyPer.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
            this.txtPQNoOfOrders.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            this.txtPQPriceInc.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
            this.txtPQPriceDec.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
            this.txtPQInc.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
            this.txtPQDec.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
            this.txtInc.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
            this.txtDec.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
            this.txtDQPerPT.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            this.txtDQPerVT.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            // DisableFields runs after the handlers are attached, so fields that start disabled
            // still have their filters when they are later enabled.
            DisableFields();
            //&& Code Added on 01-jun-2011 to Fix Unwanted KeyPress in tab
            fpsMainSpread.GetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused).Put(new FarPoint.Win.Spread.Keystroke(Keys.Home, Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            // With Home (above) and End both mapped to SpreadActions.None, these keys do nothing
            // inside the spread while one of its child controls has focus, so they cannot move the
            // grid's active cell.
            fpsMainSpread.GetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused).Put(new FarPoint.Win.Spread.Keystroke(Keys.End, Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            //&& End Of Code on 01-jun-2011
            SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.CenterScreen);
        }
        /// <summary>
        /// For reloading data for the bulk order create form
        /// </summary>
        /// <param name="snapshot"></param>
        /// <param name="quantitySnapshot"></param>
        /// <param name="socketLayer"></param>
        public void LoadData(BlotterSnapShot snapshot, BlotterQuantity quantitySnapshot, clsSocketLayer socketLayer)
        {
            // The three fields are set before PopulateData and the later calls, so the refresh
            // uses the new snapshot; Price_KeyPress also reads _snapshot.MktType on every
            // keystroke.
            _snapshot = snapshot;
            _quantitySnapshot = quantitySnapshot;
            _socketLayer = socketLayer;
            this.PopulateData();
            this.LoadPriceCombos();
            this.Set_Tab_Settings();
            // Send stays disabled until a new set of slices has been generated for the reloaded
            // data.
            btnSend.Enabled = false;
            // Returns to the first tab, which btnClear_Click treats as the one whose focus target
            // is the to-time picker.
            this.tbBulkOrder.SelectedIndex = 0;
        }
        /// <summary>
        /// Validation to check the price field cant have special char's
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Price_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The cast assumes the handler is only attached to TextBox controls, as it is in the
            // load handler.
            TextBox txt = (TextBox)sender;
            checked
            {
                // The "SS" market type is the only case that accepts a minus sign; other market
                // types accept digits, '.' and backspace only.
                if (_snapshot.MktType == "SS")
                {
                    // One '-' is allowed, at any caret position; a second one beeps and is
                    // rejected if the text already holds a minus.
                    if (e.KeyChar == '-')
                    {
                        if (txt.Text.Contains("-"))
                        {
                            Interaction.Beep();
                            e.Handled = true;
                        }
                    }
                    else if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) || Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8)
                    {
                        if (txt.Text.Contains("."))
                        {
                            if (e.KeyChar == '.')
                            {
                                e.Handled = true;
                            }
                            // Split on '.' always yields at least two parts here because the text
                            // contains '.', so index 1 exists. The check uses the whole text, not
                            // the caret: with "12.50", typing '3' anywhere is rejected unless the
                            // whole text is selected, since the fraction already has two digits.
                            if (txt.Text.Split(new char[] { Convert.ToChar(".") })[1].Length >= 2 && txt.SelectedText.Length != txt.Text.Length)
                            {
                                e.Handled = true;
                            }
                            // Backspace is always let through, even after the two rules above set
                            // Handled.
                            if (e.KeyChar == '\b')
                            {
                                e.Handled = false;
                            }
                        }
                    }
                    else
                    {
                        // Any other character beeps and is dropped in the "SS" case.
                        Interaction.Beep();
                        e.Handled = true;
                    }
                }
                else
                {
                    // Unlike the "SS" branch, an invalid character does not end the checks; the
                    // decimal rules below still run on it, but none of them clear Handled except
                    // for backspace, which is never invalid.
                    if ((Strings.Asc(e.KeyChar) < 48 || Strings.Asc(e.KeyChar) > 57) && Strings.Asc(e.KeyChar) != 46 && Strings.Asc(e.KeyChar) != 8)
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                    if (txt.Text.Contains("."))
                    {
                        if (e.KeyChar == '.')
                        {
                            e.Handled = true;
                        }
                        // Same two-decimal limit as the "SS" branch: "7.25" plus another digit is
                        // rejected unless the entire text is selected, for example to overwrite
                        // it.
                        if (txt.Text.Split(new char[] { Convert.ToChar(".") })[1].Length >= 2 && txt.SelectedText.Length != txt.Text.Length)
                        {
                            e.Handled = true;
                        }
                        if (e.KeyChar == '\b')
                        {
                            e.Handled = false;
                        }
                    }
                }
            }
        }
        private void frmBulkOrderCreate_MouseMove(object sender, MouseEventArgs e)
        {
            // Any mouse movement over the form's own surface clears the last error message.
            lblErrMessage.Text = "";
        }
        #endregion--Form Events--

        #region--Socket Events--
        private void _socketLayer_TC_INT_DRV_ORDER_ENTRY_RSP_Recieved(byte[] data)
        {
        }
        private void _socketLayer_TC_INT_ERROR_RSP_Received(byte[] data)
        {
        }
        private void _socketLayer_TC_INT_EQU_ORDER_ENTRY_RSP_Recieved(byte[] data)
        {
        }
        #endregion--Socket Events--
        #region "--Form Events--"
        /// <summary>
        /// For generating the bulk order slices
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            try
            {
                // The IsBusy check makes a second click during a run do nothing; RunWorkerAsync
                // would throw InvalidOperationException if the worker were already busy.
                if (!this.bwGenerateSlices.IsBusy)
                {
                    // The input panel is disabled so the parameters cannot change while the worker
                    // is reading them.
                    pnlFrmComponent.Enabled = false;
                    //Now to explicitly clear the old slice data
                    fpsMainSheet.Cells[0, 0, fpsMainSheet.Rows.Count - 1, fpsMainSheet.Columns.Count - 1].ResetText();
                    // Send is disabled while new slices are being generated; this method does not
                    // enable it again.
                    btnSend.Enabled = false;
                    bwGenerateSlices.RunWorkerAsync();
                }
            }
            catch (Exception Ex)
            {
                // Errors are logged instead of shown, so a failed click leaves the form as it is.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.InformationLog, String.Empty, " btnGenerate_Click", Ex, String.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.InformationColor, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.InformationRequest);

            }
        }
        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                // With no filled rows in the grid there is nothing to confirm, so Send returns
                // before any database change.
                if (fpsMainSheet.NonEmptyRowCount < 1)
                    return;
                btnSend.Enabled = false;
                string sqlQuery;
                int i;
                double id;

                // This UPDATE runs through GetSliceData, which takes any SQL text. It changes
                // every row flagged 'Y' to 'N', which keeps the rows when btnClose_Click later
                // deletes the 'Y' rows.
                sqlQuery = " UPDATE order_slicing " + " set OS_Bulk_Slice='N' where OS_Bulk_Slice='Y'";
                DataTable dt = clsBALCommon.gobjclsorderBlotter.GetSliceData(sqlQuery);
                // The loop runs before btnClose_Click, because Close empties listOfOis.
                for (i = 0; i < clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis.Count; i++)
                {
                    id = clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[i].OIB_ID;
                    // Counts the kept ('N') slice rows of one selected order by its OIB_ID; the
                    // blotter status changes only when the count is above zero, so orders without
                    // slices stay as they are.
                    sqlQuery = "SELECT COUNT(OS_QTY_ORIGINAL)" + "FROM ORDER_SLICING WHERE OS_InternalRefId = " + id.ToString() + " and OS_BULK_SLICE='N'";
                    dt = clsBALCommon.gobjclsorderBlotter.GetSliceData(sqlQuery);
                    if (dt != null && dt.Rows.Count > 0 && (clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[0][0].ToString()) > 0))
                    {
                        clsMain.gobjFrmMdi.gobjfrmBlotter.UpdateBlotterStatusAfterSlicing(clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[i].OIB_ID.ToString());
                    }
                }

                // The slice timer starts only after every kept row is flagged 'N' and the blotter
                // statuses are updated.
                clsMain.gobjFrmMdi.StartSliceThreadingTimer();

                clsBALCommon.gobjclsFunction.MessageBoxShow("Orders have been saved", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Closing here deletes only rows still flagged 'Y', which the UPDATE above has
                // already changed, so the saved slices stay.
                btnClose_Click(sender, e);
                // After the dialog closes, focus goes back to the multi-order send form, but only
                // if it exists and is visible.
                if (clsMain.gobjFrmMdi.gobjfrmMultiOrdSend != null)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmMultiOrdSend.Visible)
                    {
                        clsMain.gobjFrmMdi.gobjfrmMultiOrdSend.Focus();
                    }
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.InformationLog, String.Empty, " btnSend_Click", Ex, String.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.InformationColor, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.InformationRequest);

            }
        }
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                // Resets the grid rows first and then every input on each tab to empty, unchecked
                // or disabled. Increment and decrement boxes stay disabled until a radio button is
                // chosen again.
                ClearRows();
                txtPrice.Text = "";
                rdbPercent.Checked = false;
                rdbVal.Checked = false;
                txtInc.Text = "";
                txtDec.Text = "";
                txtNoOfOrders.Text = "";
                txtOrdQty.Text = "";
                txtQtyPer.Text = "";
                txtInc.Enabled = false;
                txtDec.Enabled = false;
                lblPerVal.Text = "";
                txtPLimitPrice.Text = "";
                txtPQPrice.Text = "";
                rdbPQPercent.Checked = false;
                rdbPQVal.Checked = false;
                rdbPQPricePercent.Checked = false;
                rdbPQPriceVal.Checked = false;
                txtPQInc.Text = "";
                txtPQDec.Text = "";
                txtPQPriceInc.Text = "";
                txtPQPriceDec.Text = "";
                txtPQNoOfOrders.Text = "";
                txtPQOrdQty.Text = "";
                txtPQQtyPer.Text = "";
                txtPQInc.Enabled = false;
                txtPQDec.Enabled = false;
                txtPQPriceDec.Enabled = false;
                txtPQPriceInc.Enabled = false;
                lblPQPricePerVal.Text = "";
                lblPQPerVal.Text = "";
                txtPQLimitPrice.Text = "";
                txtPTTimeInt.Text = "";
                // The to-time picker goes back to _defaultTime instead of being cleared; a value
                // that Convert.ToDateTime cannot parse throws and goes to the catch below.
                dtpPTToTime.Value = (Convert.ToDateTime(_defaultTime));
                this.txtPTOrdNSE.Text = "";
                this.txtPTPerNSE.Text = "";
                this.txtPTNoOrdNSE.Text = "";
                this.txtPTOrdBSE.Text = "";
                this.txtPTPerBSE.Text = "";
                this.txtPTNoOrdBSE.Text = "";
                // Send is disabled here, but the last lines of this block enable Generate and Send
                // again, so after a clear without error both buttons are on.
                btnSend.Enabled = false;
                // Focus moves to the first input of the active tab; on tab 1 only when the
                // interval box is enabled, because focusing a disabled control has no effect.
                if (this.tbBulkOrder.SelectedIndex == 0)
                {
                    dtpPTToTime.Focus();
                    clsBALCommon.gobjclsFunction.SetDateTimePickerFocus(dtpPTToTime, clsConstantsEnums.DateTimePickerFormat.SimpleFormt);
                }
                else if (this.tbBulkOrder.SelectedIndex == 1 && this.txtVTIntMin.Enabled == (true))
                {
                    txtVTIntMin.Focus();
                }
                this.txtVTIncQuntity.Text = "";
                this.txtVTIntMin.Text = "";
                this.txtVTLimitPrice.Text = "";
                this.txtVTMProt.Text = "";
                // The time-condition group is enabled again in case generation left it disabled.
                gbPTTimeCond.Enabled = true;
                btnGenerate.Enabled = true;
                btnSend.Enabled = true;
            }
            catch (Exception Ex)
            {
                // Unlike the other handlers, this one logs its name in the second argument and
                // uses Medium criticality.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.InformationLog, "btnClear_Click", String.Empty, Ex, String.Empty, clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.InformationColor, String.Empty, clsConstantsEnums.EnumRequestType.InformationRequest);
            }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Deletes every order_slicing row still flagged 'Y'. This discards slices that were
            // generated but never sent; Send changes its rows to 'N' before calling here, so they
            // are kept.
            string sql = "DELETE " + " FROM order_slicing where OS_Bulk_Slice='Y'";
            DataTable dtDelete = clsBALCommon.gobjclsorderBlotter.GetSliceData(sql);
            // Grid layout is saved before btnClear_Click resets the rows.
            SaveSpredSetting();
            btnClear_Click(sender, e);
            // btnClear_Click has just enabled both buttons as well; these lines set them again so
            // the next opening starts with them enabled.
            btnGenerate.Enabled = true;
            btnSend.Enabled = true;
            // The form is hidden instead of closed, so the same instance can be filled again
            // through LoadData.
            clsMain.gobjFrmMdi.gobjfrmBulkOrderCreate.Hide();
            clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
            clsMain.gobjFrmMdi.ReleaseMyForm(this);
            // Both blotter selection lists are emptied so the next bulk session starts with no
            // orders carried over.
            clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis.Clear();
            clsMain.gobjFrmMdi.gobjfrmBlotter.bulkSelectedOis.Clear();
        }
        #endregion "--Form Events--"

        /// <summary>
        /// This Function helps to Initialize Resources
        /// </summary>
        private void InitializeResources()
        {
            Form frmMdi = this;
            // The shared dialog settings are applied through a ref parameter, so a local Form
            // variable is passed instead of this.
            clsUICommon.GetFormSettings(ref frmMdi, clsConstantsEnums.EnumFormWindowType.Dialog);
            // ControlBox is set after the shared settings so that this value holds whatever the
            // call set; without a control box, the form is left through its Close button, which
            // also removes unsent slices.
            ControlBox = false;
        }
        #endregion --Event--
    }
}
