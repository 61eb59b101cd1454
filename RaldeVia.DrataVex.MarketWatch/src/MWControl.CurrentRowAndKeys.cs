/*
 * Builds a snapshot of one market-watch row from the text of its grid cells, and handles the
 * grid's key, mouse and broadcast-update events. GetDetailsOfCurrentRow takes the lock on mwThread
 * before reading the active row. Fdisp_result can only lock the grid's rows through the same
 * object if its callers hold that lock; it finds every row bound to an exchange, security and
 * market key in token2tagMap and rewrites its price, quantity and indicator cells.
 * fpMainSpread_KeyDown runs row edits, navigation, font and gridline hotkeys before passing every
 * key on to MWKeyDown. The mouse handlers only forward to the control's own events. GetToolTipData
 * reuses one tooltip form across calls.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using System.Threading;
using FarPoint.Win.Spread.CellType;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.DrataVex.BcastLib;
using System.Drawing.Drawing2D;

using static RaldeVia.MiraVex.clsConstantsEnums;

namespace RaldeVia.DrataVex.MarketWatch
{
    public partial class MWControl : UserControl
    {
        #region UDF FOR GETTING SELECTED ROW DATA

        //Gets the market watch snapshot of current row in market watch
        public MarketWatchSnapShot GetDetailsOfCurrentRow()
        {
            // Starts from a fresh snapshot, so every numeric field not filled by a successful
            // parse stays at its default or is set to 0 explicitly, and text fields hold the raw
            // cell text.
            MarketWatchSnapShot objMWSnapShot = new MarketWatchSnapShot();
            double ldbl;
            int lint;
            // Monitor.Enter with a ref flag records whether the lock was really acquired, so the
            // finally block releases mwThread only when this call owns it.
            bool lockTaken = false;
            try
            {
                // Holding mwThread keeps the row's cells from changing part way through the read,
                // as long as writers such as the broadcast path take the same lock.
                Monitor.Enter(mwThread, ref lockTaken);
                // Publishes the active row index through the shared clsVariables.gsLineNo, so
                // other code can tell which row the snapshot was taken from.
                clsVariables.gsLineNo = fpMainSheet.ActiveRowIndex;

                // Each cell is found by the active row and the index of the column whose tag
                // matches the HeaderTags name. Text that does not parse gives 0 rather than an
                // error. This overload uses the current culture and the default double style,
                // which accepts group separators.
                if (double.TryParse(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex,
                fpMainSheet.Columns[HeaderTags.ATP.ToString()].Index].Text, out ldbl))
                {
                    objMWSnapShot.ATP = ldbl;
                }
                else
                {
                    objMWSnapShot.ATP = 0;
                }
                // A new NumberFormatInfo is culture-independent: '.' is the decimal mark and ','
                // the group separator. With NumberStyles.Number, "1,234.50" parses to 1234.5
                // whatever the user's regional settings are.
                if (double.TryParse(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex,
                fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index].Text,
                NumberStyles.Number, new System.Globalization.NumberFormatInfo(), out ldbl))
                {
                    objMWSnapShot.BuyPrice = ldbl;
                }
                else
                {
                    objMWSnapShot.BuyPrice = 0;
                }
                // NumberStyles.AllowThousands on its own permits only digits and ',' group
                // separators, so "1,500" gives 1500. A sign, a decimal point or surrounding spaces
                // make the parse fail and the quantity becomes 0.
                if (int.TryParse(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex,
                fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index].Text,
                NumberStyles.AllowThousands, new System.Globalization.NumberFormatInfo(), out lint))
                {
                    objMWSnapShot.BuyQuantity = lint;
                }
                else
                {
                    objMWSnapShot.BuyQuantity = 0;
                }
                // Exchange id and the other descriptive fields are copied as display text with no
                // parsing, so an empty cell gives an empty string.
                objMWSnapShot.ExchID = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex,
                fpMainSheet.Columns[HeaderTags.EXCHANGE_ID.ToString()].Index].Text;


                if (double.TryParse(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex,
                fpMainSheet.Columns[HeaderTags.HIGH_PRICE.ToString()].Index].Text, out ldbl))
                {
                    objMWSnapShot.HighPrice = ldbl;
                }
                else
                {
                    objMWSnapShot.HighPrice = 0;
                }
                if (double.TryParse(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex,
                fpMainSheet.Columns[HeaderTags.LOW_PRICE.ToString()].Index].Text, out ldbl))
                {
                    objMWSnapShot.LowPrice = ldbl;
                }
                else
                {
                    objMWSnapShot.LowPrice = 0;
                }
                if (double.TryParse(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex,
                fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].Text, out ldbl))
                {
                    objMWSnapShot.LTP = ldbl;
                }
                else
                {
                    objMWSnapShot.LTP = 0;
                }
                // The default int style accepts an optional sign and whitespace but no group
                // separator, so a quantity shown as "1,500" here fails and is stored as 0.
                if (int.TryParse(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex,
                fpMainSheet.Columns[HeaderTags.LTQ.ToString()].Index].Text, out lint))
                {
                    objMWSnapShot.LTQ = lint;
                }
                else
                {
                    objMWSnapShot.LTQ = 0;
                }
                // The PER_CHANGE column fills NetChange, and the next block fills ValueChange from
                // the NET_CHANGE column.
                if (double.TryParse(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex,
                fpMainSheet.Columns[HeaderTags.PER_CHANGE.ToString()].Index].Text, out ldbl))
                {
                    objMWSnapShot.NetChange = ldbl;
                }
                else
                {
                    objMWSnapShot.NetChange = 0;
                }
                if (double.TryParse(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex,
                fpMainSheet.Columns[HeaderTags.NET_CHANGE.ToString()].Index].Text, out ldbl))
                {
                    objMWSnapShot.ValueChange = ldbl;
                }
                else
                {
                    objMWSnapShot.ValueChange = 0;
                }
                if (double.TryParse(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex,
                fpMainSheet.Columns[HeaderTags.PREVIOUS_CLOSE.ToString()].Index].Text, out ldbl))
                {
                    objMWSnapShot.PreviousClose = ldbl;
                }
                else
                {
                    objMWSnapShot.PreviousClose = 0;
                }
                // Instrument details such as name, type, option type, expiry and strike are kept
                // as text. StrikePrice is not converted to a number here.
                objMWSnapShot.SecurityName = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex,
                fpMainSheet.Columns[HeaderTags.SECURITY_NAME.ToString()].Index].Text;
                objMWSnapShot.InstrumentType = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex,
                fpMainSheet.Columns[HeaderTags.INSTRUMENT_TYPE.ToString()].Index].Text;
                objMWSnapShot.MktType = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex,
                fpMainSheet.Columns[HeaderTags.MARKET_TYPE.ToString()].Index].Text;
                objMWSnapShot.OptionType = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex,
                fpMainSheet.Columns[HeaderTags.OPTION_TYPE.ToString()].Index].Text;
                objMWSnapShot.ExpiryDate = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex,
                fpMainSheet.Columns[HeaderTags.EXP_DATE.ToString()].Index].Text;
                objMWSnapShot.StrikePrice = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex,
                fpMainSheet.Columns[HeaderTags.STRIKE_PRICE.ToString()].Index].Text;
                // Sell side uses the same culture-independent NumberStyles.Number parsing as the
                // buy price, so both prices read the same way.
                if (double.TryParse(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex,
                fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index].Text, NumberStyles.Number,
                new System.Globalization.NumberFormatInfo(), out ldbl))
                {
                    objMWSnapShot.SellPrice = ldbl;
                }
                else
                {
                    objMWSnapShot.SellPrice = 0;
                }
                if (int.TryParse(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex,
                fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index].Text,
                NumberStyles.AllowThousands, new System.Globalization.NumberFormatInfo(), out lint))
                {
                    objMWSnapShot.SellQuantity = lint;
                }
                else
                {
                    objMWSnapShot.SellQuantity = 0;
                }
                // Total buy, total sell and volume traded use the default int style, so they must
                // be plain integers without separators to be read.
                if (int.TryParse(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex,
                fpMainSheet.Columns[HeaderTags.TOTAL_BUY.ToString()].Index].Text, out lint))
                {
                    objMWSnapShot.TotalBuy = lint;
                }
                else
                {
                    objMWSnapShot.TotalBuy = 0;
                }
                if (int.TryParse(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex,
                fpMainSheet.Columns[HeaderTags.TOTAL_SELL.ToString()].Index].Text, out lint))
                {
                    objMWSnapShot.TotalSell = lint;
                }
                else
                {
                    objMWSnapShot.TotalSell = 0;
                }
                if (int.TryParse(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex,
                fpMainSheet.Columns[HeaderTags.VOL_TRADED.ToString()].Index].Text, out lint))
                {
                    objMWSnapShot.VolumeTraded = lint;
                }
                else
                {
                    objMWSnapShot.VolumeTraded = 0;
                }

                // Security id is taken as raw text. Together with exchange id and market type, it
                // is the kind of value Fdisp_result joins into its row-lookup key.
                objMWSnapShot.SecurityID = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex,
                              fpMainSheet.Columns[HeaderTags.SECURITY_ID.ToString()].Index].Text;
              
                //Open interest for displaying in tooltip
                if (int.TryParse(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex,
                fpMainSheet.Columns[HeaderTags.OPEN_INTEREST.ToString()].Index].Text, out lint))
                {
                    // Open interest goes into the snapshot so a tooltip view can show it. Failed
                    // parses give 0 like the other numbers.
                    objMWSnapShot.open_interest = lint;
                }
                else
                {
                    objMWSnapShot.open_interest = 0;
                }

            }
            catch (Exception ex)
            {

                // Any exception, such as a failed column lookup, is logged and not rethrown.
                // Fields already assigned before the failure keep their values in the returned
                // snapshot.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.APPLICATION, "MWControl", "GetDetailsOfCurrentRow", ex, string.Empty, EnumCriticality.NORMAL, EnumRespOutputColor.SPRED_BLACK);
            }
            finally
            {
                // Runs even after an exception, so the lock on mwThread is never left held by this
                // method.
                if (lockTaken)
                {
                    Monitor.Exit(mwThread);
                }
            }
            // A snapshot is always returned, filled in full or in part, so callers cannot tell a
            // failed read from a row of zeros.
            return objMWSnapShot;
        }

        public string Getsecurityname(int rowno)
        {
            // Reads the security name of any row by index without taking the mwThread lock. An
            // index outside the sheet is not caught here, so the caller sees the exception.
            return fpMainSheet.Cells[rowno,
            fpMainSheet.Columns[HeaderTags.SECURITY_NAME.ToString()].Index].Text;
        }

        #endregion

        #region UDF FOR HANDLING CONTROL EVENTS KEYDOWN AND KEYPRESS


        public void fpMainSpread_KeyDown(object sender, KeyEventArgs e)
        {
            // Handles the grid's keys in one switch and then forwards every key, handled or not,
            // to MWKeyDown subscribers.
            try
            {

                // Note:- Intentionally changing the backcolor or forecolor property of Cell
                // has been avoided here.
                mktWtchFontStyle = FontStyle.Regular;


                // Only the keys listed below have local actions. Letter and digit hotkeys act only
                // while Alt is held, and every other key reaches only the forwarding step after
                // the switch.
                switch (e.KeyCode)
                {
                    // Shift+Delete removes the whole row and plain Delete clears only the row's
                    // data. Both then call MWBcastHandling so the broadcast side follows the
                    // changed rows.
                    case Keys.Delete:
                        {
                            //if shift delete key pressed then whole row is deleted...

                            if (e.Shift)
                            {
                                DeleteRow();
                            }
                            else
                            {
                                //...only row data is deleted...                                
                                DeleteDetails();
                            }
                            // Runs for both Delete variants, after the row change, so broadcast
                            // handling sees the grid as it is after the deletion.
                            MWBcastHandling();
                            break;
                        }
                    // The numeric keypad '*' key clears the active row's data the same way plain
                    // Delete does, followed by the same broadcast handling.
                    case Keys.Multiply:
                        {
                            //only row data is deleted...                                
                            DeleteDetails();
                            MWBcastHandling();
                            break;
                        }
                    // Shift+Insert adds a row and refreshes broadcast handling. Insert without
                    // Shift does not touch the grid and is passed to RaiseForSystemMessages
                    // subscribers, if there are any.
                    case Keys.Insert:
                        {
                            //...ADD SELECTED ROW TO MARKET WATCH....                            
                            if (e.Shift)
                            {
                                AddRow();
                                MWBcastHandling();
                            }
                            else if (RaiseForSystemMessages != null)
                            {
                                RaiseForSystemMessages(sender, e);
                            }
                            break;
                        }
                    case Keys.Home:
                        {
                            // Does nothing on an empty sheet, so the row index is never set to a
                            // row that holds no data.
                            if (fpMainSheet.NonEmptyRowCount > 0)
                            {
                                fpMainSheet.ActiveRowIndex = 0;
                                // SetSelection takes row, column, row count and column count: it
                                // selects one row from column 0 across Columns.Count - 1 columns,
                                // so the active row is highlighted.
                                fpMainSheet.Models.Selection.SetSelection(fpMainSheet.ActiveRowIndex,
                                    0, 1, fpMainSheet.Columns.Count - 1);
                                // ShowCell and then SetViewportTopRow scroll the first viewport so
                                // that row 0 sits at the top-left.
                                fpMainSpread.ShowCell(0, 0, 0, 0, VerticalPosition.Top, HorizontalPosition.Left);
                                fpMainSpread.SetViewportTopRow(0, fpMainSheet.ActiveRowIndex);
                            }
                            break;
                        }
                    case Keys.End:
                        {
                            if (fpMainSheet.NonEmptyRowCount > 0)
                            {
                                // When underlying securities are waiting to be painted, the count
                                // still to paint is set to the rows in dtUnderlyingSecurities
                                // minus mintkeyStartcount, and they are painted before jumping.
                                // The last row is then found only after those rows are added.
                                if (IsPaintingReq)
                                {
                                    // Example: 120 underlying rows with mintkeyStartcount at 50
                                    // sets UnderlyingPaintingCount to 70.
                                    clsBALCommon.gobjclsVariable.UnderlyingPaintingCount = (dtUnderlyingSecurities.Rows.Count) - (mintkeyStartcount);
                                    PaintUnderlyingSecurities();
                                }
                                // NonEmptyRowCount - 1 is the last row that holds data, not the
                                // last row the sheet has.
                                fpMainSheet.ActiveRowIndex = fpMainSheet.NonEmptyRowCount - 1;
                                // The top row is the active row minus (visible rows - 4), where
                                // visible rows is the control height divided by the height of row
                                // 1, rounded by Convert.ToInt32. With height 400 and row height
                                // 20, 20 rows fit, so for active row 99 the top row is 99 - 16 =
                                // 83.
                                fpMainSpread.SetViewportTopRow(0, fpMainSheet.ActiveRowIndex - ((Convert.ToInt32
                                    (fpMainSpread.Height / fpMainSheet.Rows[1].Height)) - 4));
                            }
                            break;
                        }

                    //HOTKEYS ACTION PERFORMS START//
                    case Keys.B:
                        {
                            // Alt+B toggles bold on the active row. A row with no font of its own,
                            // or one not in bold, gets bold; a bold row gets the style
                            // StringToFontStyle returns for an empty name. Each new Font comes
                            // from fpMainSpread.Font, so the row takes the control's family and
                            // size, and the style set replaces any earlier one such as underline.
                            if (e.Alt)
                            {
                                // A null row font means the row has no font of its own, so it is
                                // checked first; reading Bold on a null font would throw.
                                if (fpMainSheet.Rows[fpMainSheet.ActiveRowIndex].Font == null)
                                {
                                    mktWtchFontStyle = StringToFontStyle("Bold");
                                    fpMainSheet.Rows[fpMainSheet.ActiveRowIndex].Font = new System.Drawing.Font(fpMainSpread.Font, mktWtchFontStyle);
                                }
                                else if ((fpMainSheet.Rows[fpMainSheet.ActiveRowIndex].Font.Bold == true))
                                {
                                    mktWtchFontStyle = StringToFontStyle("");
                                    fpMainSheet.Rows[fpMainSheet.ActiveRowIndex].Font =
                                        new System.Drawing.Font(fpMainSpread.Font, mktWtchFontStyle);

                                }
                                else if (fpMainSheet.Rows[fpMainSheet.ActiveRowIndex].Font.Bold == false)
                                {
                                    mktWtchFontStyle = StringToFontStyle("Bold");
                                    fpMainSheet.Rows[fpMainSheet.ActiveRowIndex].Font =
                                        new System.Drawing.Font(fpMainSpread.Font, mktWtchFontStyle);

                                }
                            }
                            break;
                        }
                    case Keys.U:
                        {
                            // Alt+U follows the same three-way toggle as Alt+B but on Underline,
                            // and likewise replaces the row's whole style, so bold is not kept.
                            if (e.Alt)
                            {
                                if (fpMainSheet.Rows[fpMainSheet.ActiveRowIndex].Font == null)
                                {
                                    mktWtchFontStyle = StringToFontStyle("Underline");
                                    fpMainSheet.Rows[fpMainSheet.ActiveRowIndex].Font =
                                        new System.Drawing.Font(fpMainSpread.Font, mktWtchFontStyle);

                                }
                                else if (fpMainSheet.Rows[fpMainSheet.ActiveRowIndex].Font.Underline == true)
                                {
                                    mktWtchFontStyle = StringToFontStyle("");
                                    fpMainSheet.Rows[fpMainSheet.ActiveRowIndex].Font =
                                        new System.Drawing.Font(fpMainSpread.Font, mktWtchFontStyle);

                                }
                                else if (fpMainSheet.Rows[fpMainSheet.ActiveRowIndex].Font.Underline == false)
                                {
                                    mktWtchFontStyle = StringToFontStyle("Underline");
                                    fpMainSheet.Rows[fpMainSheet.ActiveRowIndex].Font =
                                        new System.Drawing.Font(fpMainSpread.Font, mktWtchFontStyle);
                                }
                            }
                            break;
                        }
                    case Keys.V:
                        {
                            if (e.Alt)
                            {
                                // Alt+V flips the vertical gridline setting alone.
                                if (ShowVerticalGridLines == true)
                                {
                                    ShowVerticalGridLines = false;
                                }
                                else if (ShowVerticalGridLines == false)
                                {
                                    ShowVerticalGridLines = true;
                                }
                            }
                            break;
                        }
                    case Keys.G:
                        {
                            if (e.Alt)
                            {
                                // Alt+G turns both kinds of gridline off when both are on, and on
                                // when both are off. When only one is shown, nothing changes, so
                                // Alt+V or Alt+3 is needed to line them up first.
                                if (ShowVerticalGridLines == true && ShowHorizontalGridLines == true)
                                {
                                    ShowVerticalGridLines = false;
                                    ShowHorizontalGridLines = false;
                                }
                                else if (ShowVerticalGridLines == false && ShowHorizontalGridLines == false)
                                {
                                    ShowVerticalGridLines = true;
                                    ShowHorizontalGridLines = true;
                                }
                            }
                            break;
                        }
                    case Keys.D3:
                        {
                            // Alt+3 on the main keyboard row, not the numeric keypad, flips
                            // horizontal gridlines alone.
                            if (e.Alt)
                            {
                                if (ShowHorizontalGridLines == true)
                                {
                                    ShowHorizontalGridLines = false;
                                }
                                else if (ShowHorizontalGridLines == false)
                                {
                                    ShowHorizontalGridLines = true;
                                }
                            }
                            break;
                        }
                    // F10 has no local action and is only passed to RaiseForSystemMessages
                    // subscribers.
                    case Keys.F10:
                        {
                            if (RaiseForSystemMessages != null)
                            {
                                RaiseForSystemMessages(sender, e);
                            }
                            break;
                        }

                    //HOTKEYS ACTION PERFORMS END//

                }

                // Comes after the local action, so MWKeyDown subscribers see the grid as already
                // changed, for example with the row already deleted or the cursor already moved.
                if (MWKeyDown != null)
                {
                    MWKeyDown(sender, e);
                }
            }
            catch(Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.APPLICATION, "MWControl", "Getsecurityname", ex, string.Empty, EnumCriticality.NORMAL, EnumRespOutputColor.SPRED_BLACK);
            }
        }

        private void fpMainSpread_MouseDown(object sender, MouseEventArgs e)
        {
            // Forwards the mouse press unchanged to MWMouseDown subscribers, and logs anything
            // they throw instead of letting it reach the grid.
            try
            {
                if (MWMouseDown != null)
                {
                    MWMouseDown(sender, e);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.APPLICATION, "MWControl", "fpMainSpread_MouseDown", ex, string.Empty, EnumCriticality.NORMAL, EnumRespOutputColor.SPRED_BLACK);
            }
        }
        
        private void fpMainSpread_Disposed(object sender, EventArgs e)
        {
        }

        #endregion

        #region UDF FOR UPDATING VALUES TO SPREAD

        /// <summary>
        /// This method is used to update the new trade details of the securities in market watch
        /// </summary>
        /// <param name="gsArrSpread">for gsArrSpread[0] to gsArrSpread[19] means respectively lObjArrListSpread[i],lObjArrListSpread[i + 1],lObjArrListSpread[i + 2],
        /// lObjArrListSpread[i + 3],lObjArrListSpread[i + 4],lObjArrListSpread[i + 5],lObjArrListSpread[i + 6],
        /// lObjArrListSpread[i + 7],lObjArrListSpread[i + 8],lObjArrListSpread[i + 9],lObjArrListSpread[i + 10],lObjArrListSpread[i + 11],
        /// lObjArrListSpread[i + 12],lObjArrListSpread[i + 13],lObjArrListSpread[i + 14],lObjArrListSpread[i + 15],lObjArrListSpread[i + 16],
        /// lObjArrListSpread[i + 17],lObjArrListSpread[i + 18],lObjArrListSpread[i + 19]</param>
        /// <param name="gsarrCounter">count of gsArrSpread</param>
        /// <param name="lsLineNo"> row no</param>
        /// <param name="secid">securityid</param>
        /// <param name="exchid">exchnageid</param>
        /// <param name="TotBuyQty">Total Buy Quantity</param>
        /// <param name="TotSellQty">Total sellQuantity</param>
        public void Fdisp_result(string[] gsArrSpread, int gsarrCounter, int lsLineNo,
            string secid, string exchid, string MktType, string TotBuyQty, string TotSellQty, string TrdInd, string NetPriceChg)
        {
            try
            {
                // The lookup key is exchange id, security id and market type joined with no
                // separator, and it must match the way keys were stored in token2tagMap.
                string key = exchid + secid + MktType;
                string lReplicatedTag = string.Empty;

                // A security with no rows in the map is ignored. A key can map to several row
                // tags, so the same security shown on several rows is updated on each.
                if (token2tagMap.ContainsKey(key))
                {
                    // Each entry is a row tag. Rows[tag] finds the model row, and
                    // GetViewRowFromModelRow turns it into the displayed row, so writes land on
                    // the right row even when the view order differs from the model order.
                    foreach (string lRowIndex in token2tagMap[key])
                    {
                        // Maps the row's instrument-type text to a segment code through
                        // GetSegment. Rows whose segment is "F" or "C" pass their prices through
                        // GetRTFString, and all other segments write the raw strings.
                        lReplicatedTag = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.GetSegment[fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(
                        fpMainSheet.Rows[lRowIndex].Index), fpMainSheet.Columns[HeaderTags.INSTRUMENT_TYPE.ToString()].Index].Text];

                        // Field positions in gsArrSpread: 0 buy qty, 1 buy price, 2 sell price, 3
                        // sell qty, 4 high, 5 low, 6 LTP, 7 ATP, 8 previous close, 9 LTQ, 10
                        // volume traded, 11 ND, 12 X_CUM, 13 open interest, 15 open price. Index
                        // 14 is not read.
                        if (lReplicatedTag == "F" || lReplicatedTag =="C")
                        {

                            // Sets the row's entry in rowLastRefreshTime to 2 on every update, for
                            // code that reads rowLastRefreshTime.
                            rowLastRefreshTime[lRowIndex] = 2;
                            // Prices are written to Value after GetRTFString. Quantities, open
                            // interest, ND and X_CUM are written as they arrive.
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(
                            fpMainSheet.Rows[lRowIndex].Index), fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].Value = GetRTFString(gsArrSpread[6]);

                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(
                            fpMainSheet.Rows[lRowIndex].Index), fpMainSheet.Columns[HeaderTags.PER_CHANGE.ToString()].Index].Value = GetRTFString(NetPriceChg);

                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(
                            fpMainSheet.Rows[lRowIndex].Index), fpMainSheet.Columns[HeaderTags.ATP.ToString()].Index].Value = GetRTFString(gsArrSpread[7]);

                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(
                            fpMainSheet.Rows[lRowIndex].Index), fpMainSheet.Columns[HeaderTags.PREVIOUS_CLOSE.ToString()].Index].Value = GetRTFString(gsArrSpread[8]);

                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(
                            fpMainSheet.Rows[lRowIndex].Index), fpMainSheet.Columns[HeaderTags.HIGH_PRICE.ToString()].Index].Value = GetRTFString(gsArrSpread[4]);

                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[lRowIndex].Index),
                            fpMainSheet.Columns[HeaderTags.OPEN_PRICE.ToString()].Index].Value = GetRTFString(gsArrSpread[15]);

                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(
                            fpMainSheet.Rows[lRowIndex].Index), fpMainSheet.Columns[HeaderTags.LOW_PRICE.ToString()].Index].Value = GetRTFString(gsArrSpread[5]);

                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(
                            fpMainSheet.Rows[lRowIndex].Index), fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index].Value = GetRTFString(gsArrSpread[1]);

                            // Buy and sell quantities skip GetRTFString even in this branch, so
                            // they are stored as the raw broadcast strings.
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(
                            fpMainSheet.Rows[lRowIndex].Index), fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index].Value = gsArrSpread[0];

                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(
                            fpMainSheet.Rows[lRowIndex].Index), fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index].Value = GetRTFString(gsArrSpread[2]);

                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(
                            fpMainSheet.Rows[lRowIndex].Index), fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index].Value = gsArrSpread[3];

                                // Total buy and sell quantities are written only in MBP broadcast
                                // mode. In other modes those cells keep their earlier values.
                                if (RaldeVia.MiraVex.clsVariables.RegistryBCastMode == EnumBCastMode.MBP)
                                {
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(
                                    fpMainSheet.Rows[lRowIndex].Index), fpMainSheet.Columns[HeaderTags.TOTAL_SELL.ToString()].Index].Value = TotSellQty;

                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(
                                    fpMainSheet.Rows[lRowIndex].Index), fpMainSheet.Columns[HeaderTags.TOTAL_BUY.ToString()].Index].Value = TotBuyQty;
                                }

                            // Open interest, ND and X_CUM come from positions 13, 11 and 12 of the
                            // array.
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[lRowIndex].Index), fpMainSheet.Columns[HeaderTags.OPEN_INTEREST.ToString()].Index].Value = gsArrSpread[13];
                                                           
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[lRowIndex].Index), fpMainSheet.Columns[HeaderTags.ND.ToString()].Index].Value = gsArrSpread[11];

                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[lRowIndex].Index), fpMainSheet.Columns[HeaderTags.X_CUM.ToString()].Index].Value = gsArrSpread[12];
                           
                            // Sets the LTQ column's cell type to integerCellTypeQty on each
                            // update, before the LTQ value is written, so the quantity is shown in
                            // that format.
                            fpMainSheet.Columns[HeaderTags.LTQ.ToString()].CellType = integerCellTypeQty;

                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[lRowIndex].Index), fpMainSheet.Columns[HeaderTags.LTQ.ToString()].Index].Value = gsArrSpread[9];

                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[lRowIndex].Index), fpMainSheet.Columns[HeaderTags.VOL_TRADED.ToString()].Index].Value = gsArrSpread[10];

                            // The trade indicator picks the up image for "+" and the down image
                            // for "-". Any other value, including empty, clears the cell, so an
                            // older arrow does not stay on screen.
                            if (TrdInd == "+")
                            {
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[lRowIndex].Index), fpMainSheet.Columns[HeaderTags.CHANGE_INDICATOR.ToString()].Index].Value =
                                    UpImage;
                            }
                            else if (TrdInd == "-")
                            {
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[lRowIndex].Index), fpMainSheet.Columns[HeaderTags.CHANGE_INDICATOR.ToString()].Index].Value =
                                   DownImage;
                            }
                            else
                            {
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[lRowIndex].Index), fpMainSheet.Columns[HeaderTags.CHANGE_INDICATOR.ToString()].Index].Value = string.Empty;
                            }
                        }
                        else
                        {
                            // Other segments get the same field mapping and order as above but
                            // store the strings unchanged, and the percentage change is set
                            // through Text rather than Value.
                            rowLastRefreshTime[lRowIndex] = 2;

                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[lRowIndex].Index),
                            fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].Value = gsArrSpread[6];

                            // Writing Text lets the cell's own type parse and format NetPriceChg,
                            // unlike the Value writes around it.
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[lRowIndex].Index),
                            fpMainSheet.Columns[HeaderTags.PER_CHANGE.ToString()].Index].Text = NetPriceChg;

                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[lRowIndex].Index),
                            fpMainSheet.Columns[HeaderTags.ATP.ToString()].Index].Value = gsArrSpread[7];

                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[lRowIndex].Index),
                            fpMainSheet.Columns[HeaderTags.PREVIOUS_CLOSE.ToString()].Index].Value = gsArrSpread[8];

                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[lRowIndex].Index),
                            fpMainSheet.Columns[HeaderTags.HIGH_PRICE.ToString()].Index].Value = gsArrSpread[4];

                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[lRowIndex].Index),
                            fpMainSheet.Columns[HeaderTags.OPEN_PRICE.ToString()].Index].Value = gsArrSpread[15];

                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[lRowIndex].Index),
                            fpMainSheet.Columns[HeaderTags.LOW_PRICE.ToString()].Index].Value = gsArrSpread[5];

                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[lRowIndex].Index),
                            fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index].Value = gsArrSpread[1];

                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[lRowIndex].Index),
                            fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index].Value = gsArrSpread[0];

                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[lRowIndex].Index),
                            fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index].Value = gsArrSpread[2];

                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[lRowIndex].Index),
                            fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index].Value = gsArrSpread[3];

                                // The braces keep both total-sell and total-buy inside the MBP
                                // check, the same as in the other branch.
                                if (RaldeVia.MiraVex.clsVariables.RegistryBCastMode == EnumBCastMode.MBP)
                                {
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[lRowIndex].Index),
                                    fpMainSheet.Columns[HeaderTags.TOTAL_SELL.ToString()].Index].Value = TotSellQty;

                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[lRowIndex].Index),
                                fpMainSheet.Columns[HeaderTags.TOTAL_BUY.ToString()].Index].Value = TotBuyQty;
                            }
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[lRowIndex].Index), fpMainSheet.Columns[HeaderTags.OPEN_INTEREST.ToString()].Index].Value = gsArrSpread[13];

                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[lRowIndex].Index), fpMainSheet.Columns[HeaderTags.ND.ToString()].Index].Value = gsArrSpread[11];

                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[lRowIndex].Index), fpMainSheet.Columns[HeaderTags.X_CUM.ToString()].Index].Value = gsArrSpread[12];
                            
                                // Same per-update LTQ cell type assignment as the "F"/"C" branch.
                                fpMainSheet.Columns[HeaderTags.LTQ.ToString()].CellType = integerCellTypeQty;
                            
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[lRowIndex].Index),
                            fpMainSheet.Columns[HeaderTags.LTQ.ToString()].Index].Value = gsArrSpread[9];

                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[lRowIndex].Index),
                            fpMainSheet.Columns[HeaderTags.VOL_TRADED.ToString()].Index].Value = gsArrSpread[10];

                            if (TrdInd == "+")
                            {
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[lRowIndex].Index), fpMainSheet.Columns[HeaderTags.CHANGE_INDICATOR.ToString()].Index].Value =
                                    UpImage;
                            }
                            else if (TrdInd == "-")
                            {
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[lRowIndex].Index), fpMainSheet.Columns[HeaderTags.CHANGE_INDICATOR.ToString()].Index].Value =
                                   DownImage;
                            }
                            else
                            {
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[lRowIndex].Index), fpMainSheet.Columns[HeaderTags.CHANGE_INDICATOR.ToString()].Index].Value = string.Empty;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops the loop, so rows still to come for this key keep their old
                // values until the next broadcast.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.APPLICATION, "MWControl", "Fdisp_result", ex, string.Empty, EnumCriticality.NORMAL, EnumRespOutputColor.SPRED_BLACK);
            }
        }

        private void GetToolTipData(int lintRowOnMouse)
        {
            try
            {
                // The tooltip form is created once on first use and reused afterwards. It is kept
                // out of the taskbar, and both branches then show it, focus it and load the row
                // under the mouse.
                if (gobjfrmToolTip == null)
                {
                    gobjfrmToolTip = new frmToolTip();
                    gobjfrmToolTip.ShowInTaskbar = false;
                    gobjfrmToolTip.Show();
                    gobjfrmToolTip.Focus();
                    // GetDetailsOfRow builds the snapshot for the row under the mouse, not the
                    // active row, and ShowDataOnMktWtch shows it on the form.
                    MarketWatchSnapShot loobjMarketWatchSnapShot = new MarketWatchSnapShot();
                    loobjMarketWatchSnapShot = GetDetailsOfRow(lintRowOnMouse);
                    gobjfrmToolTip.ShowDataOnMktWtch(loobjMarketWatchSnapShot);
                }
                else
                {
                    // On later calls the existing form is shown and focused again and refilled, so
                    // only one tooltip form exists for this control.
                    gobjfrmToolTip.Show();
                    gobjfrmToolTip.Focus();
                    MarketWatchSnapShot loobjMarketWatchSnapShot = new MarketWatchSnapShot();
                    loobjMarketWatchSnapShot = GetDetailsOfRow(lintRowOnMouse);
                    gobjfrmToolTip.ShowDataOnMktWtch(loobjMarketWatchSnapShot);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.APPLICATION, "MWControl", "GetToolTipData", ex, "", EnumCriticality.NORMAL, EnumRespOutputColor.SPRED_BLACK);
            }
        }


        private void fpMainSpread_MouseUp(object sender, MouseEventArgs e)
        {
            // Forwards the mouse release to MWMouseUp subscribers, logging any exception the same
            // way as the mouse-down handler.
            try
            {
                if (MWMouseUp != null)
                {
                    MWMouseUp(sender, e);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.APPLICATION, "MWControl", "fpMainSpread_MouseUp", ex, string.Empty, EnumCriticality.NORMAL, EnumRespOutputColor.SPRED_BLACK);
            }
        }
        #endregion
    }
}
