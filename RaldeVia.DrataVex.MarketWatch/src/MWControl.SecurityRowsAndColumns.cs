/*
 * Manages the rows and columns of a FarPoint Spread market-watch sheet: it puts a security into a
 * row, clears a row and sends the streamer an unsubscribe for its security, and sets column
 * properties. Each occupied row gets a Tag string from counter, and that tag is recorded in
 * token2tagMap (keyed by exchange + security + market type, with ";F" added for F and C segments),
 * in rowLastRefreshTime and, for some NSE rows, in MKTWatch_BPS_Map. DeleteDetails reads the row's
 * own cells back to rebuild the same keys that AddDetails wrote, so the two must build keys the
 * same way. Row changes hold the mwThread monitor.
 */
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace RaldeVia.DrataVex.MarketWatch
{
    public partial class MWControl : UserControl
    {
        /// <summary>
        /// Removes one row tag from the BPS list of a security. The security ID is first turned
        /// into the map key through MKTWatch_SecKey_Combi_Map, so a row added with one ID must be
        /// removed with that same ID.
        /// </summary>
        public void RemoveFromBPSCollection(string ExchSecurityID, string Instrument, string rowNumber)
        {
            try
            {
                // A security with no combined key was never added to MKTWatch_BPS_Map, so nothing
                // is changed.
                if (!clsConstantsEnums.MKTWatch_SecKey_Combi_Map.ContainsKey(ExchSecurityID))
                {
                    return;
                }
                string key = clsConstantsEnums.MKTWatch_SecKey_Combi_Map[ExchSecurityID];
                if (MKTWatch_BPS_Map.ContainsKey(key))
                {
                    List<string> re = MKTWatch_BPS_Map[key];
                    // Only the first matching tag is removed. A tag that is not in the list leaves
                    // the list as it was.
                    re.Remove(rowNumber);
                    // An emptied list is dropped together with its key, so the map only holds
                    // securities that still have at least one row.
                    if (re.Count == 0)
                    {
                        MKTWatch_BPS_Map.Remove(key);
                    }
                    else
                    {
                        MKTWatch_BPS_Map[key] = re;
                    }
                }
            }
            catch (Exception exp)
            {
                // Errors are logged and not rethrown, so DeleteDetails carries on with its cleanup
                // even if this step fails.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BACK_OFFICE_TRACE, "MWControl",
                                                          "RemoveFromBPSCollection", exp, string.Empty,
                                                          clsConstantsEnums.EnumCriticality.Highest,
                                                          clsConstantsEnums.EnumRespOutputColor.ERROR_RED,
                                                          string.Empty,
                                                          clsConstantsEnums.EnumRequestType.Response);
            }
        }

        /// <summary>
        /// Writes a security into the row index returned by GetNonEmptyRows, not into the active
        /// row. Unlike AddDetails, it inserts no row and makes no BPS or M2M dictionary entry.
        /// </summary>
        public void AddDetailsForUnderlyingSecurities(string ExchID, string ExchSecurityID, string SecurityName, string Strikeprice, string ExpDate, string OptionType, string InstrumentType, string MktType)
        {
            try
            {
                int rownum = 0;
                // The monitor is released by hand both at the end of the try block and in the
                // catch block. Any new early return must release it as well.
                Monitor.Enter(mwThread);
                // The postfix increment takes the old value as the tag. For example, counter 7
                // gives the tag "7" and leaves counter at 8, so tags do not repeat while the
                // counter only grows.
                string rowNumber = (counter++).ToString();
                // Worked example: ExchID "X1", security "500" and market "NL" give the token
                // "X1500NL". An F or C segment turns it into "X1500NL;F".
                string token = ExchID + ExchSecurityID + MktType;
                int decimalPrecision = clsBALCommon.gobjclsVariable.DecimalPrecision;
                rownum = GetNonEmptyRows();
                if (exchangeColorMap.ContainsKey(ExchID))
                {
                    fpMainSheet.Rows[rownum].ForeColor = exchangeColorMap[ExchID];
                }
                // The Tag links this sheet row to its entries in token2tagMap and
                // rowLastRefreshTime. A non-null Tag is also what marks a row as occupied.
                fpMainSheet.Rows[rownum].Tag = rowNumber;
                // Each new tag starts with a refresh time of -1. The key is the tag string, so a
                // repeated tag would make Add throw.
                rowLastRefreshTime.Add(rowNumber, -1);
                // Rows in F and C segments get a separate token from other rows that share the
                // same exchange, security and market type.
                if (clsBALCommon.gobjclsVariable.GetSegment[InstrumentType] == "F" || clsBALCommon.gobjclsVariable.GetSegment[InstrumentType] == "C")
                {
                    token += ";F";
                }
                // The first row for a token creates its list. Later rows for the same token are
                // appended, so one token can lead to several rows.
                if (!token2tagMap.ContainsKey(token))
                {
                    token2tagMap.Add(token, new List<string>());
                    token2tagMap[token].Add(rowNumber);
                }
                else
                {
                    List<string> temp = new List<string>();
                    temp = token2tagMap[token];
                    temp.Add(rowNumber);
                    token2tagMap[token] = temp;
                }

                // F and C segment rows use the RTF cell types. All other segments use double cells
                // with the configured decimal precision.
                if (clsBALCommon.gobjclsVariable.GetSegment[InstrumentType] == "F" || clsBALCommon.gobjclsVariable.GetSegment[InstrumentType] == "C")
                {
                    InitializeRTFCellTypesForUnderlyingSec(rownum);
                }
                else
                {
                    InitializeDoubleCellTypesForUnderlyingSec(decimalPrecision, rownum);
                }

                // These cells are written through Value, not Text as in AddDetails.
                fpMainSheet.Cells[rownum, fpMainSheet.Columns[HeaderTags.EXCHANGE_ID.ToString()].Index].Value = ExchID;
                fpMainSheet.Cells[rownum, fpMainSheet.Columns[HeaderTags.SECURITY_NAME.ToString()].Index].Value = SecurityName;
                fpMainSheet.Cells[rownum, fpMainSheet.Columns[HeaderTags.INSTRUMENT_TYPE.ToString()].Index].Value = InstrumentType;
                fpMainSheet.Cells[rownum, fpMainSheet.Columns[HeaderTags.SECURITY_ID.ToString()].Index].Value = ExchSecurityID;
                fpMainSheet.Cells[rownum, fpMainSheet.Columns[HeaderTags.EXP_DATE.ToString()].Index].Value = ExpDate;
                fpMainSheet.Cells[rownum, fpMainSheet.Columns[HeaderTags.OPTION_TYPE.ToString()].Index].Value = OptionType;
                fpMainSheet.Cells[rownum, fpMainSheet.Columns[HeaderTags.STRIKE_PRICE.ToString()].Index].Value = Strikeprice;
                fpMainSheet.Cells[rownum, fpMainSheet.Columns[HeaderTags.MARKET_TYPE.ToString()].Index].Value = MktType;
                Monitor.Exit(mwThread);
            }
            catch (Exception Exp)
            {
                // Releases the monitor only if this thread still holds it, because the exception
                // may have come before Monitor.Enter or after Monitor.Exit.
                if (Monitor.IsEntered(mwThread)) Monitor.Exit(mwThread);
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BACK_OFFICE_TRACE, "MWControl",
                                                           "AddDetailsForUnderlyingSecurities", Exp, "",
                                                           clsConstantsEnums.EnumCriticality.Medium,
                                                           clsConstantsEnums.EnumRespOutputColor.ERROR_RED, "",
                                                           clsConstantsEnums.EnumRequestType.Response);
            }
        }

        /// <summary>
        /// Turns the sort indicators and auto sort of all columns on or off
        /// </summary>
        public void ApplyMWFilterSettings(bool checkedFlag)
        {
            try
            {
                if (this != null)
                {
                    // The column count is read once, before both loops run over every column.
                    int ColCount = fpMainSheet.ColumnCount;
                    if (checkedFlag)
                    {
                        // Switching on also sets EnableAutoSort and starts every column with a
                        // descending indicator.
                        EnableAutoSort = true;
                        for (int i = 0; i < ColCount; i++)
                        {
                            Column objCol = fpMainSheet.Columns[i];
                            objCol.SortIndicator = FarPoint.Win.Spread.Model.SortIndicator.Descending;
                            objCol.ShowSortIndicator = true;
                            objCol.AllowAutoSort = true;
                        }
                    }
                    else
                    {
                        // Switching off clears the indicator, hides it and blocks auto sort on
                        // every column.
                        for (int ColI = 0; ColI <= ColCount - 1; ColI++)
                        {
                            Column objCol = fpMainSheet.Columns[ColI];
                            objCol.SortIndicator = FarPoint.Win.Spread.Model.SortIndicator.None;
                            objCol.ShowSortIndicator = false;
                            objCol.AllowAutoSort = false;
                        }
                    }
                }
            }
            catch (Exception Exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BACK_OFFICE_TRACE, "MWControl",
                                                           "ApplyMWFilterSettings", Exp, string.Empty,
                                                           clsConstantsEnums.EnumCriticality.Highest,
                                                           clsConstantsEnums.EnumRespOutputColor.ERROR_RED,
                                                           string.Empty,
                                                           clsConstantsEnums.EnumRequestType.Response);
            }
        }

        /// <summary>
        /// Puts a security into the active row of the sheet and registers the row's tag and keys.
        /// DeleteDetails later reverses this by reading the same cells back.
        /// </summary>
        public void AddDetails(string ExchID, string ExchSecurityID, string SecurityName, string Strikeprice, string ExpDate, string OptionType, string InstrumentType, string MktType)
        {
            try
            {
                string streamerToken = string.Empty;
                // Both the mwThread monitor and lock(this) are held. The methods called inside
                // take the same locks again, which works because Monitor locks can be re-entered
                // by the thread that holds them. The lock is released before Monitor.Exit.
                Monitor.Enter(mwThread);
                lock (this)
                {
                    // If the active row already holds a security, a blank row is inserted at the
                    // active index, so the existing row is kept and not overwritten.
                    if (fpMainSheet.ActiveRow.Tag != null)
                    {
                        AddRowForNorbeno();
                    }
                    else
                    {
                        // With the active row untagged, DeleteDetails stops at its own Tag check,
                        // so this branch mainly relies on AddNewBlankRow.
                        DeleteDetails();
                        AddNewBlankRow();
                    }
                    // A fresh tag is issued for every add, even when the same security is already
                    // on the sheet, so one token can map to several row tags.
                    string rowNumber = (counter++).ToString();
                    string token = ExchID + ExchSecurityID + MktType;

                    int decimalPrecision = clsBALCommon.gobjclsVariable.DecimalPrecision;

                    if (exchangeColorMap.ContainsKey(ExchID))
                    {
                        fpMainSheet.ActiveRow.ForeColor = exchangeColorMap[ExchID];
                    }
                    // The tag is set before any map entry is made, so DeleteDetails can find the
                    // tag if it is called on this row later.
                    fpMainSheet.ActiveRow.Tag = rowNumber;
                    rowLastRefreshTime.Add(rowNumber, -1);
                    // The ";F" suffix must match the check in DeleteDetails, which tests "C" or
                    // "F" in the opposite order but gives the same result.
                    if (clsBALCommon.gobjclsVariable.GetSegment[InstrumentType] == "F" || clsBALCommon.gobjclsVariable.GetSegment[InstrumentType] == "C")
                    {
                        token += ";F";
                    }

                    if (!token2tagMap.ContainsKey(token))
                    {
                        token2tagMap.Add(token, new List<string>());
                        token2tagMap[token].Add(rowNumber);
                    }
                    else
                    {
                        List<string> temp = new List<string>();
                        temp = token2tagMap[token];
                        temp.Add(rowNumber);
                        token2tagMap[token] = temp;
                    }
                    // Only NSE rows with market type "NL" whose instrument is equity or bullion go
                    // into the BPS collection. RemoveFromBPSCollection skips securities that were
                    // never added.
                    if (ExchID == clsConstantsEnums.EXCHANGE_NSE && MktType == "NL")
                    {
                        if (InstrumentType == clsConstantsEnums.ms_INS_EQUITY || clsBALCommon.gobjclsFunction.CheckRequiredInstrument(InstrumentType.Trim(), clsConstantsEnums.Instruments.BULLION))
                        {
                            AddToBPSCollection(rowNumber, ExchID, InstrumentType, MktType, SecurityName, ExchSecurityID);
                        }
                    }

                    // The cell-type setup is skipped when the instrument has no segment entry. The
                    // segment lookups further down do not check this.
                    if (clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(InstrumentType))
                    {
                        if (clsBALCommon.gobjclsVariable.GetSegment[InstrumentType] == "F" || clsBALCommon.gobjclsVariable.GetSegment[InstrumentType] == "C")
                        {
                            InitializeRTFCellTypes();
                        }
                        else
                        {
                            InitializeDoubleCellTypes(decimalPrecision);
                        }
                    }

                    // The streamer token is the security name for segment "E" and the exchange
                    // security ID otherwise. For example, ExchID "X1", segment "E" and name "ABC"
                    // give the M2M key "X1EABC".
                    if (clsBALCommon.gobjclsVariable.GetSegment[InstrumentType] == "E")
                    {
                        streamerToken = SecurityName;
                    }
                    else
                    {
                        streamerToken = ExchSecurityID;
                    }

                    // Only the first row for a key is recorded. Its value is the sheet index at
                    // the moment of the add, so a second row with the same key does not replace
                    // it.
                    if (!clsVariables.dictM2MValuesMktWatch.ContainsKey(ExchID + clsBALCommon.gobjclsVariable.GetSegment[InstrumentType] + streamerToken))
                    {
                        clsVariables.dictM2MValuesMktWatch.Add(ExchID + clsBALCommon.gobjclsVariable.GetSegment[InstrumentType] + streamerToken, fpMainSheet.ActiveRowIndex);
                    }

                    // DeleteDetails reads the exchange, market type, security ID, instrument and
                    // security name columns back to rebuild its keys. Any change to these columns
                    // must be matched there.
                    fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.EXCHANGE_ID.ToString()].Index].Text = ExchID;
                    fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.SECURITY_NAME.ToString()].Index].Text = SecurityName;
                    fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.INSTRUMENT_TYPE.ToString()].Index].Value = InstrumentType;
                    fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.SECURITY_ID.ToString()].Index].Value = ExchSecurityID;
                    fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.EXP_DATE.ToString()].Index].Text = ExpDate;
                    fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.OPTION_TYPE.ToString()].Index].Text = OptionType;
                    fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.STRIKE_PRICE.ToString()].Index].Text = Strikeprice;
                    fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.MARKET_TYPE.ToString()].Index].Text = MktType;
                }
                Monitor.Exit(mwThread);
            }
            catch (Exception Exp)
            {
                // Releases one level of the monitor if it is still held, then logs the error.
                if (Monitor.IsEntered(mwThread)) Monitor.Exit(mwThread);
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BACK_OFFICE_TRACE, "MWControl",
                                                           "AddDetails", Exp, "",
                                                           clsConstantsEnums.EnumCriticality.Medium,
                                                           clsConstantsEnums.EnumRespOutputColor.ERROR_RED, "",
                                                           clsConstantsEnums.EnumRequestType.Response);
            }
        }

        /// <summary>
        /// Inserts a new row at the active row when the active row is already in use
        /// </summary>
        public void AddRowForNorbeno()
        {
            // Rows are only inserted when the active row is occupied. An untagged active row is
            // reused by the caller instead.
            try
            {
                if (fpMainSheet.ActiveRow.Tag == null)
                {
                    return;
                }
                lock (this)
                {
                    // Layout is suspended while the row is inserted at the active index, which
                    // pushes the occupied row down. AddDetails then writes into
                    // fpMainSheet.ActiveRow and relies on it being the blank row that was
                    // inserted.
                    fpMainSpread.SuspendLayout();
                    fpMainSheet.Rows.Add(fpMainSheet.ActiveRowIndex, 1);
                    fpMainSpread.ResumeLayout();
                }
            }
            catch (Exception Exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BACK_OFFICE_TRACE, "MWControl",
                                                           "AddRowForNorbeno", Exp, string.Empty,
                                                           clsConstantsEnums.EnumCriticality.Highest,
                                                           clsConstantsEnums.EnumRespOutputColor.ERROR_RED,
                                                           string.Empty,
                                                           clsConstantsEnums.EnumRequestType.Response);
            }
        }

        /// <summary>
        /// Clears the active row: it removes the row's tag from every map, unsubscribes its
        /// security from the streamer when this was its last registration, and blanks every cell.
        /// It runs under mwThread and can be called from AddDetails while that lock is already
        /// held.
        /// </summary>
        public void DeleteDetails()
        {
            string streamerSegment = string.Empty;
            byte[] unSubscribeBytes = null;
            // A new streamer helper is created on every call, before the locks and checks run.
            mobjStreamerBCast = new clsStreamerBCast();
            string marketWatchName = string.Empty;
            string tokenName = string.Empty;
            try
            {
                Monitor.Enter(mwThread);
                // An untagged row has no map entries, so the method releases the monitor and
                // returns without changing anything.
                if (fpMainSheet.ActiveRow.Tag == null)
                {
                    Monitor.Exit(mwThread);
                    return;
                }

                // The keys are rebuilt from the row's cell values in the same order AddDetails
                // used: exchange + security ID + market type.
                string exchId = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.EXCHANGE_ID.ToString()].Index].Value.ToString();
                string mType = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.MARKET_TYPE.ToString()].Index].Value.ToString();
                string secID = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.SECURITY_ID.ToString()].Index].Value.ToString();
                string token = exchId + secID + mType;
                string instrument = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.INSTRUMENT_TYPE.ToString()].Index].Value.ToString();
                // The BPS entry is removed using the row's tag, which is still set at this point.
                RemoveFromBPSCollection(secID, instrument, fpMainSheet.ActiveRow.Tag.ToString());
                // This mirrors the streamer-token choice in AddDetails: the security name for
                // segment "E", the security ID otherwise. It must match exactly, or the M2M key
                // will not be found.
                if (clsBALCommon.gobjclsVariable.GetSegment[instrument] == "E")
                {
                    tokenName = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.SECURITY_NAME.ToString()].Index].Value.ToString();
                }
                else
                {
                    tokenName = secID;
                }

                if (clsVariables.dictM2MValuesMktWatch.ContainsKey(exchId + clsBALCommon.gobjclsVariable.GetSegment[instrument] + tokenName))
                {
                    clsVariables.dictM2MValuesMktWatch.Remove(exchId + clsBALCommon.gobjclsVariable.GetSegment[instrument] + tokenName);
                }

                // The streamer is only contacted when the broadcast mode is B or S. In any other
                // mode the local maps are still cleaned up below.
                if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.B || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.S)
                {
                    streamerSegment = clsBALCommon.gobjclsVariable.GetSegment[instrument];
                    // If no handler is attached, the name stays empty and the regular
                    // (non-contracts) branch is taken.
                    if (RaiseEventMktWatchName != null)
                    {
                        marketWatchName = RaiseEventMktWatchName();
                    }
                    // Regular market watches unsubscribe directly. Windows whose names contain
                    // "-Contracts" or "-SpreadContracts" take the spacebar path below.
                    if (!marketWatchName.Contains("-Contracts") && !marketWatchName.ToString().Contains("-SpreadContracts"))
                    {
                        // The unsubscribe request ("U") is built and sent only when
                        // RemoveTokenFromStreamerColl returns 0.
                        if (mobjStreamerBCast.RemoveTokenFromStreamerColl(exchId, streamerSegment, secID) == 0)
                        {
                            // Market type "SS" uses the spread unsubscribe request. All other
                            // market types use the regular one.
                            if (mType == "SS")
                            {
                                unSubscribeBytes = mobjStreamerBCast.StreamerSPREADRegUnRegRequest(exchId, streamerSegment, secID, "U");
                                if (RaiseEventSendBytestoStreamer != null)
                                {
                                    RaiseEventSendBytestoStreamer(unSubscribeBytes);
                                }
                            }
                            else
                            {
                                unSubscribeBytes = mobjStreamerBCast.StreamerRegUnRegRequest(exchId, streamerSegment, secID, "U");
                                if (RaiseEventSendBytestoStreamer != null)
                                {
                                    RaiseEventSendBytestoStreamer(unSubscribeBytes);
                                }
                            }
                        }
                    }
                    else
                    {
                        // For contract windows, the security is only removed from the spacebar and
                        // streamer collections when RemoveFromSpacebarCollforContracts returns
                        // true. After that, the same 0 check and "SS" choice decide whether an
                        // unsubscribe is sent.
                        if (mobjStreamerBCast.RemoveFromSpacebarCollforContracts(exchId, streamerSegment, secID))
                        {
                            mobjStreamerBCast.RemoveTokenFromSpacebarColl(exchId, streamerSegment, secID);
                            if (mobjStreamerBCast.RemoveTokenFromStreamerColl(exchId, streamerSegment, secID) == 0)
                            {
                                if (mType == "SS")
                                {
                                    unSubscribeBytes = mobjStreamerBCast.StreamerSPREADRegUnRegRequest(exchId, streamerSegment, secID, "U");
                                    if (RaiseEventSendBytestoStreamer != null)
                                    {
                                        RaiseEventSendBytestoStreamer(unSubscribeBytes);
                                    }
                                }
                                else
                                {
                                    unSubscribeBytes = mobjStreamerBCast.StreamerRegUnRegRequest(exchId, streamerSegment, secID, "U");
                                    if (RaiseEventSendBytestoStreamer != null)
                                    {
                                        RaiseEventSendBytestoStreamer(unSubscribeBytes);
                                    }
                                }
                            }
                        }
                    }
                }
                // The ";F" suffix is added again so the token matches the key AddDetails used for
                // F and C segments.
                if (clsBALCommon.gobjclsVariable.GetSegment[instrument] == "C" || clsBALCommon.gobjclsVariable.GetSegment[instrument] == "F")
                {
                    token += ";F";
                }
                // The tag is removed from the token's list. The list's key is dropped once it is
                // empty, the same rule used for MKTWatch_BPS_Map.
                List<string> tempz = token2tagMap[token];
                tempz.Remove(fpMainSheet.ActiveRow.Tag.ToString());
                if (tempz.Count == 0)
                {
                    token2tagMap.Remove(token);
                }
                else
                {
                    token2tagMap[token] = tempz;
                }
                // All map cleanup uses the Tag, so it has to happen before the Tag is set to null
                // on the next line.
                rowLastRefreshTime.Remove(fpMainSheet.ActiveRow.Tag.ToString());
                // Setting the Tag to null marks the row as free, so a later AddDetails will reuse
                // it instead of inserting a new row.
                fpMainSheet.ActiveRow.Tag = null;
                // The background of the security-name cell is captured first and then applied to
                // every cell, so any per-cell colouring in the row is replaced by that one colour.
                Color back = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[HeaderTags.SECURITY_NAME.ToString()].Index].BackColor;
                foreach (Column col in fpMainSheet.Columns)
                {
                    fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, col.Index].Text = string.Empty;
                    fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, col.Index].BackColor = back;
                    // Each cell has its text emptied and its value reset, so no value left in a
                    // cell can be mistaken for an active security.
                    fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, col.Index].ResetValue();
                }
                Monitor.Exit(mwThread);
            }
            catch (Exception Exp)
            {
                // Releases one level of the monitor. When called from AddDetails, the outer hold
                // stays with AddDetails, which releases it itself.
                if (Monitor.IsEntered(mwThread)) Monitor.Exit(mwThread);
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BACK_OFFICE_TRACE, "MWControl",
                                                           "DeleteDetails", Exp, string.Empty,
                                                           clsConstantsEnums.EnumCriticality.Highest,
                                                           clsConstantsEnums.EnumRespOutputColor.ERROR_RED,
                                                           string.Empty,
                                                           clsConstantsEnums.EnumRequestType.Response);
            }
        }


        /// <summary>
        /// Columns are looked up by the enum member's name, the same key the row methods use to
        /// find cell positions. A name that does not match fails and is logged.
        /// </summary>
        public void SetColumnVisible(HeaderTags Header, bool IsVisible)
        {
            try
            {
                lock (this)
                {
                    fpMainSheet.Columns[Header.ToString()].Visible = IsVisible;
                }
            }
            catch (Exception Exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BACK_OFFICE_TRACE, "MWControl",
                                                           "SetColumnVisible", Exp, string.Empty,
                                                           clsConstantsEnums.EnumCriticality.Highest,
                                                           clsConstantsEnums.EnumRespOutputColor.ERROR_RED,
                                                           string.Empty,
                                                           clsConstantsEnums.EnumRequestType.Response);
            }
        }

        /// <summary>
        /// Sets one cell type for the whole column. Cell types set per row by AddDetails and
        /// AddDetailsForUnderlyingSecurities apply only to their own rows.
        /// </summary>
        public void SetColumnType(HeaderTags Header, BaseCellType celltype)
        {
            try
            {
                lock (this)
                {
                    fpMainSheet.Columns[Header.ToString()].CellType = celltype;
                }
            }
            catch (Exception Exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BACK_OFFICE_TRACE, "MWControl",
                                                           "SetColumnType", Exp, string.Empty,
                                                           clsConstantsEnums.EnumCriticality.Highest,
                                                           clsConstantsEnums.EnumRespOutputColor.ERROR_RED,
                                                           string.Empty,
                                                           clsConstantsEnums.EnumRequestType.Response);
            }
        }

        /// <summary>
        /// Takes the same lock(this) as AddDetails and AddRowForNorbeno, so the change cannot
        /// happen while those methods hold it.
        /// </summary>
        public void SetColumnAlignment(HeaderTags Header, FarPoint.Win.Spread.CellHorizontalAlignment alignmet)
        {
            try
            {
                lock (this)
                {
                    fpMainSheet.Columns[Header.ToString()].HorizontalAlignment = alignmet;
                }
            }
            catch (Exception Exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BACK_OFFICE_TRACE, "MWControl",
                                                           "SetColumnAlignment", Exp, string.Empty,
                                                           clsConstantsEnums.EnumCriticality.Highest,
                                                           clsConstantsEnums.EnumRespOutputColor.ERROR_RED,
                                                           string.Empty,
                                                           clsConstantsEnums.EnumRequestType.Response);
            }
        }

        /// <summary>
        /// Unlike the setters, there is no try/catch here, so a failed column lookup reaches the
        /// caller instead of being logged.
        /// </summary>
        public bool IsColumnVisible(HeaderTags Header)
        {
            lock (this)
            {
                return fpMainSheet.Columns[Header.ToString()].Visible;
            }
        }

        /// <summary>
        /// Changes only the header text shown to the user. The column is still looked up by the
        /// enum name, so a new caption does not affect lookups.
        /// </summary>
        public void SetColumnHeaderCaption(HeaderTags Header, string Caption)
        {
            try
            {
                lock (this)
                {
                    fpMainSheet.Columns[Header.ToString()].Label = Caption;
                }
            }
            catch (Exception Exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BACK_OFFICE_TRACE, "MWControl",
                                                           "SetColumnHeaderCaption", Exp, string.Empty,
                                                           clsConstantsEnums.EnumCriticality.Highest,
                                                           clsConstantsEnums.EnumRespOutputColor.ERROR_RED,
                                                           string.Empty,
                                                           clsConstantsEnums.EnumRequestType.Response);
            }
        }

        /// <summary>
        /// The width is passed straight to the column with no range check. Errors from the
        /// spreadsheet are logged and not rethrown.
        /// </summary>
        public void SetColumnWidth(HeaderTags Header, float Width)
        {
            try
            {
                lock (this)
                {
                    fpMainSheet.Columns[Header.ToString()].Width = Width;
                }
            }
            catch (Exception Exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BACK_OFFICE_TRACE, "MWControl",
                                                           "SetColumnWidth", Exp, string.Empty,
                                                           clsConstantsEnums.EnumCriticality.Highest,
                                                           clsConstantsEnums.EnumRespOutputColor.ERROR_RED,
                                                           string.Empty,
                                                           clsConstantsEnums.EnumRequestType.Response);
            }
        }
    }
}
