/*
 * Sets up and edits a user theme shown in two read-only spread sheets, and handles the small
 * toggles and input checks on the preferences form. Rows 0 to 2 of column 1 in each sheet hold
 * color swatches. The initializers paint them from theme entry 16, the cell-click handler lets the
 * user change one through the color dialog, and the apply button reads the swatch back colors into
 * the settings XML and the in-memory theme dictionary. All three rely on the same row order, so
 * moving a row in one means moving it in the others. Other handlers enable or reset text boxes
 * from check boxes, limit the auto-lock entry, and pass date-picker focus to a shared helper.
 */
namespace EvtaNo.BNCSUI
{
    public partial class frmPreferences : System.Windows.Forms.Form
    {
        #region "User Define Func"
        /// <summary>
        /// Paints the swatches straight from theme entry 16 and applies no stored spread settings.
        /// Rows 0, 1 and 2 of the UI sheet take the MDI menu back color, the form back color and
        /// the form fore color. The same rows of the spread sheet take the alternating color, the
        /// header back color and the header fore color.
        /// </summary>
        public void InitializeUserThemeSpread()
        {

            //--------------------
            this.fpUserTheme.AllowColumnMove = false;
            // With block selection and column moves turned off, a click lands on a single cell in
            // a fixed column. fpUserTheme_CellClick depends on that when it checks for column 1.
            this.fpUserTheme.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.None;
            // Users cannot type into read-only sheets, so the color dialog in
            // fpUserTheme_CellClick is the only way these swatches change.
            this.fpUITheme_Sheet.OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;
            this.fpSpreadTheme_Sheet.OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;
            this.fpUITheme_Sheet.Columns[0].Width = 110;
            this.fpSpreadTheme_Sheet.Columns[0].Width = 110;
            this.fpUITheme_Sheet.Cells[0, 1].BackColor = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ConvertToColor(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.mdictThemes[16].FormMdiMenuBackColor);
            this.fpUITheme_Sheet.Cells[1, 1].BackColor = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ConvertToColor(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.mdictThemes[16].FormUIBackColor);
            this.fpUITheme_Sheet.Cells[2, 1].BackColor = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ConvertToColor(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.mdictThemes[16].FormUIForeColor);

            //----------spread settings---------//
            this.fpSpreadTheme_Sheet.Cells[0, 1].BackColor = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ConvertToColor(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.mdictThemes[16].SpreadAlternateColor);
            this.fpSpreadTheme_Sheet.Cells[1, 1].BackColor = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ConvertToColor(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.mdictThemes[16].SpreadHeaderBackColor);
            this.fpSpreadTheme_Sheet.Cells[2, 1].BackColor = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ConvertToColor(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.mdictThemes[16].SpreadHeaderForeColor);
        }
        /// <summary>
        /// Builds the same layout as the parameterless overload, but first applies the given UI
        /// settings to both sheets.
        /// </summary>
        public void InitializeUserThemeSpread(RaldeVia.MiraVex.clsVariables.UISettings ui)
        {

            // These calls run before the fixed settings below. Whatever GetFarSpreadSettings sets,
            // the read-only mode, width and swatch colors assigned afterwards are what the sheets
            // end up with.
            SettingsManager.GetFarSpreadSettings(ref fpUserTheme, ref fpUITheme_Sheet, ui);
            SettingsManager.GetFarSpreadSettings(ref fpUserTheme, ref fpSpreadTheme_Sheet, ui);
            //--------------------
            this.fpUserTheme.AllowColumnMove = false;
            this.fpUserTheme.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.None;
            this.fpUITheme_Sheet.OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;
            this.fpSpreadTheme_Sheet.OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;
            this.fpUITheme_Sheet.Columns[0].Width = 110;
            this.fpSpreadTheme_Sheet.Columns[0].Width = 110;
            this.fpUITheme_Sheet.Cells[0, 1].BackColor = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ConvertToColor(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.mdictThemes[16].FormMdiMenuBackColor);
            this.fpUITheme_Sheet.Cells[1, 1].BackColor = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ConvertToColor(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.mdictThemes[16].FormUIBackColor);
            this.fpUITheme_Sheet.Cells[2, 1].BackColor = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ConvertToColor(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.mdictThemes[16].FormUIForeColor);
            //----------spread settings---------//
            this.fpSpreadTheme_Sheet.Cells[0, 1].BackColor = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ConvertToColor(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.mdictThemes[16].SpreadAlternateColor);
            this.fpSpreadTheme_Sheet.Cells[1, 1].BackColor = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ConvertToColor(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.mdictThemes[16].SpreadHeaderBackColor);
            this.fpSpreadTheme_Sheet.Cells[2, 1].BackColor = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ConvertToColor(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.mdictThemes[16].SpreadHeaderForeColor);
        }
        #endregion

        private void btnApplyUserTheme_Click(object sender, System.EventArgs e)
        {
            try
            {
                var variables = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable;
                RaldeVia.MiraVex.clsVariables.UISettings userTheme = default(RaldeVia.MiraVex.clsVariables.UISettings);
                System.Xml.XmlDocument settingsDoc = new System.Xml.XmlDataDocument();
                settingsDoc.XmlResolver = null;
                // A missing file or malformed XML makes Load throw. The catch below logs it, and
                // nothing is changed.
                settingsDoc.Load(variables.ApplicationSettingsXMLPath);

                // Walks root nodes named AppSettings, then their ThemesSettings children, then the
                // theme nodes inside them.
                foreach (System.Xml.XmlNode appNode in settingsDoc.ChildNodes)
                {
                    if (appNode.Name != "AppSettings")
                        continue;

                    foreach (System.Xml.XmlNode sectionNode in appNode.ChildNodes)
                    {
                        if (sectionNode.Name != "ThemesSettings")
                            continue;

                        foreach (System.Xml.XmlNode themeNode in sectionNode.ChildNodes)
                        {
                            // A node reached before the User Theme node that has no Name
                            // attribute, or no attributes at all, throws here. The catch then runs
                            // before anything is saved.
                            if (themeNode.Attributes["Name"].Value != "User Theme")
                                continue;

                            // Only part nodes named Form or Spread are written. If one of them is
                            // missing, its three colors are not written to the file or to
                            // userTheme.
                            foreach (System.Xml.XmlNode partNode in themeNode.ChildNodes)
                            {
                                if (partNode.Name == "Form")
                                {
                                    // Each swatch color goes to two places: the matching XML
                                    // attribute and the matching userTheme field. A missing
                                    // attribute makes the indexer return null and throws.
                                    string mdiMenuColor = variables.ColorToString(fpUITheme_Sheet.Cells[0, 1].BackColor);
                                    partNode.Attributes["MdiMenuColor"].Value = mdiMenuColor;
                                    userTheme.FormMdiMenuBackColor = mdiMenuColor;

                                    string formBackColor = variables.ColorToString(fpUITheme_Sheet.Cells[1, 1].BackColor);
                                    partNode.Attributes["BackColor"].Value = formBackColor;
                                    userTheme.FormUIBackColor = formBackColor;

                                    string formForeColor = variables.ColorToString(fpUITheme_Sheet.Cells[2, 1].BackColor);
                                    partNode.Attributes["ForeColor"].Value = formForeColor;
                                    userTheme.FormUIForeColor = formForeColor;
                                }
                                else if (partNode.Name == "Spread")
                                {
                                    string alternatingColor = variables.ColorToString(fpSpreadTheme_Sheet.Cells[0, 1].BackColor);
                                    partNode.Attributes["AlternatingColor"].Value = alternatingColor;
                                    userTheme.SpreadAlternateColor = alternatingColor;

                                    string headerBackColor = variables.ColorToString(fpSpreadTheme_Sheet.Cells[1, 1].BackColor);
                                    partNode.Attributes["HeaderBackColor"].Value = headerBackColor;
                                    userTheme.SpreadHeaderBackColor = headerBackColor;

                                    string headerForeColor = variables.ColorToString(fpSpreadTheme_Sheet.Cells[2, 1].BackColor);
                                    partNode.Attributes["HeaderForeColor"].Value = headerForeColor;
                                    userTheme.SpreadHeaderForeColor = headerForeColor;
                                }
                            }

                            // Save runs only after both parts are written, so an exception inside
                            // the part loop leaves the file on disk unchanged.
                            settingsDoc.Save(variables.ApplicationSettingsXMLPath);
                            // The entry replaced is the one keyed by the combo's selected value.
                            // The initializers read key 16. The combo's commit handler is then
                            // called directly with this click's arguments.
                            variables.mdictThemes[System.Convert.ToInt32(cboUIThemes.SelectedValue)] = userTheme;
                            cboUIThemes_SelectionChangeCommitted(sender, e);
                            // Leaves the theme loop at the first User Theme node in this section.
                            // The outer loops still visit any further AppSettings or
                            // ThemesSettings nodes and can save again.
                            break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The exception is only logged, with no message to the user. The file is changed
                // only if the exception came after Save.
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogException(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Exception, ex);
            }
        }

        private void fpUserTheme_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            int row = e.Row;
            int col = e.Column;
            // Only column 1 holds swatches, so clicks in other columns do nothing.
            if (col != 1)
                return;

            FarPoint.Win.Spread.SheetView activeSheet = fpUserTheme.ActiveSheet;
            // Sheets are told apart by SheetName, so the two sheets need different names. If they
            // shared one, every click would count as the UI sheet.
            bool isUISheet = activeSheet.SheetName == fpUITheme_Sheet.SheetName;
            bool isSpreadSheet = !isUISheet && activeSheet.SheetName == fpSpreadTheme_Sheet.SheetName;

            // The dialog opens on the swatch's current color. If the active sheet matches neither
            // name, the dialog keeps the color it last had.
            if (isUISheet)
                cldColor.Color = fpUITheme_Sheet.Cells[row, col].BackColor;
            else if (isSpreadSheet)
                cldColor.Color = fpSpreadTheme_Sheet.Cells[row, col].BackColor;

            // Cancelling leaves the swatch unchanged.
            if (cldColor.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            // The fore color is set on the active sheet's cell as well as the back color. Only the
            // back color is read by btnApplyUserTheme_Click.
            fpUserTheme.ActiveSheet.Cells[row, col].ForeColor = cldColor.Color;
            if (isUISheet)
                fpUITheme_Sheet.Cells[row, col].BackColor = cldColor.Color;
            else if (isSpreadSheet)
                fpSpreadTheme_Sheet.Cells[row, col].BackColor = cldColor.Color;
        }

        private void txtClientId_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Shift+F7 opens the client list. Other keys pass through untouched.
            if (e.Shift && e.KeyCode == System.Windows.Forms.Keys.F7)
                ShowClientList();
        }

        private void picSymbolSize_Click(object sender, System.EventArgs e)
        {
        }

        private void frmPreferences_Activated(object sender, System.EventArgs e)
        {
            // Runs on every activation, so the shared ActiveForm points to this form whenever it
            // regains focus.
            RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ActiveForm = this;
        }

        private void dgvBlotterPreview_DefaultCellStyleChanged(object sender, System.EventArgs e)
        {
        }

        private void chkPrcWarn_CheckedChanged(object sender, System.EventArgs e)
        {
            // The same pattern is used by the other warning check boxes: the text box can be
            // edited only while the box is checked. Unchecking writes "0", so a disabled box never
            // keeps an old value.
            txtPerWarn.Enabled = chkPrcWarn.Checked;
            if (!chkPrcWarn.Checked)
                txtPerWarn.Text = "0";
        }

        private void lblTickSize_Click(object sender, System.EventArgs e)
        {
        }

        private void dtNSEEqu_Enter(object sender, System.EventArgs e)
        {
            // Each date picker passes itself to the shared helper with the Date format when it
            // gains focus.
            RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.SetDateTimePickerFocus(dtNSEEqu, RaldeVia.MiraVex.clsConstantsEnums.DateTimePickerFormat.Date);
        }

        private void dtNSEDrv_Enter(object sender, System.EventArgs e)
        {
            RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.SetDateTimePickerFocus(dtNSEDrv, RaldeVia.MiraVex.clsConstantsEnums.DateTimePickerFormat.Date);
        }

        private void dtBSEEqu_Enter(object sender, System.EventArgs e)
        {
            RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.SetDateTimePickerFocus(dtBSEEqu, RaldeVia.MiraVex.clsConstantsEnums.DateTimePickerFormat.Date);
        }

        private void dtBSEDrv_Enter(object sender, System.EventArgs e)
        {
            RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.SetDateTimePickerFocus(dtBSEDrv, RaldeVia.MiraVex.clsConstantsEnums.DateTimePickerFormat.Date);
        }

        private void chkSysMsgRowCnt_CheckedChanged(object sender, System.EventArgs e)
        {
            // The warning appears only when SetSysMsgRowCntFlg is true and the box becomes
            // checked. While the flag is false, setting Checked from code shows no message.
            if (!SetSysMsgRowCntFlg || !chkSysMsgRowCnt.Checked)
                return;
            RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow("This may reduce the system performance", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
        }

        private void chkAutoLock_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Same enable-and-reset pattern as chkPrcWarn.
                txtAutoLock.Enabled = chkAutoLock.Checked;
                if (!chkAutoLock.Checked)
                    txtAutoLock.Text = "0";
            }
            catch (System.Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogException(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Exception, ex);
            }
        }

        private void txtAutoLock_TextChanged(object sender, System.EventArgs e)
        {
            var functions = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction;
            // Whenever the text breaks a rule, its last character is removed. Setting Text inside
            // TextChanged raises the event again, so this same handler then checks the shorter
            // text.
            try
            {
                // Empty text is accepted as it is, for example right after the box is cleared.
                if (txtAutoLock.Text == string.Empty)
                    return;

                // A result of -1 from Search_Decimal means no separator was found. In that case at
                // most three characters are kept, and a fourth one is removed.
                if (functions.Search_Decimal(txtAutoLock.Text) == -1)
                {
                    if (txtAutoLock.Text.Length > 3)
                    {
                        txtAutoLock.Text = txtAutoLock.Text.Substring(0, txtAutoLock.Text.Length - 1);
                        txtAutoLock.SelectionStart = txtAutoLock.Text.Length;
                    }
                    return;
                }

                int decimalPos = functions.Search_Decimal(txtAutoLock.Text);
                // At most two characters are kept in the part measured from decimalPos. A longer
                // part loses its last character.
                if (Microsoft.VisualBasic.Strings.Mid(txtAutoLock.Text, decimalPos, txtAutoLock.Text.Length - decimalPos).Length > 2)
                {
                    txtAutoLock.Text = txtAutoLock.Text.Substring(0, txtAutoLock.Text.Length - 1);
                    txtAutoLock.SelectionStart = txtAutoLock.Text.Length;
                }

                // The single character right after decimalPos is checked. If there is none yet,
                // validation stops here.
                string firstSecondDigit = Microsoft.VisualBasic.Strings.Mid(txtAutoLock.Text, decimalPos + 1, 1);
                if (firstSecondDigit == "")
                    return;

                // A digit above 5 is removed. A character that is not a digit makes
                // Convert.ToInt32 throw; that is logged below, and nothing is trimmed.
                if (System.Convert.ToInt32(firstSecondDigit) > 5)
                {
                    txtAutoLock.Text = txtAutoLock.Text.Substring(0, txtAutoLock.Text.Length - 1);
                    txtAutoLock.SelectionStart = txtAutoLock.Text.Length;
                }

                // Search_Decimal is called again because the trims above may have shortened the
                // text. If the tail parsed here is not a multiple of 15, for example 20 rather
                // than 30 or 45, only the label is set and the text is kept.
                double seconds = functions.ConvertToDouble(Microsoft.VisualBasic.Strings.Mid(txtAutoLock.Text, functions.Search_Decimal(txtAutoLock.Text) + 1));
                lblErrMessage.Text = seconds % 15d != 0d ? "Seconds Should be multiple of 15" : "";
                txtAutoLock.Focus();
            }
            catch (System.Exception ex)
            {
                functions.LogException(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Exception, ex);
            }
        }

        private void txtAutoLock_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                // Works with TextChanged to cap the box at four characters. Once the text has four
                // or more, every key except backspace beeps and is discarded.
                bool isBackspace = e.KeyChar == '\b';
                if (!isBackspace && txtAutoLock.Text.Length >= 4)
                {
                    Microsoft.VisualBasic.Interaction.Beep();
                    e.Handled = true;
                }
            }
            catch (System.Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogException(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Exception, ex);
            }
        }

        private void chkPerWarnStk_CheckedChanged(object sender, System.EventArgs e)
        {
            txtPerWarnSTK.Enabled = chkPerWarnStk.Checked;
            if (!chkPerWarnStk.Checked)
                txtPerWarnSTK.Text = "0";
        }

        private void chkPerWarnIdx_CheckedChanged(object sender, System.EventArgs e)
        {
            txtPerWarnIDX.Enabled = chkPerWarnIdx.Checked;
            if (!chkPerWarnIdx.Checked)
                txtPerWarnIDX.Text = "0";
        }

        private void chkPerWarnCur_CheckedChanged(object sender, System.EventArgs e)
        {
            txtPerWarnCUR.Enabled = chkPerWarnCur.Checked;
            if (!chkPerWarnCur.Checked)
                txtPerWarnCUR.Text = "0";
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's component container is disposed only on an explicit Dispose call, not
            // from the finalizer path. The base class then releases the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
