/*
 * Sets up the market watch grid's columns, styling and exchange color map, clears the highlight on
 * quote cells after a countdown, and writes the grid's layout and row list to an XML file.
 * InitDefaultColumns tags every column in a fixed order and then calls the image, cell type and
 * alignment helpers, the window placement setters and the user settings. Later code finds columns
 * through the same strings used as their Tag, such as Columns[HeaderTags.BUY_PRICE.ToString()], so
 * ResetColumnColors and SaveConfig depend on that tagging. ResetColumnColors holds a lock on
 * mwThread while it counts down the per-row values in rowLastRefreshTime.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.IO;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

using RaldeVia.MiraVex;

namespace RaldeVia.DrataVex.MarketWatch
{
    public partial class MWControl : UserControl
    {
        public void InitDefaultColumns()
        {
            try
            {

                // Index is post-incremented on each line, so each tag lands on the next model
                // column and Index ends as the number of tags assigned, 32.
                int Index = 0;

                // This order is the default left-to-right layout; inserting or removing a line
                // shifts every later column to a new index.
                fpMainSheet.Columns[Index++].Tag = HeaderTags.SECURITY_ID.ToString();
                fpMainSheet.Columns[Index++].Tag = HeaderTags.INSTRUMENT_TYPE.ToString();
                fpMainSheet.Columns[Index++].Tag = HeaderTags.SECURITY_NAME.ToString();
                fpMainSheet.Columns[Index++].Tag = HeaderTags.EXP_DATE.ToString();
                fpMainSheet.Columns[Index++].Tag = HeaderTags.OPTION_TYPE.ToString();
                fpMainSheet.Columns[Index++].Tag = HeaderTags.STRIKE_PRICE.ToString();
                fpMainSheet.Columns[Index++].Tag = HeaderTags.EXCHANGE_ID.ToString();
                fpMainSheet.Columns[Index++].Tag = HeaderTags.MARKET_TYPE.ToString();
                fpMainSheet.Columns[Index++].Tag = HeaderTags.BUY_QTY.ToString();
                fpMainSheet.Columns[Index++].Tag = HeaderTags.BUY_PRICE.ToString();
                fpMainSheet.Columns[Index++].Tag = HeaderTags.SELL_PRICE.ToString();
                fpMainSheet.Columns[Index++].Tag = HeaderTags.SELL_QTY.ToString();
                fpMainSheet.Columns[Index++].Tag = HeaderTags.LTP.ToString();
                fpMainSheet.Columns[Index++].Tag = HeaderTags.VOL_TRADED.ToString();
                fpMainSheet.Columns[Index++].Tag = HeaderTags.ATP.ToString();
                fpMainSheet.Columns[Index++].Tag = HeaderTags.PER_CHANGE.ToString();
                fpMainSheet.Columns[Index++].Tag = HeaderTags.CHANGE_INDICATOR.ToString();
                fpMainSheet.Columns[Index++].Tag = HeaderTags.HIGH_PRICE.ToString();
                fpMainSheet.Columns[Index++].Tag = HeaderTags.LOW_PRICE.ToString();
                fpMainSheet.Columns[Index++].Tag = HeaderTags.PREVIOUS_CLOSE.ToString();
                fpMainSheet.Columns[Index++].Tag = HeaderTags.LTQ.ToString();
                fpMainSheet.Columns[Index++].Tag = HeaderTags.OPEN_PRICE.ToString();
                fpMainSheet.Columns[Index++].Tag = HeaderTags.TOTAL_BUY.ToString();
                fpMainSheet.Columns[Index++].Tag = HeaderTags.TOTAL_SELL.ToString();
                fpMainSheet.Columns[Index++].Tag = HeaderTags.OPEN_INTEREST.ToString();
                fpMainSheet.Columns[Index++].Tag = HeaderTags.ND.ToString();
                fpMainSheet.Columns[Index++].Tag = HeaderTags.X_CUM.ToString();
                fpMainSheet.Columns[Index++].Tag = HeaderTags.NET_CHANGE.ToString();
                fpMainSheet.Columns[Index++].Tag = HeaderTags.IMPLIED_VOLATILITY.ToString();
                fpMainSheet.Columns[Index++].Tag = HeaderTags.PD.ToString();
                fpMainSheet.Columns[Index++].Tag = HeaderTags.PD_PERCENT.ToString();
                fpMainSheet.Columns[Index++].Tag = HeaderTags.LTP2.ToString();

                // Cuts the sheet down to exactly the 32 tagged columns, so no untagged column is
                // left for the tag lookups to miss.
                fpMainSheet.ColumnCount = Index;

                // These helpers find columns by tag, so they must run after the tagging above.
                InitImageColumns();
                InitializeColumnCellTypes();
                InitializeTextAlignment();
                ShowHorizontalGridLines = false;
                ShowVerticalGridLines = false;
                this.SetFormLeft( 1 );
                this.SetFormWidth( 900 );
                // The flag picks between two sets of placement setters: SetFormTop and
                // SetFormHeight with one pair of values, or the Retail variants with another pair.
                if ( clsVariables.gstrAFI )
                {
                    this.SetFormTop( 209 );
                    this.SetFormHeight( 178 );
                }
                else
                {
                    this.SetFormTopRetail( 20 );
                    this.SetFormHeightRetail( 350 );
                }
                DisableAutoSorting();

                // Runs last, after all the defaults above have been set.
                SetUserDefinedSettingsForMktWatch();

            }
            catch (Exception ex)
            {
                // An exception in any step is logged here and the remaining steps are skipped;
                // nothing is rethrown to the caller.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Customer, "MWControl", "InitDefaultColumns", ex);
            }
        }
        /// <summary>
        /// Helper function to set the textalignment for all column
        /// </summary>
        private void InitializeTextAlignment()
        {
            try
            {
                // Only vertical alignment is set for all columns; horizontal alignment is set per
                // column, as InitImageColumns does for CHANGE_INDICATOR.
                foreach (Column column in fpMainSheet.Columns)
                {
                    column.VerticalAlignment = CellVerticalAlignment.Center;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Customer, "MWControl", "InitializeTextAlignment", ex);
            }
        }
        public void AddExchColorMapping(string ExchID, Color color)
        {
            try
            {
                // Adds a new entry or overwrites an existing one, so calling again with the same
                // exchange ID keeps only the last color.
                if (exchangeColorMap.ContainsKey(ExchID))
                {
                    exchangeColorMap[ExchID] = color;
                }
                else
                {
                    exchangeColorMap.Add(ExchID, color);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Customer, "MWControl", "AddExchColorMapping", ex);
            }
        }
        public Boolean CheckExchangeColorMap()
        {
            try
            {
                // Returns true only when the map exists and holds at least one entry; a null map,
                // an empty map or an exception all give false.
                if (exchangeColorMap != null)
                {
                    if ((exchangeColorMap.Count) == 0)
                    {
                        return false;
                    }
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Customer, "MWControl", "CheckExchangeColorMap", ex);
                return false;
            }
        }

        private void ResetColumnColors()
        {
            // Taken before reading or changing rowLastRefreshTime.
            lock (mwThread)
            {
                try
                {
                    // Loops over a copy of the keys because the loop assigns entries of
                    // rowLastRefreshTime while it runs. Example: a counter of 2 becomes 1 on one
                    // call, then 0 on the next, which triggers the color reset and moves it to -1;
                    // after that neither branch matches, so the reset happens once.
                    foreach (string rowNum in new List<string>(rowLastRefreshTime.Keys))
                    {
                        if (rowLastRefreshTime[rowNum] > 0)
                        {
                            rowLastRefreshTime[rowNum]--;
                        }

                        // The key is used to look up a row in fpMainSheet.Rows, and its model
                        // index is converted to the view index so the colors reach the row as it
                        // is displayed.
                        int ViewRow = fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowNum].Index);
                        if (rowLastRefreshTime[rowNum] == 0)
                        {
                            // Moving the counter past zero to -1 keeps this branch from running
                            // again on later calls.
                            rowLastRefreshTime[rowNum]--;

                            // Restores the base colors of the buy and sell price and quantity
                            // cells by copying the back and fore colors of the SECURITY_ID cell in
                            // the same view row.
                            this.fpMainSheet.Cells[ViewRow, this.fpMainSheet.GetViewColumnFromModelColumn(this.fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index)].BackColor = this.fpMainSheet.Cells[ViewRow, this.fpMainSheet.Columns[HeaderTags.SECURITY_ID.ToString()].Index].BackColor;
                            this.fpMainSheet.Cells[ViewRow, this.fpMainSheet.GetViewColumnFromModelColumn(this.fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index)].ForeColor = this.fpMainSheet.Cells[ViewRow, this.fpMainSheet.Columns[HeaderTags.SECURITY_ID.ToString()].Index].ForeColor;
                            this.fpMainSheet.Cells[ViewRow, this.fpMainSheet.GetViewColumnFromModelColumn(this.fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index)].BackColor = this.fpMainSheet.Cells[ViewRow, this.fpMainSheet.Columns[HeaderTags.SECURITY_ID.ToString()].Index].BackColor;
                            this.fpMainSheet.Cells[ViewRow, this.fpMainSheet.GetViewColumnFromModelColumn(this.fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index)].ForeColor = this.fpMainSheet.Cells[ViewRow, this.fpMainSheet.Columns[HeaderTags.SECURITY_ID.ToString()].Index].ForeColor;
                            this.fpMainSheet.Cells[ViewRow, this.fpMainSheet.GetViewColumnFromModelColumn(this.fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index)].BackColor = this.fpMainSheet.Cells[ViewRow, this.fpMainSheet.Columns[HeaderTags.SECURITY_ID.ToString()].Index].BackColor;
                            this.fpMainSheet.Cells[ViewRow, this.fpMainSheet.GetViewColumnFromModelColumn(this.fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index)].ForeColor = this.fpMainSheet.Cells[ViewRow, this.fpMainSheet.Columns[HeaderTags.SECURITY_ID.ToString()].Index].ForeColor;
                            this.fpMainSheet.Cells[ViewRow, this.fpMainSheet.GetViewColumnFromModelColumn(this.fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index)].BackColor = this.fpMainSheet.Cells[ViewRow, this.fpMainSheet.Columns[HeaderTags.SECURITY_ID.ToString()].Index].BackColor;
                            this.fpMainSheet.Cells[ViewRow, this.fpMainSheet.GetViewColumnFromModelColumn(this.fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index)].ForeColor = this.fpMainSheet.Cells[ViewRow, this.fpMainSheet.Columns[HeaderTags.SECURITY_ID.ToString()].Index].ForeColor;
                        }
                    }
                }
                catch (Exception ex)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Customer, "MWControl", "ResetColumnColors", ex);
                }
            }
        }

        /// <summary>
        /// Helper function to initialize the columns with image
        /// </summary>
        private void InitImageColumns()
        {
            try
            {
                // The change indicator column shows images drawn with the AnimatedGif render
                // style, centered in the cell.
                fpMainSheet.Columns[HeaderTags.CHANGE_INDICATOR.ToString()].CellType = new ImageCellType(FarPoint.Win.RenderStyle.AnimatedGif);
                fpMainSheet.Columns[HeaderTags.CHANGE_INDICATOR.ToString()].HorizontalAlignment = CellHorizontalAlignment.Center;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Customer, "MWControl", "InitImageColumns", ex);
            }
        }

        public void InitStyle()
        {
            try
            {
                fpMainSheet.GrayAreaBackColor = Color.Transparent;
                // Both alternating row styles are set to black, so every row has the same
                // background.
                fpMainSheet.AlternatingRows[0].BackColor = Color.Black;
                fpMainSheet.AlternatingRows[1].BackColor = Color.Black;
                fpMainSheet.GrayAreaBackColor = Color.Transparent;

                // Turns off automatic sorting on each column that exists when this runs.
                foreach (Column col in fpMainSheet.Columns)
                {
                    col.AllowAutoSort = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Customer, "MWControl", "InitStyle", ex);
            }
        }


        public void SaveConfig(String filename)
        {
            try
            {
                // FileMode.Create overwrites an existing file of that name.
                Stream str = new FileStream(filename, FileMode.Create);
                XmlWriterSettings settings = new XmlWriterSettings { Indent = true, Encoding = System.Text.Encoding.UTF8 };
                ColorConverter colorConverter = new ColorConverter();

                // The file holds a MarketWatch root with grid line and window placement
                // attributes, then a Font element, a HeaderInfo element with one Header per
                // column, and a RowInfo element with one Row per row.
                XmlWriter writer = XmlWriter.Create(str, settings);
                writer.WriteStartDocument();

                writer.WriteStartElement(XMLTags.MarketWatch.ToString());

                writer.WriteAttributeString(XMLTags.ShowHorizontalGridLines.ToString(), _horizontalGridLines.ToString());
                writer.WriteAttributeString(XMLTags.ShowVerticalGridLines.ToString(), _verticalGridLines.ToString());
                writer.WriteAttributeString(XMLTags.FormLeft.ToString(), this.GetFormLeft().ToString());
                writer.WriteAttributeString(XMLTags.FormTop.ToString(), this.GetFormTop().ToString());
                writer.WriteAttributeString(XMLTags.FormHeight.ToString(), this.GetFormHeight().ToString());
                writer.WriteAttributeString(XMLTags.FormWidth.ToString(), this.GetFormWidth().ToString());


                //Write the default Font settings
                writer.WriteStartElement(XMLTags.Font.ToString());
                writer.WriteAttributeString(XMLTags.FontFamily.ToString(), fpMainSpread.Font.FontFamily.Name);
                writer.WriteAttributeString(XMLTags.FontSize.ToString(), fpMainSpread.Font.Size.ToString());
                writer.WriteAttributeString(XMLTags.FontStyle.ToString(), fpMainSpread.Font.Style.ToString());

                //Write Column header Font.
                writer.WriteAttributeString(XMLTags.HeaderFontFamily.ToString(), fpMainSpread.Font.FontFamily.Name);
                writer.WriteAttributeString(XMLTags.HeaderFontSize.ToString(), fpMainSpread.Font.Size.ToString());
                writer.WriteAttributeString(XMLTags.HeaderFontStyle.ToString(), fpMainSpread.Font.Style.ToString());

                //Write MarketWatch BackGround.    
                writer.WriteAttributeString(XMLTags.MarketWatchFirstRowColor.ToString(), colorConverter.ConvertToString(this.fpMainSheet.AlternatingRows[0].BackColor));
                writer.WriteAttributeString(XMLTags.MarketWatchBackGround.ToString(), colorConverter.ConvertToString(this.fpMainSheet.AlternatingRows[1].BackColor));

                // Closes the Font element before the column list begins.
                writer.WriteEndElement();

                writer.WriteStartElement(XMLTags.HeaderInfo.ToString());
                writer.WriteAttributeString(XMLTags.NumberOfColumns.ToString(), fpMainSheet.Columns.Count.ToString());
                // Columns are written in model order, each with its tag, index, width and
                // visibility; col.Tag.ToString() needs every column to have a non-null Tag, as
                // InitDefaultColumns gives.
                foreach (Column col in fpMainSheet.Columns)
                {
                    writer.WriteStartElement(XMLTags.Header.ToString());
                    writer.WriteAttributeString(XMLTags.Tag.ToString(), col.Tag.ToString());
                    writer.WriteAttributeString(XMLTags.Index.ToString(), col.Index.ToString());
                    writer.WriteAttributeString(XMLTags.Width.ToString(), col.Width.ToString());
                    writer.WriteAttributeString(XMLTags.Visible.ToString(), col.Visible.ToString());
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();

                writer.WriteStartElement(XMLTags.RowInfo.ToString());
                writer.WriteAttributeString(XMLTags.NumberOfRows.ToString(), fpMainSheet.Rows.Count.ToString());

                foreach (Row row in fpMainSheet.Rows)
                {
                    writer.WriteStartElement(XMLTags.Row.ToString());
                    // A row with no Tag is written with EmptyLine="True" and no other attributes;
                    // a tagged row gets EmptyLine="False" plus the text of its identifying cells.
                    if (row.Tag == null)
                    {
                        writer.WriteAttributeString(XMLTags.EmptyLine.ToString(), (true).ToString());
                    }
                    else
                    {
                        writer.WriteAttributeString(XMLTags.EmptyLine.ToString(), (false).ToString());
                        writer.WriteAttributeString(XMLTags.SecurityID.ToString(), fpMainSheet.Cells[row.Index, fpMainSheet.Columns[HeaderTags.SECURITY_ID.ToString()].Index].Text);
                        writer.WriteAttributeString(XMLTags.InstrumentType.ToString(), fpMainSheet.Cells[row.Index, fpMainSheet.Columns[HeaderTags.INSTRUMENT_TYPE.ToString()].Index].Text);

                        writer.WriteAttributeString(XMLTags.ExchID.ToString(), fpMainSheet.Cells[row.Index, fpMainSheet.Columns[HeaderTags.EXCHANGE_ID.ToString()].Index].Text);
                        writer.WriteAttributeString(XMLTags.SecurityName.ToString(), fpMainSheet.Cells[row.Index, fpMainSheet.Columns[HeaderTags.SECURITY_NAME.ToString()].Index].Text);
                        writer.WriteAttributeString(XMLTags.ExpiryDate.ToString(), fpMainSheet.Cells[row.Index, fpMainSheet.Columns[HeaderTags.EXP_DATE.ToString()].Index].Text);
                        writer.WriteAttributeString(XMLTags.OptionType.ToString(), fpMainSheet.Cells[row.Index, fpMainSheet.Columns[HeaderTags.OPTION_TYPE.ToString()].Index].Text);
                        writer.WriteAttributeString(XMLTags.StrikePrice.ToString(), fpMainSheet.Cells[row.Index, fpMainSheet.Columns[HeaderTags.STRIKE_PRICE.ToString()].Index].Text);
                        writer.WriteAttributeString(XMLTags.MARKET_TYPE.ToString(), fpMainSheet.Cells[row.Index, fpMainSheet.Columns[HeaderTags.MARKET_TYPE.ToString()].Index].Text);
                        // The decimal precision is derived from the text of the row's BUY_PRICE
                        // cell.
                        writer.WriteAttributeString(XMLTags.DecimalPrecision.ToString(), GetDecimalPrecision(fpMainSheet.Cells[row.Index, fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index].Text.ToString()).ToString());
                    }
                    writer.WriteEndElement();
                }

                // Closes RowInfo, then the MarketWatch root.
                writer.WriteEndElement();
                writer.WriteEndElement();

                writer.WriteEndDocument();

                // The writer is closed before the stream so that its buffered output reaches the
                // file first. Both Close calls run only when every write above succeeds.
                writer.Close();
                str.Close();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Customer, "MWControl", "SaveConfig", ex);
            }

        }

        //Font Style
        public FontStyle StringToFontStyle(String style)
        {
            try
            {
                // Matches the exact strings that FontStyle.ToString produces, such as those
                // SaveConfig writes. A combination other than "Bold, Italic" (for example "Bold,
                // Underline"), an unknown string or null all fall to the default and return
                // Regular.
                switch (style)
                {
                    case "Bold": return FontStyle.Bold;
                    case "Italic": return FontStyle.Italic;
                    case "Regular": return FontStyle.Regular;
                    case "Bold, Italic": return FontStyle.Bold | FontStyle.Italic;
                    case "Strikeout": return FontStyle.Strikeout;
                    case "Underline": return FontStyle.Underline;
                    default: return FontStyle.Regular;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Customer, "MWControl", "StringToFontStyle", ex);
                return FontStyle.Regular;
            }
        }
    }
}
