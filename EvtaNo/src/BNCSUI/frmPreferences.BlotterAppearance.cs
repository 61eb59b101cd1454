/*
 * Edits the order blotter's appearance from the preferences form, using dgvBlotterPreview as a
 * working preview that is either saved to the blotter settings XML file or pushed to the live
 * blotter window held by the MDI parent. Color and font dialogs change the preview's row styles,
 * and the grid-line checkboxes redraw its lines. Saving defaults runs several writers in a fixed
 * order, each loading, editing and saving the same XML file, so each one sees the previous one's
 * changes on disk. Loading defaults reads colors back, applies them to the preview, then pushes
 * fonts, colors, grid lines, columns, cell styles and filter state to the live blotter. Most
 * readers treat row 0 of the preview as holding the current font and colors, so the preview must
 * have at least one row. Smaller handlers open the client list, pick OI status colors, link
 * limit-order checkboxes, toggle an external clock process and show exchange group boxes.
 */
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.DrataVex.MarketWatch;
using Microsoft.VisualBasic;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.IO.Compression;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RKLib.ExportData;
using System.Runtime.InteropServices.ComTypes;

namespace EvtaNo.BNCSUI
{
    public partial class frmPreferences : System.Windows.Forms.Form
    {
        private void ShowClientList()
        {
            // The client list form is kept on the MDI parent, so only one instance exists; it is
            // created on first use and reused afterwards.
            if (clsMain.gobjFrmMdi.gobjfrmClientList == null)
            {
                {
                    var withBlock = clsMain.gobjFrmMdi;
                    withBlock.gobjfrmClientList = new frmClientList();
                    {
                        var withBlock1 = withBlock.gobjfrmClientList;
                        withBlock1.Owner = clsMain.gobjFrmMdi;
                        withBlock1.enumForm = RaldeVia.MiraVex.clsConstantsEnums.EnumForms.PerSelection;
                        // SetClient is subscribed to SetClientSent so the chosen client reaches
                        // this form; the current text box value preselects a client.
                        withBlock1.SetClientSent += SetClient;
                        withBlock1.ClientId = txtClientId.Text.Trim();
                        withBlock1.Show();
                    }
                }
            }
            else
            {
                {
                    // Reuses the open form: the client id and selection mode are refreshed before
                    // it is brought forward with Activate.
                    var withBlock = clsMain.gobjFrmMdi.gobjfrmClientList;
                    withBlock.ClientId = txtClientId.Text.Trim();
                    withBlock.enumForm = RaldeVia.MiraVex.clsConstantsEnums.EnumForms.PerSelection;
                    withBlock.SetClientSent += SetClient;
                    withBlock.Activate();
                }
            }
        }

        private void fpsPreferencesOIStatusHeader_CellClick(System.Object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // Only body cells in column 1 open the color dialog; header clicks and other columns
            // are ignored.
            if ((e.ColumnHeader == false && e.Column == 1))
            {
                // If the dialog is cancelled, the cell keeps its current back color.
                if (cldColor.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    fpsPreferencesOIStatusHeader_Sheet1.Cells[e.Row, e.Column].BackColor = cldColor.Color;
                }
            }
        }

        private void chkHorizontalBlotter_CheckedChanged(object sender, System.EventArgs e)
        {
            // Both handlers pass both checkbox states, so the preview always shows the combination
            // of horizontal and vertical lines rather than only the one that changed.
            SetGridLinesForBlotterPreview(chkHorizontalBlotter.Checked, chkVerticalBlotter.Checked);
        }

        private void chkVerticalBlotter_CheckedChanged(object sender, System.EventArgs e)
        {
            SetGridLinesForBlotterPreview(chkHorizontalBlotter.Checked, chkVerticalBlotter.Checked);
        }

        private void btnBackBlotterColor_Click(object sender, System.EventArgs e)
        {
            System.Drawing.Color backColor;
            System.Drawing.Color rColor;
            // The grid's default back color seeds the dialog, but the result is set on each row's
            // own style, which takes precedence over the grid default when drawn and is what the
            // save methods later read from row 0.
            backColor = dgvBlotterPreview.DefaultCellStyle.BackColor;
            rColor = OpenColorDialog(backColor);
            for (int i = 0; i < dgvBlotterPreview.Rows.Count; i++)
                dgvBlotterPreview.Rows[i].DefaultCellStyle.BackColor = rColor;
        }

        private void btnForeBlotter_Click(object sender, System.EventArgs e)
        {
            System.Drawing.Color foreColor;
            System.Drawing.Color rColor;
            // Same pattern as the back color: the grid default seeds the dialog and every row's
            // style receives the chosen fore color.
            foreColor = dgvBlotterPreview.DefaultCellStyle.ForeColor;
            rColor = OpenColorDialog(foreColor);
            for (int i = 0; i < dgvBlotterPreview.Rows.Count; i++)
                dgvBlotterPreview.Rows[i].DefaultCellStyle.ForeColor = rColor;
        }

        private void btnFontBlotter_Click(object sender, System.EventArgs e)
        {
            System.Drawing.Font rFont;
            try
            {
                // Reads row 0, so an empty preview throws here and the exception is logged by the
                // catch below; fntHeader is overwritten with this font.
                fntHeader = dgvBlotterPreview.Rows[0].DefaultCellStyle.Font;
                rFont = OpenFontDialog(fntHeader);
                // A null result from OpenFontDialog resets the grid default font to the row 0 font
                // and leaves row styles and the live blotter unchanged.
                if (rFont == null)
                    dgvBlotterPreview.DefaultCellStyle.Font = fntHeader;
                else
                {
                    // Applies the new font to every row, remembers it in fntContent and sends it
                    // straight to the live blotter, so this change takes effect before any save.
                    foreach (DataGridViewRow dr in dgvBlotterPreview.Rows)
                        dr.DefaultCellStyle.Font = rFont;
                    fntContent = rFont;
                    clsMain.gobjFrmMdi.gobjfrmBlotter.SetFont(rFont);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.RTEVENT, ex);
            }
        }

        private void btnSaveBlotterDefault_Click(object sender, System.EventArgs e)
        {
            SetDefaultBlotterSetting();
        }

        /// <summary>
        /// Writes the preview's current look into the default sections of the settings file; any
        /// exception stops the remaining steps and is logged.
        /// </summary>
        private void SetDefaultBlotterSetting()
        {
            try
            {
                // Order matters: each call loads and saves the file itself, so later calls work on
                // the already saved output. When no UserDefinedHeaderFont node exists, this step
                // writes the column-header font into DefaultHeaderFont, and the next call then
                // overwrites those same attributes with the row 0 data font.
                SetHeaderFontValuesForBlotter();
                // SetDefaultFontValues has no try block of its own; if it throws, the catch here
                // skips the grid and color steps.
                SetDefaultFontValues();
                SetBlotterGridSettings("BlotterDataFontDefaultDefined");
                SetBlotterGridSettings("BlotterDataGridDefaultDefined");
                SetColorSettingsForBlotter();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.RTEVENT, ex);
            }
        }


        /// <summary>
        /// Writes the preview's row 0 fore and back colors into the Order_Blotter color sections of
        /// the settings file, matching entries by position.
        /// </summary>
        private void SetColorSettingsForBlotter()
        {
            try
            {
                System.Drawing.ColorConverter colConverter = new System.Drawing.ColorConverter();
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDataDocument();
                xmlDoc.Load(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForBlotter);
                // Walks top-level nodes and then descends AppSettings, then Order_Blotter, then
                // its children by name instead of using an XPath query.
                System.Collections.IEnumerator oNodes = xmlDoc.ChildNodes.GetEnumerator();

                System.Xml.XmlNode oNode;

                while (oNodes.MoveNext())
                {
                    oNode = (System.Xml.XmlNode)oNodes.Current;
                    if ((oNode.Name == "AppSettings"))
                    {
                        IEnumerator oChildNodes = oNode.ChildNodes.GetEnumerator();
                        while (oChildNodes.MoveNext())
                        {
                            XmlNode oChildNode = (XmlNode)oChildNodes.Current;
                            if ((oChildNode.Name == "Order_Blotter"))
                            {
                                IEnumerator oGrandNodes = oChildNode.ChildNodes.GetEnumerator();
                                while (oGrandNodes.MoveNext())
                                {
                                    System.Xml.XmlNode oGrandNode = (System.Xml.XmlNode)oGrandNodes.Current;
                                    switch (oGrandNode.Name)
                                    {
                                        case "DefaultDefinedColors":
                                            {
                                                int i = 0;
                                                // Enumerating an XmlNode yields its child nodes, so
                                                // i counts children: the first gets the fore color,
                                                // the second the back color, and any further
                                                // children are left unchanged.
                                                IEnumerator oAttributes = oGrandNode.GetEnumerator();
                                                while (oAttributes.MoveNext())
                                                {
                                                    System.Xml.XmlNode oAttribute = (System.Xml.XmlNode)oAttributes.Current;

                                                    if (i == 0)
                                                        oAttribute.Attributes["Value"].Value = colConverter.ConvertToString(dgvBlotterPreview.Rows[0].DefaultCellStyle.ForeColor);

                                                    if (i == 1)
                                                        oAttribute.Attributes["Value"].Value = colConverter.ConvertToString(dgvBlotterPreview.Rows[0].DefaultCellStyle.BackColor);

                                                    i = i + 1;
                                                }
                                                break;
                                            }
                                        // Same positional write as the default section, fore color
                                        // first and back color second.
                                        case "UserDefinedColors":
                                            {
                                                int i = 0;
                                                IEnumerator oAttributes = oGrandNode.GetEnumerator();
                                                while (oAttributes.MoveNext())
                                                {
                                                    System.Xml.XmlNode oAttribute = (System.Xml.XmlNode)oAttributes.Current;

                                                    if (i == 0)
                                                        oAttribute.Attributes["Value"].Value = colConverter.ConvertToString(dgvBlotterPreview.Rows[0].DefaultCellStyle.ForeColor);

                                                    if (i == 1)
                                                        oAttribute.Attributes["Value"].Value = colConverter.ConvertToString(dgvBlotterPreview.Rows[0].DefaultCellStyle.BackColor);

                                                    i = i + 1;
                                                }
                                                // The file is saved here once the user colors are
                                                // written, then saved again after the walk ends.
                                                xmlDoc.Save(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForBlotter);

                                                break;
                                            }
                                    }

                                }
                            }
                        }
                    }
                }
                xmlDoc.Save(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForBlotter);

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.RTEVENT, ex);
            }
        }

        /// <summary>
        /// The argument chooses which sections are written: the grid-line checks pick the user
        /// grid-line node or the Order_Blotter node itself, and a separate check picks the user or
        /// default font node. A string matching none of the four names still loads and saves the
        /// file unchanged.
        /// </summary>
        private void SetBlotterGridSettings(string UserAndDeafult)
        {
            var colConverter = new System.Drawing.ColorConverter();
            var xmlDoc = new System.Xml.XmlDocument();
            try
            {
                xmlDoc.Load(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForBlotter);
                // Only one of the two if chains can match, since each argument value belongs to
                // one chain; a call writes either grid lines or font, never both.
                if (UserAndDeafult == "BlotterDataGridUserDefined")
                {
                    System.Xml.XmlNode oNode = xmlDoc.SelectSingleNode("//AppSettings/Order_Blotter/UserDefinedGridLinesSettings");
                    // A missing node is skipped quietly, but a missing attribute on an existing
                    // node throws and the catch leaves the file unsaved for this call.
                    if ((oNode != null))
                    {
                        // bool.ToString writes "True" or "False".
                        oNode.Attributes["ShowHorizontalGridLines"].Value = chkHorizontalBlotter.Checked.ToString();
                        oNode.Attributes["ShowVerticalGridLines"].Value = chkVerticalBlotter.Checked.ToString();
                        oNode.Attributes["GridLinesColor"].Value = colConverter.ConvertToString(dgvBlotterPreview.GridColor);
                    }
                }
                else if (UserAndDeafult == "BlotterDataGridDefaultDefined")
                {
                    System.Xml.XmlNode oNode = xmlDoc.SelectSingleNode("//AppSettings/Order_Blotter");
                    if ((oNode != null))
                    {
                        oNode.Attributes["ShowHorizontalGridLines"].Value = chkHorizontalBlotter.Checked.ToString();
                        oNode.Attributes["ShowVerticalGridLines"].Value = chkVerticalBlotter.Checked.ToString();
                        oNode.Attributes["GridLinesColor"].Value = colConverter.ConvertToString(dgvBlotterPreview.GridColor);
                    }

                }

                if (UserAndDeafult == "BlotterDataFontUserDefined")
                {
                    System.Xml.XmlNode oNode = xmlDoc.SelectSingleNode("//AppSettings/Order_Blotter/UserDefinedGridFont");
                    if ((oNode != null))
                    {
                        oNode.Attributes["FontFamily"].Value = dgvBlotterPreview.Rows[0].DefaultCellStyle.Font.FontFamily.Name.ToString();
                        // InvariantCulture keeps the decimal point fixed, so a size of 9.75 is
                        // written as "9.75" whatever the user's locale.
                        oNode.Attributes["FontSize"].Value = dgvBlotterPreview.Rows[0].DefaultCellStyle.Font.Size.ToString(System.Globalization.CultureInfo.InvariantCulture);
                        oNode.Attributes["FontStyle"].Value = dgvBlotterPreview.Rows[0].DefaultCellStyle.Font.Style.ToString();
                        // The user branch takes the back color from row 1, so it needs at least
                        // two preview rows, and it also stores the row height text exactly as
                        // typed.
                        oNode.Attributes["MarketWatchBackGround"].Value = colConverter.ConvertToString(dgvBlotterPreview.Rows[1].DefaultCellStyle.BackColor);
                        oNode.Attributes["RowHeight"].Value = txtRowHeight.Text;
                    }
                }
                else if (UserAndDeafult == "BlotterDataFontDefaultDefined")
                {
                    System.Xml.XmlNode oNode = xmlDoc.SelectSingleNode("//AppSettings/Order_Blotter/Font");
                    if ((oNode != null))
                    {
                        oNode.Attributes["FontFamily"].Value = dgvBlotterPreview.Rows[0].DefaultCellStyle.Font.FontFamily.Name.ToString();
                        oNode.Attributes["FontSize"].Value = dgvBlotterPreview.Rows[0].DefaultCellStyle.Font.Size.ToString(System.Globalization.CultureInfo.InvariantCulture);
                        oNode.Attributes["FontStyle"].Value = dgvBlotterPreview.Rows[0].DefaultCellStyle.Font.Style.ToString();
                        // The default branch takes the back color from row 0 and does not store a
                        // row height.
                        oNode.Attributes["MarketWatchBackGround"].Value = colConverter.ConvertToString(dgvBlotterPreview.Rows[0].DefaultCellStyle.BackColor);
                    }

                }
                xmlDoc.Save(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForBlotter);
            }
            catch (System.Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.RTEVENT, ex);
            }

        }


        /// <summary>
        /// Copies the row 0 data font into DefaultHeaderFont. There is no null check, so a missing
        /// node or attribute throws to the caller.
        /// </summary>
        private void SetDefaultFontValues()
        {
            var xmlDoc = new System.Xml.XmlDataDocument();
            xmlDoc.Load(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForBlotter);
            System.Xml.XmlNode oNode = xmlDoc.SelectSingleNode("//AppSettings/Order_Blotter/DefaultHeaderFont");
            oNode.Attributes["HeaderFontFamily"].Value = dgvBlotterPreview.Rows[0].DefaultCellStyle.Font.FontFamily.Name.ToString();
            // Font sizes use InvariantCulture here too, so the decimal separator does not depend
            // on the user's locale.
            oNode.Attributes["HeaderFontSize"].Value = dgvBlotterPreview.Rows[0].DefaultCellStyle.Font.Size.ToString(System.Globalization.CultureInfo.InvariantCulture);
            oNode.Attributes["HeaderFontStyle"].Value = dgvBlotterPreview.Rows[0].DefaultCellStyle.Font.Style.ToString();
            xmlDoc.Save(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForBlotter);
        }

        /// <summary>
        /// Writes a header font into whichever header node exists: when there is no user node, the
        /// default node gets the column-header font; otherwise the user node gets the row 0 data
        /// font.
        /// </summary>
        private void SetHeaderFontValuesForBlotter()
        {
            try
            {
                var xmlDoc = new System.Xml.XmlDocument();
                xmlDoc.Load(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForBlotter);
                System.Xml.XmlNode oNode = xmlDoc.SelectSingleNode("//AppSettings/Order_Blotter/UserDefinedHeaderFont");
                // SelectSingleNode returns null when UserDefinedHeaderFont is absent, which is
                // what sends control to the default node.
                if (oNode == null)
                {
                    oNode = xmlDoc.SelectSingleNode("//AppSettings/Order_Blotter/DefaultHeaderFont");
                    if ((oNode != null))
                    {
                        oNode.Attributes["HeaderFontFamily"].Value = dgvBlotterPreview.ColumnHeadersDefaultCellStyle.Font.FontFamily.Name.ToString();
                        oNode.Attributes["HeaderFontSize"].Value = dgvBlotterPreview.ColumnHeadersDefaultCellStyle.Font.Size.ToString(System.Globalization.CultureInfo.InvariantCulture);
                        oNode.Attributes["HeaderFontStyle"].Value = dgvBlotterPreview.ColumnHeadersDefaultCellStyle.Font.Style.ToString();
                    }
                }
                else
                {
                    oNode.Attributes["HeaderFontFamily"].Value = dgvBlotterPreview.Rows[0].DefaultCellStyle.Font.FontFamily.Name.ToString();
                    oNode.Attributes["HeaderFontSize"].Value = dgvBlotterPreview.Rows[0].DefaultCellStyle.Font.Size.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    oNode.Attributes["HeaderFontStyle"].Value = dgvBlotterPreview.Rows[0].DefaultCellStyle.Font.Style.ToString();
                }
                xmlDoc.Save(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForBlotter);
            }
            catch (System.Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.RTEVENT, ex);
            }
        }

        /// <summary>
        /// Restores default colors into the preview and then pushes the preview's fonts, colors,
        /// row height, columns, cell styles, grid lines and filter state to the live blotter. An
        /// exception at any step skips the rest and is logged at low criticality.
        /// </summary>
        private void btnLoadBlotterDefault_Click(object sender, System.EventArgs e)
        {
            try
            {
                // ReadColorSettingsForBlotter runs first because the two loops below parse
                // _BlotterbackColor and _BlotterforeColor with ColorConverter and apply them to
                // every row.
                ReadColorSettingsForBlotter();
                System.Drawing.ColorConverter colConverter = new System.Drawing.ColorConverter();
                for (int i = 0; i < dgvBlotterPreview.Rows.Count; i++)
                    dgvBlotterPreview.Rows[i].DefaultCellStyle.BackColor = (System.Drawing.Color)colConverter.ConvertFromString(_BlotterbackColor);
                for (int i = 0; i < dgvBlotterPreview.Rows.Count; i++)
                    dgvBlotterPreview.Rows[i].DefaultCellStyle.ForeColor = (System.Drawing.Color)colConverter.ConvertFromString(_BlotterforeColor);

                // float.TryParse sets rowHeight to 0 when it fails, so the fallback is assigned
                // again: "abc" gives 18, while "22" gives 22.
                float rowHeight = 18;
                if (!float.TryParse(txtRowHeight.Text, out rowHeight))
                    rowHeight = 18;
                // The data font and fore color come from row 0, so an empty preview throws here.
                clsMain.gobjFrmMdi.gobjfrmBlotter.FontSize(dgvBlotterPreview.Rows[0].DefaultCellStyle.Font, dgvBlotterPreview.Rows[0].DefaultCellStyle.ForeColor, rowHeight);

                clsMain.gobjFrmMdi.gobjfrmBlotter.HeaderFontSize(dgvBlotterPreview.ColumnHeadersDefaultCellStyle.Font);
                // The alternating row color sent to the blotter is the back color just loaded into
                // row 0.
                clsMain.gobjFrmMdi.gobjfrmBlotter.SetAlternatingRowColor(dgvBlotterPreview.Rows[0].DefaultCellStyle.BackColor);

                LoadDefBlotterGridSettings("BlotterDataFontDefaultDefined");


                // SettingsManager reloads the blotter file before writing the checked columns
                // under "OrderBlotter"; IsDirty is set before each SaveSettings call.
                SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForBlotter);
                SettingsManager.WriteOIBlotterColumnsInBlotterAppSetting(ref chklstBlotterColumns, "OrderBlotter");
                SettingsManager.IsDirty = true;
                SettingsManager.SaveSettings();

                ApplyOIBlotterGridLinesSettings();
                clsMain.gobjFrmMdi.gobjfrmBlotter.SaveBlotterGridLinesSettings();

                // The color dictionary is built before the OI status sheet's cell styles are
                // written under "OIB_CELL_STYLES".
                SetColorDictionary();
                SettingsManager.SetOIBCellStyles(ref fpsPreferencesOIStatusHeader_Sheet1, "OIB_CELL_STYLES");
                SettingsManager.IsDirty = true;
                SettingsManager.SaveSettings();

                clsMain.gobjFrmMdi.gobjfrmBlotter.ApplyOIFilterSettings(chkOIFilter.Checked);

                clsMain.gobjFrmMdi.gobjfrmBlotter.SaveBlotterHeaderFont();

                // Refresh comes last so the blotter redraws once, after all settings above are
                // applied.
                clsMain.gobjFrmMdi.gobjfrmBlotter.RefreshBlotter();

            }
            catch (System.Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.RTEVENT, "btnLoadBlotterDefault_Click", "frmPref - btnLoadBlotterDefault_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Event);
            }

        }

        private void chkLimitPrice_CheckedChanged(object sender, EventArgs e)
        {
            // The restrict option is only usable while limit price is on, and it is cleared on
            // both transitions, so it always starts unchecked after a change.
            if (chkLimitPrice.Checked)
            {
                chkRestrictLimitOrd.Enabled = true;
                chkRestrictLimitOrd.Checked = false;
            }
            else
            {
                chkRestrictLimitOrd.Enabled = false;
                chkRestrictLimitOrd.Checked = false;
            }
        }

        /// <summary>
        /// Writes the checkbox straight into the shared flag clsVariables.isOIAutoSorted, so the
        /// change is global before any save.
        /// </summary>
        private void chkOIFilter_CheckedChanged(object sender, EventArgs e)
        {
            if (chkOIFilter.Checked)
            {
                clsVariables.isOIAutoSorted = true;
            }
            else
            {
                clsVariables.isOIAutoSorted = false;
            }
        }

        /// <summary>
        /// Loads the preview from the current global and live blotter state. Setting chkOIFilter
        /// fires its CheckedChanged, which writes the same value back to the flag.
        /// </summary>
        private void checkForOIFilter()
        {
            if (clsVariables.isOIAutoSorted == true)
            {
                chkOIFilter.Checked = true;
            }
            else
            {
                chkOIFilter.Checked = false;
            }

            // Setting these checkboxes fires their CheckedChanged handlers only when the value
            // actually changes, which redraws the preview lines in that case.
            if (clsMain.gobjFrmMdi.gobjfrmBlotter.ShowHorizontalGridLine == true)
            {
                chkHorizontalBlotter.Checked = true;
            }
            else
            {
                chkHorizontalBlotter.Checked = false;
            }

            if (clsMain.gobjFrmMdi.gobjfrmBlotter.ShowVerticalGridLine == true)
            {
                chkVerticalBlotter.Checked = true;
            }
            else
            {
                chkVerticalBlotter.Checked = false;
            }
            // The grid defaults are set first, then each row gets the blotter font, because the
            // row styles are what the other methods read from row 0.
            dgvBlotterPreview.DefaultCellStyle.BackColor = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlottterBackColor();
            dgvBlotterPreview.DefaultCellStyle.ForeColor = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlottterForeColor();
            dgvBlotterPreview.DefaultCellStyle.Font = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlottterFont();

            for (int i = 0; i < dgvBlotterPreview.Rows.Count; i++)
            {
                dgvBlotterPreview.Rows[i].DefaultCellStyle.Font = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlottterFont();
            }

            txtRowHeight.Text = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterHeight().ToString();
            // Called directly because the checkbox handlers above do not run when the values were
            // already equal, so this keeps the preview lines in step either way.
            SetGridLinesForBlotterPreview(chkHorizontalBlotter.Checked, chkVerticalBlotter.Checked);
        }
        /// <summary>
        /// The button's text holds the toggle state: "Display Clock" starts the clock and "Hide
        /// Clock" stops it; any other text does nothing.
        /// </summary>
        private void btnExchTime_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (btnExchTime.Text == "Display Clock")
                {
                    // Every running ClockControl process is killed first, so at most one clock
                    // started here is running.
                    foreach (System.Diagnostics.Process oProcess in Process.GetProcessesByName("ClockControl"))
                    {
                        oProcess.Kill();
                    }
                    System.Diagnostics.Process clocktime = new System.Diagnostics.Process();
                    {
                        var withBlock = clocktime;
                        withBlock.EnableRaisingEvents = true;
                        withBlock.StartInfo.FileName = "ClockControl.exe";
                        withBlock.StartInfo.CreateNoWindow = true;
                        withBlock.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        // Arguments are "$"-prefixed fields with no separator after the last:
                        // twelve exchange flags as "True" or "False", twelve ExchOffset values,
                        // then the settings file path. The offsets are read in index order 0, 1,
                        // 3, 2, 4, 5, 7, 6, 8, 9, 11, 10, so pairs two and three, six and seven,
                        // ten and eleven are swapped. ExchUserDetail needs at least twelve entries
                        // or this throws.
                        withBlock.StartInfo.Arguments = "$" + clsVariables.gblnNSE.ToString()
                                        + "$" + clsVariables.gblnNSEDrv.ToString()
                                        + "$" + clsVariables.gblnNSECdx.ToString()
                                        + "$" + clsVariables.gblnNSEMF.ToString()
                                        + "$" + clsVariables.gblnBSE.ToString()
                                        + "$" + clsVariables.gblnBSEDrv.ToString()
                                        + "$" + clsVariables.gblnBSECdx.ToString()
                                        + "$" + clsVariables.gblnBSEMF.ToString()
                                        + "$" + clsVariables.gblnMCX.ToString()
                                        + "$" + clsVariables.gblnMCXDrv.ToString()
                                        + "$" + clsVariables.gblnMCXCdx.ToString()
                                        + "$" + clsVariables.gblnMCXMF.ToString()
                                        + "$" + clsVariables.ExchUserDetail[0].ExchOffset.ToString()
                                        + "$" + clsVariables.ExchUserDetail[1].ExchOffset.ToString()
                                        + "$" + clsVariables.ExchUserDetail[3].ExchOffset.ToString()
                                        + "$" + clsVariables.ExchUserDetail[2].ExchOffset.ToString()
                                        + "$" + clsVariables.ExchUserDetail[4].ExchOffset.ToString()
                                        + "$" + clsVariables.ExchUserDetail[5].ExchOffset.ToString()
                                        + "$" + clsVariables.ExchUserDetail[7].ExchOffset.ToString()
                                        + "$" + clsVariables.ExchUserDetail[6].ExchOffset.ToString()
                                        + "$" + clsVariables.ExchUserDetail[8].ExchOffset.ToString()
                                        + "$" + clsVariables.ExchUserDetail[9].ExchOffset.ToString()
                                        + "$" + clsVariables.ExchUserDetail[11].ExchOffset.ToString()
                                        + "$" + clsVariables.ExchUserDetail[10].ExchOffset.ToString()
                                        + "$" + clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath;
                        withBlock.StartInfo.UseShellExecute = false;
                        withBlock.Start();
                        // WaitForInputIdle blocks until the new process is ready for input, and
                        // only then is it reparented to this form with SetParent.
                        withBlock.WaitForInputIdle();

                        clsMain.SetParent(withBlock.Handle, this.Handle);

                        // The text changes only after a successful start; if anything above
                        // throws, the button keeps "Display Clock" and the error is logged.
                        btnExchTime.Text = "Hide Clock";
                    }
                }
                else if (btnExchTime.Text == "Hide Clock")
                {
                    // Hiding kills all ClockControl processes by name, not only the one started by
                    // this form.
                    foreach (System.Diagnostics.Process oProcess in Process.GetProcessesByName("ClockControl"))
                    {
                        oProcess.Kill();
                    }
                    btnExchTime.Text = "Display Clock";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.RTEVENT, "btnExchTime_Click", "btnExchTime_Click: " + "\r\n" + "Error:" + ex.Message);
            }
        }

        /// <summary>
        /// Only makes the four group boxes visible for the enabled exchanges; it never hides one,
        /// so a group shown earlier stays visible even if its flag is later false.
        /// </summary>
        private void EnableDisableGroupBoxes()
        {
            if (clsVariables.gblnNSE == true)
            {
                grpNSEEquity.Visible = true;
            }
            if (clsVariables.gblnBSE == true)
            {
                grpBSEEquity.Visible = true;
            }
            if (clsVariables.gblnNSEDrv == true)
            {
                grpNSEDerPerc.Visible = true;
            }
            if (clsVariables.gblnBSEDrv == true)
            {
                grpBSEDerPerc.Visible = true;
            }
        }
    }
}
