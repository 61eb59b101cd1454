/*
 * Saves per-order row formatting for the blotter grid to an XML file and loads it back, applies
 * that formatting to grid rows, and reads price and quantity snapshots for an order instruction
 * number out of the grid. rowSequence, keyed by OI number, is the shared state: SaveOISequnce
 * writes it out, GetOISequnce rebuilds it and adds to hiddenRowsList from the file, and
 * ApplySetting walks whatever it holds to set row fonts. Lookups by OI number go through
 * tag2tagMap to a row key, then through GetViewRowFromModelRow to the displayed row before reading
 * cells by column. The slicing variants run on the UI thread via Invoke and pass their result to a
 * queue, mobjBroadcastVal or mobjQueueSending, instead of returning it. Most methods catch
 * exceptions, log them through LogInformation and fall back to default or zero values rather than
 * rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using RaldeVia.MiraVex;


namespace EvtaNo.BNCSUI
{
    public partial class frmBlotter : Form
    {
        /// <summary>
        /// Save the Order Instruction Sequence
        /// </summary>
        public void SaveOISequnce()
        {
            // These strings hold one entry's values as text during the current loop pass; each is
            // overwritten before it is used, so the initial empty values are never written.
            string strOINumber = string.Empty;
            string strRowNo = string.Empty;
            string strBold = string.Empty;
            string strItalic = string.Empty;
            string strUnderLine = string.Empty;
            string strStrikeOut = string.Empty;
            string strHide = string.Empty;

            try
            {
                // Builds a new document with a single OIDetail root, so the saved file mirrors
                // exactly the current contents of rowSequence; an empty rowSequence saves a root
                // with no Row children.
                XmlDocument xdocOrderXML = new XmlDocument();
                XmlNode root = xdocOrderXML.CreateElement("OIDetail");
                xdocOrderXML.AppendChild(root);

                foreach (KeyValuePair<double, Blottersettings> kvp in rowSequence)
                {
                    // The OI number key becomes the OINO attribute and the row number becomes the
                    // element text; the bool flags are written through bool.ToString, giving True
                    // or False. GetOISequnce reads back these exact attribute names, so renaming
                    // one here breaks loading.
                    strOINumber = kvp.Key.ToString();
                    strRowNo = kvp.Value.OIB_ROWNO.ToString();
                    strBold = kvp.Value.OIB_BOLD.ToString();
                    strItalic = kvp.Value.OIB_ITALIC.ToString();
                    strUnderLine = kvp.Value.OIB_UNDERLINE.ToString();
                    strStrikeOut = kvp.Value.OIB_STRIKEOUT.ToString();
                    strHide = kvp.Value.OIB_HIDE.ToString();


                    // Example: key 1234 with row 3 and only bold set produces a Row element with
                    // OINO 1234, BOLD True, ITALIC, UNDERLINE, STRIKEOUT and HIDE False, and inner
                    // text 3.
                    XmlNode child = xdocOrderXML.CreateElement("Row");
                    XmlAttribute childAttrib = xdocOrderXML.CreateAttribute("OINO");
                    childAttrib.Value = strOINumber;
                    child.Attributes.Append(childAttrib);

                    childAttrib = xdocOrderXML.CreateAttribute("BOLD");
                    childAttrib.Value = strBold;
                    child.Attributes.Append(childAttrib);

                    childAttrib = xdocOrderXML.CreateAttribute("ITALIC");
                    childAttrib.Value = strItalic;
                    child.Attributes.Append(childAttrib);

                    childAttrib = xdocOrderXML.CreateAttribute("UNDERLINE");
                    childAttrib.Value = strUnderLine;
                    child.Attributes.Append(childAttrib);

                    childAttrib = xdocOrderXML.CreateAttribute("STRIKEOUT");
                    childAttrib.Value = strStrikeOut;
                    child.Attributes.Append(childAttrib);

                    childAttrib = xdocOrderXML.CreateAttribute("HIDE");
                    childAttrib.Value = strHide;
                    child.Attributes.Append(childAttrib);

                    child.InnerText = strRowNo;
                    root.AppendChild(child);
                }

                // If Save throws after this delete, the exception is logged and no file remains at
                // the path, so the next GetOISequnce returns early and keeps its current
                // rowSequence.
                if (File.Exists(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForOISequence))
                {
                    File.Delete(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForOISequence);
                }

                xdocOrderXML.Save(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForOISequence);
            }
            catch (Exception ex)
            {
                // Any failure, such as an unwritable path or a null rowSequence, is logged and
                // swallowed; callers get no signal that the save did not happen.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UserInterFace, "SaveOISequnce", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Tiger, clsConstantsEnums.EnumRespOutputColor.Admin, string.Empty, clsConstantsEnums.EnumRequestType.D);
            }
        }
        /// <summary>
        /// Get the Order Instruction Sequence
        /// </summary>
        public void GetOISequnce()
        {
            // Per-row results of the conversions below; each is reassigned for every Row element
            // before it is used.
            double dOINumber = 0;

            int intRowNo = 0;
            bool blnBold = false;
            bool blnItalic = false;
            bool blnUnderline = false;
            bool blnStrikeOut = false;
            bool blnHide = false;


            try
            {
                // A missing file leaves rowSequence and hiddenRowsList untouched, so settings
                // already in memory survive when nothing has been saved yet.
                if (!File.Exists(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForOISequence))
                {
                    return;
                }

                // Clearing happens only once the file is known to exist; from here on, a load
                // error leaves rowSequence holding just the rows read before the failure, because
                // the catch does not restore the earlier contents.
                rowSequence.Clear();

                XmlDocument orderXML = new XmlDocument();
                orderXML.Load(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForOISequence);

                // One settings value is reused for every row; all six fields are assigned before
                // each Add, so nothing from the previous Row carries over.
                Blottersettings structOISequence = default(Blottersettings);

                // Each child of the root must carry all six attributes; a missing one makes
                // Attributes[...] return null and the Value access throw, which ends the whole
                // load through the catch.
                foreach (XmlNode node in orderXML.DocumentElement.ChildNodes)
                {
                    dOINumber = clsBALCommon.gobjclsFunction.ConvertToDouble(node.Attributes["OINO"].Value.ToString());
                    blnBold = clsBALCommon.gobjclsFunction.ConvertToBool(node.Attributes["BOLD"].Value.ToString());
                    blnItalic = clsBALCommon.gobjclsFunction.ConvertToBool(node.Attributes["ITALIC"].Value.ToString());
                    blnUnderline = clsBALCommon.gobjclsFunction.ConvertToBool(node.Attributes["UNDERLINE"].Value.ToString());
                    blnStrikeOut = clsBALCommon.gobjclsFunction.ConvertToBool(node.Attributes["STRIKEOUT"].Value.ToString());
                    blnHide = clsBALCommon.gobjclsFunction.ConvertToBool(node.Attributes["HIDE"].Value.ToString());

                    intRowNo = clsBALCommon.gobjclsFunction.ConvertToInt(node.InnerText);

                    // Rows whose OINO converts to 0 are skipped, so 0 never becomes a key in
                    // rowSequence or an entry added to hiddenRowsList here.
                    if (dOINumber != 0)
                    {
                        structOISequence.OIB_ROWNO = intRowNo;
                        structOISequence.OIB_BOLD = blnBold;
                        structOISequence.OIB_ITALIC = blnItalic;
                        structOISequence.OIB_UNDERLINE = blnUnderline;
                        structOISequence.OIB_STRIKEOUT = blnStrikeOut;
                        structOISequence.OIB_HIDE = blnHide;
                        // A second Row with an OINO that was already added goes through
                        // rowSequence.Add again; whatever that raises is caught below and stops
                        // the rest of the load.
                        rowSequence.Add(dOINumber, structOISequence);

                        // Entries are only added to hiddenRowsList, never removed here, so an OI
                        // number put there earlier stays even if this file marks it not hidden;
                        // the Contains check keeps this loop from adding duplicates.
                        if (structOISequence.OIB_HIDE && !hiddenRowsList.Contains(dOINumber))
                        {
                            hiddenRowsList.Add(dOINumber);
                        }
                    }
                }
            }
            catch (Exception EX)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UserInterFace, "GetOISequnce", string.Empty, EX, string.Empty, clsConstantsEnums.EnumCriticality.Tiger, clsConstantsEnums.EnumRespOutputColor.Admin, string.Empty, clsConstantsEnums.EnumRequestType.D);
            }
        }


        /// <summary>
        /// Reads a price snapshot for one OI number from the grid row that shows it. tag2tagMap
        /// gives the row key, Rows[key].Index gives the model row, and GetViewRowFromModelRow turns
        /// that into the displayed row that Cells is indexed by here, so sorting the grid does not
        /// change which order is read. OIB_ID 0 in the result means the OI number was not mapped or
        /// its OI cell was not numeric.
        /// </summary>
        public BlotterBestBidAskValues GetBlotterBestBidAskValues(double oiNumber)
        {
            BlotterBestBidAskValues structBlotterBestBidAskValues = new BlotterBestBidAskValues();
            double dOINumber;
            string strRowNo = string.Empty;
            try
            {
                // An unmapped OI number returns the newly created value with every field at its
                // default, without touching the grid.
                if (tag2tagMap.ContainsKey(oiNumber) == false)
                {
                    return structBlotterBestBidAskValues;
                }
                strRowNo = tag2tagMap[oiNumber];
            
                // Example: oiNumber 1234 maps to key R7; if R7 is model row 5 and the grid is
                // sorted so it shows at row 2, every cell below is read from view row 2. The OI
                // cell is read back and must parse as a double before anything else is filled.
                if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRowNo].Index), fpMainSheet.Columns[OINumber].Index].Text, out dOINumber))
                {
                    structBlotterBestBidAskValues.OIB_ID = dOINumber;
                }
                else
                {
                    structBlotterBestBidAskValues.OIB_ID = 0;
                }
                // The OI number stored is the one parsed from the cell, not the argument; a blank
                // or non-numeric cell leaves every price, Side and InstrumentType at their
                // defaults.
                if (structBlotterBestBidAskValues.OIB_ID != 0)
                {
                    // Prices go through ConvertToDouble, while Side and InstrumentType are copied
                    // as raw cell text; each field repeats the key-to-view-row lookup on its own.
                    structBlotterBestBidAskValues.BSEBidPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRowNo].Index), fpMainSheet.Columns[BSEBidPrice].Index].Text));
                    structBlotterBestBidAskValues.BSEAskPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRowNo].Index), fpMainSheet.Columns[BSEAskPrice].Index].Text));

                    structBlotterBestBidAskValues.NSEBidPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRowNo].Index), fpMainSheet.Columns[NSEBidPrice].Index].Text));
                    structBlotterBestBidAskValues.NSEAskPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRowNo].Index), fpMainSheet.Columns[NSEAskPrice].Index].Text));

                    structBlotterBestBidAskValues.NSELTP = clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRowNo].Index), fpMainSheet.Columns[NSELtp].Index].Text));
                    structBlotterBestBidAskValues.BSELTP = clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRowNo].Index), fpMainSheet.Columns[BSELtp].Index].Text));
                    structBlotterBestBidAskValues.Side=Convert.ToString(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRowNo].Index), fpMainSheet.Columns[SideText].Index].Text);
                    structBlotterBestBidAskValues.InstrumentType = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRowNo].Index), fpMainSheet.Columns[Instrument].Index].Text;
                 
                }
            }
            catch (Exception EX)
            {
                // After an exception, the partly filled value is still returned by the line below,
                // so a caller can get some prices set and the rest at their defaults.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UserInterFace, "GetBlotterBestBidAskValues", string.Empty, EX, string.Empty, clsConstantsEnums.EnumCriticality.Tiger, clsConstantsEnums.EnumRespOutputColor.Admin, string.Empty, clsConstantsEnums.EnumRequestType.D);
            }
            return structBlotterBestBidAskValues;
           
            
        }

        /// <summary>
        /// Applies each saved font setting in rowSequence to its matching grid row, re-entering
        /// itself on the UI thread when called from another thread. For every entry the rows are
        /// scanned from the top and only the first row whose OI cell equals the key is styled, so
        /// the work grows with entries times rows. The HIDE flag is not used here; only bold,
        /// italic, underline and strikeout shape the font.
        /// </summary>
        public void ApplySetting()
        {
            FontStyle eFontStyle = FontStyle.Regular;
            bool blnbold = false;
            bool blnitalic = false;
            bool blnunderline = false;
            bool blnstrikeout = false;
            string strFontStyle = string.Empty;
            string strStatus = string.Empty;
            int intRowNo = 0;
            try
            {
                // Invoke waits until the UI-thread call has finished; the return keeps the calling
                // thread from touching the grid itself.
                if (this.InvokeRequired)
                {
                    this.Invoke(new delegateToAvoidCrossThread(ApplySetting));
                    return;
                }

                foreach (KeyValuePair<double, Blottersettings> kvp in rowSequence)
                {

                    // Cells here are read by raw row index i, without view/model conversion. The
                    // font is applied to that same matched row i.
                    for (int i = 0; i < fpMainSheet.NonEmptyRowCount; i++)
                    {
                        double dOINumber = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[i, fpMainSheet.Columns[OINumber].Index].Text);
                        // Status is compared after Trim, so padded text such as " CancelReq "
                        // still counts as a pending request.
                        strStatus = fpMainSheet.Cells[i, fpMainSheet.Columns["OIB_STATUS"].Index].Text.Trim();
                        if (dOINumber == kvp.Key)
                        {
                            // Don't apply setting for the row if the status is amend pending or cancel pending order
                            if (strStatus == "AmendReq" || strStatus == "CancelReq" || strStatus == "ReassignReq")
                            {
                                // This break also ends the scan for this key, so the row keeps
                                // whatever font it already had and no later row with the same OI
                                // number is tried.
                                break;
                            }
                            strFontStyle = string.Empty;
                            blnbold = kvp.Value.OIB_BOLD;
                            blnitalic = kvp.Value.OIB_ITALIC;
                            blnunderline = kvp.Value.OIB_UNDERLINE;
                            blnstrikeout = kvp.Value.OIB_STRIKEOUT;
                           
                            intRowNo = i;
                            // Example: bold and underline set gives "Bold, Underline,"; dropping
                            // the last character and trimming yields "Bold, Underline" for
                            // StringToFontStyle. With no flag set the string stays empty and the
                            // Substring step is skipped.
                            if (blnbold) strFontStyle = "Bold,";
                            if (blnitalic) strFontStyle += " Italic,";
                            if (blnunderline) strFontStyle += " Underline,";
                            if (blnstrikeout) strFontStyle += " Strikeout,";
                            if (strFontStyle.Length > 0) strFontStyle = strFontStyle.Substring(0, strFontStyle.Length - 1);
                            strFontStyle = strFontStyle.Trim();
                            eFontStyle = StringToFontStyle(strFontStyle);

                            // Family and size come from the user-defined fields, so only the style
                            // differs between rows; the row gets a new Font object on each
                            // application.
                            fpMainSheet.Rows[intRowNo].Font = new System.Drawing.Font(userDefFontFamily, userDefFontSize, eFontStyle);
                            break;
                        }
                    }
                }
            }
            catch (Exception EX)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UserInterFace, "ApplySetting", string.Empty, EX, string.Empty, clsConstantsEnums.EnumCriticality.Tiger, clsConstantsEnums.EnumRespOutputColor.Admin, string.Empty, clsConstantsEnums.EnumRequestType.D);
            }
        
        }

        /// <summary>
        /// Builds the same snapshot as GetBlotterBestBidAskValues(double), but on the UI thread,
        /// and puts it on mobjBroadcastVal instead of returning it. An unmapped OI number queues
        /// nothing, while a mapped row whose OI cell does not parse still queues a value with
        /// OIB_ID 0 and default prices.
        /// </summary>
        public void GetBlotterBestBidAskValuesForSlicing(double oiNumber)
        {
            double dOINumber;
            string strRowNo = string.Empty;
            try
            {
                if (this.InvokeRequired)
                {
                    // The argument is packed into the object array and the same method is run on
                    // the UI thread; the calling thread waits for it and then returns without
                    // doing the work a second time.
                    this.Invoke(new DelegateCrosThreading(GetBlotterBestBidAskValuesForSlicing), new object[] { oiNumber });
                    return;
                }
                BlotterBestBidAskValues structBlotterBestBidAskValues = new BlotterBestBidAskValues();
                if (tag2tagMap.ContainsKey(oiNumber) == false)
                {
                    return;
                }
                strRowNo = tag2tagMap[oiNumber];
                if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRowNo].Index), fpMainSheet.Columns[OINumber].Index].Text, out dOINumber))
                {

                    structBlotterBestBidAskValues.OIB_ID = dOINumber;
                }
                else
                {
                    structBlotterBestBidAskValues.OIB_ID = 0;
                }
                if (structBlotterBestBidAskValues.OIB_ID != 0)
                {
                    structBlotterBestBidAskValues.BSEBidPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRowNo].Index), fpMainSheet.Columns[BSEBidPrice].Index].Text));
                    structBlotterBestBidAskValues.BSEAskPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRowNo].Index), fpMainSheet.Columns[BSEAskPrice].Index].Text));

                    structBlotterBestBidAskValues.NSEBidPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRowNo].Index), fpMainSheet.Columns[NSEBidPrice].Index].Text));
                    structBlotterBestBidAskValues.NSEAskPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRowNo].Index), fpMainSheet.Columns[NSEAskPrice].Index].Text));

                    structBlotterBestBidAskValues.NSELTP = clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRowNo].Index), fpMainSheet.Columns[NSELtp].Index].Text));
                    structBlotterBestBidAskValues.BSELTP = clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRowNo].Index), fpMainSheet.Columns[BSELtp].Index].Text));
                    structBlotterBestBidAskValues.Side = Convert.ToString(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRowNo].Index), fpMainSheet.Columns[SideText].Index].Text);
                    structBlotterBestBidAskValues.InstrumentType = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRowNo].Index), fpMainSheet.Columns[Instrument].Index].Text;
                }
                // Reached for both the filled and the OIB_ID 0 case; only an exception in the
                // reads above keeps this call from queuing anything.
                mobjBroadcastVal.Enqueue(structBlotterBestBidAskValues);
            }
            catch (Exception EX)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UserInterFace, "GetBlotterBestBidAskValues", string.Empty, EX, string.Empty, clsConstantsEnums.EnumCriticality.Tiger, clsConstantsEnums.EnumRespOutputColor.Admin, string.Empty, clsConstantsEnums.EnumRequestType.D);
            }
            

        }
        /// <summary>
        /// Reads the price snapshot of the grid's active row instead of a row found by OI number,
        /// using ActiveRowIndex directly as the Cells row with no model-to-view conversion. Only
        /// OIB_ID and the BSE and NSE bid and ask prices are set; both LTPs, Side and
        /// InstrumentType stay at their defaults.
        /// </summary>
        public BlotterBestBidAskValues GetBlotterBestBidAskValues()
        {
            BlotterBestBidAskValues structBlotterBestBidAskValues = new BlotterBestBidAskValues();
            try
            {
                
                // An empty sheet returns the default value, with OIB_ID 0, without reading any
                // cell.
                if (fpMainSheet.NonEmptyRowCount == 0)
                {
                    return structBlotterBestBidAskValues;
                }
              
                    double dOINumber;
                    if (double.TryParse(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OINumber].Index].Text, out dOINumber))
                    {
                        
                        structBlotterBestBidAskValues.OIB_ID = dOINumber;
                    }
                    else
                    {
                       structBlotterBestBidAskValues.OIB_ID = 0;
                    }
                    if (structBlotterBestBidAskValues.OIB_ID != 0)
                    {
                        structBlotterBestBidAskValues.BSEBidPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[BSEBidPrice].Index].Text.ToString());
                        structBlotterBestBidAskValues.BSEAskPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[BSEAskPrice].Index].Text.ToString());

                        structBlotterBestBidAskValues.NSEBidPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[NSEBidPrice].Index].Text.ToString());
                        structBlotterBestBidAskValues.NSEAskPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[NSEAskPrice].Index].Text.ToString());
                        
                    }
                
            }
            catch (Exception EX)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UserInterFace, "GetBlotterBestBidAskValues", string.Empty, EX, string.Empty, clsConstantsEnums.EnumCriticality.Tiger, clsConstantsEnums.EnumRespOutputColor.Admin, string.Empty, clsConstantsEnums.EnumRequestType.D);
            }
            return structBlotterBestBidAskValues;
        }

        /// <summary>
        /// Stores this form as the shared active form each time it is activated.
        /// </summary>
        private void frmBlotter_Activated(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }
        /// <summary>
        /// Get Spread Token Id for Arbitrage
        /// </summary>
        public string GetSprTokenId(double oino)
        {
            // Returns the TokenId cell text of the row for OI number oino, or an empty string when
            // oino is 0, when GetRowNo gives an empty row key, or when a lookup throws and is
            // logged. The row key is turned into a view row the same way as in
            // GetBlotterBestBidAskValues(double).
            string strTokenId = string.Empty;
            string strRowNo = string.Empty;
            try
            {
                if (oino != 0)
                {
                    strRowNo = GetRowNo(oino);

                    if (strRowNo != "")
                    {
                        strTokenId = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRowNo].Index), fpMainSheet.Columns[TokenId].Index].Text;
                    }

                }
            }
            catch (Exception EX)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UserInterFace, "GetSprTokenId", string.Empty, EX, string.Empty, clsConstantsEnums.EnumCriticality.Tiger, clsConstantsEnums.EnumRespOutputColor.Admin, string.Empty, clsConstantsEnums.EnumRequestType.D);

            }
            return strTokenId;
        }
        /// <summary>
        /// Gathers the quantity figures of one order's row and puts them on mobjQueueSending. The
        /// UI-thread marshalling and the tag2tagMap lookup run before the try, so an exception from
        /// them is not logged here and reaches the caller. An unmapped OI number queues nothing; a
        /// mapped row whose OI cell does not parse queues a value with OIB_ID 0 and every quantity
        /// left at its default.
        /// </summary>
        public void GetBlotterQuantityForSlicingSend(double oiNumber)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateCrossThreading(GetBlotterQuantityForSlicingSend), new object[] { oiNumber });
                return;
            }
            string strRowno = string.Empty;
            double dblQuantity = 0;
            int intQuantity = 0;
            BlotterQuantity structBlotterQuantity = new BlotterQuantity();
            structBlotterQuantity.OIB_ID = 0;
           
            if (tag2tagMap.ContainsKey(oiNumber) == false)
            {
                return;
            }
            strRowno = tag2tagMap[oiNumber];
            try
            {
                // dblQuantity first holds the parsed OI number and is then reused as the out
                // target for each quantity column below.
                if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRowno].Index), fpMainSheet.Columns[OINumber].Index].Text, out dblQuantity))
                {
                    structBlotterQuantity.OIB_ID = dblQuantity;
                }
                else
                {
                    structBlotterQuantity.OIB_ID = 0;
                }
                if (structBlotterQuantity.OIB_ID != 0)
                    {
                        // Every double column follows the same rule: text that parses is stored,
                        // anything else, including an empty cell, becomes 0, so a stored 0 cannot
                        // be told apart from an unreadable cell.
                        if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRowno].Index), fpMainSheet.Columns[OrderQuantity].Index].Text, out dblQuantity))
                        {
                            structBlotterQuantity.OriginalQuantity = dblQuantity;
                        }
                        else
                        {
                            structBlotterQuantity.OriginalQuantity = 0;
                        }
                    
                        if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRowno].Index), fpMainSheet.Columns[NSEOutQty].Index].Text, out dblQuantity))
                        {
                            structBlotterQuantity.NseOutQuantity = dblQuantity;
                        }
                        else
                        {
                            structBlotterQuantity.NseOutQuantity = 0;
                        }
                    

                        if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRowno].Index), fpMainSheet.Columns[BSEOutQty].Index].Text, out dblQuantity))
                        {
                            structBlotterQuantity.BseOutQuantity = dblQuantity;
                        }
                        else
                        {
                            structBlotterQuantity.BseOutQuantity = 0;
                        }
                       

                        if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRowno].Index), fpMainSheet.Columns[PreviousQuantity].Index].Text, out dblQuantity))
                        {

                            structBlotterQuantity.PreviousQuantity = dblQuantity;
                        }
                        else
                        {
                            structBlotterQuantity.PreviousQuantity = 0;
                        }
                        if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRowno].Index), fpMainSheet.Columns[ExecutedQty].Index].Text, out dblQuantity))
                        {
                            structBlotterQuantity.ExecutedQuantity = dblQuantity;
                        }
                        else
                        {
                            structBlotterQuantity.ExecutedQuantity = 0;
                        }
                        if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRowno].Index), fpMainSheet.Columns[OutStandingQty].Index].Text, out dblQuantity))
                        {
                            structBlotterQuantity.OutStandingQuantity = dblQuantity;
                        }
                        else
                        {
                            structBlotterQuantity.OutStandingQuantity = 0;
                        }
                          // Status is kept as raw cell text without Trim, unlike the status
                          // comparison in ApplySetting.
                          structBlotterQuantity.status = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRowno].Index), fpMainSheet.Columns["OIB_STATUS"].Index].Text;
                        // LotSize goes through int.TryParse, so a cell such as 50.0 or one
                        // containing a thousands separator gives 0 rather than 50.
                        if (int.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRowno].Index), fpMainSheet.Columns[OrdLot].Index].Text, out intQuantity))
                        {
                            structBlotterQuantity.LotSize = intQuantity;
                        }
                        else
                        {
                            structBlotterQuantity.LotSize = 0;
                        }
                        if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRowno].Index), fpMainSheet.Columns[NSEBaseVolume].Index].Text, out dblQuantity))
                        {

                            structBlotterQuantity.NSEBaseVolume = dblQuantity;
                        }
                        else
                        {
                            structBlotterQuantity.NSEBaseVolume = 0;
                        }
                        if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strRowno].Index), fpMainSheet.Columns[BSEBaseVolume].Index].Text, out dblQuantity))
                        {

                            structBlotterQuantity.BSEBaseVolume = dblQuantity;
                        }
                        else
                        {
                            structBlotterQuantity.BSEBaseVolume = 0;
                        }

                    }
                
                // Reached whichever way the OI parse went; only an exception in the reads above
                // keeps the value off the queue.
                mobjQueueSending.Enqueue(structBlotterQuantity);
            }
            catch (Exception EX)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UserInterFace, "frmBlotter-GetBlotterQuantity", string.Empty, EX, string.Empty, clsConstantsEnums.EnumCriticality.Fatal, clsConstantsEnums.EnumRespOutputColor.Admin, string.Empty, clsConstantsEnums.EnumRequestType.D);
            }
        }

    }
}
