/*
 * Handles keyboard shortcuts on the order-instruction blotter grid and turns style strings back
 * into font styles. fpMainSpread_KeyDown first runs one chain of checks: Ctrl shortcuts, then
 * Home, End, Shift+F12 and Shift+Space. After that chain, for every key except an F12 whose guard
 * fails, it runs a second switch for D and the Alt shortcuts. A Ctrl+X and a later Ctrl+V share
 * cutOIRowNumber, where -1 means no cut is pending. The Alt font toggles build a comma-separated
 * style string that StringToFontStyle turns back into FontStyle flags, and row fonts are always
 * rebuilt from userDefFontFamily and userDefFontSize.
 */
namespace EvtaNo.BNCSUI
{
    using RaldeVia.MiraVex;
    using FarPoint.Win;
    using FarPoint.Win.Spread;
    using FarPoint.Win.Spread.CellType;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class frmBlotter : Form
    {
        /// <summary>
        /// Because the Ctrl branch is tested first, Ctrl+Shift+Space runs the Ctrl+Space refresh
        /// and never the Shift+Space details request. Any exception is logged and swallowed, so a
        /// failing shortcut can leave the grid half changed.
        /// </summary>
        public void fpMainSpread_KeyDown(object sender, KeyEventArgs e)
        {
            IBorder border = null;
            // A red one-pixel line border is built on every key press but is only used by Ctrl+X
            // to mark the row waiting to be pasted.
            border = new LineBorder(System.Drawing.Color.Red, 1, false, true, false, true);
            string Status = string.Empty;
            try
            {
                if (e.Control)
                {
                    if (e.KeyCode == Keys.Space)
                    {
                        // Ctrl+Space reads the order instruction id from the active row. It first
                        // updates that instruction from its orders, then refreshes the blotter
                        // detail for the same id, so the refresh sees the updated data.
                        clsBALCommon.gobjclsorderBlotter.Update_OrderInstruction_from_Orders_OIwise(clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpMainSheet.Cells[this.fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns["OIB_INT_ORDINSTRUCT_ID"].Index].Text));
                        this.UpdateBlotterDetail(clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpMainSheet.Cells[this.fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns["OIB_INT_ORDINSTRUCT_ID"].Index].Text));
                    }
                    else if (e.KeyCode == Keys.X)
                    {
                        // Only one cut can be pending: a second Ctrl+X before a paste is ignored,
                        // and the first marked row is kept.
                        if (cutOIRowNumber == -1)
                        {
                            // The marker border is applied only to a row that has no border yet,
                            // so an existing row border is not overwritten.
                            if (this.fpMainSheet.Rows[this.fpMainSheet.ActiveRowIndex].Border == null)
                            {
                                this.fpMainSheet.Rows[this.fpMainSheet.ActiveRowIndex].Border = border;
                            }
                            // The row index is stored and not an id, so it still points to the
                            // same row only while no row is inserted, removed or moved before the
                            // paste.
                            this.cutOIRowNumber = this.fpMainSheet.ActiveRowIndex;
                        }
                    }
                    else if ((e.KeyCode == Keys.V) && (this.cutOIRowNumber >= 0))
                    {
                        // Ctrl+V works only while a cut is pending. The target row's border is
                        // cleared before the move.
                        if (this.fpMainSheet.Rows[this.fpMainSheet.ActiveRowIndex].Border != null)
                        {
                            this.fpMainSheet.Rows[this.fpMainSheet.ActiveRowIndex].Border = null;
                        }
                        // A paste target inside the filled rows receives the cut row at that
                        // index. A target below the data, for example active row 12 with 10 filled
                        // rows, sends the row to index 9, the last filled row, so no gap is left
                        // in the grid.
                        if (this.fpMainSheet.ActiveRowIndex < this.fpMainSheet.NonEmptyRowCount)
                        {
                            this.fpMainSheet.MoveRow(this.cutOIRowNumber, this.fpMainSheet.ActiveRowIndex, true);
                            // The status is read after the move, so it belongs to the row that now
                            // sits at the destination.
                            Status = this.fpMainSheet.Cells[this.fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns["OIB_STATUS"].Index].Text;
                            // Rows in one of these four request or assignment states are shown in
                            // bold. All other rows go back to the user-defined style. In both
                            // cases the red cut marker that moved with the row is removed.
                            if ((((Status == "Assigned") || (Status == "ReassignReq")) || (Status == "CancelReq")) || (Status == "AmendReq"))
                            {
                                this.fpMainSheet.Rows[this.fpMainSheet.ActiveRowIndex].Font = new System.Drawing.Font(this.userDefFontFamily, this.userDefFontSize, FontStyle.Bold);
                                this.fpMainSheet.Rows[this.fpMainSheet.ActiveRowIndex].Border = null;
                            }
                            else
                            {
                                this.fpMainSheet.Rows[this.fpMainSheet.ActiveRowIndex].Font = new System.Drawing.Font(this.userDefFontFamily, this.userDefFontSize, this.userDefFonStyle);
                                this.fpMainSheet.Rows[this.fpMainSheet.ActiveRowIndex].Border = null;
                            }
                            // The whole destination row is selected, from column 0 to the last
                            // column, so the user can see where the row landed.
                            this.fpMainSheet.Models.Selection.SetSelection(this.fpMainSheet.ActiveRowIndex, 0, 1, this.fpMainSheet.Columns.Count - 1);
                        }
                        else
                        {
                            this.fpMainSheet.MoveRow(this.cutOIRowNumber, this.fpMainSheet.NonEmptyRowCount - 1, true);
                            Status = this.fpMainSheet.Cells[this.fpMainSheet.NonEmptyRowCount - 1, this.fpMainSheet.Columns["OIB_STATUS"].Index].Text;
                            if ((((Status == "Assigned") || (Status == "ReassignReq")) || (Status == "CancelReq")) || (Status == "AmendReq"))
                            {
                                this.fpMainSheet.Rows[this.fpMainSheet.NonEmptyRowCount - 1].Font = new System.Drawing.Font(this.userDefFontFamily, this.userDefFontSize, FontStyle.Bold);
                                this.fpMainSheet.Rows[this.fpMainSheet.NonEmptyRowCount - 1].Border = null;
                            }
                            else
                            {
                                this.fpMainSheet.Rows[this.fpMainSheet.NonEmptyRowCount - 1].Font = new System.Drawing.Font(this.userDefFontFamily, this.userDefFontSize, this.userDefFonStyle);
                                this.fpMainSheet.Rows[this.fpMainSheet.NonEmptyRowCount - 1].Border = null;
                            }
                            this.fpMainSheet.Models.Selection.SetSelection(this.fpMainSheet.NonEmptyRowCount - 1, 0, 1, this.fpMainSheet.Columns.Count - 1);
                        }
                        // Clearing the index ends the cut, so a further Ctrl+V does nothing until
                        // a new Ctrl+X.
                        this.cutOIRowNumber = -1;
                    }
                }
                else if (e.KeyCode == Keys.Home)
                {
                    // On an empty grid Home and End do nothing, which avoids setting the active
                    // row to -1.
                    if (this.fpMainSheet.NonEmptyRowCount > 0)
                    {
                        this.fpMainSheet.ActiveRowIndex = 0;
                        this.fpMainSheet.Models.Selection.SetSelection(this.fpMainSheet.ActiveRowIndex, 0, 1, this.fpMainSheet.Columns.Count - 1);
                        // Scrolling to cell 0,0 and setting row 0 as the viewport's top row brings
                        // the grid fully back to its top-left corner.
                        this.fpMainSpread.ShowCell(0, 0, 0, 0, VerticalPosition.Top, HorizontalPosition.Left);
                        this.fpMainSpread.SetViewportTopRow(0, this.fpMainSheet.ActiveRowIndex);
                    }
                }
                else if (e.KeyCode == Keys.End)
                {
                    if (this.fpMainSheet.NonEmptyRowCount > 0)
                    {
                        // End moves to the last filled row, not the sheet's last row, and scrolls
                        // so that row sits at the top of the viewport.
                        this.fpMainSheet.ActiveRowIndex = this.fpMainSheet.NonEmptyRowCount - 1;
                        this.fpMainSpread.SetViewportTopRow(0, this.fpMainSheet.ActiveRowIndex);
                    }
                }
                else if (e.KeyCode == Keys.F12)
                {
                    // Rebuilding the client order book needs Shift+F12 and every download flag
                    // either unset (0) or DONE. The four FTP flags also accept ERROR, so a failed
                    // file download does not block the rebuild, while the other downloads must
                    // have finished.
                    if (e.Shift
                        && ((clsMain.gobjFrmMdi.mblnDrvOIJnDone == 0) || (clsMain.gobjFrmMdi.mblnDrvOIJnDone == DownladStatus.DONE))
                        && ((clsMain.gobjFrmMdi.mblnEqOIJnDone == 0) || (clsMain.gobjFrmMdi.mblnEqOIJnDone == DownladStatus.DONE))
                        && ((clsMain.gobjFrmMdi.mblnEqAlgoOIDone == 0) || (clsMain.gobjFrmMdi.mblnEqAlgoOIDone == DownladStatus.DONE))
                        && ((clsMain.gobjFrmMdi.mblnDrvAlgoOIDone == 0) || (clsMain.gobjFrmMdi.mblnDrvAlgoOIDone == DownladStatus.DONE))
                        && ((clsMain.gobjFrmMdi.mblnDrvOIDone == 0) || (clsMain.gobjFrmMdi.mblnDrvOIDone == DownladStatus.DONE))
                        && ((clsMain.gobjFrmMdi.mblnEqOIDone == 0) || (clsMain.gobjFrmMdi.mblnEqOIDone == DownladStatus.DONE))
                        && ((clsMain.gobjFrmMdi.mblnNseEqOrdFTPDone == 0) || (clsMain.gobjFrmMdi.mblnNseEqOrdFTPDone == DownladStatus.DONE) || (clsMain.gobjFrmMdi.mblnNseEqOrdFTPDone == DownladStatus.ERROR))
                        && ((clsMain.gobjFrmMdi.mblnBseEqOrdFTPDone == 0) || (clsMain.gobjFrmMdi.mblnBseEqOrdFTPDone == DownladStatus.DONE) || (clsMain.gobjFrmMdi.mblnBseEqOrdFTPDone == DownladStatus.ERROR))
                        && ((clsMain.gobjFrmMdi.mblnNseDrvOrdFTPDone == 0) || (clsMain.gobjFrmMdi.mblnNseDrvOrdFTPDone == DownladStatus.DONE) || (clsMain.gobjFrmMdi.mblnNseDrvOrdFTPDone == DownladStatus.ERROR))
                        && ((clsMain.gobjFrmMdi.mblnBseDrvOrdFTPDone == 0) || (clsMain.gobjFrmMdi.mblnBseDrvOrdFTPDone == DownladStatus.DONE) || (clsMain.gobjFrmMdi.mblnBseDrvOrdFTPDone == DownladStatus.ERROR)))
                    {
                        // The rebuild goes ahead on any answer except No.
                        if (MessageBox.Show("Updation of Client Order Book may take some time. Would you like to continue ?", clsBALCommon.gobjclsVariable.MessageboxTitle, MessageBoxButtons.YesNo) != DialogResult.No)
                        {
                            // The order of steps is kept: the timer is started, the two CSV files
                            // are created, and the current row order is saved in rowSequence, all
                            // before the TCP request is sent.
                            this.tmrReassign.Enabled = true;
                            clsBALCommon.gobjclsFunction.CreateCSV("ORDER_INSTRUCTION", 0.0);
                            clsBALCommon.gobjclsFunction.CreateCSV("ALGO_OIB", 0.0);
                            this.rowSequence = this.FillRowSequence();
                            clsMain.SendTCPRequestForClientOrderBook();
                        }
                    }
                    else
                    {
                        // Leaving here skips the second switch. F12 has no case in that switch, so
                        // this mainly ends the handler early.
                        return;
                    }
                    
                }
                else if (e.Shift && (e.KeyCode == Keys.Space))
                {
                    double OINumber = 0.0;
                    string exchCode = string.Empty;
                    string exchInstrument;
                    // The form's left position is stored in a shared variable before the details
                    // request is sent.
                    clsBALCommon.gobjclsVariable.activeFrmLeft = this.Left;
                    OINumber = clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpMainSheet.Cells[this.fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns["OIB_INT_ORDINSTRUCT_ID"].Index].Text);
                    // A zero id sends no request.
                    if (OINumber != 0.0)
                    {
                        exchCode = this.fpMainSheet.Cells[this.fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns["OIB_EXCHANGE_ID"].Index].Text;
                        // An instruction whose exchange is "ALL" is requested as NSE.
                        if (exchCode == "ALL")
                        {
                            exchCode = "NSE";
                        }
                        // Any instrument other than "EQUITY" is sent as "D", for example a row
                        // showing "FUTSTK" gives "D", and an equity row gives "E".
                        if (this.fpMainSheet.Cells[this.fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns["OIB_INSTRUMENT"].Index].Text != "EQUITY")
                        {
                            exchInstrument = "D";
                        }
                        else
                        {
                            exchInstrument = "E";
                        }
                        this.SendOIDetailsReq(OINumber, exchCode, exchInstrument);
                    }
                }

                // These flags start false on every key press. Each Alt case sets the flag for the
                // style being toggled and copies the other three from the row's current font.
                string Style = string.Empty;
                bool blnBold = false;
                bool blnItalic = false;
                bool blnUnderline = false;
                bool blnStrikeout = false;
                // This switch runs after the chain above whether or not a shortcut there matched.
                // Only the D case ignores modifiers: plain D, Ctrl+D and Shift+D all open the
                // order instruction details.
                switch (e.KeyCode)
                {
                    case Keys.D:
                        this.mnuOIDetails_Click(sender, new EventArgs());
                        break;
                    case Keys.B:
                        // Alt+B flips bold on the active row and keeps its italic, underline and
                        // strikeout. A row with no font of its own is treated as not bold, so it
                        // becomes bold.
                        if (e.Alt)
                        {
                            Style = string.Empty;
                            if ((this.fpMainSheet.Rows[this.fpMainSheet.ActiveRowIndex].Font == null) || !this.fpMainSheet.Rows[this.fpMainSheet.ActiveRowIndex].Font.Bold)
                            {
                                blnBold = true;
                            }
                            if (this.fpMainSheet.Rows[this.fpMainSheet.ActiveRowIndex].Font != null)
                            {
                                blnItalic = this.fpMainSheet.Rows[this.fpMainSheet.ActiveRowIndex].Font.Italic;
                                blnUnderline = this.fpMainSheet.Rows[this.fpMainSheet.ActiveRowIndex].Font.Underline;
                                blnStrikeout = this.fpMainSheet.Rows[this.fpMainSheet.ActiveRowIndex].Font.Strikeout;
                            }
                            // The parts are added in the fixed order Bold, Italic, Underline,
                            // Strikeout. This order must match the case labels in
                            // StringToFontStyle.
                            if (blnBold)
                            {
                                Style = "Bold,";
                            }
                            if (blnItalic)
                            {
                                Style = Style + " Italic,";
                            }
                            if (blnUnderline)
                            {
                                Style = Style + " Underline,";
                            }
                            if (blnStrikeout)
                            {
                                Style = Style + " Strikeout,";
                            }
                            // For a row that is italic and underlined, the string is " Italic,
                            // Underline,". Cutting the last character gives " Italic, Underline",
                            // and trimming gives "Italic, Underline". With no flags set the string
                            // stays empty and maps to Regular.
                            if (Style.Length > 0)
                            {
                                Style = Style.Substring(0, Style.Length - 1);
                            }

                            Style = Style.Trim();

                            FontStyle fontStyle = StringToFontStyle(Style);
                            // The row's font family and size are reset to the user-defined values,
                            // so only the style comes from the old row font.
                            this.fpMainSheet.Rows[this.fpMainSheet.ActiveRowIndex].Font = new System.Drawing.Font(this.userDefFontFamily, this.userDefFontSize, fontStyle);
                        }
                        break;
                    case Keys.U:
                        // Alt+U flips underline and keeps the other three styles. For example, a
                        // bold row becomes "Bold, Underline", which gives Bold|Underline.
                        if (e.Alt)
                        {
                            Style = string.Empty;
                            if ((this.fpMainSheet.Rows[this.fpMainSheet.ActiveRowIndex].Font == null) || !this.fpMainSheet.Rows[this.fpMainSheet.ActiveRowIndex].Font.Underline)
                            {
                                blnUnderline = true;
                            }
                            if (this.fpMainSheet.Rows[this.fpMainSheet.ActiveRowIndex].Font != null)
                            {
                                blnBold = this.fpMainSheet.Rows[this.fpMainSheet.ActiveRowIndex].Font.Bold;
                                blnItalic = this.fpMainSheet.Rows[this.fpMainSheet.ActiveRowIndex].Font.Italic;
                                blnStrikeout = this.fpMainSheet.Rows[this.fpMainSheet.ActiveRowIndex].Font.Strikeout;
                            }
                            if (blnBold)
                            {
                                Style = "Bold,";
                            }
                            if (blnItalic)
                            {
                                Style = Style + " Italic,";
                            }
                            if (blnUnderline)
                            {
                                Style = Style + " Underline,";
                            }
                            if (blnStrikeout)
                            {
                                Style = Style + " Strikeout,";
                            }
                            if (Style.Length > 0)
                            {
                                Style = Style.Substring(0, Style.Length - 1);
                            }

                            Style = Style.Trim();

                            FontStyle fontStyle = StringToFontStyle(Style);
                            this.fpMainSheet.Rows[this.fpMainSheet.ActiveRowIndex].Font = new System.Drawing.Font(this.userDefFontFamily, this.userDefFontSize, fontStyle);
                        }
                        break;
                    case Keys.I:
                        if (e.Alt)
                        {

                            Style = string.Empty;
                            if ((this.fpMainSheet.Rows[this.fpMainSheet.ActiveRowIndex].Font == null) || !this.fpMainSheet.Rows[this.fpMainSheet.ActiveRowIndex].Font.Italic)
                            {
                                blnItalic = true;
                            }
                            if (this.fpMainSheet.Rows[this.fpMainSheet.ActiveRowIndex].Font != null)
                            {
                                blnBold = this.fpMainSheet.Rows[this.fpMainSheet.ActiveRowIndex].Font.Bold;
                                blnUnderline = this.fpMainSheet.Rows[this.fpMainSheet.ActiveRowIndex].Font.Underline;
                                blnStrikeout = this.fpMainSheet.Rows[this.fpMainSheet.ActiveRowIndex].Font.Strikeout;
                            }
                            if (blnBold) {  Style = "Bold,";  }
                            if (blnItalic)  { Style = Style + " Italic,"; }
                            if (blnUnderline) { Style = Style + " Underline,"; }
                            if (blnStrikeout) { Style = Style + " Strikeout,"; }
                            if (Style.Length > 0)
                            {
                                Style = Style.Substring(0, Style.Length - 1);
                            }

                            Style = Style.Trim();

                            FontStyle fontStyle = StringToFontStyle(Style);
                            this.fpMainSheet.Rows[this.fpMainSheet.ActiveRowIndex].Font = new System.Drawing.Font(this.userDefFontFamily, this.userDefFontSize, fontStyle);
                        }
                        break;
                    case Keys.R:
                        // Alt+R flips strikeout. The parts are still added in the order Bold,
                        // Italic, Underline, Strikeout, even though the flags are read in a
                        // different order.
                        if (e.Alt)
                        {
                            Style = string.Empty;
                            if ((this.fpMainSheet.Rows[this.fpMainSheet.ActiveRowIndex].Font == null) || !this.fpMainSheet.Rows[this.fpMainSheet.ActiveRowIndex].Font.Strikeout)
                            {
                                blnStrikeout = true;
                            }
                            if (this.fpMainSheet.Rows[this.fpMainSheet.ActiveRowIndex].Font != null)
                            {
                                blnBold = this.fpMainSheet.Rows[this.fpMainSheet.ActiveRowIndex].Font.Bold;
                                blnUnderline = this.fpMainSheet.Rows[this.fpMainSheet.ActiveRowIndex].Font.Underline;
                                blnItalic = this.fpMainSheet.Rows[this.fpMainSheet.ActiveRowIndex].Font.Italic;
                            }
                            if (blnBold)
                            {
                                Style = "Bold,";
                            }
                            if (blnItalic)
                            {
                                Style = Style + " Italic,";
                            }
                            if (blnUnderline)
                            {
                                Style = Style + " Underline,";
                            }
                            if (blnStrikeout)
                            {
                                Style = Style + " Strikeout,";
                            }
                            if (Style.Length > 0)
                            {
                                Style = Style.Substring(0, Style.Length - 1);
                            }

                           Style= Style.Trim();

                            FontStyle fontStyle = StringToFontStyle(Style);
                            this.fpMainSheet.Rows[this.fpMainSheet.ActiveRowIndex].Font = new System.Drawing.Font(this.userDefFontFamily, this.userDefFontSize, fontStyle);
                        }
                        break;
                    case Keys.V:
                        // Alt+V flips only the vertical grid lines.
                        if (e.Alt)
                        {
                            if (this.ShowVerticalGridLines)
                            {
                                this.ShowVerticalGridLines = false;
                            }
                            else if (!this.ShowVerticalGridLines)
                            {
                                this.ShowVerticalGridLines = true;
                            }
                        }
                        break;
                    case Keys.G:
                        if (e.Alt)
                        {
                            // Alt+G flips both kinds of grid lines only when they agree. When one
                            // is shown and the other hidden, for example after Alt+V, nothing
                            // changes.
                            if (this.ShowVerticalGridLines && this.ShowHorizontalGridLine)
                            {
                                this.ShowVerticalGridLines = false;
                                this.ShowHorizontalGridLine = false;
                            }
                            else if (!this.ShowVerticalGridLines && !this.ShowHorizontalGridLine)
                            {
                                this.ShowVerticalGridLines = true;
                                this.ShowHorizontalGridLine = true;
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // The failure is logged as a low-criticality system entry under
                // "frmBlotter-KeyDown", and the key press then ends quietly.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SYSTEM, string.Empty, "frmBlotter-KeyDown", ex, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        public void SetFont(Font newFont)
        {
            // This sets the font of the whole spread control. It does not change the row fonts set
            // in the key handler, which are built from userDefFontFamily and userDefFontSize.
            this.fpMainSpread.Font = newFont;
        }
        //FUNCTION TO CONVERT COMMA SEPARATED STRING TO FONTSTYLE
        public FontStyle StringToFontStyle(string style)
        {
            // The match is exact and case-sensitive, with parts separated by ", " in the order
            // Bold, Italic, Underline, Strikeout. All 15 non-empty combinations built by the key
            // handler have a case. Any other text, including the empty string, falls to Regular.
            switch (style)
            {
                case "Bold":
                    return FontStyle.Bold;

                case "Italic":
                    return FontStyle.Italic;

                case "Regular":
                    return FontStyle.Regular;

                case "Bold, Italic":
                    return FontStyle.Bold | FontStyle.Italic;

                case "Strikeout":
                    return FontStyle.Strikeout;

                case "Underline":
                    return FontStyle.Underline;

                case "Bold, Italic, Underline":
                    return (FontStyle.Bold | FontStyle.Italic) | FontStyle.Underline;

                case "Bold, Italic, Strikeout":
                    return (FontStyle.Bold | FontStyle.Italic) | FontStyle.Strikeout;

                case "Bold, Italic, Underline, Strikeout":
                    return ((FontStyle.Bold | FontStyle.Italic) | FontStyle.Underline) | FontStyle.Strikeout;

                case "Bold, Underline":
                    return FontStyle.Bold | FontStyle.Underline;

                case "Bold, Strikeout":
                    return FontStyle.Bold | FontStyle.Strikeout;

                case "Bold, Underline, Strikeout":
                    return (FontStyle.Bold | FontStyle.Underline) | FontStyle.Strikeout;

                case "Italic, Underline":
                    return FontStyle.Italic | FontStyle.Underline;

                case "Italic, Strikeout":
                    return FontStyle.Italic | FontStyle.Strikeout;

                case "Italic, Underline, Strikeout":
                    return (FontStyle.Italic | FontStyle.Underline) | FontStyle.Strikeout;

                // Combining "Regular" with another style leaves only that style, because Regular
                // adds no flag.
                case "Regular, Underline":
                    return FontStyle.Underline;

                case "Regular, Strikeout":
                    return FontStyle.Strikeout;

                case "Underline, Strikeout":
                    return FontStyle.Underline | FontStyle.Strikeout;
                // Unknown or differently ordered strings, such as "Italic, Bold", quietly give
                // Regular and do not raise an error.
                default:
                    return FontStyle.Regular;
            }
        }
    }
}
