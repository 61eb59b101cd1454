/*
 * Builds the preview grids on the preferences form and moves font, color, grid-line and column
 * settings between the form, a live market watch window and the market watch settings XML file.
 * PopulateSampleGridSettings rebuilds the sample market watch grid as three fixed columns and
 * three rows. It fills them from up to the first three rows of dgExch and uses placeholder text
 * for the rest, and it builds the blotter preview grid the same way when clsVariables.gstrAFI is
 * set. The button and checkbox handlers open the form's color and font dialogs and write each
 * choice straight onto dgMktWatch, so the sample grid itself holds the pending settings.
 * SetHeaderFontValues saves that grid's header font to the XML file and ReadExchHeaderFontSettings
 * loads it back; both prefer the user-defined node over the default one. ReadMarketWatch copies a
 * live market watch's colors, font, grid lines, sort order and visible columns into the form's
 * controls.
 */
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.MarketWatch;
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Class for Preference
    /// </summary>
    public partial class frmPreferences : Form
    {
        #region "Private Methods"

        /// <summary> Populates Sample Mkt Watch with values from the Exchagne Grid
        ///
        /// </summary>
        private void PopulateSampleGridSettings()
        {
            try
            {
                // The converter is used only by the blotter branch below, to turn the
                // Blotter_Preview_ForeColor string into a Color. A string it cannot parse throws,
                // and the catch at the end then leaves the preview only partly filled.
                System.Drawing.ColorConverter converter = new System.Drawing.ColorConverter();
                // Clearing the columns first lets every call rebuild the grid from scratch.
                // Otherwise each call would add three more columns.
                dgMktWatch.Columns.Clear();

                // Each of the three columns is read-only, 80 pixels wide, not resizable and not
                // sortable. The preview shows styling only and the user cannot rearrange it.
                DataGridViewTextBoxColumn dgMktWatchCol1 = new DataGridViewTextBoxColumn();
                dgMktWatchCol1.HeaderText = "Column 1";
                dgMktWatchCol1.ReadOnly = true;
                dgMktWatchCol1.Resizable = DataGridViewTriState.False;
                dgMktWatchCol1.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgMktWatchCol1.Width = 80;
                dgMktWatch.Columns.Add(dgMktWatchCol1);

                DataGridViewTextBoxColumn dgMktWatchCol2 = new DataGridViewTextBoxColumn();
                dgMktWatchCol2.HeaderText = "Column 2";
                dgMktWatchCol2.ReadOnly = true;
                dgMktWatchCol2.Resizable = DataGridViewTriState.False;
                dgMktWatchCol2.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgMktWatchCol2.Width = 80;
                dgMktWatch.Columns.Add(dgMktWatchCol2);

                DataGridViewTextBoxColumn dgMktWatchCol3 = new DataGridViewTextBoxColumn();
                dgMktWatchCol3.HeaderText = "Column 3";
                dgMktWatchCol3.ReadOnly = true;
                dgMktWatchCol3.Resizable = DataGridViewTriState.False;
                dgMktWatchCol3.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgMktWatchCol3.Width = 80;
                dgMktWatch.Columns.Add(dgMktWatchCol3);
                // Setting RowCount creates the three empty rows that the branches below index as
                // rows 0 to 2. Every branch depends on exactly this count.
                this.dgMktWatch.RowCount = 3;

                // Branches on how many rows dgExch holds. Each of its first three rows supplies
                // cells 1 and 2 and the row ForeColor for the matching sample row, and any sample
                // row without a source row gets placeholder text. For example, with two dgExch
                // rows, sample rows 0 and 1 take their values and colors and row 2 shows Test3,
                // Data3, 300.55.
                if (this.dgExch.Rows.Count == 0)
                {
                    // dgExch has no rows, so all three sample rows show placeholder values in the
                    // default color.
                    this.dgMktWatch.Rows[0].SetValues(new object[] { "Test1", "Data1", "100.55" });
                    this.dgMktWatch.Rows[1].SetValues(new object[] { "Test2", "Data2", "200.55" });
                    this.dgMktWatch.Rows[2].SetValues(new object[] { "Test3", "Data3", "300.55" });
                }
                else if (this.dgExch.Rows.Count == 1)
                {
                    // Column 0 of dgExch is not copied; only its cells 1 and 2 fill the first two
                    // sample columns. The third sample column always shows a fixed price string.
                    this.dgMktWatch.Rows[0].Cells[0].Value = dgExch.Rows[0].Cells[1].Value;
                    this.dgMktWatch.Rows[0].Cells[1].Value = dgExch.Rows[0].Cells[2].Value;
                    this.dgMktWatch.Rows[0].Cells[2].Value = "100.55";
                    // Copying the row ForeColor lets the sample row show the color currently set
                    // on the matching dgExch row.
                    this.dgMktWatch.Rows[0].DefaultCellStyle.ForeColor = this.dgExch.Rows[0].DefaultCellStyle.ForeColor;
                    this.dgMktWatch.Rows[1].SetValues(new object[] { "Test2", "Data2", "200.55" });
                    this.dgMktWatch.Rows[2].SetValues(new object[] { "Test3", "Data3", "300.55" });
                }
                else if (this.dgExch.Rows.Count == 2)
                {
                    // Two dgExch rows fill sample rows 0 and 1 in the same way, and only row 2
                    // keeps placeholder text.
                    this.dgMktWatch.Rows[0].Cells[0].Value = dgExch.Rows[0].Cells[1].Value;
                    this.dgMktWatch.Rows[0].Cells[1].Value = dgExch.Rows[0].Cells[2].Value;
                    this.dgMktWatch.Rows[0].Cells[2].Value = "100.55";
                    this.dgMktWatch.Rows[0].DefaultCellStyle.ForeColor = this.dgExch.Rows[0].DefaultCellStyle.ForeColor;
                    this.dgMktWatch.Rows[1].Cells[0].Value = dgExch.Rows[1].Cells[1].Value;
                    this.dgMktWatch.Rows[1].Cells[1].Value = dgExch.Rows[1].Cells[2].Value;
                    this.dgMktWatch.Rows[1].Cells[2].Value = "200.55";
                    this.dgMktWatch.Rows[1].DefaultCellStyle.ForeColor = this.dgExch.Rows[1].DefaultCellStyle.ForeColor;
                    this.dgMktWatch.Rows[2].SetValues(new object[] { "Test3", "Data3", "300.55" });
                }
                else if (this.dgExch.Rows.Count > 2)
                {
                    // With three or more dgExch rows, only the first three are read and any
                    // further rows have no effect on the preview.
                    this.dgMktWatch.Rows[0].Cells[0].Value = dgExch.Rows[0].Cells[1].Value;
                    this.dgMktWatch.Rows[0].Cells[1].Value = dgExch.Rows[0].Cells[2].Value;
                    this.dgMktWatch.Rows[0].Cells[2].Value = "100.55";
                    this.dgMktWatch.Rows[0].DefaultCellStyle.ForeColor = this.dgExch.Rows[0].DefaultCellStyle.ForeColor;
                    this.dgMktWatch.Rows[1].Cells[0].Value = dgExch.Rows[1].Cells[1].Value;
                    this.dgMktWatch.Rows[1].Cells[1].Value = dgExch.Rows[1].Cells[2].Value;
                    this.dgMktWatch.Rows[1].Cells[2].Value = "200.55";
                    this.dgMktWatch.Rows[1].DefaultCellStyle.ForeColor = this.dgExch.Rows[1].DefaultCellStyle.ForeColor;
                    this.dgMktWatch.Rows[2].Cells[0].Value = dgExch.Rows[2].Cells[1].Value;
                    this.dgMktWatch.Rows[2].Cells[1].Value = dgExch.Rows[2].Cells[2].Value;
                    this.dgMktWatch.Rows[2].Cells[2].Value = "300.55";
                    this.dgMktWatch.Rows[2].DefaultCellStyle.ForeColor = this.dgExch.Rows[2].DefaultCellStyle.ForeColor;
                }

                // The blotter preview is rebuilt only when clsVariables.gstrAFI is true. Otherwise
                // dgvBlotterPreview keeps whatever columns and rows it already had.
                if (clsVariables.gstrAFI)
                {
                    // As with dgMktWatch, clearing first stops repeated calls from stacking extra
                    // columns.
                    dgvBlotterPreview.Columns.Clear();

                    // These columns use the same read-only, fixed 80-pixel, unsortable layout as
                    // the sample market watch columns.
                    DataGridViewTextBoxColumn dgBlotterPreviewCol1 = new DataGridViewTextBoxColumn();
                    dgBlotterPreviewCol1.HeaderText = "Column 1";
                    dgBlotterPreviewCol1.ReadOnly = true;
                    dgBlotterPreviewCol1.Resizable = DataGridViewTriState.False;
                    dgBlotterPreviewCol1.SortMode = DataGridViewColumnSortMode.NotSortable;
                    dgBlotterPreviewCol1.Width = 80;
                    dgvBlotterPreview.Columns.Add(dgBlotterPreviewCol1);

                    DataGridViewTextBoxColumn dgBlotterPreviewCol2 = new DataGridViewTextBoxColumn();
                    dgBlotterPreviewCol2.HeaderText = "Column 2";
                    dgBlotterPreviewCol2.ReadOnly = true;
                    dgBlotterPreviewCol2.Resizable = DataGridViewTriState.False;
                    dgBlotterPreviewCol2.SortMode = DataGridViewColumnSortMode.NotSortable;
                    dgBlotterPreviewCol2.Width = 80;
                    dgvBlotterPreview.Columns.Add(dgBlotterPreviewCol2);

                    DataGridViewTextBoxColumn dgBlotterPreviewCol3 = new DataGridViewTextBoxColumn();
                    dgBlotterPreviewCol3.HeaderText = "Column 3";
                    dgBlotterPreviewCol3.ReadOnly = true;
                    dgBlotterPreviewCol3.Resizable = DataGridViewTriState.False;
                    dgBlotterPreviewCol3.SortMode = DataGridViewColumnSortMode.NotSortable;
                    dgBlotterPreviewCol3.Width = 80;
                    dgvBlotterPreview.Columns.Add(dgBlotterPreviewCol3);
                    this.dgvBlotterPreview.RowCount = 3;

                    // Uses the same row-count branching as the sample market watch. Here, though,
                    // every filled row's ForeColor comes from the Blotter_Preview_ForeColor
                    // setting rather than from the dgExch row.
                    if (this.dgExch.Rows.Count == 0)
                    {
                        this.dgvBlotterPreview.Rows[0].SetValues(new object[] { "Test1", "Data1", "100.55" });
                        this.dgvBlotterPreview.Rows[1].SetValues(new object[] { "Test2", "Data2", "200.55" });
                        this.dgvBlotterPreview.Rows[2].SetValues(new object[] { "Test3", "Data3", "300.55" });
                    }
                    else if (this.dgExch.Rows.Count == 1)
                    {
                        this.dgvBlotterPreview.Rows[0].Cells[0].Value = dgExch.Rows[0].Cells[1].Value;
                        this.dgvBlotterPreview.Rows[0].Cells[1].Value = dgExch.Rows[0].Cells[2].Value;
                        this.dgvBlotterPreview.Rows[0].Cells[2].Value = "100.55";
                        // ConvertFromString accepts forms such as a named color. It returns an
                        // object, which is cast to Color here.
                        this.dgvBlotterPreview.Rows[0].DefaultCellStyle.ForeColor = (Color)converter.ConvertFromString(clsBALCommon.gobjclsVariable.Blotter_Preview_ForeColor);
                        this.dgvBlotterPreview.Rows[1].SetValues(new object[] { "Test2", "Data2", "200.55" });
                        this.dgvBlotterPreview.Rows[2].SetValues(new object[] { "Test3", "Data3", "300.55" });
                    }
                    else if (this.dgExch.Rows.Count == 2)
                    {
                        // With two source rows, rows 0 and 1 both get the blotter fore color
                        // before their cells are filled; the order does not matter, since style
                        // and values are set on the row independently.
                        this.dgvBlotterPreview.Rows[0].Cells[0].Value = dgExch.Rows[0].Cells[1].Value;
                        this.dgvBlotterPreview.Rows[0].Cells[1].Value = dgExch.Rows[0].Cells[2].Value;
                        this.dgvBlotterPreview.Rows[0].Cells[2].Value = "100.55";
                        this.dgvBlotterPreview.Rows[0].DefaultCellStyle.ForeColor = (Color)converter.ConvertFromString(clsBALCommon.gobjclsVariable.Blotter_Preview_ForeColor);
                        this.dgvBlotterPreview.Rows[1].DefaultCellStyle.ForeColor = (Color)converter.ConvertFromString(clsBALCommon.gobjclsVariable.Blotter_Preview_ForeColor);
                        this.dgvBlotterPreview.Rows[1].Cells[0].Value = dgExch.Rows[1].Cells[1].Value;
                        this.dgvBlotterPreview.Rows[1].Cells[1].Value = dgExch.Rows[1].Cells[2].Value;
                        this.dgvBlotterPreview.Rows[1].Cells[2].Value = "200.55";
                        this.dgvBlotterPreview.Rows[2].SetValues(new object[] { "Test3", "Data3", "300.55" });
                    }
                    else if (this.dgExch.Rows.Count > 2)
                    {
                        // The three-or-more branch colors all three preview rows with the blotter
                        // fore color and fills their first two cells from dgExch.
                        this.dgvBlotterPreview.Rows[0].Cells[0].Value = dgExch.Rows[0].Cells[1].Value;
                        this.dgvBlotterPreview.Rows[0].Cells[1].Value = dgExch.Rows[0].Cells[2].Value;
                        this.dgvBlotterPreview.Rows[0].Cells[2].Value = "100.55";
                        this.dgvBlotterPreview.Rows[0].DefaultCellStyle.ForeColor = (Color)converter.ConvertFromString(clsBALCommon.gobjclsVariable.Blotter_Preview_ForeColor);
                        this.dgvBlotterPreview.Rows[1].DefaultCellStyle.ForeColor = (Color)converter.ConvertFromString(clsBALCommon.gobjclsVariable.Blotter_Preview_ForeColor);
                        this.dgvBlotterPreview.Rows[2].DefaultCellStyle.ForeColor = (Color)converter.ConvertFromString(clsBALCommon.gobjclsVariable.Blotter_Preview_ForeColor);
                        this.dgvBlotterPreview.Rows[1].Cells[0].Value = dgExch.Rows[1].Cells[1].Value;
                        this.dgvBlotterPreview.Rows[1].Cells[1].Value = dgExch.Rows[1].Cells[2].Value;
                        this.dgvBlotterPreview.Rows[1].Cells[2].Value = "200.55";
                        this.dgvBlotterPreview.Rows[2].Cells[0].Value = dgExch.Rows[2].Cells[1].Value;
                        this.dgvBlotterPreview.Rows[2].Cells[1].Value = dgExch.Rows[2].Cells[2].Value;
                        this.dgvBlotterPreview.Rows[2].Cells[2].Value = "300.55";
                        // The user-defined blotter font family, size and style are applied to the
                        // whole preview grid in this branch only. With fewer than three dgExch
                        // rows the preview keeps its current font.
                        Font fntBlotterPrview = new Font(clsBALCommon.gobjclsVariable.Blotter_Preview_UserDefFontFamily, clsBALCommon.gobjclsVariable.Blotter_Preview_UserDefFontSize, clsBALCommon.gobjclsVariable.Blotter_Preview_UserDefFonStyle);
                        this.dgvBlotterPreview.DefaultCellStyle.Font = fntBlotterPrview;
                    }
                }
            }
            catch (Exception ex)
            {
                // Log exception to FM.LOG
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Log4NetFor_FM, ex);
            }
        }

        /// <summary>
        /// method Added for Subscribe the events of Text Boxes
        /// </summary>
        private void SubcribeEvents()
        {
            // Attaches the shared KeyPress handlers from clsBALCommon.gobjclsFunction; the handler
            // a box gets decides which typed characters it accepts. Because += adds a delegate,
            // running this twice on one form would run each handler twice per key, so it should
            // run once per form instance.
            txtBSEProt.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit;
            txtNSEProt.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit;
            txtEqTickSize.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit;
            txtDrvTickSize.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit;
            // The CDX tick size box gets the 4-digit decimal handler, while the equity and
            // derivative tick size boxes above get the 2-digit one.
            txtCDXTickSize.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal4Digit;
            // txtPerWarn uses KeyPressNumeric, whereas its CUR, IDX and STK counterparts below use
            // KeyPressDecimal2Digit.
            txtPerWarn.KeyPress += clsBALCommon.gobjclsFunction.KeyPressNumeric;
            txtPerWarnCUR.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit;
            txtPerWarnIDX.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit;
            txtPerWarnSTK.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit;
            // The flush-out, OI beep and restart interval boxes all share KeyPressNumeric.
            txtFlushoutInterval.KeyPress += clsBALCommon.gobjclsFunction.KeyPressNumeric;
            txtOIBeepInterval.KeyPress += clsBALCommon.gobjclsFunction.KeyPressNumeric;
            txtRestartInterval.KeyPress += clsBALCommon.gobjclsFunction.KeyPressNumeric;
            txtAutoLock.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit;
            txtBrokForNSEEquBuy.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit;
            txtBrokForNSEEquSell.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit;
            txtBrokForBSEEquBuy.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit;
            txtBrokForBSEEquSell.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit;
            txtBrokForDrvFutBuy.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit;
            txtBrokForNSEEquSell.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit;
            txtBrokForDrvOptBuy.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit;
            txtBrokForDrvOptSell.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit;
            txtBrokForBSEDrvFutBuy.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit;
            txtBrokForBSEDrvFutSell.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit;
            txtBrokForBSEDrvOptBuy.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit;
            txtBrokForBSEDrvOptSell.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit;
            // The row height box is the only one here given KeyPressNumericWith2DigitsAllowed.
            txtRowHeight.KeyPress += clsBALCommon.gobjclsFunction.KeyPressNumericWith2DigitsAllowed;
            txtBulkDealQtyPer.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit;
        }

        /// <summary>
        /// Both checkbox handlers pass the current state of both boxes, so toggling one never
        /// resets the other. For example, unchecking vertical while horizontal stays checked yields
        /// SingleHorizontal in SetGridLines.
        /// </summary>
        private void chkHori_CheckedChanged(object sender, EventArgs e)
        {
            SetGridLines(chkHori.Checked, chkVert.Checked);
        }

        /// <summary>
        /// Mirrors chkHori_CheckedChanged so that either checkbox recomputes the border style from
        /// both flags.
        /// </summary>
        private void chkVert_CheckedChanged(object sender, EventArgs e)
        {
            SetGridLines(chkHori.Checked, chkVert.Checked);
        }

        /// <summary>
        /// Opens the color dialog seeded with the sample grid's line color and applies the result.
        /// OpenColorDialog returns the old color on cancel or error, so the assignment is always
        /// safe to make.
        /// </summary>
        private void btnGridLineColor_Click(object sender, EventArgs e)
        {
            System.Drawing.Color currentLineColor = dgMktWatch.GridColor;
            System.Drawing.Color newlineColor = this.OpenColorDialog(currentLineColor);
            this.dgMktWatch.GridColor = newlineColor;
        }

        /// <summary>
        /// Stores the current header font in fntHeader and then shows the market watch font dialog.
        /// A null result puts the stored font back; otherwise the new font goes on the sample
        /// header and into fntHeader.
        /// </summary>
        private void btnHeaderFont_Click(object sender, EventArgs e)
        {
            try
            {
                fntHeader = dgMktWatch.ColumnHeadersDefaultCellStyle.Font;
                Font newFont = this.OpenFontDialogforMktWatch(fntHeader);
                if (newFont == null)
                {
                    this.dgMktWatch.ColumnHeadersDefaultCellStyle.Font = fntHeader;
                }
                else
                {
                    this.dgMktWatch.ColumnHeadersDefaultCellStyle.Font = newFont;
                    fntHeader = newFont;
                }
            }
            catch (Exception ex)
            {
                // Log exception to FM.LOG
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Log4NetFor_FM, ex);
            }
        }

        /// <summary>
        /// Same flow for the cell font. The current cell font is read into fntHeader before the
        /// dialog opens, and a chosen font is stored in fntContent and applied to the sample grid's
        /// cells.
        /// </summary>
        private void btnFont_Click(object sender, EventArgs e)
        {
            try
            {
                fntHeader = dgMktWatch.DefaultCellStyle.Font;
                Font newFont = this.OpenFontDialogforMktWatch(fntHeader);
                if (newFont == null)
                {
                    this.dgMktWatch.DefaultCellStyle.Font = fntHeader;
                }
                else
                {
                    this.dgMktWatch.DefaultCellStyle.Font = newFont;
                    fntContent = newFont;
                }
            }
            catch (Exception ex)
            {
                // Log exception to FM.LOG
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Log4NetFor_FM, ex);
            }
        }

        /// <summary>
        /// Changes the sample grid's cell back color through the color dialog. Cancelling keeps the
        /// current color because the dialog hands the old value back.
        /// </summary>
        private void btnBackcolor_Click(object sender, EventArgs e)
        {
            System.Drawing.Color currentcolor = dgMktWatch.DefaultCellStyle.BackColor;
            System.Drawing.Color newColor = this.OpenColorDialog(currentcolor);
            this.dgMktWatch.DefaultCellStyle.BackColor = newColor;
        }

        /// <summary>
        /// Used for opening the ColorDialog</summary>
        /// <param name="oldclr">Used for storing the currentColor</param>
        /// <returns> the selected color </returns>
        private System.Drawing.Color OpenColorDialog(System.Drawing.Color oldclr)
        {
            try
            {
                // Seeding the dialog with oldclr makes it open on the current color. The old color
                // is returned on Cancel or on any exception, so callers can assign the result
                // without checking.
                this.colordlg.Color = oldclr;
                if (this.colordlg.ShowDialog() == DialogResult.OK)
                {
                    return this.colordlg.Color;
                }
                else
                {
                    return oldclr;
                }
            }
            catch (Exception ex)
            {
                // Log exception to FM.LOG
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Log4NetFor_FM, ex);
                // After logging, the caller gets the unchanged color rather than an exception.
                return oldclr;
            }
        }

        /// <summary>
        /// Used for opening the Font Dialog
        /// </summary>
        /// <param name="oldFont">Used for storing the current Font</param>
        /// <returns> the font </returns>
        private Font OpenFontDialog(Font oldFont)
        {
            try
            {
                // Same pattern as OpenColorDialog, using fontdlg. The result is the chosen font on
                // OK and oldFont on Cancel or failure.
                this.fontdlg.Font = oldFont;
                if (this.fontdlg.ShowDialog() == DialogResult.OK)
                {
                    return this.fontdlg.Font;
                }
                else
                {
                    return oldFont;
                }
            }
            catch (Exception ex)
            {
                // Log exception to FM.LOG
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Log4NetFor_FM, ex);
                return oldFont;
            }
        }

        /// <summary>
        /// Used for opening the Font Dialog
        /// </summary>
        /// <param name="oldFont">Used for storing the current Font</param>
        /// <returns> the font </returns>
        private Font OpenFontDialogforMktWatch(Font oldFont)
        {
            try
            {
                // Uses fontdlgmktWatch rather than fontdlg, so the market watch font buttons keep
                // their own dialog instance and its state between openings.
                this.fontdlgmktWatch.Font = oldFont;
                if (this.fontdlgmktWatch.ShowDialog() == DialogResult.OK)
                {
                    return this.fontdlgmktWatch.Font;
                }
                else
                {
                    return oldFont;
                }
            }
            catch (Exception ex)
            {
                // Log exception to FM.LOG
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Log4NetFor_FM, ex);
                return oldFont;
            }
        }

        /// <summary>
        /// Sets the grid lines depending on the parameters</summary>
        /// <param name="lblnHLines">Horizontal Parameter</param>
        /// <param name="lblnVLines">Vertical parameter</param>
        private void SetGridLines(bool lblnHLines, bool lblnVLines)
        {
            try
            {
                // Maps the two flags to a border style: both set gives Single, horizontal only
                // gives SingleHorizontal, vertical only gives SingleVertical, and neither gives
                // None.
                if (lblnHLines && lblnVLines == true)
                {
                    dgMktWatch.CellBorderStyle = DataGridViewCellBorderStyle.Single;
                }
                else if (lblnHLines && !lblnVLines)
                {
                    dgMktWatch.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
                }
                else if (!lblnHLines && lblnVLines == true)
                {
                    dgMktWatch.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
                }
                else
                {
                    dgMktWatch.CellBorderStyle = DataGridViewCellBorderStyle.None;
                }
            }
            catch (Exception ex)
            {
                // Log exception to FM.LOG
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Log4NetFor_FM, ex);
            }
        }

        /// <summary>
        /// Sets the grid lines depending on the parameters</summary>
        /// <param name="lblnHLines">Horizontal Parameter</param>
        /// <param name="lblnVLines">Vertical parameter</param>
        private void SetGridLinesForBlotterPreview(bool lblnHLines, bool lblnVLines)
        {
            try
            {
                // Applies the same four-way mapping as SetGridLines, but to dgvBlotterPreview
                // instead of dgMktWatch.
                if (lblnHLines && lblnVLines == true)
                {
                    dgvBlotterPreview.CellBorderStyle = DataGridViewCellBorderStyle.Single;
                }
                else if (lblnHLines && !lblnVLines)
                {
                    dgvBlotterPreview.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
                }
                else if (!lblnHLines && lblnVLines == true)
                {
                    dgvBlotterPreview.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
                }
                else
                {
                    dgvBlotterPreview.CellBorderStyle = DataGridViewCellBorderStyle.None;
                }
            }
            catch (Exception ex)
            {
                // Failures are logged to the FM log, and the grid keeps its previous border style.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Log4NetFor_FM, ex);
            }
        }
        #endregion "Private Methods"

        #region "Public Methods"
        /// <summary>
        /// Passes the activeform to MarketWatch for use in the class
        /// </summary>
        /// <param name="pactiveform">Active form which is marketWatch</param>
        public void ActiveMktWatch(Form pactiveform)
        {
            // A form that is not a frmMarketWatch makes the cast throw InvalidCastException, while
            // a null argument simply sets lobjMarketWatch to null.
            lobjMarketWatch = (frmMarketWatch)pactiveform;
        }

        /// <summary>
        /// Sets the header font from the Preferences file
        /// </summary>
        private void SetHeaderFontValues()
        {
            try
            {
                // The settings file is loaded fresh on each call and saved whole afterwards, so
                // edits made to it elsewhere since the form opened are kept.
                var xmlDoccon = new XmlDataDocument();
                xmlDoccon.Load(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForMktWatch);

                // The user-defined node takes precedence, and the default node is written only
                // when no user-defined node exists. If neither exists, no attribute changes, but
                // the document is still saved.
                XmlNode xmlNodecon = xmlDoccon.SelectSingleNode("//AppSettings/Market_Watch/UserDefinedHeaderFont");
                if (xmlNodecon == null)
                {
                    xmlNodecon = xmlDoccon.SelectSingleNode("//AppSettings/Market_Watch/DefaultHeaderFont");
                    if (xmlNodecon != null)
                    {
                        // The Attributes indexer returns null for a missing attribute, so setting
                        // Value on it throws. The catch then logs the error and the file is not
                        // saved.
                        xmlNodecon.Attributes["HeaderFontFamily"].Value = dgMktWatch.ColumnHeadersDefaultCellStyle.Font.FontFamily.Name.ToString();
                        // The size is written with the invariant culture, so 9.75 is always stored
                        // with a dot. This matches the invariant float.Parse in
                        // ReadExchHeaderFontSettings.
                        xmlNodecon.Attributes["HeaderFontSize"].Value = dgMktWatch.ColumnHeadersDefaultCellStyle.Font.Size.ToString(CultureInfo.InvariantCulture);
                        // FontStyle.ToString gives flag names such as Bold, Italic for combined
                        // styles, or Regular. ReadExchHeaderFontSettings turns this back into a
                        // style through StringToFontStyle.
                        xmlNodecon.Attributes["HeaderFontStyle"].Value = dgMktWatch.ColumnHeadersDefaultCellStyle.Font.Style.ToString();
                    }
                }
                else
                {
                    xmlNodecon.Attributes["HeaderFontFamily"].Value = dgMktWatch.ColumnHeadersDefaultCellStyle.Font.FontFamily.Name.ToString();
                    xmlNodecon.Attributes["HeaderFontSize"].Value = dgMktWatch.ColumnHeadersDefaultCellStyle.Font.Size.ToString(CultureInfo.InvariantCulture);
                    xmlNodecon.Attributes["HeaderFontStyle"].Value = dgMktWatch.ColumnHeadersDefaultCellStyle.Font.Style.ToString();
                }

                // Saves to the same path the document was loaded from, overwriting the file.
                xmlDoccon.Save(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForMktWatch);
            }
            catch (Exception ex)
            {
                // Log exception to FM.LOG
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Log4NetFor_FM, ex);
            }
        }

        /// <summary>
        /// Reads the Header font from Preferences and sets the Header Font
        /// </summary>
        public void ReadExchHeaderFontSettings()
        {
            try
            {
                // Uses the same lookup order as SetHeaderFontValues: the user-defined node first,
                // then the default node. If neither exists, the header font is left unchanged.
                var xmlDoccon = new XmlDataDocument();
                xmlDoccon.Load(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForMktWatch);

                XmlNode xmlNodecon = xmlDoccon.SelectSingleNode("//AppSettings/Market_Watch/UserDefinedHeaderFont");
                if (xmlNodecon == null)
                {
                    xmlNodecon = xmlDoccon.SelectSingleNode("//AppSettings/Market_Watch/DefaultHeaderFont");
                    if (xmlNodecon != null)
                    {
                        // A missing attribute or a size that is not an invariant-culture number
                        // throws before the font is assigned, so the grid keeps its previous
                        // header font.
                        dgMktWatch.ColumnHeadersDefaultCellStyle.Font = new Font(xmlNodecon.Attributes["HeaderFontFamily"].Value,
                            float.Parse(xmlNodecon.Attributes["HeaderFontSize"].Value, CultureInfo.InvariantCulture), this.StringToFontStyle(xmlNodecon.Attributes["HeaderFontStyle"].Value));
                    }
                }
                else
                {
                    dgMktWatch.ColumnHeadersDefaultCellStyle.Font = new Font(xmlNodecon.Attributes["HeaderFontFamily"].Value,
                        float.Parse(xmlNodecon.Attributes["HeaderFontSize"].Value, CultureInfo.InvariantCulture), this.StringToFontStyle(xmlNodecon.Attributes["HeaderFontStyle"].Value));
                }

            }
            catch (Exception ex)
            {
                // Unlike the other handlers, this one logs through LogInformation with the
                // Preferences source and ERR criticality.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Log4NetFor_FM,
                    "Preferences", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.ERR, clsConstantsEnums.EnumRespOutputColor.NA, string.Empty, clsConstantsEnums.EnumRequestType.FM);
            }
        }

        /// <summary>
        /// Reads Market Watch properties and sets in the preferences
        /// </summary>
        /// <param name="lobjMarketWatch">Current Market Watch window </param>
        public void ReadMarketWatch(frmMarketWatch lobjMarketWatch)
        {
            int listBoxItemsChecked = 0;
            try
            {

                #region "Read the property of marketwatch and set it in preference"
                // Colors, font, grid lines and sort settings are copied only when this window is
                // held in gobjMarketWatchCollection. The column checks below run either way.
                if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(lobjMarketWatch))
                {
                    // The sample grid's cell back color is taken from the market watch's
                    // alternating row color.
                    this.dgMktWatch.DefaultCellStyle.BackColor = lobjMarketWatch.mwControl1.GetAlternatingRowColor();
                    // The font is rebuilt from the family, size and style the market watch
                    // reports, so the preview matches its current cell font.
                    this.dgMktWatch.DefaultCellStyle.Font = new Font(lobjMarketWatch.mwControl1.GetFontFamily(), lobjMarketWatch.mwControl1.GetFont(), lobjMarketWatch.mwControl1.GetFontstyle());
                    chkHori.Checked = lobjMarketWatch.mwControl1.ShowHorizontalGridLines;
                    chkVert.Checked = lobjMarketWatch.mwControl1.ShowVerticalGridLines;
                    chkEnableAutoSort.Checked = lobjMarketWatch.mwControl1.IsAutoSortingEnabled();
                    // The sort-column combo is enabled only while auto sort is on, so a column can
                    // be picked only when sorting applies.
                    this.cboSortColumns.Enabled = lobjMarketWatch.mwControl1.IsAutoSortingEnabled();

                    if (lobjMarketWatch.mwControl1.IsAutoSortingEnabled())
                    {
                        // TagStringToIndexMap gives a header tag's position in cboSortColumns, and
                        // the same map gives its position in chklstbxColumns below. Both controls
                        // must therefore list the columns in the same order.
                        cboSortColumns.SelectedIndex = TagStringToIndexMap[lobjMarketWatch.mwControl1.GetAutoSortColumn()];

                        // The sort direction is shown through the two radio buttons, with rbtnDec
                        // standing for descending.
                        if (lobjMarketWatch.mwControl1.IsAutoSortingAscending())
                        {
                            this.rbtnAsc.Checked = true;
                        }
                        else
                        {
                            this.rbtnDec.Checked = true;
                        }
                    }
                }

                // Walks every HeaderTags value and skips tags that have no entry in the map. Each
                // mapped item is then set explicitly checked or unchecked, clearing whatever an
                // earlier call left.
                foreach (HeaderTags lobjHeaderTag in Enum.GetValues(typeof(HeaderTags)))
                {
                    if (TagStringToIndexMap.ContainsKey(lobjHeaderTag))
                    {
                        // lobjMarketWatch here is the method parameter, which hides the field set
                        // by ActiveMktWatch.
                        if (lobjMarketWatch.mwControl1.IsColumnVisible(lobjHeaderTag))
                        {
                            chklstbxColumns.SetItemChecked(TagStringToIndexMap[lobjHeaderTag], true);
                            listBoxItemsChecked++;
                        }
                        else
                        {
                            chklstbxColumns.SetItemChecked(TagStringToIndexMap[lobjHeaderTag], false);
                        }
                    }

                }

                #endregion
                // Setting chkHori and chkVert raises CheckedChanged only when the value actually
                // changes. The explicit SetGridLines call makes the border style match even when
                // both boxes kept their previous state.
                ReadExchColorSettings();
                SetGridLines(chkHori.Checked, chkVert.Checked);
            }
            catch (Exception ex)
            {
                // Log exception to FM.LOG
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Log4NetFor_FM, ex);
            }
        }
        #endregion
    }
}
