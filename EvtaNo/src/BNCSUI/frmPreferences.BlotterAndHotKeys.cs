/*
 * Applies the blotter part of the preferences, handles the OK, Cancel and key routing of the form,
 * custom-draws its tab headers and filters typing in several boxes. On Apply, the preview grid
 * dgvBlotterPreview and the status sheet fpsPreferencesOIStatusHeader_Sheet1 supply the fonts and
 * colors. These values are written straight into the blotter XML file, stored through
 * SettingsManager, and pushed into the shared blotter window clsMain.gobjFrmMdi.gobjfrmBlotter. OK
 * runs validation, then Apply, then Cancel, and Cancel is what closes the form. The KeyPress
 * handlers cap lengths and decimal places in numeric boxes. The KeyUp handlers replace a hot key
 * box's text with a label for the pressed key.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Xml;
using System.IO;
using Microsoft.VisualBasic;
using System.Resources;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Preferences Form
    /// </summary>
    public partial class frmPreferences : Form
    {

        #region  Blotter


        /// <summary>
        /// Runs the blotter part of Apply as one fixed sequence. SetUserDefinedBlotterSetting edits
        /// the XML file at ApplicationSettingsXMLPathForBlotter directly, and only afterwards is
        /// SettingsManager.LoadSettings called on that same path. The SettingsManager writes for
        /// columns, cell styles and colors therefore come after the direct XML write. The live
        /// blotter window then receives grid lines, fonts, the alternating row color, the filter
        /// flag, a refresh and the average price precision, in that order.
        /// </summary>
        private void ApplyBlotterSettings()
        {
            // An exception from any step skips every later step and is only logged. The blotter
            // can therefore be left with some settings applied and others not.
            try
            {

                // Setting UserDefined Blotter Font and Color Setting.
                this.SetUserDefinedBlotterSetting();

                // Setting Blotter Grid Header Font.
                this.SetHeaderFontValuesForBlotter();

                // Setting Blotter Data Grid Font.
                this.SetBlotterGridSettings("BlotterDataFontUserDefined");

                // Setting Blotter DataGrid Colors.
                this.SetBlotterGridSettings("BlotterDataGridUserDefined");

                // Loding the Settings For Writing into AppSettings in Blotter.
                SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForBlotter);

                // Write the blotter columns in AppSettings
                SettingsManager.WriteOIBlotterColumnsInBlotterAppSetting(ref chklstBlotterColumns, "OrderBlotter");
                // The dirty flag is raised right before each SaveSettings call in this method; the
                // same pair comes after each group of SettingsManager changes.
                SettingsManager.IsDirty = true;
                SettingsManager.SaveSettings();

                // Set The Appearance Of The Blotter Grid
                this.ApplyOIBlotterGridLinesSettings();

                // Set Blotter LineGrid Settings.
                clsMain.gobjFrmMdi.gobjfrmBlotter.SaveBlotterGridLinesSettings();

                // Set Font And BackGround Color Between Mkt Dpt And Blotter.
                this.SetColorDictionary();

                //Save the color changes in teh preference window to the app settings ini.
                SettingsManager.SetOIBCellStyles(ref fpsPreferencesOIStatusHeader_Sheet1, "OIB_CELL_STYLES");
                // Second save, made after the cell colors from the status sheet were handed to
                // SettingsManager under the key OIB_CELL_STYLES.
                SettingsManager.IsDirty = true;
                SettingsManager.SaveSettings();

                // Row height comes from txtRowHeight; for example, a text of "22" gives 22f, which
                // is passed to the blotter together with the preview font and fore color.
                float intRowHeight;
                intRowHeight = 18;
                float.TryParse(txtRowHeight.Text, out intRowHeight);
                // Row 0 of the preview grid carries the data font and fore color and row 1 carries
                // the alternating back color. The preview must therefore hold at least two rows,
                // or the index throws and the catch below logs it.
                clsMain.gobjFrmMdi.gobjfrmBlotter.FontSize(this.dgvBlotterPreview.Rows[0].DefaultCellStyle.Font, this.dgvBlotterPreview.Rows[0].DefaultCellStyle.ForeColor, intRowHeight);

                // The header font is copied from the preview grid's column header style, so what
                // the user saw in the preview is what the blotter gets.
                clsMain.gobjFrmMdi.gobjfrmBlotter.HeaderFontSize(this.dgvBlotterPreview.ColumnHeadersDefaultCellStyle.Font);
                // Only the back color of the second preview row is used here, as the blotter's
                // alternating row color.
                clsMain.gobjFrmMdi.gobjfrmBlotter.SetAlternatingRowColor(this.dgvBlotterPreview.Rows[1].DefaultCellStyle.BackColor);
                // The blotter receives the current state of chkOIFilter, checked or not, each time
                // Apply runs.
                clsMain.gobjFrmMdi.gobjfrmBlotter.ApplyOIFilterSettings(chkOIFilter.Checked);
                // Third save, after the font, header and filter changes were pushed to the
                // blotter.
                SettingsManager.IsDirty = true;
                SettingsManager.SaveSettings();

                // Save Blotter Font In AppSetting Config File
                clsMain.gobjFrmMdi.gobjfrmBlotter.SaveBlotterFont();

                // Refresh Blotter
                clsMain.gobjFrmMdi.gobjfrmBlotter.RefreshBlotter();

                // Runs after RefreshBlotter, as the last step of the sequence.
                clsMain.gobjFrmMdi.gobjfrmBlotter.SetPrecisionForAveragePriceInBlotter();

            }
            catch (Exception ex)
            {

                // Logs the failure with the method name and the form name as context; no message
                // is shown to the user.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "ApplyBlotterSettings", "frmPref - ApplyBlotterSettings", ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.Website);
            }
        }

        /// <summary>
        /// This function stores the default settings for font size, font family, font style, foreColor and BackColor Alert for Blotter into AAT.app.settings.
        /// </summary>
        /// <remarks></remarks>
        private void SetUserDefinedBlotterSetting()
        {

            // Any failure while loading, editing or saving the XML is logged and swallowed. The
            // caller's later steps still run.
            try
            {
                // ColorConverter turns a Color into text: a name such as Red for named colors and
                // a comma-separated list of components otherwise.
                ColorConverter objcolcon = new ColorConverter();
                XmlDataDocument xmlDoc = new XmlDataDocument();

                // Reads the whole blotter settings file into memory; all edits below are made on
                // this copy until Save is called.
                xmlDoc.Load(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForBlotter);

                // The path searched is AppSettings, then Order_Blotter, then its UserDefinedColors
                // and UserDefinedGridFont children. Nodes with other names are passed over. If
                // none match, the file is saved back unchanged at the end.
                foreach (XmlNode xmlNode in xmlDoc.ChildNodes)
                {
                    if (xmlNode.Name == "AppSettings")
                    {
                        foreach (XmlNode objxmkIn in xmlNode.ChildNodes)
                        {

                            if (objxmkIn.Name == "Order_Blotter")
                            {

                                foreach (XmlNode xmlChildNode in objxmkIn.ChildNodes)
                                {
                                    switch (xmlChildNode.Name)
                                    {
                                        case "UserDefinedColors":
                                            {
                                                // The children of UserDefinedColors are matched by
                                                // position, not by name. The first child receives
                                                // the row 0 fore color and the second receives the
                                                // row 1 back color. Any further children are counted
                                                // but left untouched.
                                                int intcounter = 0;
                                                foreach (XmlNode xmlChild in xmlChildNode)
                                                {
                                                    if (intcounter == 0)
                                                    {
                                                        // Each child must have a Value attribute. If it has
                                                        // none, the indexer returns null and the assignment
                                                        // throws, so the catch runs and the save at the end
                                                        // is skipped.
                                                        xmlChild.Attributes["Value"].Value = objcolcon.ConvertToString(this.dgvBlotterPreview.Rows[0].DefaultCellStyle.ForeColor);
                                                        // Only the fore color is also cached in the shared
                                                        // variables; the alternating back color is written
                                                        // to the XML alone.
                                                        clsBALCommon.gobjclsVariable.Blotter_Preview_ForeColor = objcolcon.ConvertToString(this.dgvBlotterPreview.Rows[0].DefaultCellStyle.ForeColor);
                                                    }

                                                    if (intcounter == 1)
                                                    {
                                                        xmlChild.Attributes["Value"].Value = objcolcon.ConvertToString(this.dgvBlotterPreview.Rows[1].DefaultCellStyle.BackColor);
                                                    }

                                                    intcounter = intcounter + 1;
                                                }
                                                break;
                                            }

                                        case "UserDefinedGridFont":
                                            {
                                                // The node must already carry FontFamily, FontSize
                                                // and FontStyle attributes; they are overwritten
                                                // here, never created.
                                                xmlChildNode.Attributes["FontFamily"].Value = this.dgvBlotterPreview.DefaultCellStyle.Font.FontFamily.Name;
                                                xmlChildNode.Attributes["FontSize"].Value = this.dgvBlotterPreview.DefaultCellStyle.Font.Size.ToString();
                                                // Font.Style.ToString gives the enum flags as text,
                                                // for example "Bold, Italic" for a bold italic font.
                                                xmlChildNode.Attributes["FontStyle"].Value = this.dgvBlotterPreview.DefaultCellStyle.Font.Style.ToString();

                                                clsBALCommon.gobjclsVariable.Blotter_Preview_UserDefFontFamily = this.dgvBlotterPreview.DefaultCellStyle.Font.FontFamily.Name;
                                                // The size goes to text and back through float.Parse
                                                // under the same culture, so a size of 9.75 comes
                                                // back as 9.75.
                                                clsBALCommon.gobjclsVariable.Blotter_Preview_UserDefFontSize = float.Parse(this.dgvBlotterPreview.DefaultCellStyle.Font.Size.ToString());
                                                clsBALCommon.gobjclsVariable.Blotter_Preview_UserDefFonStyle = StringToFontStyle(this.dgvBlotterPreview.DefaultCellStyle.Font.Style.ToString());

                                                // Saves as soon as the font node is updated. The
                                                // save after the loop writes the file again, so a
                                                // matching file is written twice.
                                                xmlDoc.Save(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForBlotter);

                                                break;
                                            }
                                    }

                                }
                            }
                        }
                    }
                }

                // Final save of the in-memory document, reached when no exception was thrown.
                xmlDoc.Save(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForBlotter);

            }
            catch (Exception ex)
            {
                // Logs the exception and returns normally, so ApplyBlotterSettings still runs its
                // remaining steps.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.UI, ex);
            }
        }

        /// <summary>
        /// Sets the Color of the selected Dictionary
        /// </summary>
        /// <remarks></remarks>
        private void SetColorDictionary()
        {
            // Starts empty; if the sheet has no non-empty rows, the loop is skipped and this empty
            // dictionary is what gets saved.
            Dictionary<string, Color> tempDictionary = new Dictionary<string, Color>();
            try
            {

                // Walks the non-empty rows of the status sheet. For each row, the text of column 0
                // is the key and the back color of column 1 is the value.
                for (int intLoopCounter = 0; intLoopCounter <= fpsPreferencesOIStatusHeader_Sheet1.NonEmptyRowCount - 1; intLoopCounter++)
                {
                    // Only the dictionary returned by the last EditColourDictionary call is kept
                    // and saved below.
                    tempDictionary = clsMain.gobjFrmMdi.gobjfrmBlotter.EditColourDictionary(fpsPreferencesOIStatusHeader_Sheet1.Cells[intLoopCounter, 0].Text, fpsPreferencesOIStatusHeader_Sheet1.Cells[intLoopCounter, 1].BackColor);
                }

                // Saves the colors under the key OrderBlotter, then marks the settings dirty and
                // writes them.
                SettingsManager.SaveCellColorSettings(ref tempDictionary, "OrderBlotter");
                SettingsManager.IsDirty = true;
                SettingsManager.SaveSettings();
            }
            catch
            {
                // Rethrows to ApplyBlotterSettings, whose catch logs the failure and skips the
                // steps after this one.
                throw;
            }

        }

        /// <summary>
        /// Method For Appling the OIBlotter GridLines Setting For Vertical & Horizontal.
        /// </summary>
        /// <remarks></remarks>
        private void ApplyOIBlotterGridLinesSettings()
        {
            // When no blotter window exists, nothing is changed. Otherwise both line flags mirror
            // their check boxes exactly.
            if (clsMain.gobjFrmMdi.gobjfrmBlotter != null)
            {
                if (chkHorizontalBlotter.Checked)
                {
                    clsMain.gobjFrmMdi.gobjfrmBlotter.ShowHorizontalGridLine = true;
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmBlotter.ShowHorizontalGridLine = false;
                }

                if (chkVerticalBlotter.Checked)
                {
                    clsMain.gobjFrmMdi.gobjfrmBlotter.ShowVerticalGridLine = true;
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmBlotter.ShowVerticalGridLine = false;
                }
            }
        }
        #endregion

        #region Marker Watch

        /// <summary>
        /// If there are any change in the marker watch display this event
        /// will save the settings to the AAT.app.settings.xml.
        /// </summary>
        /// <remarks></remarks>
        private void btnSaveAsDefault_Click(object sender, EventArgs e)
        {
            // Delegates the whole save to SetDefMktWatchSetting; the handler itself adds no
            // checks.
            SetDefMktWatchSetting();
        }

        /// <summary>
        /// If there any default setting you want to change this event do it.
        /// </summary>
        /// <remarks></remarks>
        private void btnDefMWSetting_Click(object sender, EventArgs e)
        {
            // Delegates to DefaultMktWatchSettings with no checks of its own.
            DefaultMktWatchSettings();
        }
        #endregion



        /// <summary>
        /// Function to Get the Theme Info Like Active Theme,Font Family,Font Size And Font Style
        /// </summary>
        /// <remarks></remarks>
        private void GetUITheme()
        {
            // Reads from ApplicationSettingsXMLPath, the general settings file, not the blotter
            // file used above.
            try
            {
                XmlDataDocument xmlDoc = new XmlDataDocument();

                // The file is loaded only to read one value; nothing is saved back.
                xmlDoc.Load(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);

                //  GetUser Settings Value Data
                foreach (XmlNode xmlNode in xmlDoc.ChildNodes)
                {
                    // Looks only at root-level AppSettings nodes and their direct ThemesSettings
                    // children; if several match, the last one wins.
                    if (xmlNode.Name == "AppSettings")
                    {
                        foreach (XmlNode obXmlIn in xmlNode.ChildNodes)
                        {
                            if (obXmlIn.Name == "ThemesSettings")
                            {
                                // A ThemesSettings node without an ActiveTheme attribute throws
                                // here, and the exception is passed on to the caller.
                                cboUIThemes.Text = Convert.ToString(obXmlIn.Attributes["ActiveTheme"].Value);
                            }
                        }
                    }
                }

            }
            catch
            {
                // Rethrows unchanged, so the caller decides how a failed theme read is handled.
                throw;
            }
        }

        /// <summary>
        /// When there is change in the Exchange name we have to populate the other combo boxes.
        /// </summary>
        /// <remarks></remarks>
        private void cboExchangeList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores changes raised while the form is still loading, so filling the exchange list
            // at startup does not repopulate the dependent combos.
            if (mblnFormLoaded)
            {
                // PopulateInstrument takes its list control as a ref object, so cboInstrument is
                // passed through an object variable.
                object tempRefParam5 = cboInstrument;
                clsBALCommon.gobjclsFunction.PopulateInstrument(ref tempRefParam5, cboExchangeList.Text, false);

                // Selects the first instrument when the new exchange has any, so the dependent
                // lists are refreshed at once.
                if (cboInstrument.Items.Count > 0)
                {
                    cboInstrument.SelectedIndex = 0;
                }

                // PopulateProCli runs only when an instrument is selected.
                if (cboInstrument.SelectedIndex != -1)
                {
                    PopulateProCli();
                }
            }
        }
        #region CancelValue

        /// <summary>
        /// When Cancel Button Clicked
        /// </summary>        
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Both customization flags are cleared whether the form closes through Cancel or
            // through OK, since OK calls this handler too.
            clsVariables.CustomizeBlotter = false;
            clsVariables.CustomizeSystemMessages = false;

            //Save the Msdata To Application Settings
            if (clsVariables.gstrAFI == true)
            {
                // When gstrAFI is true, the status sheet's column settings are saved into the
                // blotter settings file under OI_PREFERENCES before the form closes.
                SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForBlotter);
                SettingsManager.SaveFarPointColumnSettting(fpsPreferencesOIStatusHeader_Sheet1, "OI_PREFERENCES");
                SettingsManager.SaveSettings();
            }

            // Closing here also ends the OK path, because btnOk_Click calls this handler after
            // Apply.
            Close();
        }
        #endregion

        #region OkValue

        /// <summary>
        /// When OK Button Clicked
        /// </summary>  
        private void btnOk_Click(object sender, EventArgs e)
        {
            // If validation fails, nothing is applied and the form stays open.
            if (!InitialValitation())
                return;

            // Apply must run before Cancel, because Cancel closes the form.
            btnApply_Click(sender, e);
            // Cancel here saves the column settings when gstrAFI is true, clears the flags and
            // closes the form.
            btnCancel_Click(sender, e);

            //Load the AAT.App.Settings == On The Fly Settings
            if (clsVariables.gstrAFI == true)
            {
                // Reloads the general settings file after the blotter file was saved, so
                // SettingsManager ends on ApplicationSettingsXMLPath.
                SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);
            }
        }

        #endregion

        #region ConvertToXml

        /// <summary>
        /// Processing The Command Key
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg,
         Keys keyData)
        {
            // The clipboard is emptied on every command key that reaches this form, before the key
            // is even checked.
            Clipboard.Clear();
            // Ctrl+C, Ctrl+X and Ctrl+V are reported as handled by returning true, so the focused
            // control never receives them. Every other key goes to the base handling.
            switch (keyData)
            {
                case Keys.Control | Keys.C://Capture the CTRL + C key 

                    break;

                case Keys.Control | Keys.X://Capture the CTRL + X key 

                    break;

                case Keys.Control | Keys.V://Capture the CTRL + V key 
                    break;
                default:
                    // Keys other than the three copy, cut and paste combinations keep their normal
                    // processing.
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            // Returning true tells Windows Forms the key was consumed.
            return true;
        }
        #endregion

        #region TabControlPreferencesHeader

        /// <summary>
        /// Redirects The Control To Next Form 
        /// </summary>
        /// <param name="e"></param>
        /// <remarks></remarks>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // As in ProcessCmdKey, the clipboard is emptied on each key press that reaches this
            // handler.
            Clipboard.Clear();
            // Ctrl+Tab asks the main window to move to the next window, passing this form's
            // handle. The base handler still runs in both branches.
            if (e.KeyCode == Keys.Tab)
            {
                if (e.Control == true)
                {
                    clsMain.gobjFrmMdi.NextWin(Handle);
                    base.OnKeyDown(e);
                    return;
                }
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Used to set the TabControl Appearance
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>

        private void tbPreferences_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            // Draws each tab header by hand and is called once per tab. Any drawing error is
            // logged and the remaining tabs still draw on their own calls.
            try
            {
                System.Windows.Forms.TabControl t_Control = (System.Windows.Forms.TabControl)sender;
                Color c_BGColor;
                // The parent's back color is used to blank the area around and beside the tabs, so
                // the headers blend with the surrounding panel.
                c_BGColor = t_Control.Parent.BackColor;
                Brush b_Brush = null;
                Rectangle rect_Tab = t_Control.ClientRectangle;
                StringFormat sf_Tab = new StringFormat();
                sf_Tab.Alignment = StringAlignment.Center;
                sf_Tab.LineAlignment = StringAlignment.Center;
                // The selected tab's bounds are grown by one pixel on each side and painted over,
                // hiding the default border around that tab.
                rect_Tab = tbPreferences.SelectedTab.Bounds;
                rect_Tab.Inflate(1, 1);
                e.Graphics.FillRectangle(new SolidBrush(c_BGColor), rect_Tab);

                ControlPaint.DrawBorder(e.Graphics, rect_Tab, c_BGColor, ButtonBorderStyle.Solid);
                TabPage tp_Current = null;
                // The tab being drawn is taken from e.Index, which can differ from the selected
                // tab.
                tp_Current = t_Control.TabPages[e.Index];
                rect_Tab = t_Control.GetTabRect(e.Index);

                if (tbPreferences.SelectedIndex == e.Index)
                {
                    Rectangle tempRectangle = new Rectangle(e.Bounds.X + 1, e.Bounds.Y + 1, e.Bounds.Width, e.Bounds.Height + 1);
                    b_Brush = new SolidBrush(BackColor);
                    SolidBrush objSolidBrush = new SolidBrush(Color.Black);
                }
                else
                {
                    Rectangle rectTemp = new Rectangle(e.Bounds.X + 4, e.Bounds.Y + 3, e.Bounds.Width, e.Bounds.Height);
                    b_Brush = new SolidBrush(BackColor);
                    SolidBrush objSolidBrush = new SolidBrush(Color.Black);
                }

                // Fills the strip to the right of the last tab with the parent color. For example,
                // with a client width of 600 and a last tab at X 400 that is 80 wide, the strip
                // starts at 480 and is 120 wide.
                Rectangle wholeArea = t_Control.ClientRectangle;
                Rectangle lastTabArea = t_Control.GetTabRect(t_Control.TabCount - 1);

                Rectangle tempRectangle1 = new Rectangle(lastTabArea.X + lastTabArea.Width, lastTabArea.Y, wholeArea.Width - lastTabArea.X - lastTabArea.Width, lastTabArea.Height);
                SolidBrush objSolidBrush1 = new SolidBrush(c_BGColor);
                e.Graphics.FillRectangle(objSolidBrush1, tempRectangle1);
                // The tab's own rectangle is filled with the form's BackColor, whether the tab is
                // selected or not.
                e.Graphics.FillRectangle(b_Brush, rect_Tab);

                // Builds new draw arguments whose fore color is white for the selected tab and
                // black otherwise. The back color is BackColor in both cases.
                DrawItemEventArgs ie = new DrawItemEventArgs(e.Graphics, e.Font, e.Bounds, e.Index, e.State, (e.Index == tbPreferences.SelectedIndex) ? Color.White : Color.Black, (e.Index == tbPreferences.SelectedIndex) ? BackColor : BackColor);
                ie.DrawBackground();

                // Disabled tabs get only the background, with no caption text drawn.
                if (tp_Current.Enabled)
                {
                    if (tbPreferences.SelectedIndex == e.Index)
                    {
                        // The caption is centered both ways in the tab rectangle through sf_Tab,
                        // in white for the selected tab.
                        ie.Graphics.DrawString(tp_Current.Text, tbPreferences.Font, new SolidBrush(Color.White), new RectangleF(rect_Tab.X, rect_Tab.Y, rect_Tab.Width, rect_Tab.Height), sf_Tab);
                    }
                    else
                        ie.Graphics.DrawString(tp_Current.Text, tbPreferences.Font, new SolidBrush(Color.Black), new RectangleF(rect_Tab.X, rect_Tab.Y, rect_Tab.Width, rect_Tab.Height), sf_Tab);
                }
            }
            catch (Exception ex)
            {
                // Drawing failures are logged only; the tab may then show partly painted.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.UI, ex);
            }
        }
        #endregion

        #region Paint

        /// <summary>
        /// When Loading the Background Image
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog has no filter, so any file can be chosen; a file that is not a
                // readable image fails in Image.FromFile.
                OpenFileDialog objDialog = new OpenFileDialog();

                if (objDialog.ShowDialog() == DialogResult.OK && objDialog.FileName != string.Empty)
                {
                    // _wallpaper is set only after the image has loaded, so a failed load leaves
                    // the previous path in place.
                    pboxBackPic.Image = Image.FromFile(objDialog.FileName);
                    _wallpaper = objDialog.FileName;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.UI, ex);
                // Image.FromFile throws for files that are not a valid image format, and that case
                // lands here with this message.
                lblErrMessage.Text = "Can not load image... Invalid file format!";
            }
        }
        #endregion

        #region Market Refresh

        /// <summary>
        /// The name od the Marker Watch has changed in the combo box. Then we have to display that marker watch.
        /// </summary>
        /// <remarks></remarks>        
        private void cboMW_TextChanged_1(object sender, EventArgs e)
        {
            frmMarketWatch objfrmMarketWatch = null;
            // Looks up the market watch form keyed by the combo text and hands it to
            // ReadMarketWatch to fill the controls.
            objfrmMarketWatch = (frmMarketWatch)clsBALCommon.gobjclsVariable.gobjMarketWatchCollection[cboMW.Text];
            ReadMarketWatch(objfrmMarketWatch);
        }
        #endregion

        #region NumbersOnly

        /// <summary>
        /// Limits txtFlushoutInterval to four characters
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void txtFlushoutInterval_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The length is checked before the key is applied, so the box stops at four
            // characters. Backspace is let through, and any other key beeps and is discarded.
            if (txtFlushoutInterval.Text.Length >= 4)
            {
                if (e.KeyChar.ToString().Trim() != "\b")
                {
                    Microsoft.VisualBasic.Interaction.Beep();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Limits txtOIBeepInterval to four characters
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void txtOIBeepInterval_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same four-character cap as txtFlushoutInterval; only backspace passes once the limit
            // is reached.
            if (txtOIBeepInterval.Text.Length >= 4)
            {
                if (e.KeyChar.ToString().Trim() != "\b")
                {
                    Microsoft.VisualBasic.Interaction.Beep();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Limits txtRestartInterval to four characters
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void txtRestartInterval_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same four-character cap; a fifth character is refused with a beep.
            if (txtRestartInterval.Text.Length >= 4)
            {
                if (e.KeyChar.ToString().Trim() != "\b")
                {
                    Microsoft.VisualBasic.Interaction.Beep();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Limits txtEqTickSize to seven characters
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void txtEqTickSize_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Cap of seven characters; backspace is still allowed at the limit.
            if (txtEqTickSize.Text.Length >= 7)
            {
                if (e.KeyChar.ToString().Trim() != "\b")
                {
                    Microsoft.VisualBasic.Interaction.Beep();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Limits txtDrvTickSize to seven characters
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void txtDrvTickSize_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same seven-character cap as txtEqTickSize.
            if (txtDrvTickSize.Text.Length >= 7)
            {
                if (e.KeyChar.ToString().Trim() != "\b")
                {
                    Microsoft.VisualBasic.Interaction.Beep();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Allows to enter only decimal numbers in txtPerWarn   
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void txtPerWarn_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the digits 0 to 9 (codes 48 to 57), the point (46) and backspace (8) pass this
            // test. Every other key beeps and is discarded.
            if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) | (Strings.Asc(e.KeyChar) == 46 | Strings.Asc(e.KeyChar) == 8))
            {
                // Once a point is present, a second point is refused. A third decimal digit is
                // refused too, unless some text is selected to be replaced, and backspace is
                // always allowed. For example, "12.5" accepts '3', but "12.50" refuses '1'.
                if (txtPerWarn.Text.Contains("."))
                {
                    if (e.KeyChar == 46)
                    {
                        e.Handled = true;
                    }

                    if (txtPerWarn.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                    {
                        if (txtPerWarn.SelectionLength > 0)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                    if (e.KeyChar == 8)
                    {
                        e.Handled = false;
                    }
                }
                else
                {

                    // With no point and two or more characters, only backspace, a point, or a key
                    // that replaces selected text gets through. The text "10" may also take a '0'
                    // to become "100". For example, "45" refuses '6', and "100" refuses further
                    // digits and a point.
                    if (txtPerWarn.Text.Length >= 2)
                    {
                        if (Strings.Asc(e.KeyChar) == 8 || (e.KeyChar == 46 && txtPerWarn.Text.Length < 3 || (txtPerWarn.Text.Length < 3 && txtPerWarn.SelectionLength > 0 || txtPerWarn.Text.Length == 3 && txtPerWarn.SelectionLength > 1)))
                        {
                            e.Handled = false;
                        }
                        else if (txtPerWarn.Text == "10" && e.KeyChar == '0')
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                }
            }
            else
            {
                Microsoft.VisualBasic.Interaction.Beep();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Allowing to enter only decimals for txtNSEProt 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void txtNSEProt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same key filter as txtPerWarn, but the limits are stricter: with a point, two
            // decimal digits block more digits even when text is selected.
            if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) | (Strings.Asc(e.KeyChar) == 46 | Strings.Asc(e.KeyChar) == 8))
            {
                if (txtNSEProt.Text.Contains("."))
                {
                    if (e.KeyChar == 46)
                    {
                        e.Handled = true;
                    }
                    if (txtNSEProt.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                    {
                        e.Handled = true;
                    }
                    if (e.KeyChar == 8)
                    {
                        e.Handled = false;
                    }
                }
                else
                {
                    // With no point, the integer part stops at two digits; only backspace or a
                    // point can follow. For example, "12" refuses '3' but accepts '.', and can
                    // then grow to "12.34".
                    if (txtNSEProt.Text.Length >= 2)
                    {
                        if (Strings.Asc(e.KeyChar) == 8 || e.KeyChar == 46)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                }
            }

            else
            {
                Microsoft.VisualBasic.Interaction.Beep();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Allowing to enter only decimals for txtBSEProt  
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void txtBSEProt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same rules as txtNSEProt: at most two digits before the point, at most two after it,
            // one point, and backspace always allowed.
            if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) | (Strings.Asc(e.KeyChar) == 46 | Strings.Asc(e.KeyChar) == 8))
            {
                if (txtBSEProt.Text.Contains("."))
                {
                    if (e.KeyChar == 46)
                    {
                        e.Handled = true;
                    }
                    if (txtBSEProt.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                    {
                        e.Handled = true;
                    }
                    if (e.KeyChar == 8)
                    {
                        e.Handled = false;
                    }
                }
                else
                {

                    // With two digits already typed and no point, only backspace or a point is
                    // accepted.
                    if (txtBSEProt.Text.Length >= 2)
                    {
                        if (Strings.Asc(e.KeyChar) == 8 || e.KeyChar == 46)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                }

            }
            else
            {
                Microsoft.VisualBasic.Interaction.Beep();
                e.Handled = true;
            }
        }
        #endregion

        #region Exchange

        /// <summary>
        /// When there is change in the combo box we need to populate the other combo boxes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void cboInstrument_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // coll_OPTIONS maps an instrument name to whether it takes an option type.
                // Instruments missing from the map leave cboOptType as it was.
                if (clsBALCommon.gobjclsVariable.coll_OPTIONS.ContainsKey(cboInstrument.Text))
                {
                    if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstrument.Text] == true)
                    {
                        cboOptType.Enabled = true;
                        PopulateOptioType();
                    }
                    else
                    {
                        // DataSource is cleared first because Items.Clear is not allowed while a
                        // data source is bound.
                        cboOptType.DataSource = null;
                        cboOptType.Items.Clear();
                        cboOptType.Enabled = false;
                    }
                }

                // The segment letter picks the cboSecList text: E gives EQUITY, D gives
                // DERIVATIVE, F gives CURRENCY and G gives COMMODITY. Any other letter leaves the
                // text unchanged.
                if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] == "E")
                {
                    cboSecList.Text = "EQUITY";
                }
                else if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] == "D")
                {
                    cboSecList.Text = "DERIVATIVE";
                }
                else if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] == "F")
                {
                    cboSecList.Text = "CURRENCY";
                }
                else if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] == "G")
                {
                    cboSecList.Text = "COMMODITY";
                }
            }
            catch (Exception ex)
            {
                // Failures are logged with the handler name, and the combos keep whatever state
                // they had reached.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "cboInstrument_SelectedIndexChanged", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.Website);
            }
        }
        #endregion

        #region Soundsettings

        /// <summary>
        /// Allows to set the Buy color 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void lblBuyColorSet_DoubleClick(object sender, EventArgs e)
        {
            // The current color is passed in as the dialog's starting color, and whatever
            // OpenColorDialog returns is assigned back.
            Color c_BgCth = lblBuyColorSet.BackColor;
            Color objColor = OpenColorDialog(c_BgCth);
            lblBuyColorSet.BackColor = objColor;

        }

        /// <summary>
        /// Allows to set the Sell Color
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void lblSellColorSet_DoubleClick(object sender, EventArgs e)
        {
            // Same flow as the buy color, for the sell label.
            Color cArgb = lblSellColorSet.BackColor;
            Color objColor = OpenColorDialog(cArgb);
            lblSellColorSet.BackColor = objColor;
        }

        /// <summary>
        /// Allows to Reset the Buy and Sell color
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void btnResetColor_Click(object sender, EventArgs e)
        {
            // Resets the two labels to blue for buy and red for sell; nothing is saved until the
            // settings are applied.
            lblBuyColorSet.BackColor = Color.Blue;
            lblSellColorSet.BackColor = Color.Red;
        }

        #endregion


        #region F1ToF12
        /// <summary>
        /// Each hot key box forwards its KeyUp to Process_key with its own text box, so all of them
        /// share the same labelling rules.
        /// </summary>
        private void txtBuy_KeyUp(object sender, KeyEventArgs e)
        {
            Process_key(txtBuy, e);
        }

        /// <summary>
        /// Runs on KeyUp, after the typed character has already gone in, and overwrites the box
        /// with a label for the key. Keys not handled below leave the text as the text box left it.
        /// </summary>
        private void Process_key(TextBox txtBx, KeyEventArgs e)
        {
            // Key codes 65 to 90 are Keys.A to Keys.Z and equal the upper-case letters, so typing
            // 'a' leaves "A", with or without Shift.
            if ((int)e.KeyCode >= 65 && (int)e.KeyCode <= 90)
            {
                //Alphabetes 
                char cControlCharactor = (char)e.KeyCode;
                txtBx.Text = cControlCharactor.ToString();
            }

            // Key codes 48 to 57 are the top-row digit keys, which cast to '0' through '9'. The
            // numeric keypad uses other codes and is not matched here.
            if ((int)e.KeyCode >= 48 && (int)e.KeyCode <= 57)
            {
                //Numbers 
                char cControlCharactor = (char)e.KeyCode;
                txtBx.Text = cControlCharactor.ToString();
            }

            // F1 to F12 set the box to the key's name, for example "F5".
            switch (e.KeyCode)
            {
                case Keys.F1://Capture the F1 key 
                    txtBx.Text = "F1";
                    break;
                case Keys.F2://Capture the F2 key 
                    txtBx.Text = "F2";
                    break;
                case Keys.F3://Capture the F3 key 
                    txtBx.Text = "F3";
                    break;
                case Keys.F4://Capture the F4 key 
                    txtBx.Text = "F4";
                    break;
                case Keys.F5://Capture the F5 key 
                    txtBx.Text = "F5";
                    break;
                case Keys.F6://Capture the F6 key 
                    txtBx.Text = "F6";
                    break;
                case Keys.F7://Capture the F7 key 
                    txtBx.Text = "F7";
                    break;
                case Keys.F8://Capture the F8 key 
                    txtBx.Text = "F8";
                    break;
                case Keys.F9://Capture the F9 key 
                    txtBx.Text = "F9";
                    break;
                case Keys.F10://Capture the F10 key 
                    txtBx.Text = "F10";
                    break;
                case Keys.F11://Capture the F11 key 
                    txtBx.Text = "F11";
                    break;
                case Keys.F12://Capture the F12 key 
                    txtBx.Text = "F12";
                    break;
            }

        }

        /// <summary>
        /// Same forwarding as txtBuy_KeyUp, for the sell hot key box.
        /// </summary>
        private void txtSell_KeyUp(object sender, KeyEventArgs e)
        {
            Process_key(txtSell, e);
        }

        private void txtPending_KeyUp(object sender, KeyEventArgs e)
        {
            Process_key(txtPending, e);
        }

        private void txtBulkPending_KeyUp(object sender, KeyEventArgs e)
        {
            Process_key(txtBulkPending, e);
        }

        private void txtMktWtch_KeyUp(object sender, KeyEventArgs e)
        {
            Process_key(txtMktWtch, e);
        }

        private void txtMBP_KeyUp(object sender, KeyEventArgs e)
        {
            Process_key(txtMBP, e);
        }

        private void txtMBO_KeyUp(object sender, KeyEventArgs e)
        {
            Process_key(txtMBO, e);
        }

        private void txtMI_KeyUp(object sender, KeyEventArgs e)
        {
            Process_key(txtMI, e);
        }

        private void txtPrvTrd_KeyUp(object sender, KeyEventArgs e)
        {
            Process_key(txtPrvTrd, e);
        }

        private void txtActLog_KeyUp(object sender, KeyEventArgs e)
        {
            Process_key(txtActLog, e);
        }

        private void txtNetPos_KeyUp(object sender, KeyEventArgs e)
        {
            Process_key(txtNetPos, e);
        }

        private void txtMBPSummary_KeyUp(object sender, KeyEventArgs e)
        {
            Process_key(txtMBPSummary, e);
        }
        #endregion

        #region ClientList

        /// <summary>
        /// Double-clicking the client box opens the client list; the chosen id comes back later
        /// through SetClient.
        /// </summary>
        private void txtClientId_DoubleClick(object sender, EventArgs e)
        {
            ShowClientList();
        }

        /// <summary>
        /// Acts only when called for the ClientList form and when that form still exists. It copies
        /// the chosen ClientId, closes the list and clears the shared reference, so the null check
        /// here fails on any later call until a new list is set.
        /// </summary>
        private void SetClient(clsConstantsEnums.EnumForms penumForm)
        {
            if (penumForm == clsConstantsEnums.EnumForms.ClientList)
            {
                if (clsMain.gobjFrmMdi.gobjfrmClientList != null)
                {
                    txtClientId.Text = clsMain.gobjFrmMdi.gobjfrmClientList.ClientId;
                    clsMain.gobjFrmMdi.gobjfrmClientList.Close();
                    clsMain.gobjFrmMdi.gobjfrmClientList = null;
                }
            }
        }

        #endregion
    }
}
