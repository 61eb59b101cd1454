/*
 * Keeps the order-instruction grid current and coloured. SetData runs on the UI thread and finds
 * the row through tag2tagMap. It rewrites status and quantity cells while holding the
 * blotterThread lock, then hands the old and new status to SetStatusColor, which uses GetImage for
 * the Picture column. SetCellColorByValueAX flashes a cell when its value moves and keeps one
 * 10-second timer per cell; the timer's tick restores the cell's colours under _lock.
 * GetBlotterSavedSettings and the two font readers take grid, font and colour settings from the
 * blotter XML settings file. Every cell is found as row tag, then model row, then view row, so a
 * sorted or filtered sheet still updates the right row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using System.Xml;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.MiraVex;
using System.Threading;
using static RaldeVia.MiraVex.clsConstantsEnums;
using Timer = System.Timers.Timer;
namespace EvtaNo.BNCSUI
{
    public partial class frmBlotter : Form
    {
        /// <summary>
        /// Applies one BlotterData update to its grid row, recomputing status, quantity, lot and
        /// percentage cells, then recolouring the row and, for some statuses, dropping the VWAP
        /// entry. Updates for an OIB_ID with no entry in tag2tagMap are ignored.
        /// </summary>
        private void SetData(BlotterData blotterData)
        {
            // The update can arrive off the UI thread; Invoke re-enters this method synchronously
            // on the UI thread, so the grid is only touched there.
            if (this.InvokeRequired)
            {
                this.Invoke(new UpdateOIFromOrders(this.SetData), new object[1]
                {
        blotterData
                });
            }
            else
            {
                bool isSliced = false;
                double key = blotterData.OIB_ID;
                // tag2tagMap turns the numeric OIB_ID into the row tag used to index
                // fpMainSheet.Rows.
                if (!this.tag2tagMap.ContainsKey(key))
                    return;
                string tag = this.tag2tagMap[key];
                // The blotterThread lock covers only the cell reads and writes. SetStatusColor and
                // RemoveVwapCollection run after it is released.
                Monitor.Enter(frmBlotter.blotterThread);
                string Oldstatus, status;
                try
                {
                // The old status text is kept so that GetOIStatus can derive the next status from
                // it and SetStatusColor can skip recolouring when it has not changed.
                Oldstatus = this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[tag].Index), this.fpMainSheet.Columns["OIB_STATUS"].Index].Text;
                int num = clsBALCommon.gobjclsFunction.ConvertToInt(this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[tag].Index), this.fpMainSheet.Columns["OrdLot"].Index].Text.ToString());
                // A zero lot becomes 1 so that the later lot division never divides by zero.
                if (num == 0)
                    num = 1;
                // Passing whether the row is currently "Sliced" lets GetOIStatus treat sliced
                // orders differently.
                if (Oldstatus == "Sliced")
                    isSliced = true;
                status = clsBALCommon.gobjclsorderBlotter.GetOIStatus(Oldstatus, blotterData.Quantity, blotterData.PreQuantity, blotterData.NseOutQuantity, blotterData.BseOutQuantity, blotterData.TotalExecutedQuantiy, isSliced);
                this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[tag].Index), this.fpMainSheet.Columns["OIB_STATUS"].Index].Text = status;
                this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[tag].Index), this.fpMainSheet.Columns["OIB_NSE_OUT_QTY"].Index].Value = blotterData.NseOutQuantity;
                this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[tag].Index), this.fpMainSheet.Columns["OIB_BSE_OUT_QTY"].Index].Value = blotterData.BseOutQuantity;
                this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[tag].Index), this.fpMainSheet.Columns["OIB_TOT_EXEC_QTY"].Index].Value = blotterData.TotalExecutedQuantiy;
                // Outstanding = ordered - executed - pre-quantity; for example 1000 - 300 - 100 =
                // 600.
                this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[tag].Index), this.fpMainSheet.Columns["OutStandingQty"].Index].Value = blotterData.Quantity - blotterData.TotalExecutedQuantiy
                    -blotterData.PreQuantity;
                // Quantity still out at the exchanges is the NSE and BSE parts added together.
                this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[tag].Index), this.fpMainSheet.
                    Columns["TotalOutAtExchange"].Index].Value = blotterData.NseOutQuantity + blotterData.BseOutQuantity;
                // A zero lot was already turned into 1 above, so this only skips lot size 1. For
                // that lot the lot columns keep whatever they held before. Example with lot 50:
                // executed 300 gives ExecutedLot 6, and outstanding 600 gives OutStandingLot 12.
                if (num != 0 && num != 1)
                {
                    this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[tag].Index), this.fpMainSheet.Columns["ExecutedLot"].Index].Value = blotterData.TotalExecutedQuantiy / num;
                    this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[tag].Index), this.fpMainSheet.Columns["OutStandingLot"].Index].Value = (blotterData.Quantity - blotterData.TotalExecutedQuantiy - blotterData.PreQuantity) / num;
                }
                // The percentage is skipped for a zero order quantity, leaving the old value.
                // Example: 300 executed of 1000 gives 30.
                if (blotterData.Quantity != 0.0)
                    this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[tag].Index), this.fpMainSheet.Columns["ExecutedQtyPer"].Index].Value = blotterData.TotalExecutedQuantiy / blotterData.Quantity * 100.0;
                // If the tooltip is showing for this same view row, it is rebuilt so it reflects
                // the new quantities.
                if (this.tooltip.Visible && this.rowIndex == this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[tag].Index))
                    this.GetTooltipData(this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[tag].Index));
                }
                finally
                {
                    Monitor.Exit(frmBlotter.blotterThread);
                }
                // Runs outside the lock with both statuses; it does nothing when they are equal.
                this.SetStatusColor(tag, status, Oldstatus);
                // Returns for an empty or null status and for any status other than DoneForDay,
                // Reported or Cancelled. Only those three statuses remove the instruction's VWAP
                // collection entry.
                if (!(status != string.Empty) || !(status != null) || !(status == "DoneForDay") && !(status == "Reported") && !(status == "Cancelled"))
                    return;
                this.RemoveVwapCollection(key, string.Empty, true);
            }
        }
        /// <summary>
        /// Recolours a row after a status change and sets its font and status icon. Any exception,
        /// such as an unknown tag, is logged and the row is left as it was.
        /// </summary>
        private void SetStatusColor(string tag, string status, string oldstatus)
        {
            try
            {
                // Nothing changes if the status is the same as before or has no colour in
                // _statusCellColorDictionary, so statuses without a configured colour keep their
                // previous look.
                if (!(status != oldstatus) || !this._statusCellColorDictionary.ContainsKey(status))
                    return;
                // The UserApplyToRows setting decides whether the status colour fills the whole
                // row or only the status cell.
                if (clsBALCommon.gobjclsVariable.UserApplyToRows)
                {
                    this.fpMainSheet.Rows[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[tag].Index)].BackColor = this._statusCellColorDictionary[status];
                }
                else
                {
                    // When the colour is not applied to rows, the row takes the back colour of the
                    // last row in the sheet, undoing any earlier whole-row status colour.
                    this.fpMainSheet.Rows[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[tag].Index)].BackColor = this.fpMainSheet.Rows[this.fpMainSheet.Rows.Count - 1].BackColor;
                }
                // The status cell itself always gets the status colour, whichever branch ran
                // above.
                this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[tag].Index), this.fpMainSheet.Columns["OIB_STATUS"].Index].BackColor = this._statusCellColorDictionary[status];
                // These four request-type statuses get a bold font and an icon from GetImage.
                // Every other status gets the user's font style and a cleared icon.
                if (status == "Assigned" || status == "ReassignReq" || (status == "CancelReq" || status == "AmendReq"))
                {
                    this.fpMainSheet.Rows[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[tag].Index)].Font = new Font(this.userDefFontFamily, this.userDefFontSize, FontStyle.Bold);
                    this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[tag].Index), this.fpMainSheet.Columns["Picture"].Index].Value = this.GetImage(status);
                    return;
                }
                // userDefFontFamily, userDefFontSize and userDefFonStyle must already be loaded,
                // for example by GetBlotterSavedSettings.
                this.fpMainSheet.Rows[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[tag].Index)].Font = new Font(this.userDefFontFamily, this.userDefFontSize, this.userDefFonStyle);
                this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[tag].Index), this.fpMainSheet.Columns["Picture"].Index].Value = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.BTW_ExceptionLog, "frmBlotter-SetStatusColor", string.Empty, ex, string.Empty, EnumCriticality.NotCritical, EnumRespOutputColor.Green, string.Empty, EnumRequestType.UserInput);
            }
        }
        /// <summary>
        /// Reads the UserDefinedGridFont node of the blotter settings file into the user-defined
        /// font fields; it writes nothing to the file.
        /// </summary>
        public void SaveBlotterFont()
        {
            try
            {
                XmlDataDocument xmlDataDocument = new XmlDataDocument();
                xmlDataDocument.Load(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForBlotter);
                XmlNode xmlNode = xmlDataDocument.SelectSingleNode("//AppSettings/Order_Blotter/UserDefinedGridFont");
                // If the node is absent, the current font fields stay unchanged. A missing
                // attribute throws and is logged by the catch below.
                if (xmlNode == null)
                    return;
                this.userDefFontFamily = xmlNode.Attributes["FontFamily"].Value;
                // Parsed with the current culture, unlike the InvariantCulture parses in
                // GetBlotterSavedSettings.
                this.userDefFontSize = float.Parse(xmlNode.Attributes["FontSize"].Value);
                this.userDefFonStyle = StringToFontStyle(xmlNode.Attributes["FontStyle"].Value);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BTW_ExceptionLog, "frmBlotter-SaveBlotterFont", "frmBlotter-SaveBlotterFont", ex, string.Empty, clsConstantsEnums.EnumCriticality.NotCritical, clsConstantsEnums.EnumRespOutputColor.Green, string.Empty, clsConstantsEnums.EnumRequestType.UserInput);
            }
        }
        /// <summary>
        /// Reads the DefaultHeaderFont node, but stores its Header* attributes into the same
        /// user-defined grid font fields that SaveBlotterFont fills, so whichever runs last wins.
        /// </summary>
        public void SaveBlotterHeaderFont()
        {
            try
            {
                XmlDataDocument xmlDataDocument = new XmlDataDocument();
                xmlDataDocument.Load(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForBlotter);
                XmlNode xmlNode = xmlDataDocument.SelectSingleNode("//AppSettings/Order_Blotter/DefaultHeaderFont");
                if (xmlNode == null)
                    return;
                // As in SaveBlotterFont, a missing attribute throws and the exception is logged.
                // Fields set before the failing attribute keep their new values.
                this.userDefFontFamily = xmlNode.Attributes["HeaderFontFamily"].Value;
                this.userDefFontSize = float.Parse(xmlNode.Attributes["HeaderFontSize"].Value);
                this.userDefFonStyle = StringToFontStyle(xmlNode.Attributes["HeaderFontStyle"].Value);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BTW_ExceptionLog, "frmBlotter-SaveBlotterFont", "frmBlotter-SaveBlotterFont", ex, string.Empty, clsConstantsEnums.EnumCriticality.NotCritical, clsConstantsEnums.EnumRespOutputColor.Green, string.Empty, clsConstantsEnums.EnumRequestType.UserInput);
            }
        }
        /// <summary>
        /// Loads the saved blotter layout from the settings XML: grid lines, the grid font and row
        /// height, auto-sort, and the user colours. Everything sits in one try block, so a missing
        /// node attribute or a bad colour string stops all later steps and the error is only
        /// logged.
        /// </summary>
        private void GetBlotterSavedSettings()
        {
            try
            {
                XmlDocument xmlDocument = new XmlDataDocument();
                xmlDocument.Load(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForBlotter);
                ColorConverter colorConverter = new ColorConverter();
                // Grid-line flags come from UserDefinedGridLinesSettings when present. They are
                // set on the global blotter instance held by clsMain rather than on this.
                XmlNode xmlNode1 = xmlDocument.SelectSingleNode("//AppSettings/Order_Blotter/UserDefinedGridLinesSettings");
                if (xmlNode1 != null)
                {
                    if (xmlNode1.Attributes["ShowHorizontalGridLines"].Value.ToString().ToUpper() == "TRUE")
                        clsMain.gobjFrmMdi.gobjfrmBlotter.ShowHorizontalGridLine = true;
                    else
                        clsMain.gobjFrmMdi.gobjfrmBlotter.ShowHorizontalGridLine = false;
                    if (xmlNode1.Attributes["ShowVerticalGridLines"].Value.ToString().ToUpper() == "TRUE")
                        clsMain.gobjFrmMdi.gobjfrmBlotter.ShowVerticalGridLine = true;
                    else
                        clsMain.gobjFrmMdi.gobjfrmBlotter.ShowVerticalGridLine = false;
                }
                else
                {
                    // The fallback reads the same flags from attributes on Order_Blotter itself.
                    // Only this path also applies GridLinesColor, as the spread's back colour.
                    XmlNode xmlNode2 = xmlDocument.SelectSingleNode("//AppSettings/Order_Blotter");
                    if (xmlNode2 != null)
                    {
                        if (xmlNode2.Attributes["ShowHorizontalGridLines"].Value.ToString().ToUpper() == "TRUE")
                            clsMain.gobjFrmMdi.gobjfrmBlotter.ShowHorizontalGridLine = true;
                        else
                            clsMain.gobjFrmMdi.gobjfrmBlotter.ShowHorizontalGridLine = false;
                        if (xmlNode2.Attributes["ShowVerticalGridLines"].Value.ToString().ToUpper() == "TRUE")
                            clsMain.gobjFrmMdi.gobjfrmBlotter.ShowVerticalGridLine = true;
                        else
                            clsMain.gobjFrmMdi.gobjfrmBlotter.ShowVerticalGridLine = false;
                        // ColorConverter accepts colour names or other colour strings. An
                        // unrecognised value throws and aborts the rest of the method.
                        this.fpMainSpread.BackColor = (Color)colorConverter.ConvertFromString(xmlNode2.Attributes["GridLinesColor"].Value);
                    }
                }
                XmlNode xmlNode3 = xmlDocument.SelectSingleNode("//AppSettings/Order_Blotter/UserDefinedGridFont");
                // TryParse overwrites this value for each row. When RowHeight does not parse,
                // TryParse sets it to 0 and that height is applied.
                float RowHight = 18.0f;
                if (xmlNode3 != null)
                {
                    this.userDefFontFamily = xmlNode3.Attributes["FontFamily"].Value;
                    this.userDefFontSize = float.Parse(xmlNode3.Attributes["FontSize"].Value);
                    this.userDefFonStyle = StringToFontStyle(xmlNode3.Attributes["FontStyle"].Value);
                    clsBALCommon.gobjclsVariable.Blotter_Preview_UserDefFontFamily = xmlNode3.Attributes["FontFamily"].Value;
                    clsBALCommon.gobjclsVariable.Blotter_Preview_UserDefFontSize = float.Parse(xmlNode3.Attributes["FontSize"].Value);
                    clsBALCommon.gobjclsVariable.Blotter_Preview_UserDefFonStyle = StringToFontStyle(xmlNode3.Attributes["FontStyle"].Value);
                    // Both alternating-row styles get the same font, so rows do not alternate in
                    // font.
                    this.fpMainSheet.AlternatingRows[0].Font = new Font(xmlNode3.Attributes["FontFamily"].Value, float.Parse(xmlNode3.Attributes["FontSize"].Value, CultureInfo.InvariantCulture), StringToFontStyle(xmlNode3.Attributes["FontStyle"].Value));
                    this.fpMainSheet.AlternatingRows[1].Font = new Font(xmlNode3.Attributes["FontFamily"].Value, float.Parse(xmlNode3.Attributes["FontSize"].Value, CultureInfo.InvariantCulture), StringToFontStyle(xmlNode3.Attributes["FontStyle"].Value));
                    foreach (FarPoint.Win.Spread.Row row in (IEnumerable)this.fpMainSheet.Rows)
                    {
                        row.Font = new Font(xmlNode3.Attributes["FontFamily"].Value, float.Parse(xmlNode3.Attributes["FontSize"].Value, CultureInfo.InvariantCulture), StringToFontStyle(xmlNode3.Attributes["FontStyle"].Value));
                        // RowHeight is read inside the loop for each row. A missing attribute
                        // throws on the first row, which skips the back colours and everything
                        // after them.
                        float.TryParse(xmlNode3.Attributes["RowHeight"].Value.ToString(), out RowHight);
                        row.Height = RowHight;
                    }
                    // Both alternating rows share one back colour here. A UserDefinedColors entry
                    // below can still override it.
                    this.fpMainSheet.AlternatingRows[0].BackColor = (Color)colorConverter.ConvertFromString(xmlNode3.Attributes["MarketWatchBackGround"].Value);
                    this.fpMainSheet.AlternatingRows[1].BackColor = (Color)colorConverter.ConvertFromString(xmlNode3.Attributes["MarketWatchBackGround"].Value);
                }
                else
                {
                    // The older Font node is the fallback. It sets the alternating-row styles and
                    // preview values but does not touch existing rows or their heights.
                    XmlNode xmlNode4 = xmlDocument.SelectSingleNode("//AppSettings/Order_Blotter/Font");
                    if (xmlNode4 != null)
                    {
                        this.userDefFontFamily = xmlNode4.Attributes["FontFamily"].Value;
                        this.userDefFontSize = float.Parse(xmlNode4.Attributes["FontSize"].Value);
                        this.userDefFonStyle = StringToFontStyle(xmlNode4.Attributes["FontStyle"].Value);
                        clsBALCommon.gobjclsVariable.Blotter_Preview_UserDefFontFamily = xmlNode4.Attributes["FontFamily"].Value;
                        clsBALCommon.gobjclsVariable.Blotter_Preview_UserDefFontSize = float.Parse(xmlNode4.Attributes["FontSize"].Value);
                        clsBALCommon.gobjclsVariable.Blotter_Preview_UserDefFonStyle = StringToFontStyle(xmlNode4.Attributes["FontStyle"].Value);
                        this.fpMainSheet.AlternatingRows[0].Font = new Font(xmlNode4.Attributes["FontFamily"].Value, float.Parse(xmlNode4.Attributes["FontSize"].Value, CultureInfo.InvariantCulture), StringToFontStyle(xmlNode4.Attributes["FontStyle"].Value));
                        this.fpMainSheet.AlternatingRows[1].Font = new Font(xmlNode4.Attributes["FontFamily"].Value, float.Parse(xmlNode4.Attributes["FontSize"].Value, CultureInfo.InvariantCulture), StringToFontStyle(xmlNode4.Attributes["FontStyle"].Value));
                        this.fpMainSheet.AlternatingRows[0].BackColor = (Color)colorConverter.ConvertFromString(xmlNode4.Attributes["MarketWatchBackGround"].Value);
                        this.fpMainSheet.AlternatingRows[1].BackColor = (Color)colorConverter.ConvertFromString(xmlNode4.Attributes["MarketWatchBackGround"].Value);
                    }
                }
                // EnableAutoSort must exist as an attribute on Order_Blotter; its value sets the
                // shared auto-sort flag.
                XmlNode xmlNode5 = xmlDocument.SelectSingleNode("//AppSettings/Order_Blotter");
                if (xmlNode5 != null)
                {
                    if (xmlNode5.Attributes["EnableAutoSort"].Value.ToString().ToUpper() == "TRUE")
                        clsVariables.isOIAutoSorted = true;
                    else
                        clsVariables.isOIAutoSorted = false;
                    // The filter settings are reapplied at once, using the flag just read.
                    clsMain.gobjFrmMdi.gobjfrmBlotter.ApplyOIFilterSettings(clsVariables.isOIAutoSorted);
                }
                // The file is loaded a second time and walked by exact element names: AppSettings
                // at top level, then Order_Blotter, then UserDefinedColors. Unlike the // searches
                // above, this does not match these names deeper in the tree.
                XmlDataDocument xmlDataDocument = new XmlDataDocument();
                xmlDataDocument.Load(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForBlotter);
                foreach (XmlNode settingsNode in xmlDataDocument.ChildNodes)
                {
                    if (settingsNode.Name == "AppSettings")
                    {
                        foreach (XmlNode blotterNode in settingsNode.ChildNodes)
                        {
                            if (blotterNode.Name == "Order_Blotter")
                            {
                                foreach (XmlNode childNode in blotterNode.ChildNodes)
                                {
                                    if (childNode.Name == "UserDefinedColors")
                                    {
                                        int num = 0;
                                        // Children are taken by position, not by name: the first
                                        // sets the fore colour, the second the back colour, and
                                        // any further children are read for nothing.
                                        foreach (XmlNode colorNode in childNode)
                                        {
                                            // The first entry sets the fore colour of both
                                            // alternating-row styles and is stored as text for the
                                            // preview.
                                            if (num == 0)
                                            {
                                                this.fpMainSheet.AlternatingRows[0].ForeColor = (Color)colorConverter.ConvertFromString(colorNode.Attributes["Value"].Value);
                                                this.fpMainSheet.AlternatingRows[1].ForeColor = (Color)colorConverter.ConvertFromString(colorNode.Attributes["Value"].Value);
                                                clsBALCommon.gobjclsVariable.Blotter_Preview_ForeColor = Convert.ToString(colorNode.Attributes["Value"].Value);
                                            }
                                            // The second entry's back colour replaces the
                                            // MarketWatchBackGround colour set earlier.
                                            if (num == 1)
                                            {
                                                this.fpMainSheet.AlternatingRows[0].BackColor = (Color)colorConverter.ConvertFromString(colorNode.Attributes["Value"].Value);
                                                this.fpMainSheet.AlternatingRows[1].BackColor = (Color)colorConverter.ConvertFromString(colorNode.Attributes["Value"].Value);
                                            }
                                            ++num;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.BTW_ExceptionLog, "frmBlotter-GetBlotterSavedSettings()", "frmBlotter-GetBlotterSavedSettings()", ex, string.Empty, EnumCriticality.NotCritical, EnumRespOutputColor.Green, string.Empty, EnumRequestType.UserInput);
            }
        }
        /// <summary>
        /// Maps a status to its icon from the TWS resource manager in the current culture. The
        /// resource names differ from the status strings; for example "CancelReq" loads "Cancel".
        /// Any other status returns null, which clears the Picture cell.
        /// </summary>
        private Image GetImage(string status)
        {
            Image image = null;
            switch (status)
            {
                case "Assigned":
                    return image = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Assigned", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                case "ReassignReq":
                    return image = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Reassigned", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                case "CancelReq":
                    return image = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Cancel", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                case "AmendReq":
                    return image = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Modify", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                default:
                    return image;
            }
        }
        /// <summary>
        /// Sets the algo average price cell's back colour on two rows. The pairing is crossed:
        /// tag1's cell gets color2 and tag2's cell gets color1. An unknown tag1 throws before tag2
        /// is touched, and the exception is logged.
        /// </summary>
        private void SetAlgoAvgPriceColor(string tag1, Color color1, string tag2, Color color2)
        {
            try
            {
                this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[tag1].Index), this.fpMainSheet.Columns["OIB_ALGO_AVG_PRICE"].Index].BackColor = color2;
                this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[tag2].Index), this.fpMainSheet.Columns["OIB_ALGO_AVG_PRICE"].Index].BackColor = color1;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.BTW_ExceptionLog, "frmBlotter-SetAlgoAvgPriceColor", string.Empty, ex, string.Empty, EnumCriticality.NotCritical, EnumRespOutputColor.Green, string.Empty, EnumRequestType.UserInput);
            }
        }
        /// <summary>
        /// Colours the SideText cell green-or-red style from the one-character OIB_SIDE code.
        /// Instructions absent from tag2tagMap are skipped.
        /// </summary>
        private void SetColorStyles(double oiNumber)
        {
            if (!this.tag2tagMap.ContainsKey(oiNumber))
                return;
            string key = this.tag2tagMap[oiNumber];
            char result;
            // char.TryParse succeeds only for text of exactly one character. Empty or longer text
            // falls back to the buy value, so it is coloured as a buy.
            if (!char.TryParse(this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns["OIB_SIDE"].Index].Text, out result))
                result = this._buyValue;
            // The buy code and _bspValue share the buy colour.
            if (result == this._buyValue || result == this._bspValue)
            {
                this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns["SideText"].Index].BackColor = this._buyCellStyle;
            }
            else
            {
                // Codes that are neither buy-like nor sell-like leave the cell's colour unchanged.
                if (result != this._sellValue && result != this._sspValue)
                    return;
                this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[key].Index), this.fpMainSheet.Columns["SideText"].Index].BackColor = this._sellCellStyle;
            }
        }
        /// <summary>
        /// Flashes a cell when its numeric value changes and schedules a reset. rnRow is a model
        /// row, turned into a view row for every cell access. For Buy a rise shows the High scheme
        /// and a fall the Low scheme; for any other indicator the schemes are swapped.
        /// </summary>
        private void SetCellColorByValueAX(int rnRow, int Col, object Objoldvalue, double newValue, frmBlotter.BuySellIndicator Indicator)
        {
            double num = Convert.ToDouble(Objoldvalue);
            if (num == newValue)
                return;
            // An unchanged value has already returned above, so it neither recolours the cell nor
            // starts a timer.
            if (newValue > num)
            {
                if (Indicator == frmBlotter.BuySellIndicator.Buy)
                {
                    this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(rnRow), Col].BackColor = clsVariables.ColorSchemeHigh;
                    this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(rnRow), Col].ForeColor = clsVariables.ForeColorSchemeHigh;
                }
                else
                {
                    this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(rnRow), Col].BackColor = clsVariables.ColorSchemeLow;
                    this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(rnRow), Col].ForeColor = clsVariables.ForeColorSchemeLow;
                }
            }
            else if (Indicator == frmBlotter.BuySellIndicator.Buy)
            {
                // A fall for a Buy uses the Low scheme, the same colours as a rise for Sell.
                this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(rnRow), Col].BackColor = clsVariables.ColorSchemeLow;
                this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(rnRow), Col].ForeColor = clsVariables.ForeColorSchemeLow;
            }
            else
            {
                this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(rnRow), Col].BackColor = clsVariables.ColorSchemeHigh;
                this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(rnRow), Col].ForeColor = clsVariables.ForeColorSchemeHigh;
            }
            // The model row and column form one integer key. With 40 columns, row 3, column 7
            // gives 3*40+7 = 127, and the tick splits it back. This only works while ColumnCount
            // stays the same.
            int key = rnRow * this.fpMainSheet.ColumnCount + Col;
            // Each cell gets one 10-second timer, stored in both directions: key to timer and
            // timer to key. m_ColorResetTimer only ever refers to the most recently created one.
            if (!this.colColorReserTimer.ContainsKey(key))
            {
                // A System.Timers.Timer raises Elapsed on a worker thread, which is why the tick
                // handler marshals back to the UI thread.
                this.m_ColorResetTimer = new Timer();
                this.m_ColorResetTimer.Elapsed += new ElapsedEventHandler( this.m_ColorResetTimer_Tick);
                this.m_ColorResetTimer.Interval = 10000.0;
                this.m_ColorResetTimer.Enabled = true;
                this.m_ColorResetTimer.Start();
                this.colColorReserTimer.Add(key, this.m_ColorResetTimer);
                this.timerToIndex.Add(this.m_ColorResetTimer, key);
            }
            else
            {
                // Turning Enabled off and on restarts the countdown, so repeated changes keep the
                // cell coloured until 10 seconds after the last one.
                this.colColorReserTimer[key].Enabled = false;
                this.colColorReserTimer[key].Enabled = true;
            }
        }
        /// <summary>
        /// Restores a flashed cell to its row's normal colours once its timer elapses.
        /// </summary>
        private void m_ColorResetTimer_Tick(object sender, ElapsedEventArgs e)
        {
            // The call arrives on a timer thread. Invoke runs this handler again on the UI thread
            // and blocks until it has finished.
            if (this.InvokeRequired)
            {
                this.Invoke(new TImerCick(this.m_ColorResetTimer_Tick), new object[2]
                {
          sender,
          e
                });
            }
            else
            {
                // This uses _lock, a different lock from the blotterThread lock taken in SetData.
                Monitor.Enter(frmBlotter._lock);
                try
                {
                    Timer key = (Timer)sender;
                    // The cell key is recovered from the timer that fired, through the reverse
                    // dictionary filled in SetCellColorByValueAX.
                    int cellIndex = this.timerToIndex[key];
                    int Col;
                    // DivRem splits the key back apart; for example 127 with 40 columns gives row
                    // 3 and column 7.
                    int modelRow = Math.DivRem(cellIndex, this.fpMainSheet.ColumnCount, out Col);
                    // The OIB_INT_ORDINSTRUCT_ID cell of the same row supplies the baseline back
                    // and fore colours.
                    this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(modelRow), Col].BackColor = this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(modelRow), this.fpMainSheet.Columns["OIB_INT_ORDINSTRUCT_ID"].Index].BackColor;
                    this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(modelRow), Col].ForeColor = this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(modelRow), this.fpMainSheet.Columns["OIB_INT_ORDINSTRUCT_ID"].Index].ForeColor;
                    // The timer is disabled but stays in both dictionaries, so the next change for
                    // this cell re-enables it instead of creating another.
                    this.colColorReserTimer[cellIndex].Enabled = false;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    Monitor.Exit(frmBlotter._lock);
                }
            }
        }
    }
}
