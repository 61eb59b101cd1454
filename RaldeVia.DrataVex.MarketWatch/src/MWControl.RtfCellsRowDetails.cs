/*
 * Formats the market-watch grid's price cells as rich text, builds the RTF markup those cells can
 * display, copies one grid row into a MarketWatchSnapShot, and handles the grid's click and
 * mouse-move events. The two initializer methods apply the same rich-text cell type and alignment
 * to a fixed set of price columns. One works on the sheet's active row and the other on a row
 * number the caller passes. GetRTFString produces markup that shows the last four characters of a
 * formatted price larger and in bold. GetDetailsOfRow reads cell text while holding the monitor on
 * mwThread, so the read is serialised with any other code that takes the same lock. All methods
 * except GetDecimalPrecision catch their exceptions and pass them to the shared logger instead of
 * letting them reach the caller.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace RaldeVia.DrataVex.MarketWatch
{
    public partial class MWControl : UserControl
    {
        #region Private Methods
/// <summary>
/// For To Set RTF Cell type for Buy/Sell/LTP/High/Low/ATP/Open/PerChange/PrevClose/Net fields
/// </summary>
        private void InitializeRTFCellTypes()
        {
            // Applies formatting only to the sheet's current ActiveRowIndex, so the row to format
            // must already be active, and other rows are untouched. Any exception, for example
            // from a column key that does not match, is logged. The remaining assignments in the
            // try block are then skipped, which leaves the row partly formatted.
            try
            {
                // A single RichTextCellType instance is assigned to every price cell this call
                // touches, rather than one instance per cell.
                RichTextCellType Rtfcelltype = new RichTextCellType();
                // Each statement finds the column position at call time from the HeaderTags
                // member's name used as the column key. The method therefore keeps working if
                // columns are reordered, as long as the keys stay the same.
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex,fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index].CellType = Rtfcelltype;
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index].CellType = Rtfcelltype;
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].CellType = Rtfcelltype;
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.OPEN_PRICE.ToString()].Index].CellType = Rtfcelltype;
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.HIGH_PRICE.ToString()].Index].CellType = Rtfcelltype;
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.LOW_PRICE.ToString()].Index].CellType = Rtfcelltype;
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.ATP.ToString()].Index].CellType = Rtfcelltype;
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.LOW_PRICE.ToString()].Index].CellType = Rtfcelltype;
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.PER_CHANGE.ToString()].Index].CellType = Rtfcelltype;
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.PREVIOUS_CLOSE.ToString()].Index].CellType = Rtfcelltype;
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.IMPLIED_VOLATILITY.ToString()].Index].CellType = Rtfcelltype;
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.NET_CHANGE.ToString()].Index].CellType = Rtfcelltype;
                // Grid Alignment
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index].HorizontalAlignment = CellHorizontalAlignment.Right;
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index].HorizontalAlignment = CellHorizontalAlignment.Right;
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].HorizontalAlignment = CellHorizontalAlignment.Right;
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.OPEN_PRICE.ToString()].Index].HorizontalAlignment = CellHorizontalAlignment.Right;
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.HIGH_PRICE.ToString()].Index].HorizontalAlignment = CellHorizontalAlignment.Right;
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.LOW_PRICE.ToString()].Index].HorizontalAlignment = CellHorizontalAlignment.Right;
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.ATP.ToString()].Index].HorizontalAlignment = CellHorizontalAlignment.Right;
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.LOW_PRICE.ToString()].Index].HorizontalAlignment = CellHorizontalAlignment.Right;
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.PER_CHANGE.ToString()].Index].HorizontalAlignment = CellHorizontalAlignment.Right;
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.PREVIOUS_CLOSE.ToString()].Index].HorizontalAlignment = CellHorizontalAlignment.Right;
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.IMPLIED_VOLATILITY.ToString()].Index].HorizontalAlignment = CellHorizontalAlignment.Right;
                // OPEN_INTEREST is right-aligned here, although it receives neither the rich-text
                // cell type above nor the vertical centring below.
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.OPEN_INTEREST.ToString()].Index].HorizontalAlignment = CellHorizontalAlignment.Right;
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.NET_CHANGE.ToString()].Index].HorizontalAlignment = CellHorizontalAlignment.Right;
                // Grid Alignment
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index].VerticalAlignment = CellVerticalAlignment.Center;
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index].VerticalAlignment = CellVerticalAlignment.Center;
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].VerticalAlignment = CellVerticalAlignment.Center;
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.OPEN_PRICE.ToString()].Index].VerticalAlignment = CellVerticalAlignment.Center;
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.HIGH_PRICE.ToString()].Index].VerticalAlignment = CellVerticalAlignment.Center;
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.LOW_PRICE.ToString()].Index].VerticalAlignment = CellVerticalAlignment.Center;
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.ATP.ToString()].Index].VerticalAlignment = CellVerticalAlignment.Center;
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.LOW_PRICE.ToString()].Index].VerticalAlignment = CellVerticalAlignment.Center;
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.PER_CHANGE.ToString()].Index].VerticalAlignment = CellVerticalAlignment.Center;
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.PREVIOUS_CLOSE.ToString()].Index].VerticalAlignment = CellVerticalAlignment.Center;
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.IMPLIED_VOLATILITY.ToString()].Index].VerticalAlignment = CellVerticalAlignment.Center;         
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.NET_CHANGE.ToString()].Index].VerticalAlignment = CellVerticalAlignment.Center;
            }
            catch (Exception ex)
            {
                // Failures are logged with criticality None and the method returns normally, so
                // callers get no signal that formatting stopped part-way.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "MWControl", "InitializeRTFCellTypes", ex, 
                    String.Empty, clsConstantsEnums.EnumCriticality.None, clsConstantsEnums.EnumRespOutputColor.Exception, 
                    String.Empty, clsConstantsEnums.EnumRequestType.To_be_Decided);
            }
        }

        /// <summary>
        /// For To Set RTF Cell type for Buy/Sell/LTP/High/Low/ATP/Open/PerChange/PrevClose/Net fields
        /// </summary>
        private void InitializeRTFCellTypesForUnderlyingSec(int rownumber)
        {
            // Same formatting as InitializeRTFCellTypes, but the target row comes from rownumber
            // instead of the active row, so a row can be formatted without changing the selection.
            // rownumber is used as given, with no range check in this method.
            try
            {
                // A fresh RichTextCellType is created on each call, so rows formatted by separate
                // calls do not share one instance.
                RichTextCellType Rtfcelltype = new RichTextCellType();
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index].CellType = Rtfcelltype;
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index].CellType = Rtfcelltype;
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].CellType = Rtfcelltype;
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.OPEN_PRICE.ToString()].Index].CellType = Rtfcelltype;
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.HIGH_PRICE.ToString()].Index].CellType = Rtfcelltype;
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.LOW_PRICE.ToString()].Index].CellType = Rtfcelltype;
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.ATP.ToString()].Index].CellType = Rtfcelltype;
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.LOW_PRICE.ToString()].Index].CellType = Rtfcelltype;
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.PER_CHANGE.ToString()].Index].CellType = Rtfcelltype;
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.PREVIOUS_CLOSE.ToString()].Index].CellType = Rtfcelltype;
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.IMPLIED_VOLATILITY.ToString()].Index].CellType = Rtfcelltype;
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.NET_CHANGE.ToString()].Index].CellType = Rtfcelltype;
                // Grid Alignment
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index].HorizontalAlignment = CellHorizontalAlignment.Right;
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index].HorizontalAlignment = CellHorizontalAlignment.Right;
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].HorizontalAlignment = CellHorizontalAlignment.Right;
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.OPEN_PRICE.ToString()].Index].HorizontalAlignment = CellHorizontalAlignment.Right;
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.HIGH_PRICE.ToString()].Index].HorizontalAlignment = CellHorizontalAlignment.Right;
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.LOW_PRICE.ToString()].Index].HorizontalAlignment = CellHorizontalAlignment.Right;
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.ATP.ToString()].Index].HorizontalAlignment = CellHorizontalAlignment.Right;
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.LOW_PRICE.ToString()].Index].HorizontalAlignment = CellHorizontalAlignment.Right;
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.PER_CHANGE.ToString()].Index].HorizontalAlignment = CellHorizontalAlignment.Right;
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.PREVIOUS_CLOSE.ToString()].Index].HorizontalAlignment = CellHorizontalAlignment.Right;
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.IMPLIED_VOLATILITY.ToString()].Index].HorizontalAlignment = CellHorizontalAlignment.Right;
                // As in the active-row version, open interest gets right alignment only.
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.OPEN_INTEREST.ToString()].Index].HorizontalAlignment = CellHorizontalAlignment.Right;
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.NET_CHANGE.ToString()].Index].HorizontalAlignment = CellHorizontalAlignment.Right;
                // Grid Alignment
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index].VerticalAlignment = CellVerticalAlignment.Center;
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index].VerticalAlignment = CellVerticalAlignment.Center;
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].VerticalAlignment = CellVerticalAlignment.Center;
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.OPEN_PRICE.ToString()].Index].VerticalAlignment = CellVerticalAlignment.Center;
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.HIGH_PRICE.ToString()].Index].VerticalAlignment = CellVerticalAlignment.Center;
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.LOW_PRICE.ToString()].Index].VerticalAlignment = CellVerticalAlignment.Center;
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.ATP.ToString()].Index].VerticalAlignment = CellVerticalAlignment.Center;
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.LOW_PRICE.ToString()].Index].VerticalAlignment = CellVerticalAlignment.Center;
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.PER_CHANGE.ToString()].Index].VerticalAlignment = CellVerticalAlignment.Center;
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.PREVIOUS_CLOSE.ToString()].Index].VerticalAlignment = CellVerticalAlignment.Center;
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.IMPLIED_VOLATILITY.ToString()].Index].VerticalAlignment = CellVerticalAlignment.Center;
                fpMainSheet.Cells[rownumber, fpMainSheet.Columns[HeaderTags.NET_CHANGE.ToString()].Index].VerticalAlignment = CellVerticalAlignment.Center;
            }
            catch (Exception ex)
            {
                // Logged under this method's own name, so failures from the two formatters can be
                // told apart in the log.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "MWControl", "InitializeRTFCellTypesForUnderlyingSec", ex, 
                    String.Empty, clsConstantsEnums.EnumCriticality.None, clsConstantsEnums.EnumRespOutputColor.Exception, 
                    String.Empty, clsConstantsEnums.EnumRequestType.To_be_Decided);
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// For get GetRTF String value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public string GetRTFString(string value)
        {
            // strReturn starts empty and is replaced only on success, so any exception below makes
            // the method return an empty string, not the raw input.
            string strReturn = string.Empty;
            try
            {
                // Moneyformat rewrites the value using the shared DecimalPrecisionCdx setting, so
                // the split below works on the formatted text rather than on the caller's original
                // string.
                value = clsBALCommon.gobjclsFunction.Moneyformat(value, clsBALCommon.gobjclsVariable.DecimalPrecisionCdx);
                // The emphasised tail is always the last four characters of the formatted text,
                // whatever DecimalPrecisionCdx is, and it can include the decimal point and
                // integer digits. For example, "1234.5678" splits into "1234." and "5678", while
                // "12.50" splits into "1" and "2.50".
                int cn_iPrecisionLegth = 4;
                string strNormalPart = string.Empty;
                string strBoldPart = string.Empty;
                // A value with no decimal point comes back as plain formatted text, not RTF, so
                // callers receive two different kinds of string depending on the input. For
                // example, if the formatted text is "1500", that exact text is returned.
                if (value.IndexOf('.') == -1)
                {
                    strReturn = value;
                    return strReturn;
                }

                // A formatted value that has a decimal point but fewer than four characters, such
                // as ".5", gives a negative length here. Substring then throws
                // ArgumentOutOfRangeException, and the catch below leaves the result as an empty
                // string.
                strNormalPart = value.Substring(0, value.Length - cn_iPrecisionLegth);
                strBoldPart = value.Substring(value.Length - cn_iPrecisionLegth);
                // In RTF, \fs counts half-points, so the leading part is drawn in 8 pt font f0 and
                // the trailing part in bold 11 pt font f1. Both use colour 1 from the colour
                // table. strNormalPart and strBoldPart are inserted without escaping, so they must not contain RTF
                // control characters such as a backslash or braces.
                strReturn = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1033{\\fonttbl{\\f0\\fnil\\fcharset0 Verdana;}{\\f1\\fnil\\fcharset0 MS Serif;}}{\\colortbl ;\\red255\\green255\\blue255;}{\\*\\generator Msftedit 5.41.21.2509;}\\viewkind4\\uc1\\pard\\sa200\\sl276\\slmult1\\cf1\\f0\\fs16 " + strNormalPart + "\\b\\cf1\\f1\\fs22 " + strBoldPart + "\\par}";
            }
            catch(Exception ex)
            {             
                // Logged with criticality High, whereas the other handlers in this file use None.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "clsFunctions", "GetRTFString", ex, 
                    string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Exception, 
                    string.Empty, clsConstantsEnums.EnumRequestType.To_be_Decided);
            }
            // Returns the RTF markup, the plain formatted value, or an empty string after a logged
            // failure.
            return strReturn;
        }

        /// <summary>
        /// Counts the characters after the first '.' in Price. For "123.45" the point is at index
        /// 3, so four characters are removed and "45" gives 2. With no point, IndexOf returns -1,
        /// nothing is removed, and the whole length is returned, for example 3 for "100". A null
        /// Price throws, and nothing here catches it.
        /// </summary>
        private int GetDecimalPrecision(string Price)
        {
           string afterdecimalpoint= Price.Remove(0, Price.IndexOf('.')+1);
           return afterdecimalpoint.Length;
        }

        /// <summary>
        /// For To Get the selected row details from the MW control for
        /// Including columns - TBQ,TSQ,OI
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public MarketWatchSnapShot GetDetailsOfRow(int row)
        {
            // The snapshot is created before the lock and the try, so it is always returned. It is
            // fully filled on success, partly filled if reading stops on an exception, and left at
            // default values when the row guard fails.
            MarketWatchSnapShot mramws;
            mramws=new MarketWatchSnapShot();
            try
            {
                // Enter sits outside the inner try, so the finally runs Exit only after the lock
                // was actually taken. If Enter itself throws, the outer catch logs it without
                // calling Exit.
                Monitor.Enter(mwThread);
                try
                {
                // A row beyond RowCount skips every read and returns the default snapshot.
                if (row <= this.fpMainSheet.RowCount)
                {
                    // doutConverted and ioutConverted are reused for every field. Each failed
                    // parse writes 0 explicitly, so an empty or non-numeric cell and a genuine
                    // zero look the same in the snapshot.
                    double doutConverted;
                    // ATP and most other double fields use the overload that parses with the
                    // current culture and allows thousands separators. The same cell text can
                    // therefore parse differently on machines with different regional settings.
                    if (double.TryParse(fpMainSheet.Cells[row, fpMainSheet.Columns[HeaderTags.ATP.ToString()].Index].Text,out doutConverted)){
                        mramws.ATP = doutConverted;
                    }else{
                        mramws.ATP = 0;
                    }
                    // Buy and sell prices instead use NumberStyles.Number with a new
                    // NumberFormatInfo, which uses '.' for decimals and ',' for grouping
                    // regardless of culture. For example, "1,234.50" parses to 1234.5.
                    if (double.TryParse(fpMainSheet.Cells[row, fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index].Text, System.Globalization.NumberStyles.Number, new System.Globalization.NumberFormatInfo(), out doutConverted))
                    {
                        mramws.BuyPrice = doutConverted;
                    }
                    else
                    {
                        mramws.BuyPrice = 0;
                    }
                    int ioutConverted;
                    // Buy and sell quantities allow only digits and thousands separators. "1,500"
                    // gives 1500, but a sign or surrounding space makes the parse fail and stores
                    // 0.
                    if (int.TryParse(fpMainSheet.Cells[row, fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index].Text, System.Globalization.NumberStyles.AllowThousands, new System.Globalization.NumberFormatInfo(), out ioutConverted))
                    {
                        mramws.BuyQuantity = ioutConverted;
                    }
                    else
                    {
                        mramws.BuyQuantity = 0;
                    }
                    // Identifier and contract fields are copied as raw cell text without parsing,
                    // so they hold exactly what the grid shows.
                    mramws.ExchID = fpMainSheet.Cells[row, fpMainSheet.Columns[HeaderTags.EXCHANGE_ID.ToString()].Index].Text;
                    mramws.MktType = fpMainSheet.Cells[row, fpMainSheet.Columns[HeaderTags.MARKET_TYPE.ToString()].Index].Text;
                    mramws.StrikePrice = fpMainSheet.Cells[row, fpMainSheet.Columns[HeaderTags.STRIKE_PRICE.ToString()].Index].Text;
                    mramws.ExpiryDate = fpMainSheet.Cells[row, fpMainSheet.Columns[HeaderTags.EXP_DATE.ToString()].Index].Text;
                    mramws.OptionType = fpMainSheet.Cells[row, fpMainSheet.Columns[HeaderTags.OPTION_TYPE.ToString()].Index].Text;
                    if (double.TryParse(fpMainSheet.Cells[row, fpMainSheet.Columns[HeaderTags.HIGH_PRICE.ToString()].Index].Text, out doutConverted))
                    {
                        mramws.HighPrice = doutConverted;
                    }
                    else
                    {
                        mramws.HighPrice = 0;
                    }
                    if (double.TryParse(fpMainSheet.Cells[row, fpMainSheet.Columns[HeaderTags.LOW_PRICE.ToString()].Index].Text, out doutConverted))
                    {
                        mramws.LowPrice = doutConverted;
                    }
                    else
                    {
                        mramws.LowPrice = 0;
                    }
                    if (double.TryParse(fpMainSheet.Cells[row, fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].Text, out doutConverted))
                    {
                        mramws.LTP = doutConverted;
                    }
                    else
                    {
                        mramws.LTP = 0;
                    }
                    // LTQ, TOTAL_BUY, TOTAL_SELL, VOL_TRADED and OPEN_INTEREST use plain
                    // int.TryParse, which accepts a sign and surrounding whitespace but no
                    // thousands separator. A cell showing "1,500" therefore becomes 0 here, while
                    // the same text in BUY_QTY gives 1500.
                    if (int.TryParse(fpMainSheet.Cells[row, fpMainSheet.Columns[HeaderTags.LTQ.ToString()].Index].Text, out ioutConverted))
                    {
                        mramws.LTQ = ioutConverted;
                    }
                    else
                    {
                        mramws.LTQ = 0;
                    }

                     if (double.TryParse(fpMainSheet.Cells[row, fpMainSheet.Columns[HeaderTags.NET_CHANGE.ToString()].Index].Text, out doutConverted))
                    {
                        mramws.NetChange = doutConverted;
                    }
                    else
                    {
                        mramws.NetChange = 0;
                    }
                    // ValueChange is filled from the same NET_CHANGE cell as NetChange, so the two
                    // properties always hold the same number.
                    if (double.TryParse(fpMainSheet.Cells[row, fpMainSheet.Columns[HeaderTags.NET_CHANGE.ToString()].Index].Text, out doutConverted))
                    {
                        mramws.ValueChange = doutConverted;
                    }
                    else
                    {
                        mramws.ValueChange = 0;
                    }
                    if (double.TryParse(fpMainSheet.Cells[row, fpMainSheet.Columns[HeaderTags.PREVIOUS_CLOSE.ToString()].Index].Text, out doutConverted))
                    {
                        mramws.PreviousClose = doutConverted;
                    }
                    else
                    {
                        mramws.PreviousClose = 0;
                    }
                    mramws.SecurityName = fpMainSheet.Cells[row, fpMainSheet.Columns[HeaderTags.SECURITY_NAME.ToString()].Index].Text;
                    mramws.InstrumentType = fpMainSheet.Cells[row, fpMainSheet.Columns[HeaderTags.INSTRUMENT_TYPE.ToString()].Index].Text;
                    if (double.TryParse(fpMainSheet.Cells[row, fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index].Text, System.Globalization.NumberStyles.Number, new System.Globalization.NumberFormatInfo(), out doutConverted))
                    {
                        mramws.SellPrice = doutConverted;
                    }
                    else
                    {
                        mramws.SellPrice = 0;
                    }
                    if (int.TryParse(fpMainSheet.Cells[row, fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index].Text, System.Globalization.NumberStyles.AllowThousands, new System.Globalization.NumberFormatInfo(), out ioutConverted))
                    {
                        mramws.SellQuantity = ioutConverted;
                    }
                    else
                    {
                        mramws.SellQuantity = 0;
                    }
                    if (int.TryParse(fpMainSheet.Cells[row, fpMainSheet.Columns[HeaderTags.TOTAL_BUY.ToString()].Index].Text, out ioutConverted))
                    {
                        mramws.TotalBuy = ioutConverted;
                    }
                    else
                    {
                        mramws.TotalBuy = 0;
                    }
                    if (int.TryParse(fpMainSheet.Cells[row, fpMainSheet.Columns[HeaderTags.TOTAL_SELL.ToString()].Index].Text, out ioutConverted))
                    {
                        mramws.TotalSell = ioutConverted;
                    }
                    else
                    {
                        mramws.TotalSell = 0;
                    }
                    // Volume is stored in an int, so a displayed volume above 2,147,483,647 fails
                    // to parse and is recorded as 0.
                    if (int.TryParse(fpMainSheet.Cells[row, fpMainSheet.Columns[HeaderTags.VOL_TRADED.ToString()].Index].Text, out ioutConverted))
                    {
                        mramws.VolumeTraded = ioutConverted;
                    }
                    else
                    {
                        mramws.VolumeTraded = 0;
                    }
                    mramws.SecurityID = fpMainSheet.Cells[row, fpMainSheet.Columns[HeaderTags.SECURITY_ID.ToString()].Index].Text;  
                    if (int.TryParse(fpMainSheet.Cells[row, fpMainSheet.Columns[HeaderTags.OPEN_INTEREST.ToString()].Index].Text, out ioutConverted))
                    {
                        mramws.open_interest = ioutConverted;
                    }
                    else
                    {
                        mramws.open_interest = 0;
                    }
                }
                }
                finally
                {
                    // Exit runs in finally, so the lock is released even when a cell read throws.
                    // The exception reaches the outer catch only after the lock is already free.
                    Monitor.Exit(mwThread);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and the partly filled snapshot is still returned, so
                // callers cannot tell a failed read from a row of zeros.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "MWControl", "GetDetailsOfRow", ex,
                    String.Empty, clsConstantsEnums.EnumCriticality.None, clsConstantsEnums.EnumRespOutputColor.Exception, 
                    String.Empty, clsConstantsEnums.EnumRequestType.To_be_Decided);
            }
            return mramws;
        }

        #endregion

        #region Events Code
        /// <summary>
        /// Re-raises the grid's click as this control's MWMouseClick event, passing the original
        /// sender and EventArgs unchanged. The null check skips the call when nothing is
        /// subscribed. An exception thrown by a subscriber is caught and logged here rather than
        /// reaching the grid.
        /// </summary>
        private void fpMainSpread_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.MWMouseClick != null)
                {
                    MWMouseClick(sender, e);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "MWControl", "fpMainSpread_Click", ex,
                    String.Empty, clsConstantsEnums.EnumCriticality.None, clsConstantsEnums.EnumRespOutputColor.Exception,
                    String.Empty, clsConstantsEnums.EnumRequestType.To_be_Decided);
            }
        }

        /// <summary>
        /// Shows the hover tooltip while the pointer is over a tagged row in the first six columns,
        /// and hides it everywhere else. The position is recomputed on every mouse move, so the
        /// tooltip follows the pointer.
        /// </summary>
        private void fpMainSpread_MouseMove(object sender, MouseEventArgs e)
        {
            //  for tool tip (row num not equals -1)
            try
            {
                // The hit test runs before the ShowToolTip check, but its result is used only when
                // tooltips are enabled.
                HitTestInformation HitInformation = fpMainSpread.HitTest(e.X, e.Y);
                
                // When tooltips are off, the handler returns without touching gobjfrmToolTip, so a
                // tooltip that is already visible stays as it is.
                if (!ShowToolTip)
                    return;
                
                // Negative viewport indices mean the pointer is outside the cell viewports, and
                // that case hides the tooltip in the else branch.
                if (HitInformation.RowViewport >= 0 && HitInformation.ColumnViewport >= 0)
                {
                    // Row and column are kept in the RowOnMouse and ColOnMouse fields rather than
                    // locals, so they stay set after the handler returns. GetCellFromPixel is
                    // called twice with the same arguments, once for each coordinate.
                    RowOnMouse = fpMainSpread.GetCellFromPixel(HitInformation.RowViewport, 
                        HitInformation.ColumnViewport, e.X, e.Y).Row;

                    ColOnMouse = fpMainSpread.GetCellFromPixel(HitInformation.RowViewport,
                        HitInformation.ColumnViewport, e.X, e.Y).Column;
                    
                    // A row or column of -1 means the point is not on a cell, so either one hides
                    // the tooltip and ends the handler.
                    if (RowOnMouse == -1)
                    {
                        if (gobjfrmToolTip != null)
                            gobjfrmToolTip.Visible = false;
                        return;
                    }
                    if (ColOnMouse == -1)
                    {
                        if (gobjfrmToolTip != null)
                            gobjfrmToolTip.Visible = false;
                        return;
                    }
                    // Only column indexes 0 through 5 can show a tooltip; column 6 or any column
                    // further right hides it.
                    if (ColOnMouse > 5)
                    {
                        if (gobjfrmToolTip != null)
                            gobjfrmToolTip.Visible = false;
                        return;
                    }
                    // A row gets a tooltip only if its Tag is set, and a row with a null Tag hides
                    // it.
                    if (fpMainSheet.Rows[RowOnMouse].Tag != null)
                    {
                        GetToolTipData(RowOnMouse);
                        if (gobjfrmToolTip != null)
                        {
                            // The form is placed at Left1 and Top1 plus the mouse position,
                            // shifted 3 pixels right and 120 down. For example, with Left1 = 200,
                            // Top1 = 100 and the mouse at (50, 40), it goes to (253, 260).
                            gobjfrmToolTip.SetPosition(this.Left1 + e.X + 3, this.Top1 + e.Y + 120);
                            gobjfrmToolTip.Visible = true;
                        }
                    }
                    else
                        if (gobjfrmToolTip != null)
                            gobjfrmToolTip.Visible = false;
                }
                else
                {
                    // A pointer outside every viewport also hides the tooltip.
                    if (gobjfrmToolTip != null)
                        gobjfrmToolTip.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions here, including any from GetToolTipData, are logged, and the tooltip
                // keeps whatever visibility it had when the failure happened.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "MWControl", "fpMainSpread_MouseMove", ex,
                    String.Empty, clsConstantsEnums.EnumCriticality.None, clsConstantsEnums.EnumRespOutputColor.Exception,
                    String.Empty, clsConstantsEnums.EnumRequestType.To_be_Decided);
            }
        }

        #endregion
    }
}
