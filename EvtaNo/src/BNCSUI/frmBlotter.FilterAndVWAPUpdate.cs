/*
 * Handles part of the order blotter form: it switches column auto-sort on the main grid and saves
 * that choice, writes the gridline settings to the blotter settings XML, reads an order
 * instruction's limit price from its grid row, and applies VWAP update responses. A VWAP response
 * flows into the ORDER_INSTRUCTION and VWAP_OIB tables, then into the per-exchange in-memory VWAP
 * collections, and last into the instruction's grid row. Grid rows are found through tag2tagMap,
 * which maps an instruction number to a row tag. Each cell access turns that tag's model row into
 * the current view row, so reads and writes land on the right row even after the grid has been
 * sorted. Pick_LimitPrice_FromOB reads the grid while holding _lock.
 */
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using static RaldeVia.MiraVex.clsConstantsEnums;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmBlotter : Form
    {
        /// <summary>
        /// When checkedFlag is true, each of the first NonEmptyColumnCount columns gets an
        /// ascending sort indicator and user auto-sort. When it is false, the indicator and
        /// auto-sort are cleared. The save call then receives the AllowAutoSort value of the last
        /// column changed, which equals checkedFlag whenever at least one column exists.
        /// </summary>
        public void ApplyOIFilterSettings(bool checkedFlag)
        {
            try
            {
                if (this != null)
                {
                    int num = fpMainSheet.NonEmptyColumnCount;
                    // Starts as null and keeps the last column visited, which is the value the
                    // save call reads after the loops.
                    Column column = null;
                    if (checkedFlag)
                    {
                        for (int i = 0; i < num; i++)
                        {
                            column = fpMainSheet.Columns[i];
                            column.SortIndicator = FarPoint.Win.Spread.Model.SortIndicator.Ascending;
                            column.ShowSortIndicator = true;
                            column.AllowAutoSort = true;
                        }
                    }
                    else
                    {
                        // Covers the same index range as the loop above (0 to num - 1).
                        for (int j = 0; j <= num - 1; j++)
                        {
                            column = fpMainSheet.Columns[j];
                            column.SortIndicator = FarPoint.Win.Spread.Model.SortIndicator.None;
                            column.ShowSortIndicator = false;
                            column.AllowAutoSort = false;
                        }
                    }
                    // With zero non-empty columns, column is still null here, so this line throws.
                    // The catch logs it and no setting is saved.
                    SaveOIFilterSettingsInBlotterXML(column.AllowAutoSort);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged at Medium criticality and is not rethrown, so callers
                // are not told that the setting was not saved.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Scanfile, "ApplyOIFilterSettings", "ApplyOIFilterSettings", ex, string.Empty, EnumCriticality.Medium);
            }
        }

        /// <summary>
        /// Loads the blotter settings XML, writes both gridline flags onto the
        /// UserDefinedGridLinesSettings node, and saves back to the same path. The values come from
        /// the blotter instance held by the MDI form rather than from this. There is no try block,
        /// so load or save errors reach the caller.
        /// </summary>
        public void SaveBlotterGridLinesSettings()
        {
            XmlDocument xmlDocument = new XmlDataDocument();
            xmlDocument.Load(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForBlotter);
            // If the node is absent, nothing is written and the file is left unchanged. If the
            // node exists but lacks either attribute, the indexer returns null and the assignment
            // throws.
            XmlNode xmlNode = xmlDocument.SelectSingleNode("//AppSettings/Order_Blotter/UserDefinedGridLinesSettings");
            if (xmlNode != null)
            {
                // bool.ToString().ToUpper() stores the flag as "TRUE" or "FALSE".
                xmlNode.Attributes["ShowHorizontalGridLines"].Value = clsMain.gobjFrmMdi.gobjfrmBlotter.ShowHorizontalGridLine.ToString().ToUpper();
                xmlNode.Attributes["ShowVerticalGridLines"].Value = clsMain.gobjFrmMdi.gobjfrmBlotter.ShowVerticalGridLine.ToString().ToUpper();
                xmlDocument.Save(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForBlotter);
            }
        }

        /// <summary>
        /// Returns "0" for instruction number 0, an empty string when the instruction has no grid
        /// row, "0" when the row's OIB_PRICE cell reads "0", and otherwise that cell's text.
        /// </summary>
        public string Pick_LimitPrice_FromOB(double OINo)
        {
            string priceText = string.Empty;
            string rowTag = string.Empty;
            try
            {
                // The lock is taken inside the try so that the finally below releases it on every
                // path, including the early return for 0.
                Monitor.Enter(_lock);
                // This return still runs the finally block, so the lock is released.
                if (OINo == 0.0)
                {
                    return "0";
                }

                // An unknown instruction number leaves priceText empty, and that empty string is
                // what is returned.
                if (tag2tagMap.ContainsKey(OINo))
                {
                    rowTag = tag2tagMap[OINo];
                    // Each cell read converts the row tag's model index to the view index, because
                    // column-sorting can reorder the view rows.
                    string orderTypeText = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns["OIB_ORDER_TYPE"].Index].Text;
                    string sideText = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns["OIB_SIDE"].Index].Text;
                    if (fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns["OIB_PRICE"].Index].Text != "0")
                    {
                        priceText = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns["OIB_PRICE"].Index].Text;
                        if ((sideText == "SSP" || sideText == "BSP") && (orderTypeText == "CD" && priceText == "0"))
                        {
                            priceText = string.Empty;
                        }
                    }
                    else
                    {
                        priceText = "0";
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the exception is logged as Critical and the method returns whatever
                // priceText held at that point, usually an empty string.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Scanfile, "Pick_LimitPrice_FromOB", string.Empty, ex, string.Empty, EnumCriticality.Critical);

            }
            finally
            {
                // The check keeps Exit from being called when Enter did not take the lock, because
                // Exit would throw in that case.
                if (Monitor.IsEntered(_lock))
                {
                    Monitor.Exit(_lock);
                }
            }
            return priceText;
        }

        /// <summary>
        /// Applies one VWAP response for instruction intOINum. It rewrites the instruction's VWAP
        /// columns in ORDER_INSTRUCTION, upserts its incremental row in VWAP_OIB, and refreshes the
        /// per-exchange in-memory collections when the base price and base volume agree. Last, it
        /// rewrites the VWAP, time and volume cells of the instruction's grid row. The steps run in
        /// order and are not rolled back, so an exception part way leaves the earlier writes in
        /// place.
        /// </summary>
        public void UpdateOIfromVWAPD2(INT_VWAP_UPDATE_RESP structVwapResp)
        {
            string vwapStartTime = string.Empty;
            string vwapEndTime = string.Empty;
            string vwapStartDate = string.Empty;
            VWAPStructure value = new VWAPStructure();
            // These locals start at 0.0, so any exchange or total that is not computed below is
            // treated as zero.
            double nseIncrVol = 0.0;
            double bseIncrVol = 0.0;
            double allIncrVol = 0.0;
            double allVwap = 0.0;
            double nseVwap = 0.0;
            double bseVwap = 0.0;
            try
            {
                // The instruction number is written straight into the SQL text.
                string sqlQuery = "SELECT * from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID=" + structVwapResp.intOINum.ToString();
                DataTable dataTable = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(sqlQuery);
                // If ORDER_INSTRUCTION has no row for this instruction, only that table's update
                // is skipped. VWAP_OIB, the collections and the grid are still processed.
                if (dataTable != null && dataTable.Rows.Count > 0)
                {
                    // A nonzero start time in the response is converted with Convert_To_Date and
                    // shown in 12-hour "hh:mm:ss tt" form. A zero start time keeps the text
                    // already stored in OIB_VWAPST.
                    if (double.Parse(structVwapResp.VwapStartTime.ToString()) != 0.0)
                    {
                        vwapStartTime = clsBALCommon.gobjclsFunction.Convert_To_Date(long.Parse(structVwapResp.VwapStartTime.ToString())).ToString("hh:mm:ss tt");
                    }
                    else if (dataTable.Rows[0]["OIB_VWAPST"].ToString() != null)
                    {
                        vwapStartTime = dataTable.Rows[0]["OIB_VWAPST"].ToString();
                    }
                    // The end time follows the same rule: response value if nonzero, otherwise the
                    // stored OIB_VWAPET text.
                    if (double.Parse(structVwapResp.VwapEndTime.ToString()) != 0.0)
                    {
                        vwapEndTime = clsBALCommon.gobjclsFunction.Convert_To_Date(long.Parse(structVwapResp.VwapEndTime.ToString())).ToString("hh:mm:ss tt");
                    }
                    else if (dataTable.Rows[0]["OIB_VWAPET"].ToString() != null)
                    {
                        vwapEndTime = dataTable.Rows[0]["OIB_VWAPET"].ToString();
                    }
                    // The start date comes from the same VwapStartTime value, formatted as "dd MMM
                    // yyyy", with the stored date used as the fallback.
                    if (double.Parse(structVwapResp.VwapStartTime.ToString()) != 0.0)
                    {
                        vwapStartDate = clsBALCommon.gobjclsFunction.Convert_To_Date(long.Parse(structVwapResp.VwapStartTime.ToString())).ToString("dd MMM yyyy");
                    }
                    else if (dataTable.Rows[0]["OIB_VWAP_START_DATE"].ToString() != null)
                    {
                        vwapStartDate = dataTable.Rows[0]["OIB_VWAP_START_DATE"].ToString();
                    }
                    // Rows whose OIB_SPREAD_IND is not "SS" get every VWAP average, base price,
                    // time and base volume rewritten.
                    if (dataTable.Rows[0]["OIB_SPREAD_IND"].ToString() != "SS")
                    {
                        // Doubling single quotes keeps the quoted text values from ending the SQL
                        // string literal early.
                        sqlQuery = " Update ORDER_INSTRUCTION set OIB_dBseVWAvgPrice = " + structVwapResp.BseVWAvgPrice.ToString() + ", OIB_dNseVWAvgPrice = " + structVwapResp.NseVWAvgPrice.ToString() + ", OIB_dAllVWAvgPrice = " + structVwapResp.AllVWAvgPrice.ToString() + ", OIB_NSEBASE_AVG_PRICE = " + structVwapResp.NseBaseAvgPrice.ToString() + ", OIB_BSEBASE_AVG_PRICE = " + structVwapResp.BseBaseAvgPrice.ToString() + ", OIB_VWAPST = '" + vwapStartTime.Replace("'", "''") + "', OIB_VWAPET = '" + vwapEndTime.Replace("'", "''") + "' , OIB_VWAP_START_DATE = '" + vwapStartDate.Replace("'", "''") + "' , OIB_NSEBASE_VOL = " + structVwapResp.nseBaseVol.ToString() + " , OIB_BSEBASE_VOL = " + structVwapResp.bseBaseVol.ToString() + " where OIB_INT_ORDINSTRUCT_ID=" + structVwapResp.intOINum.ToString() + " ";
                    }
                    else
                    {
                        // For "SS" rows only the end time, start date and base volumes change. The
                        // VWAP prices and OIB_VWAPST keep their stored values.
                        sqlQuery = " Update ORDER_INSTRUCTION set OIB_VWAPET = '" + vwapEndTime.Replace("'", "''") + "' , OIB_VWAP_START_DATE = '" + vwapStartDate.Replace("'", "''") + "' , OIB_NSEBASE_VOL = " + structVwapResp.nseBaseVol.ToString() + " , OIB_BSEBASE_VOL = " + structVwapResp.bseBaseVol.ToString() + "  where OIB_INT_ORDINSTRUCT_ID=" + structVwapResp.intOINum.ToString() + " ";
                    }
                    clsBALCommon.gobjclsFunction.CommonDatabaseQuery(sqlQuery);
                }
                // The per-instruction incremental VWAP table is updated when the instruction
                // already has a row, and inserted into otherwise.
                string query = "select * from vwap_oib where VWAP_OIB_INT_ORDINSTRUCT_ID =" + structVwapResp.intOINum.ToString();
                DataTable vwapTable = clsBALCommon.gobjclsFunction.ExecuteReader(query);
                if (vwapTable != null && vwapTable.Rows.Count > 0)
                {
                    DataRow dataRow = vwapTable.NewRow();
                    dataRow["VWAP_OIB_NSE_INCR_VOL"] = structVwapResp.NseIncrVol;
                    dataRow["VWAP_OIB_NSE_INCR_VWAP"] = structVwapResp.NseIncrATP;
                    dataRow["VWAP_OIB_BSE_INCR_VOL"] = structVwapResp.BseIncrVol;
                    dataRow["VWAP_OIB_BSE_INCR_VWAP"] = structVwapResp.BseIncrATP;
                    query = " Update VWAP_OIB set VWAP_OIB_NSE_INCR_VOL = " + structVwapResp.NseIncrVol.ToString() + ", VWAP_OIB_NSE_INCR_VWAP = " + structVwapResp.NseIncrATP.ToString() + ", VWAP_OIB_BSE_INCR_VOL = " + structVwapResp.BseIncrVol.ToString() + ", VWAP_OIB_BSE_INCR_VWAP = " + structVwapResp.BseIncrATP.ToString() + " where VWAP_OIB_INT_ORDINSTRUCT_ID =" + structVwapResp.intOINum.ToString();
                    clsBALCommon.gobjclsFunction.CommonDatabaseQuery(query);
                }
                else
                {
                    // The insert gives no column names, so it depends on VWAP_OIB's column order:
                    // instruction id, NSE volume, NSE VWAP, BSE volume, BSE VWAP. It is sent
                    // through ExecuteReader rather than CommonDatabaseQuery.
                    query = " Insert into VWAP_OIB values(" + structVwapResp.intOINum.ToString() + "," + structVwapResp.NseIncrVol.ToString() + "," + structVwapResp.NseIncrATP.ToString() + "," + structVwapResp.BseIncrVol.ToString() + "," + structVwapResp.BseIncrATP.ToString() + " )";
                    vwapTable = clsBALCommon.gobjclsFunction.ExecuteReader(query);
                }
                // The NSE entries are refreshed only when base price and base volume are both zero
                // or both positive. For example, 0/0 or 101.5/200 refresh them, while 101.5/0
                // leaves the existing entries as they are.
                if ((structVwapResp.NseBaseAvgPrice == 0.0 && structVwapResp.nseBaseVol == 0L) || (structVwapResp.NseBaseAvgPrice > 0.0 && structVwapResp.nseBaseVol > 0L))
                {
                    // All four NSE entries for this instruction are removed before
                    // AddtoVwapCollection receives the new values.
                    _vwap_NSE_BASE_ATP.Remove(structVwapResp.intOINum);
                    _vwap_NSE_BASE_VOL.Remove(structVwapResp.intOINum);
                    _vwap_NSE_INCR_ATP.Remove(structVwapResp.intOINum);
                    _vwap_NSE_INCR_VOL.Remove(structVwapResp.intOINum);
                    // Resetting to default keeps fields set for the NSE entry from carrying over
                    // into this struct.
                    value = default(VWAPStructure);
                    value.intOInumber = structVwapResp.intOINum;
                    value.exchange = "NSE";
                    value.price = structVwapResp.NseBaseAvgPrice;
                    value.volume = structVwapResp.nseBaseVol;
                    value.incrementalPrice = structVwapResp.NseIncrATP;
                    value.incrementalVolume = structVwapResp.NseIncrVol;
                    value.incrementalUpdate = true;
                    AddtoVwapCollection(value);
                }
                // The same agreement check and refresh are applied to the BSE base price and base
                // volume.
                if ((structVwapResp.BseBaseAvgPrice == 0.0 && structVwapResp.bseBaseVol == 0L) || (structVwapResp.BseBaseAvgPrice > 0.0 && structVwapResp.bseBaseVol > 0L))
                {
                    _vwap_BSE_BASE_ATP.Remove(structVwapResp.intOINum);
                    _vwap_BSE_BASE_VOL.Remove(structVwapResp.intOINum);
                    _vwap_BSE_INCR_ATP.Remove(structVwapResp.intOINum);
                    _vwap_BSE_INCR_VOL.Remove(structVwapResp.intOINum);
                    value = default(VWAPStructure);
                    value.intOInumber = structVwapResp.intOINum;
                    value.exchange = "BSE";
                    value.price = structVwapResp.BseBaseAvgPrice;
                    value.volume = structVwapResp.bseBaseVol;
                    value.incrementalPrice = structVwapResp.BseIncrATP;
                    value.incrementalVolume = structVwapResp.BseIncrVol;
                    value.incrementalUpdate = true;
                    AddtoVwapCollection(value);
                }
                string rowTag = string.Empty;
                // The grid is updated only when the instruction has a row in tag2tagMap. The
                // database and collection updates above happen either way.
                if (tag2tagMap.ContainsKey(structVwapResp.intOINum))
                {
                    rowTag = tag2tagMap[structVwapResp.intOINum];
                    // The spread indicator is read from the grid cell here, not from the database
                    // row. Only non-"SS" rows get their VWAP price cells written.
                    if (fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns["OIB_SPREAD_IND"].Index].Text != "SS")
                    {
                        // In cumulative mode the averages the server sent are displayed directly.
                        // Otherwise the VWAP of the volume traded since the base is worked out
                        // locally.
                        if (clsBALCommon.gobjclsVariable.UserCumulativeVWAP == 1)
                        {
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns["OIB_dNseVWAvgPrice"].Index].Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(structVwapResp.NseVWAvgPrice), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns["OIB_dBseVWAvgPrice"].Index].Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(structVwapResp.BseVWAvgPrice), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns["OIB_dAllVWAvgPrice"].Index].Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(structVwapResp.AllVWAvgPrice), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                        }
                        else
                        {
                            // The formula is (cur*ATP - base*baseAvg)/(cur - base). For example,
                            // cur 500 at 102 and base 200 at 100 give (51000 - 20000)/300 =
                            // 103.33. Equal volumes give 0 instead of dividing by zero.
                            if (structVwapResp.nseCurVol != structVwapResp.nseBaseVol)
                            {
                                nseVwap = (double)(structVwapResp.nseCurVol * structVwapResp.NseATP - structVwapResp.nseBaseVol * structVwapResp.NseBaseAvgPrice) / (structVwapResp.nseCurVol - structVwapResp.nseBaseVol);
                            }
                            else
                            {
                                nseVwap = 0.0;
                            }
                            if (structVwapResp.bseCurVol != structVwapResp.bseBaseVol)
                            {
                                bseVwap = (double)(structVwapResp.bseCurVol * structVwapResp.BseATP - structVwapResp.bseBaseVol * structVwapResp.BseBaseAvgPrice) / (structVwapResp.bseCurVol - structVwapResp.bseBaseVol);
                            }
                            else
                            {
                                bseVwap = 0.0;
                            }
                            // The combined figure is computed only when both exchanges have moved
                            // past their base. For example, with the NSE figures above plus BSE
                            // cur 100 at 101 and base 0, it is (51000 + 10100 - 20000)/400 =
                            // 102.75. If either exchange has not moved, it shows 0.
                            if (structVwapResp.nseCurVol != structVwapResp.nseBaseVol && structVwapResp.bseCurVol != structVwapResp.bseBaseVol)
                            {
                                allVwap = (double)(structVwapResp.nseCurVol * structVwapResp.NseATP + structVwapResp.bseCurVol * structVwapResp.BseATP - structVwapResp.nseBaseVol * structVwapResp.NseBaseAvgPrice - structVwapResp.bseBaseVol * structVwapResp.BseBaseAvgPrice) / (structVwapResp.nseCurVol + structVwapResp.bseCurVol - structVwapResp.nseBaseVol - structVwapResp.bseBaseVol);
                            }
                            else
                            {
                                allVwap = 0.0;
                            }
                            // Moneyformat rounds to the user's decimal-places setting for net
                            // position prices.
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns["OIB_dNseVWAvgPrice"].Index].Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(nseVwap), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns["OIB_dBseVWAvgPrice"].Index].Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(bseVwap), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns["OIB_dAllVWAvgPrice"].Index].Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(allVwap), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                        }
                    }
                    // Start time and start date cells are overwritten only for a nonzero start
                    // time. A zero end time, in contrast, clears the end time cell.
                    if (structVwapResp.VwapStartTime != 0)
                    {
                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns["OIB_VWAPST"].Index].Text = clsBALCommon.gobjclsFunction.Convert_To_Date(clsBALCommon.gobjclsFunction.ConvertToLong(structVwapResp.VwapStartTime.ToString())).ToString("hh:mm:ss tt");
                    }
                    if (structVwapResp.VwapEndTime != 0)
                    {
                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns["OIB_VWAPET"].Index].Text = clsBALCommon.gobjclsFunction.Convert_To_Date(clsBALCommon.gobjclsFunction.ConvertToLong(structVwapResp.VwapEndTime.ToString())).ToString("hh:mm:ss tt");
                    }
                    else
                    {
                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns["OIB_VWAPET"].Index].Text = string.Empty;
                    }
                    if (structVwapResp.VwapStartTime != 0)
                    {
                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns["OIB_VWAP_START_DATE"].Index].Text = clsBALCommon.gobjclsFunction.Convert_To_Date(clsBALCommon.gobjclsFunction.ConvertToLong(structVwapResp.VwapStartTime.ToString())).ToString("dd MMM yyyy");
                    }
                    // Base volumes are written as raw numbers, without Moneyformat.
                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns["OIB_NSEBASE_VOL"].Index].Text = structVwapResp.nseBaseVol.ToString();
                    clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns["OIB_BSEBASE_VOL"].Index].Text);
                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns["OIB_BSEBASE_VOL"].Index].Text = structVwapResp.bseBaseVol.ToString();
                    clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns["OIB_BSEBASE_VOL"].Index].Text);
                    if (_vwap_NSE_BASE_ATP.ContainsKey(structVwapResp.intOINum))
                    {
                        _ = _vwap_NSE_BASE_ATP[structVwapResp.intOINum];
                    }
                    if (_vwap_NSE_BASE_VOL.ContainsKey(structVwapResp.intOINum))
                    {
                        _ = _vwap_NSE_BASE_VOL[structVwapResp.intOINum];
                    }
                    if (_vwap_BSE_BASE_VOL.ContainsKey(structVwapResp.intOINum))
                    {
                        _ = _vwap_BSE_BASE_VOL[structVwapResp.intOINum];
                    }
                    if (_vwap_BSE_BASE_ATP.ContainsKey(structVwapResp.intOINum))
                    {
                        _ = _vwap_BSE_BASE_ATP[structVwapResp.intOINum];
                    }
                    // Incremental volume is recomputed only when there is a nonzero current
                    // volume. Cumulative mode adds the server's increment: cur 500, base 200 and
                    // increment 50 give 350, and otherwise 300.
                    if (structVwapResp.nseCurVol != 0L)
                    {
                        if (clsBALCommon.gobjclsVariable.UserCumulativeVWAP == 1)
                        {
                            nseIncrVol = structVwapResp.nseCurVol - structVwapResp.nseBaseVol + structVwapResp.NseIncrVol;
                        }
                        else
                        {
                            nseIncrVol = structVwapResp.nseCurVol - structVwapResp.nseBaseVol;
                        }
                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns["NseIncrementalVol"].Index].Text = nseIncrVol.ToString();
                    }
                    // BSE incremental volume follows the same rules as NSE, using the BSE volumes
                    // and increment.
                    if (structVwapResp.bseCurVol != 0L)
                    {
                        if (clsBALCommon.gobjclsVariable.UserCumulativeVWAP == 1)
                        {
                            bseIncrVol = structVwapResp.bseCurVol - structVwapResp.bseBaseVol + structVwapResp.BseIncrVol;
                        }
                        else
                        {
                            bseIncrVol = structVwapResp.bseCurVol - structVwapResp.bseBaseVol;
                        }
                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns["BseIncrementalVol"].Index].Text = bseIncrVol.ToString();
                    }
                    // The total uses the locals. An exchange with zero current volume adds 0 here
                    // even though its own cell keeps its earlier text.
                    allIncrVol = bseIncrVol + nseIncrVol;
                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns["AllIncrementalVol"].Index].Text = allIncrVol.ToString();
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged as Critical and swallowed. Database writes and grid cells
                // already changed stay as they are.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Scanfile, "Blotter", "UpdateOIfromVWAPD2", ex, string.Empty, EnumCriticality.Critical);
            }
        }
    }
}
