/*
 * Loads a saved market-watch layout from an XML file into the spread grid, and supplies row, font,
 * price-colour and security-lookup helpers for the control. ReadConfig works through the file in
 * order: root attributes set grid lines and window geometry, the Font node sets body and header
 * fonts and the alternating row colour, Header nodes set each column, and Row nodes are validated
 * and passed to AddDetails while ActiveRowIndex moves down the grid. Row edits lock on either this
 * instance or `_lock` and suspend layout around the change. The two Fetch methods query the
 * securities master table to map an equity to its nearest future and a stock future back to its
 * equity, and AddToBPSCollection uses them to fill shared key maps and raise
 * RaiseEventAddBPStoken. Most methods catch exceptions and log them through LogInformation instead
 * of rethrowing.
 */
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using static RaldeVia.MiraVex.clsConstantsEnums;

namespace RaldeVia.DrataVex.MarketWatch
{
    public partial class MWControl : UserControl
    {
        /// <summary>
        /// Reads the configuration.
        /// </summary>
        public void ReadConfig(String filename)
        {
            // Any failure below, such as a missing file, a missing attribute or a value that will
            // not parse, jumps to the catch and is only logged. Loading stops at that point and
            // the grid keeps whatever settings were applied before it.
            try
            {
                Stream filestream;
                filestream = new FileStream(filename, FileMode.Open, FileAccess.Read);
                ColorConverter ColorConverter = new ColorConverter();
                System.Drawing.FontStyle fontstyle = System.Drawing.FontStyle.Regular;
                XmlDocument xmldoc;
                XmlNode xmlnode;
                XmlElement xmlelement;
                XmlAttributeCollection xmlattrcol;
                System.Drawing.FontStyle fontstyleHeader;

                xmldoc = new XmlDocument();
                string strsection1;
                string strkey;
                string strtoken;
                string strname;
                string strexchange;

                strsection1 = "";

                xmldoc.Load(filestream);

                xmlelement = xmldoc.DocumentElement;
                xmlattrcol = xmlelement.Attributes;
                // Every root attribute must be present: the collection indexer yields null for a
                // missing name, so reading `.Value` throws and ends the load. Boolean.Parse
                // accepts "True" or "False" in any letter case.
                ShowHorizontalGridLines = Boolean.Parse(xmlattrcol[XMLTags.ShowHorizontalGridLines.ToString()].Value);
                xmlattrcol = xmlelement.Attributes;
                ShowVerticalGridLines = Boolean.Parse(xmlattrcol[XMLTags.ShowVerticalGridLines.ToString()].Value);
                xmlattrcol = xmlelement.Attributes;
                SetFormLeft(Int32.Parse(xmlattrcol[XMLTags.FormLeft.ToString()].Value));
                xmlattrcol = xmlelement.Attributes;
                SetFormWidth(Int32.Parse(xmlattrcol[XMLTags.FormWidth.ToString()].Value));

                // The same FormTop and FormHeight attributes are applied in both branches;
                // clsVariables.gstrAFI only chooses which pair of setters receives them.
                if (clsVariables.gstrAFI)
                {
                    xmlattrcol = xmlelement.Attributes;
                    SetFormTop(Int32.Parse(xmlattrcol[XMLTags.FormTop.ToString()].Value));
                    xmlattrcol = xmlelement.Attributes;
                    SetFormHeight(Int32.Parse(xmlattrcol[XMLTags.FormHeight.ToString()].Value));
                }
                else
                {
                    xmlattrcol = xmlelement.Attributes;
                    SetFormTopRetail(Int32.Parse(xmlattrcol[XMLTags.FormTop.ToString()].Value));
                    xmlattrcol = xmlelement.Attributes;
                    SetFormHeightRetail(Int32.Parse(xmlattrcol[XMLTags.FormHeight.ToString()].Value));
                }
                // The Font child element is required. If it is absent, SelectSingleNode returns
                // null and reading its attributes on the next line throws.
                xmlnode = xmlelement.SelectSingleNode(XMLTags.Font.ToString());
                xmlattrcol = xmlnode.Attributes;
                fontstyle = StringToFontStyle(xmlattrcol[XMLTags.FontStyle.ToString()].Value);
                // float.Parse uses the current culture, so the stored size must use that culture's
                // decimal separator.
                fpMainSpread.Font = new Font(xmlattrcol[XMLTags.FontFamily.ToString()].Value, float.Parse(xmlattrcol[XMLTags.FontSize.ToString()].Value), fontstyle);

                fontstyleHeader = FontStyle.Regular;
                xmlattrcol = xmlnode.Attributes;
                // The header font is read from the same Font node, using its own Header-prefixed
                // attributes.
                fontstyleHeader = StringToFontStyle(xmlattrcol[XMLTags.HeaderFontStyle.ToString()].Value);
                fpMainSpread.ActiveSheet.ColumnHeader.DefaultStyle.Font = new Font(xmlattrcol[XMLTags.HeaderFontFamily.ToString()].Value, float.Parse(xmlattrcol[XMLTags.HeaderFontSize.ToString()].Value), fontstyleHeader);
                // ColorConverter accepts colour names such as "LightGray" as well as numeric
                // forms. An unknown name throws and stops the load here.
                SetAlternatingRowColor((Color)ColorConverter.ConvertFromString(xmlattrcol[XMLTags.MarketWatchFirstRowColor.ToString()].Value));

                // Each Header under HeaderInfo names a column by its Index. Its Tag string is
                // stored on that column and is also parsed into HeaderTags, which drives the
                // column's visibility and width. These headers are handled before ColumnCount is
                // set below, so each Index must be valid for the column count the sheet already
                // has.
                foreach (XmlNode headernode in xmldoc.DocumentElement.SelectNodes(XMLTags.HeaderInfo.ToString() + "/" + XMLTags.Header.ToString()))
                {
                    fpMainSheet.Columns[Int32.Parse(headernode.Attributes[XMLTags.Index.ToString()].Value)].Tag = headernode.Attributes[XMLTags.Tag.ToString()].Value;
                    SetColumnVisible(EnumUtil<HeaderTags>.Parse(headernode.Attributes[XMLTags.Tag.ToString()].Value), Boolean.Parse(headernode.Attributes[XMLTags.Visible.ToString()].Value));
                    SetColumnWidth(EnumUtil<HeaderTags>.Parse(headernode.Attributes[XMLTags.Tag.ToString()].Value), Int32.Parse(headernode.Attributes[XMLTags.Width.ToString()].Value));
                }
                // The column and row counts are applied only after the headers. The row count is
                // fixed here, before any rows are filled in.
                fpMainSheet.ColumnCount = Int32.Parse(xmldoc.DocumentElement.SelectSingleNode(XMLTags.HeaderInfo.ToString()).Attributes[XMLTags.NumberOfColumns.ToString()].Value);
                fpMainSheet.Rows.Count = Int32.Parse(xmldoc.DocumentElement.SelectSingleNode(XMLTags.RowInfo.ToString()).Attributes[XMLTags.NumberOfRows.ToString()].Value);
                XmlNodeList xmlnodelist = xmldoc.DocumentElement.SelectNodes(XMLTags.RowInfo.ToString() + "/" + XMLTags.Row.ToString());

                // Rows are placed through ActiveRowIndex, which starts at the top. AddDetails
                // receives no row number, so this index is the only thing that moves between grid
                // rows.
                fpMainSheet.ActiveRowIndex = 0;
                strsection1 = string.Empty;
                strkey = string.Empty;
                strtoken = string.Empty;
                strname = string.Empty;
                strexchange = string.Empty;
                foreach (XmlNode node in xmlnodelist)
                {
                    if (!Boolean.Parse(node.Attributes[XMLTags.EmptyLine.ToString()].Value))
                    {
                        strexchange = node.Attributes[XMLTags.ExchID.ToString()].Value;
                        _ = node.Attributes[XMLTags.SecurityID.ToString()].Value;
                        // Despite their names, strtoken holds the security name, strname the
                        // strike price and strsection1 the expiry date. These are the values
                        // handed to the validators.
                        strtoken = node.Attributes[XMLTags.SecurityName.ToString()].Value;
                        strname = node.Attributes[XMLTags.StrikePrice.ToString()].Value;
                        strsection1 = node.Attributes[XMLTags.ExpiryDate.ToString()].Value;
                        string sOptTyp = node.Attributes[XMLTags.OptionType.ToString()].Value;
                        string sIns = node.Attributes[XMLTags.InstrumentType.ToString()].Value;
                        // A MARKET_TYPE of exactly "SS" goes to ValidateSpreadSecurity; any other
                        // value goes to ValidateSecurity. strkey is filled by reference but is not
                        // read again in this method.
                        if (node.Attributes[XMLTags.MARKET_TYPE.ToString()].Value == "SS")
                        {
                            // A rejected row reaches `continue` before the increment at the bottom
                            // of the loop, so the next valid row takes its index. For example,
                            // rows A (valid), B (rejected) and C (valid) land at indexes 0, 1 and
                            // 1, so C is placed at index 1 where B would have gone.
                            if (!clsBALCommon.gobjclsFunction.ValidateSpreadSecurity(strtoken, sIns, strsection1, sOptTyp, strname, node.Attributes[XMLTags.ExchID.ToString()].Value, ref strkey))
                            {
                                continue;
                            }
                            // The attributes are read again straight from the node and passed to
                            // AddDetails exactly as stored in the file.
                            string ExchID = node.Attributes[XMLTags.ExchID.ToString()].Value;
                            string SecurityID = node.Attributes[XMLTags.SecurityID.ToString()].Value;
                            string SecurityName = node.Attributes[XMLTags.SecurityName.ToString()].Value;
                            string StrikePrice = node.Attributes[XMLTags.StrikePrice.ToString()].Value;
                            string ExpiryDate = node.Attributes[XMLTags.ExpiryDate.ToString()].Value;
                            string OptionType = node.Attributes[XMLTags.OptionType.ToString()].Value;
                            string InstrumentType = node.Attributes[XMLTags.InstrumentType.ToString()].Value;
                            string Market_Type = node.Attributes[XMLTags.MARKET_TYPE.ToString()].Value;
                            AddDetails(ExchID, SecurityID, SecurityName, StrikePrice, ExpiryDate, OptionType, InstrumentType, Market_Type);
                        }
                        else
                        {
                            if (!clsBALCommon.gobjclsFunction.ValidateSecurity(strtoken, sIns, strsection1, sOptTyp, strname, node.Attributes[XMLTags.ExchID.ToString()].Value, ref strkey))
                            {
                                continue;
                            }
                            string ExchID = node.Attributes[XMLTags.ExchID.ToString()].Value;
                            string SecurityID = node.Attributes[XMLTags.SecurityID.ToString()].Value;
                            string SecurityName = node.Attributes[XMLTags.SecurityName.ToString()].Value;
                            string StrikePrice = node.Attributes[XMLTags.StrikePrice.ToString()].Value;
                            string ExpiryDate = node.Attributes[XMLTags.ExpiryDate.ToString()].Value;
                            string OptionType = node.Attributes[XMLTags.OptionType.ToString()].Value;
                            string InstrumentType = node.Attributes[XMLTags.InstrumentType.ToString()].Value;
                            string Market_Type = node.Attributes[XMLTags.MARKET_TYPE.ToString()].Value;
                            AddDetails(ExchID, SecurityID, SecurityName, StrikePrice, ExpiryDate, OptionType, InstrumentType, Market_Type);
                        }
                    }
                    // EmptyLine rows still advance the index, so they leave a blank grid row at
                    // their position.
                    fpMainSheet.ActiveRowIndex++;
                }

                // The column image, cell-type and alignment setup runs only after a complete load,
                // because any exception skips straight to the catch.
                filestream.Close();
                InitImageColumns();
                InitializeColumnCellTypes();
                InitializeTextAlignment();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Internal, "MWControl", "ReadConfig", ex);
            }
        }

        /// <summary>
        /// Locks on this instance, the same object AddRow uses. AddNewBlankRow and DeleteRow lock
        /// on `_lock` instead. Each call should be paired with ResumeLayoutMarketWatch.
        /// </summary>
        public void SuspendLayoutMarketWatch()
        {
            try
            {
                lock (this)
                {
                    fpMainSpread.SuspendLayout();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Internal, "MWControl", "SuspendLayout", ex);
            }
        }

        public void ResumeLayoutMarketWatch()
        {
            try
            {
                lock (this)
                {
                    fpMainSpread.ResumeLayout();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Internal, "MWControl", "ResumeLayout", ex);
            }
        }

        public void AddRow()
        {
            try
            {
                lock (this)
                {
                    fpMainSpread.SuspendLayout();
                    // Inserts one row at the active row's index, which pushes the active row and
                    // all rows below it down by one.
                    fpMainSheet.Rows.Add(fpMainSheet.ActiveRowIndex, 1);
                    fpMainSpread.ResumeLayout();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Internal, "MWControl", "AddRow", ex);
            }
        }

        /// <summary>
        /// Adds the new blank row.
        /// </summary>
        public void AddNewBlankRow()
        {
            try
            {
                System.Threading.Monitor.Enter(_lock);
                fpMainSpread.SuspendLayout();
                int ncount = GetRowsCount();
                // A row is appended at the end only when the non-empty rows fill all but at most
                // one row. For example, with 10 rows and 9 non-empty ones, 9 >= 9 holds and an
                // eleventh row is added at index 10; with 8 non-empty rows nothing is added.
                if (GetNonEmptyRows() >= (ncount - 1))
                {
                    fpMainSheet.Rows.Add(ncount, 1);
                }
                fpMainSpread.ResumeLayout();
                System.Threading.Monitor.Exit(_lock);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Internal, "MWControl", "AddNewBlankRow", ex);
            }
        }

        /// <summary>
        /// Sets the font size.
        /// </summary>
        public void FontSize(System.Drawing.Font lffont, Color ifforeColor)
        {
            // Applies the font to the control and to rows from the top down. It stops at the first
            // row whose exchange cell is empty: that row still gets the font, but later rows keep
            // their old font and colour.
            try
            {
                int iRow = 0;
                fpMainSpread.Font = lffont;
                foreach (FarPoint.Win.Spread.Row row in fpMainSheet.Rows)
                {
                    row.Font = lffont;
                    string exchid = fpMainSheet.Cells[iRow, fpMainSheet.Columns[HeaderTags.EXCHANGE_ID.ToString()].Index].Text;
                    if (exchid != "")
                    {
                        // Rows whose exchange has an entry in exchangeColorMap get that entry as
                        // their text colour. Other rows keep their current colour.
                        if (exchangeColorMap.ContainsKey(exchid))
                        {
                            fpMainSheet.Rows[iRow].ForeColor = exchangeColorMap[exchid];
                        }
                        iRow++;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Internal, "MWControl", "FontSize", ex);
            }
        }

        /// <summary>
        /// Sets the font size of column headers.
        /// </summary>
        public void HeaderFontSize(System.Drawing.Font lheaderfont)
        {
            try
            {
                // Setting the default style covers header cells created later. Row 0 is also set
                // directly so the header row already on screen changes now.
                fpMainSpread.ActiveSheet.ColumnHeader.DefaultStyle.Font = lheaderfont;
                fpMainSpread.ActiveSheet.ColumnHeader.Rows[0].Font = lheaderfont;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Internal, "MWControl", "HeaderFontSize", ex);
            }
        }

        /// <summary>
        /// Falls back to the grid's own fore colour both when the exchange has no mapped colour and
        /// when the lookup throws.
        /// </summary>
        public Color GetExchangeMapForeColor(string ExchID)
        {
            try
            {
                if (exchangeColorMap.ContainsKey(ExchID))
                {
                    return exchangeColorMap[ExchID];
                }
                else
                {
                    return fpMainSpread.ForeColor;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Internal, "MWControl", "GetExchangeMapForeColor", ex);
                return fpMainSpread.ForeColor;
            }
        }

        /// <summary>
        /// Determines whether the active row contains data.
        /// </summary>
        /// <returns><c>true</c> if the active row contains data; otherwise, <c>false</c>.</returns>
        public bool IsRowContainData()
        {
            try
            {
                // A row counts as holding data only when its Tag is set. If there is no active
                // row, the access throws and the catch returns false.
                if (fpMainSheet.ActiveRow.Tag == null)
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Internal, "MWControl", "IsRowContainData", ex);
                return false;
            }
        }

        /// <summary>
        /// Gets the sheet.
        /// </summary>
        /// <returns></returns>
        public SheetView GetSheet()
        {
            // SheetView is a reference type, so callers get the control's live sheet, and any
            // change they make shows directly in the grid.
            return fpMainSheet;
        }


        /// <summary>
        /// Deletes the row.
        /// </summary>
        public void DeleteRow()
        {
            try
            {
                System.Threading.Monitor.Enter(_lock);
                try
                {
                // The active row's details are removed through DeleteDetails before the grid row
                // itself is removed.
                DeleteDetails();
                fpMainSheet.Rows.Remove(fpMainSheet.ActiveRowIndex, 1);
                // The grid is padded back to `_minimumRows`. For example, with a minimum of 20 and
                // exactly 20 rows, deleting one leaves 19, and the count is set back to 20 with a
                // blank row at the end.
                if (fpMainSheet.RowCount < _minimumRows)
                {
                    fpMainSheet.RowCount = _minimumRows;
                }
                }
                finally
                {
                    System.Threading.Monitor.Exit(_lock);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Internal, "MWControl", "GetSheet", ex);
            }
        }
        /// <summary>
        /// Sets the color by value.
        /// </summary>
        private void SetColorByValue(int rowIndex, int colIndex, double newValue, bool isSellSide)
        {
            // Colours a price cell by comparing its current text with newValue. The cell's text is
            // not changed to newValue here.
            try
            {
                double dVal = 0.0;
                // An empty cell is first set to "0" so there is a baseline to compare against.
                // Text that still will not parse leaves the cell untouched.
                if (fpMainSheet.Cells[rowIndex, colIndex].Text == "")
                {
                    fpMainSheet.Cells[rowIndex, colIndex].Text = "0";
                }
                if (double.TryParse(fpMainSheet.Cells[rowIndex, colIndex].Text, out dVal))
                {
                    double currentValue = double.Parse(fpMainSheet.Cells[rowIndex, colIndex].Text);
                    // Equal values leave both colours as they are. Any change resets the text to
                    // black before the background is chosen.
                    if (currentValue != newValue)
                    {
                        fpMainSheet.Cells[rowIndex, colIndex].ForeColor = System.Drawing.Color.Black;
                        // On the sell side the direction is inverted. For example, a move from
                        // 101.5 to 102 gives UpColor on the buy side but DownColor on the sell
                        // side.
                        if (isSellSide)
                        {
                            if (newValue < currentValue)
                            {
                                fpMainSheet.Cells[rowIndex, colIndex].BackColor = UpColor;
                            }
                            else
                            {
                                fpMainSheet.Cells[rowIndex, colIndex].BackColor = DownColor;
                            }
                        }
                        else
                        {
                            if (newValue > currentValue)
                            {
                                fpMainSheet.Cells[rowIndex, colIndex].BackColor = UpColor;
                            }
                            else
                            {
                                fpMainSheet.Cells[rowIndex, colIndex].BackColor = DownColor;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Internal, "MWControl", "SetColorByValue", ex);
            }
        }

        public string FetchDRVExchSecId(string secId)
        {
            string DRVExchSecIdResult = string.Empty;
            try
            {
                string strQuery; Int32 rowcounter = 0;
                // Selects futures contracts (instrument name starting with "FUT") whose asset
                // token matches secId. A null secId is treated as empty, and single quotes are
                // doubled so the value stays inside the SQL literal.
                strQuery = " SELECT a.SEM_EXCH_SECURITY_ID,a.EXPIRY_DATE EXPIRY_DATE"
            + " FROM SECURITY_EXCH_MAP a"
            + " WHERE  a.INSTRUMENT_NAME like 'FUT%'"
            + " AND a.SEM_ASSET_TOKEN = '" + (secId ?? string.Empty).Replace("'", "''") + "'";

                System.Data.DataTable dt1 = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQuery);
                if (dt1 != null)
                {
                    if (dt1.Rows.Count > 0)
                    {
                        // A DateTime column is added so that rows sort by real expiry date rather
                        // than by expiry text. Rows whose expiry does not parse keep an unset
                        // value in this column.
                        dt1.Columns.Add("Expiry_Date_Sort", System.Type.GetType("System.DateTime"));
                        foreach (System.Data.DataRow dt in dt1.Rows)
                        {
                            DateTime d1 = new DateTime();
                            if (System.DateTime.TryParse(dt["EXPIRY_DATE"].ToString(), out d1))
                            {
                                if (dt["EXPIRY_DATE"].ToString() != string.Empty && dt["EXPIRY_DATE"].ToString() != null)
                                    dt1.Rows[rowcounter]["Expiry_Date_Sort"] = dt["EXPIRY_DATE"];
                            }
                            // rowcounter tracks the position of the current foreach row, so the
                            // sort value is written back to that same row.
                            rowcounter++;
                        }
                        dt1.DefaultView.Sort = "Expiry_Date_Sort ASC";
                        dt1 = dt1.DefaultView.ToTable();
                        // After sorting by ascending expiry, the first column of the first row is
                        // the SEM_EXCH_SECURITY_ID of the nearest contract. The method returns an
                        // empty string when there are no rows or the query fails.
                        DRVExchSecIdResult = dt1.Rows[0][0].ToString();

                    }//if (dt1.Rows.Count > 0)
                }//if (dt1 != null)
            }//try
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Internal, "MWControl", "FetchDRVExchSecId", ex);
            }
            return DRVExchSecIdResult;
        }//FetchDRVExchSecId

        public string FetchEqExchSecId(string lsDRVExchSecId)
        {
            string strQuery;
            string strEqSecResult = string.Empty;
            try
            {
                // Self-join: row a must be the NSE stock future with the given exchange security
                // id, and row b is the NSE equity whose SYMBOL equals a's asset token. The
                // equity's exchange security id is returned, taking the first row if several
                // match.
                strQuery = "select  b.SEM_EXCH_SECURITY_ID "
                + "  from security_exch_map a"
                + "  ,security_exch_map b"
                + "  where a.SEM_ASSET_TOKEN = b.SYMBOL"
                + " and a.INSTRUMENT_NAME='FUTSTK'"
                + " and b.INSTRUMENT_NAME = 'EQUITY' "
                + " and a.SEM_EXCH_SECURITY_ID ='" + (lsDRVExchSecId ?? string.Empty).Replace("'", "''") + "'"
                + "and a.SEM_EXM_EXCH_ID ='NSE' and b.SEM_EXM_EXCH_ID = a.SEM_EXM_EXCH_ID";

                System.Data.DataTable dt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQuery);
                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                    {
                        strEqSecResult = dt.Rows[0][0].ToString();

                    }//if (dt.Rows.Count >0)
                }//if (dt != null)

                return strEqSecResult;
            }//try
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Internal, "MWControl", "FetchEqExchSecId", ex);
            }
            return strEqSecResult;
        }//FetchEqExchSecId

        /// <summary>
        /// Registers a row's tag for its paired security. An equity is paired with its nearest
        /// future, and an instrument that CheckRequiredInstrument accepts for Instruments.EQUITY is
        /// paired with its equity. If either lookup returns an empty string, the method returns
        /// before touching any map or raising any event.
        /// </summary>
        public void AddToBPSCollection(string tag, string exchid, string inst, string mktTyp, string secId, string gs_token)
        {
            try
            {
                if (inst == "EQUITY")//Added for Equity BPS in MW
                {
                    string DRVExchSecId = FetchDRVExchSecId(secId);
                    if (DRVExchSecId == "") return;
                    // The pair key is the looked-up exchange security id followed by "NSENL". For
                    // example, future id 12345 gives the key "12345NSENL".
                    string BPSKey = DRVExchSecId + "NSENL";

                    // This map is reached through the clsConstantsEnums class, so it is shared by
                    // every control. Each gs_token keeps only its latest key, because any earlier
                    // entry is removed before the new one is added.
                    if (!clsConstantsEnums.MKTWatch_SecKey_Combi_Map.ContainsKey(gs_token))
                    {
                        clsConstantsEnums.MKTWatch_SecKey_Combi_Map.Add(gs_token, BPSKey);
                    }//if (!clsConstantsEnums.MKTWatch_SecKey_Combi_Map.ContainsKey(gs_token))
                    else
                    {
                        clsConstantsEnums.MKTWatch_SecKey_Combi_Map.Remove(gs_token);
                        clsConstantsEnums.MKTWatch_SecKey_Combi_Map.Add(gs_token, BPSKey);
                    }//else

                    // MKTWatch_BPS_Map lists every tag waiting on a key. Tags are appended without
                    // a duplicate check, so the same tag can appear more than once.
                    if (!MKTWatch_BPS_Map.ContainsKey(BPSKey))
                    {
                        MKTWatch_BPS_Map.Add(BPSKey, new List<string>());
                        MKTWatch_BPS_Map[BPSKey].Add(tag);
                    }
                    else
                    {
                        List<string> lstTag = new List<string>();
                        lstTag = MKTWatch_BPS_Map[BPSKey];
                        lstTag.Add(tag);
                        MKTWatch_BPS_Map[BPSKey] = lstTag;
                    }

                    // The event reports the exchange, the future's id and the label "FUTSTK". With
                    // no subscribers, the maps are still updated but nothing is raised.
                    if (RaiseEventAddBPStoken != null)
                    {
                        RaiseEventAddBPStoken(exchid, DRVExchSecId, "FUTSTK");
                    }
                }//if(inst=="EQUITY")
                else
                {
                    if (clsBALCommon.gobjclsFunction.CheckRequiredInstrument(inst.Trim(), clsConstantsEnums.Instruments.EQUITY))
                    {
                        // In this branch gs_token is used as a stock future's exchange security id
                        // to find the matching equity.
                        string EQExchSecId = FetchEqExchSecId(gs_token);
                        if (EQExchSecId == "") return;
                        string BPSKey = EQExchSecId + "NSENL";

                        if (!clsConstantsEnums.MKTWatch_SecKey_Combi_Map.ContainsKey(gs_token))
                        {
                            clsConstantsEnums.MKTWatch_SecKey_Combi_Map.Add(gs_token, BPSKey);
                        }//if (!clsConstantsEnums.MKTWatch_SecKey_Combi_Map.ContainsKey(gs_token))
                        else
                        {
                            clsConstantsEnums.MKTWatch_SecKey_Combi_Map.Remove(gs_token);
                            clsConstantsEnums.MKTWatch_SecKey_Combi_Map.Add(gs_token, BPSKey);
                        }//else

                        if (!MKTWatch_BPS_Map.ContainsKey(BPSKey))
                        {
                            MKTWatch_BPS_Map.Add(BPSKey, new List<string>());
                            MKTWatch_BPS_Map[BPSKey].Add(tag);
                        }
                        else
                        {
                            List<string> lstTag = new List<string>();
                            lstTag = MKTWatch_BPS_Map[BPSKey];
                            lstTag.Add(tag);
                            MKTWatch_BPS_Map[BPSKey] = lstTag;
                        }

                        if (RaiseEventAddBPStoken != null)
                        {
                            // This branch reports the equity's id with the label "EQUITY".
                            RaiseEventAddBPStoken(exchid, EQExchSecId, "EQUITY");
                        }
                    }//if (clsBALCommon.gobjclsFunction.CheckRequiredInstrument(inst.Trim(), clsConstantsEnums.Instruments.EQUITY))
                }//else
            }//try
            catch (Exception ex)
            {
                // Failures here are logged at High criticality, unlike the other handlers in this
                // control.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Internal, "MWControl", "AddToBPSCollection", ex, "", EnumCriticality.High);
            }
        }//AddToBPSCollection
    }
}
