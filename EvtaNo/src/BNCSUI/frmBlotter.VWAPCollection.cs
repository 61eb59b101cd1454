/*
 * Keeps per-order-instruction VWAP inputs in eight dictionaries keyed by OI number: NSE and BSE,
 * each with a base volume, a base price, an incremental volume and an incremental price. The two
 * AddtoVwapCollection overloads write entries under the blotterThread lock, and GetVwapData reads
 * them back. RemoveVwapCollection drops an OI from all eight and can copy the row's displayed VWAP
 * values to ORDER_INSTRUCTION. SetData_T applies an order-instruction update to its grid row on
 * the GUI thread. When the new status ends VWAP tracking, SetData_T calls SetVWAPEndTime and
 * RemoveVwapCollection, so the dictionaries are cleared while the same lock is held.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using RaldeVia.MiraVex;
using RKLib.ExportData;
using TormeDex;
using System.Data.OleDb;
using FarPoint.Win.Spread;
namespace EvtaNo.BNCSUI
{    
    /// <summary>
    /// Blotter form to track:
    /// 
    ///     - Order Instructions.
    ///     
    /// </summary>
    public partial class frmBlotter : Form
    {
        #region VWAP Calculation

        /// <summary>
        /// Add oi to vwap calculation collection.
        /// </summary>
        /// <param name="oiNumber">double: oi number</param>
        /// <param name="exchange">string: exchnage</param>
        /// <param name="price">double: price to add volume update</param>
        /// <param name="volume">double: volume to add volume update</param>
        private void AddtoVwapCollection(double oiNumber, string exchange, double price, double volume)
        {
            try
            {
                // The four-argument overload takes the same monitor as the VWAPStructure overload
                // and SetData_T, so writes to the shared dictionaries do not interleave with a
                // blotter row update.
                System.Threading.Monitor.Enter(blotterThread);
                string vwapinput = string.Empty;
                // Builds the input text only to log it through the algo logger; it plays no part
                // in what is stored.
                vwapinput = " OI no : " + oiNumber.ToString() + " Exchange : " + exchange + " Price : " + price.ToString() + " Volume : " + volume.ToString();
                clsBALCommon.gobjclsFunction.LogAlgoInformation(clsConstantsEnums.EnumAlgoType.AlgoAdapter, clsConstantsEnums.EnumAlgoMessageType.Information, "AddtoVwapCollection : " + vwapinput);
                // Add to nse base volume collection
                if (exchange == "NSE")
                {
                    // Any exchange string other than "NSE", including "BSE", an empty string or
                    // null, falls through to the BSE dictionaries below. A first entry for an OI
                    // stores the volume as given, or -1 when it is zero.
                    if (!_vwap_NSE_BASE_VOL.ContainsKey(oiNumber))
                    {
                        // A zero volume on first insert is stored as -1. GetVwapData hands that
                        // value back as is, so readers see -1 rather than 0 for an OI that arrived
                        // with no volume.
                        if (volume != 0)
                        {
                            _vwap_NSE_BASE_VOL.Add(oiNumber, volume);
                        }
                        else
                        {
                            // adding error occured marking
                            _vwap_NSE_BASE_VOL.Add(oiNumber, -1);
                        }
                    }
                    else
                    {
                        // For an OI that is already present, the value is overwritten directly, so
                        // a zero volume is stored as 0 here and not as -1.
                        _vwap_NSE_BASE_VOL[oiNumber] = volume;
                    }


                    // Add to nse base price collection
                    if (!_vwap_NSE_BASE_ATP.ContainsKey(oiNumber))
                    {
                        // The price follows the same rule as the volume: -1 when the first insert
                        // carries a zero price, and the raw value on every later update.
                        if (price != 0)
                        {
                            _vwap_NSE_BASE_ATP.Add(oiNumber, price);
                        }
                        else
                        {
                            // adding error occured marking
                            _vwap_NSE_BASE_ATP.Add(oiNumber, -1);
                        }
                    }
                    else
                    {
                        _vwap_NSE_BASE_ATP[oiNumber] = price;
                    }
                }
                else
                {
                    // Add to bse base volume collection
                    if (!_vwap_BSE_BASE_VOL.ContainsKey(oiNumber))
                    {
                        // Mirrors the NSE handling for the BSE volume: -1 on a zero first insert,
                        // and a plain overwrite once the key exists.
                        if (volume != 0)
                        {
                            _vwap_BSE_BASE_VOL.Add(oiNumber, volume);
                        }
                        else
                        {
                            // adding error occured marking
                            _vwap_BSE_BASE_VOL.Add(oiNumber, -1);
                        }
                    }
                    else
                    {
                        _vwap_BSE_BASE_VOL[oiNumber] = volume;
                    }


                    // Add to bse base price collection
                    if (!_vwap_BSE_BASE_ATP.ContainsKey(oiNumber))
                    {
                        // BSE price: -1 on a zero first insert, and a plain overwrite once the key
                        // exists.
                        if (price != 0)
                        {
                            _vwap_BSE_BASE_ATP.Add(oiNumber, price);
                        }
                        else
                        {
                            // adding error occured marking
                            _vwap_BSE_BASE_ATP.Add(oiNumber, -1);
                        }
                    }
                    else
                    {
                        _vwap_BSE_BASE_ATP[oiNumber] = price;
                    }
                }
                // Releases the monitor taken at the start of the method on the normal path.
                System.Threading.Monitor.Exit(blotterThread);

            }
            catch(Exception ex)
            {
                // Errors are logged to the trade application log and not rethrown, so the caller
                // gets no signal from this void overload.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TradeApplication,
                        "AddtoVwapCollection", this.Name + "AddtoVwapCollection",
                        ex, string.Empty,  clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Red,
                        string.Empty,clsConstantsEnums.EnumRequestType.DataManagerRequest);
            }
        }


        /// <summary>
        /// Add oi to vwap calculation collection.
        /// </summary>
        /// <param name="vwap">VWAPStructure: oi number, exchange, price, volume and incremental price and volume</param>
        /// <returns>bool: true when added</returns>
        private bool AddtoVwapCollection(VWAPStructure vwap)
        {
            // Starts as false and becomes true only once the body has run without an exception,
            // whether or not anything was stored.
            bool _retVal = false;
            try
            {

                // Shares the blotterThread monitor with the four-argument overload and SetData_T.
                System.Threading.Monitor.Enter(blotterThread);
                string vwapinput = string.Empty;
                vwapinput = " OI no : " + vwap.intOInumber.ToString() + " Exchange : " + vwap.exchange + " Price : " + vwap.price.ToString() + " Volume : " + vwap.volume.ToString() + " Inc. Price : " + vwap.incrementalPrice.ToString() + " Inc. Volume : " + vwap.incrementalVolume.ToString();
                // The log line carries the incremental price and volume as well as the base pair,
                // so an update that was filtered out can still be traced.
                clsBALCommon.gobjclsFunction.LogAlgoInformation(clsConstantsEnums.EnumAlgoType.AlgoAdapter, clsConstantsEnums.EnumAlgoMessageType.Information, "AddtoVwapCollection(VWAPStructure vwap): " + vwapinput);
                // Only consistent pairs are stored: both zero, or both positive. For example,
                // price 100 with volume 0, or any negative value, skips every dictionary but the
                // method still returns true. Because the pair is consistent, a zero volume here
                // always means a zero price too, so both base entries get the -1 marker together.
                if ((vwap.price == 0 && vwap.volume == 0) || (vwap.price > 0 && vwap.volume > 0))
                {
                    // Add to nse base volume collection
                    if (vwap.exchange == "NSE")
                    {
                        // Unlike the four-argument overload, an existing key is removed and
                        // re-added, and the zero-to-minus-one rule applies to both paths.
                        if (!_vwap_NSE_BASE_VOL.ContainsKey(vwap.intOInumber))
                        {
                            if (vwap.volume != 0)
                            {
                                _vwap_NSE_BASE_VOL.Add(vwap.intOInumber, vwap.volume);
                            }
                            else
                            {
                                // adding error occured marking
                                _vwap_NSE_BASE_VOL.Add(vwap.intOInumber, -1);
                            }
                        }
                        else
                        {
                            // Removing before adding avoids the duplicate-key exception that
                            // Dictionary.Add throws. The net effect is a replace that still
                            // applies the -1 marker for a zero volume.
                            _vwap_NSE_BASE_VOL.Remove(vwap.intOInumber);
                            if (vwap.volume != 0)
                            {
                                _vwap_NSE_BASE_VOL.Add(vwap.intOInumber, vwap.volume);
                            }
                            else
                            {
                                // adding error occured marking
                                _vwap_NSE_BASE_VOL.Add(vwap.intOInumber, -1);
                            }
                        }


                        // Add to nse base price collection
                        if (!_vwap_NSE_BASE_ATP.ContainsKey(vwap.intOInumber))
                        {
                            // NSE base price follows the same rule: -1 when zero, otherwise the
                            // given price, on both first insert and replace.
                            if (vwap.price != 0)
                            {
                                _vwap_NSE_BASE_ATP.Add(vwap.intOInumber, vwap.price);
                            }
                            else
                            {
                                // adding error occured marking
                                _vwap_NSE_BASE_ATP.Add(vwap.intOInumber, -1);
                            }
                        }
                        else
                        {
                            _vwap_NSE_BASE_ATP.Remove(vwap.intOInumber);
                            if (vwap.price != 0)
                            {
                                _vwap_NSE_BASE_ATP.Add(vwap.intOInumber, vwap.price);
                            }
                            else
                            {
                                // adding error occured marking
                                _vwap_NSE_BASE_ATP.Add(vwap.intOInumber, -1);
                            }
                        }


                        #region incremental stat

                        // Add to nse incremental volume collection
                        if (vwap.incrementalUpdate)
                        {
                            // Add to nse incremental volume collection
                            if (!_vwap_NSE_INCR_VOL.ContainsKey(vwap.intOInumber))
                            {
                                // Incremental values are written only when vwap.incrementalUpdate
                                // is set. A zero incremental volume adds nothing, so an absent key
                                // stands for zero and GetVwapData then returns 0.
                                if (vwap.incrementalVolume != 0)
                                {
                                    _vwap_NSE_INCR_VOL.Add(vwap.intOInumber, vwap.incrementalVolume);
                                }
                            }
                            else
                            {
                                // An existing incremental entry is always removed first. A zero in
                                // the new update therefore clears the previous value instead of
                                // keeping it.
                                _vwap_NSE_INCR_VOL.Remove(vwap.intOInumber);
                                if (vwap.incrementalVolume != 0)
                                {
                                    _vwap_NSE_INCR_VOL.Add(vwap.intOInumber, vwap.incrementalVolume);
                                }
                            }


                            // Add to nse incremental price collection
                            if (!_vwap_NSE_INCR_ATP.ContainsKey(vwap.intOInumber))
                            {
                                // Incremental price uses the same remove-then-add-if-non-zero rule
                                // as incremental volume, with no -1 marker.
                                if (vwap.incrementalPrice != 0)
                                {
                                    _vwap_NSE_INCR_ATP.Add(vwap.intOInumber, vwap.incrementalPrice);
                                }
                            }
                            else
                            {
                                _vwap_NSE_INCR_ATP.Remove(vwap.intOInumber);
                                if (vwap.incrementalPrice != 0)
                                {
                                    _vwap_NSE_INCR_ATP.Add(vwap.intOInumber, vwap.incrementalPrice);
                                }
                            }
                        }
                        #endregion
                    }
                    else if (vwap.exchange == "BSE")
                    {
                        // Add to bse base volume collection
                        if (!_vwap_BSE_BASE_VOL.ContainsKey(vwap.intOInumber))
                        {
                            // BSE is matched explicitly here. An exchange that is neither "NSE"
                            // nor "BSE" stores nothing in this overload, but it still returns
                            // true.
                            if (vwap.volume != 0)
                            {
                                _vwap_BSE_BASE_VOL.Add(vwap.intOInumber, vwap.volume);
                            }
                            else
                            {
                                // adding error occured marking
                                _vwap_BSE_BASE_VOL.Add(vwap.intOInumber, -1);
                            }
                        }
                        else
                        {
                            // Same remove-then-add replace as NSE, with -1 stored when the volume
                            // is zero.
                            _vwap_BSE_BASE_VOL.Remove(vwap.intOInumber);
                            if (vwap.volume != 0)
                            {
                                _vwap_BSE_BASE_VOL.Add(vwap.intOInumber, vwap.volume);
                            }
                            else
                            {
                                // adding error occured marking
                                _vwap_BSE_BASE_VOL.Add(vwap.intOInumber, -1);
                            }
                        }

                        // Add to bse base price collection
                        if (!_vwap_BSE_BASE_ATP.ContainsKey(vwap.intOInumber))
                        {
                            if (vwap.price != 0)
                            {
                                _vwap_BSE_BASE_ATP.Add(vwap.intOInumber, vwap.price);
                            }
                            else
                            {
                                // adding error occured marking
                                _vwap_BSE_BASE_ATP.Add(vwap.intOInumber, -1);
                            }
                        }
                        else
                        {
                            // BSE base price is replaced the same way, with -1 for a zero price.
                            _vwap_BSE_BASE_ATP.Remove(vwap.intOInumber);
                            if (vwap.price != 0)
                            {
                                _vwap_BSE_BASE_ATP.Add(vwap.intOInumber, vwap.price);
                            }
                            else
                            {
                                // adding error occured marking
                                _vwap_BSE_BASE_ATP.Add(vwap.intOInumber, -1);
                            }
                        }

                        #region incremental stat

                        // Add to bse incremental volume collection
                        if (vwap.incrementalUpdate)
                        {
                            // Add to bse incremental volume collection
                            if (!_vwap_BSE_INCR_VOL.ContainsKey(vwap.intOInumber))
                            {
                                // A BSE incremental volume is kept only when it is non-zero;
                                // otherwise the key is left absent.
                                if (vwap.incrementalVolume != 0)
                                {
                                    _vwap_BSE_INCR_VOL.Add(vwap.intOInumber, vwap.incrementalVolume);
                                }
                            }
                            else
                            {
                                // Clears any earlier BSE incremental volume before deciding
                                // whether to add the new one.
                                _vwap_BSE_INCR_VOL.Remove(vwap.intOInumber);
                                if (vwap.incrementalVolume != 0)
                                {
                                    _vwap_BSE_INCR_VOL.Add(vwap.intOInumber, vwap.incrementalVolume);
                                }
                            }


                            // Add to bse incremental price collection
                            if (!_vwap_BSE_INCR_ATP.ContainsKey(vwap.intOInumber))
                            {
                                if (vwap.incrementalPrice != 0)
                                {
                                    _vwap_BSE_INCR_ATP.Add(vwap.intOInumber, vwap.incrementalPrice);
                                }
                            }
                            else
                            {
                                // A zero incremental BSE price leaves the OI with no incremental
                                // price entry.
                                _vwap_BSE_INCR_ATP.Remove(vwap.intOInumber);
                                if (vwap.incrementalPrice != 0)
                                {
                                    _vwap_BSE_INCR_ATP.Add(vwap.intOInumber, vwap.incrementalPrice);
                                }
                            }

                        }
                        #endregion
                    }
                }
                System.Threading.Monitor.Exit(blotterThread);
                // Set after the monitor is released, so a false result means an exception was
                // raised and logged inside the try block.
                _retVal = true;

            }
            catch(Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TradeApplication,
                        "AddtoVwapCollection", this.Name + "AddtoVwapCollection",
                        ex, string.Empty,  clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Red,
                        string.Empty,clsConstantsEnums.EnumRequestType.DataManagerRequest);
            }
            // Callers get true for filtered-out or unknown-exchange input as well, so true does
            // not prove that a value was stored.
            return _retVal;
        }


        /// <summary>
        /// Remove OI for VWAP calculation.
        /// </summary>
        /// <param name="oiNumber">double: oi number</param>
        private void RemoveVwapCollection(double oiNumber, string exchange, bool isUpdateRequired)
        {
            // This method does not enter blotterThread itself. Its shown caller, SetData_T,
            // already holds that monitor when it calls here.
            try
            {
                #region deletion from the dictionary

                // The OI is removed from all eight dictionaries, NSE and BSE, whatever exchange is
                // passed. Each removal is guarded, so an OI that was never added is not an error.
                if (_vwap_NSE_BASE_VOL.ContainsKey(oiNumber))
                {
                    _vwap_NSE_BASE_VOL.Remove(oiNumber);
                }
                if (_vwap_NSE_BASE_ATP.ContainsKey(oiNumber))
                {
                    _vwap_NSE_BASE_ATP.Remove(oiNumber);
                }
                if (_vwap_NSE_INCR_VOL.ContainsKey(oiNumber))
                {
                    _vwap_NSE_INCR_VOL.Remove(oiNumber);
                }
                if (_vwap_NSE_INCR_ATP.ContainsKey(oiNumber))
                {
                    _vwap_NSE_INCR_ATP.Remove(oiNumber);
                }


                if (_vwap_BSE_BASE_VOL.ContainsKey(oiNumber))
                {
                    _vwap_BSE_BASE_VOL.Remove(oiNumber);
                }
                if (_vwap_BSE_BASE_ATP.ContainsKey(oiNumber))
                {
                    _vwap_BSE_BASE_ATP.Remove(oiNumber);
                }
                if (_vwap_BSE_INCR_VOL.ContainsKey(oiNumber))
                {
                    _vwap_BSE_INCR_VOL.Remove(oiNumber);
                }
                if (_vwap_BSE_INCR_ATP.ContainsKey(oiNumber))
                {
                    _vwap_BSE_INCR_ATP.Remove(oiNumber);
                }

                #region Search Grid by OI Number

                // The database write is optional. SetData_T passes true, so the final VWAP values
                // shown in the grid are saved when tracking ends.
                if(isUpdateRequired == true)
                {
                    // Nothing is written for an OI that has no grid row tag. The dictionary
                    // removals above still take effect.
                    if (tag2tagMap.ContainsKey(oiNumber))
                    {
                        string tag = tag2tagMap[oiNumber];
                        // The row's model index is mapped to its view index before reading, and
                        // the cell text is converted with ConvertToDouble. The values saved are
                        // therefore the ones currently shown in the grid, not values recomputed
                        // from the dictionaries.
                        double nseVwap = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[NseVwap].Index].Text);
                        double bseVwap = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[BseVwap].Index].Text);
                        double totVwap = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[AllVwap].Index].Text);
                        // Writes all three VWAP averages and the VWAP end time for this order
                        // instruction in one UPDATE statement.
                        string strsql = "Update ORDER_INSTRUCTION set OIB_dNseVWAvgPrice = " + nseVwap.ToString();
                        strsql = strsql + " , OIB_dBseVWAvgPrice = " + bseVwap.ToString();
                        strsql = strsql + " , OIB_dAllVWAvgPrice = " + totVwap.ToString();
                        // The end time uses the 12-hour "hh:mm:ss tt" format, the same format
                        // SetVWAPEndTime writes to the grid and the database.
                        strsql = strsql + " , OIB_VWAPET = '" + System.DateTime.Now.ToString("hh:mm:ss tt") + "'";
                        strsql = strsql + " where OIB_INT_ORDINSTRUCT_ID =" + oiNumber.ToString();
                        clsBALCommon.gobjclsFunction.ExecuteReader(strsql);
                    }
                }
                

                #endregion
               
                #endregion
            }
            catch(Exception ex)
            {
                // Any failure, whether in the removals or in the database update, is logged here.
                // The dictionaries may then have been cleared without the row being saved.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TradeApplication,
                        "RemoveFromVwapCollection", this.Name + "AddtoVwapCollection",
                        ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Red,
                        string.Empty,clsConstantsEnums.EnumRequestType.DataManagerRequest);
            }
        }

        /// <summary>
        /// Get vwap data using oi number.
        /// </summary>
        /// <param name="oiNumber">double: oi number</param>
        /// <param name="exchange">string: exchange - NSE/BSE</param>
        /// <param name="dataType">VwapDataType: price, volume, incremental volume or incremental price</param>
        /// <returns>double</returns>
        private double GetVwapData(double oiNumber, string exchange, VwapDataType dataType)
        {
            // 0 is the default answer for an unknown OI, an exchange other than "NSE" or "BSE", or
            // a data type not handled below.
            double _retVal = 0;
            try
            {
                // Reads are done without taking blotterThread, unlike the add methods.
                if (exchange == "NSE")
                {
                    if (dataType == VwapDataType.Price)
                    {
                        if (_vwap_NSE_BASE_ATP.ContainsKey(oiNumber))
                        {
                            // Base entries can hold the -1 marker written when the first price or
                            // volume was zero, so callers must treat -1 separately from a real
                            // price.
                            _retVal = _vwap_NSE_BASE_ATP[oiNumber];
                        }
                    }
                    else if (dataType == VwapDataType.Volume)
                    {
                        if (_vwap_NSE_BASE_VOL.ContainsKey(oiNumber))
                        {
                            _retVal = _vwap_NSE_BASE_VOL[oiNumber];
                        }
                    }
                    else if (dataType == VwapDataType.IncrVol)
                    {
                        // Incremental entries are never stored as zero, so a missing key here
                        // means no incremental volume and the method returns 0.
                        if (_vwap_NSE_INCR_VOL.ContainsKey(oiNumber))
                        {
                            _retVal = _vwap_NSE_INCR_VOL[oiNumber];
                        }
                    }
                    else if (dataType == VwapDataType.IncrPrice)
                    {
                        if (_vwap_NSE_INCR_ATP.ContainsKey(oiNumber))
                        {
                            _retVal = _vwap_NSE_INCR_ATP[oiNumber];
                        }
                    }
                }
                else if (exchange == "BSE")
                {
                    if (dataType == VwapDataType.Price)
                    {
                        // BSE lookups mirror the NSE branch, one dictionary for each VwapDataType
                        // value.
                        if (_vwap_BSE_BASE_ATP.ContainsKey(oiNumber))
                        {
                            _retVal = _vwap_BSE_BASE_ATP[oiNumber];
                        }
                    }
                    else if (dataType == VwapDataType.Volume)
                    {
                        if (_vwap_BSE_BASE_VOL.ContainsKey(oiNumber))
                        {
                            _retVal = _vwap_BSE_BASE_VOL[oiNumber];
                        }
                    }
                    else if (dataType == VwapDataType.IncrVol)
                    {
                        if (_vwap_BSE_INCR_VOL.ContainsKey(oiNumber))
                        {
                            _retVal = _vwap_BSE_INCR_VOL[oiNumber];
                        }
                    }
                    else if (dataType == VwapDataType.IncrPrice)
                    {
                        if (_vwap_BSE_INCR_ATP.ContainsKey(oiNumber))
                        {
                            _retVal = _vwap_BSE_INCR_ATP[oiNumber];
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TradeApplication,
                        "AddtoVwapCollection", this.Name + "GetVwapData",
                        ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Red,
                        string.Empty,clsConstantsEnums.EnumRequestType.DataManagerRequest);
            }

            // Returns the stored value, or 0 when nothing matched or an exception was logged.
            return _retVal;
        }


        #endregion


        /// <summary>
        /// Set Blotter form location
        /// </summary>
        private void SetPosition()
        {
            // Set position of blotter form
            this.Top = _top;            
            // Restores the form bounds from the saved _top, _left, _widht and _height fields, with
            // no clamping to the screen.
            this.Left = _left;
            this.Width = _widht;
            this.Height = _height;
        }

        /// <summary>
        /// Set values to blotter grid.
        /// </summary>
        /// <param name="blotterData">BlotterData_T structure type</param>
        private void SetData_T(BlotterData_T blotterData)
        {
            // Called from non-GUI threads as well, so the call is re-posted through Invoke with
            // the same BlotterData_T, and the rest of the method runs only on the GUI thread.
            if (this.InvokeRequired)
            {
                // Execute the same method, but this time on the GUI thread
                // Modifying the form's controls from a non-GUI thread 
                // raises cross-thread exceptions.
                this.Invoke(new OIFromOrders(SetData_T), new object[] { blotterData });
                // Invoke waits for the GUI-thread run to finish, and this return stops the calling
                // thread from also touching the grid.
                return;
            }

            string Status = string.Empty;
            string oldStatus;
            bool sliced = false;
            // The outer monitor covers the whole update, including the later SetStatusColor call.
            System.Threading.Monitor.Enter(blotterThread);
            try
            {
            // Find the record to update.
            double key = blotterData.OIB_ID;
            // Updates for an OI with no row tag in tag2tagMap are ignored.
            if (tag2tagMap.ContainsKey(key))
            {
                string tag = tag2tagMap[key];
                // Monitor is reentrant for the same thread, so this second Enter does not block.
                // It is paired with the Exit in the inner finally, and the outer Enter with the
                // Exit in the outer finally.
                System.Threading.Monitor.Enter(blotterThread);
                try
                {
                // Get old status of the order instruction.
                oldStatus = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns["OIB_STATUS"].Index].Text;
                // Get lotsize.
                int lotSize = clsBALCommon.gobjclsFunction.ConvertToInt(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[OrdLot].Index].Text.ToString());
                // A missing or zero lot size is treated as 1, which also means the lot columns are
                // not written further down.
                if (lotSize == 0)
                {
                    lotSize = 1;
                }
                // The sliced flag comes from the status as it was before this update, and is
                // passed to GetOIStatus with the quantities.
                if (oldStatus == "Sliced")
                {
                    sliced = true;
                }
                // Rows already marked "Reported" only get their average price refreshed, in the
                // else branch below. Their status and quantities stay as they are.
                if (oldStatus != "Reported")
                {
                    // The VWAP request applies only to the "Exe-DayEnd" and "Exe-Rept" VWAP types.
                    if ((fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[VwapType].Index].Text == "Exe-DayEnd") || (fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[VwapType].Index].Text == "Exe-Rept"))
                    {
                        // The grid's executed quantity is read before it is overwritten below. The
                        // request therefore goes out only on the first update where the row showed
                        // no execution and the new total executed quantity is non-zero.
                        if ((fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[ExecutedQty].Index].Value == null) || (clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[ExecutedQty].Index].Value.ToString()) == 0))
                        {
                            if (blotterData.TotalExecutedQuantiy != 0)
                            {
                                int maxno;
                                maxno = clsBALCommon.gobjclsorderBlotter.GetMaxOISerialNumber(key);
                                // The market code is "E" when the Instrument cell reads "EQUITY"
                                // and "D" for anything else.
                                string market = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[Instrument].Index].Text != "EQUITY" ? "D" : "E";

                                // The request is built from the OI key, its highest serial number
                                // narrowed to Int16, and the market code, and is sent through the
                                // MDI form.
                                byte[] buf = clsBALCommon.gobjclsorderBlotter.SendVWAPReq(key, System.Convert.ToInt16(maxno), market);
                                clsMain.gobjFrmMdi.SendDataToOrs(buf);
                            }
                        }
                    }
                    // Set status.
                    Status = clsBALCommon.gobjclsorderBlotter.GetOIStatus(oldStatus, blotterData.Quantity, blotterData.PreQuantity, blotterData.NseOutQuantity, blotterData.BseOutQuantity, blotterData.TotalExecutedQuantiy, sliced);
                    // The new status comes from GetOIStatus, using the previous status, the order
                    // and pre quantities, the NSE and BSE outstanding quantities, the executed
                    // quantity and the sliced flag.
                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns["OIB_STATUS"].Index].Text = Status;
                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[NSEOutQty].Index].Value = blotterData.NseOutQuantity;
                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[BSEOutQty].Index].Value = blotterData.BseOutQuantity;
                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[ExecutedQty].Index].Value = blotterData.TotalExecutedQuantiy;
                    // Outstanding equals Quantity minus TotalExecutedQuantiy minus PreQuantity.
                    // For example, 1000 ordered, 300 executed and 100 pre gives 600.
                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[OutStandingQty].Index].Value = blotterData.Quantity - blotterData.TotalExecutedQuantiy - blotterData.PreQuantity;
                    // Total outstanding at the exchanges is the NSE and BSE outstanding quantities
                    // added together.
                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[TotalOutAtExchange].Index].Value = blotterData.NseOutQuantity + blotterData.BseOutQuantity;
                    // Display COB Price 
                    if (clsBALCommon.gobjclsVariable.UserAvgPrcCOB == 0)
                    {
                        // The average price is formatted with Moneyformat, using the user's
                        // net-position decimal setting.
                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[AveragePrice].Index].Value = clsBALCommon.gobjclsFunction.Moneyformat(blotterData.AveragePrice.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                    }
                    else
                    {
                        // switch (0) always takes case 0, so the average price is written the same
                        // way whatever UserAvgPrcCOB holds.
                        switch (0)
                        {
                            case 0:
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[AveragePrice].Index].Value = clsBALCommon.gobjclsFunction.Moneyformat(blotterData.AveragePrice.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                break;
                        }
                    }
                    // '*** Algo Order Display
                    int SourceFlag_N_ALGO_ID=0;
                    // AlgoBoundOI may be called twice here. Multi-leg results ("MULTILEG_FULL" or
                    // "MULTILEG") show the algo average price with child 0.
                    if(clsBALCommon.gobjclsAlgo.AlgoBoundOI(blotterData.OIB_ID, false,out SourceFlag_N_ALGO_ID) == "MULTILEG_FULL" ||clsBALCommon.gobjclsAlgo.AlgoBoundOI(blotterData.OIB_ID, false,out SourceFlag_N_ALGO_ID) =="MULTILEG" )
                    {
                        DisplayAlgoAvrPrice(blotterData.OIB_ID, 0);
                    }
                    else if(blotterData.ChildOIBNumber > 0)
                    {
                        // Other OIs that carry a child OIB number show the algo average price for
                        // that child.
                        DisplayAlgoAvrPrice(blotterData.OIB_ID, blotterData.ChildOIBNumber);
                    }
                    // lotSize is at least 1 after the adjustment above. The lot columns are filled
                    // only when it is above 1: with a lot size of 50 and 300 executed, the
                    // executed lots come to 6.
                    if (lotSize != 0)
                    {
                        if (lotSize != 1)
                        {
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[ExecutedLot].Index].Value = blotterData.TotalExecutedQuantiy / lotSize;
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[OutStandingLot].Index].Value = (blotterData.Quantity - blotterData.TotalExecutedQuantiy - blotterData.PreQuantity) / lotSize;
                        }
                    }

                    // The guard avoids dividing by zero for an instruction with no quantity, and
                    // the percentage cell is then left as it was.
                    if (blotterData.Quantity != 0)
                    {
                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[ExecutedQtyPer].Index].Value = (blotterData.TotalExecutedQuantiy / blotterData.Quantity) * 100;
                    }
                    // Runs with the new status before the removal check below, so a "Reported" row
                    // gets its end time and stop volumes saved first.
                    SetVWAPEndTime(tag, Status, blotterData);
                    // Tracking ends on "DoneForDay", "Reported" or "Cancelled". The exception is
                    // "Reported" on a "Deal-DayEnd" or "Exe-DayEnd" row, which keeps its VWAP
                    // entries.
                    if ((Status != null) && (Status != string.Empty) && (Status == "DoneForDay" || Status == "Reported" || Status == "Cancelled") && !((Status == "Reported" && (fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[VwapType].Index].Text == "Deal-DayEnd")) || (Status == "Reported" && (fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[VwapType].Index].Text == "Exe-DayEnd"))))
                    {
                        // Clears the OI's VWAP dictionaries while both monitors are held, and
                        // saves the grid's VWAP values to the database.
                        RemoveVwapCollection(key, string.Empty, true /* update status to database */);
                    }
                }
                else
                {
                    // Reached when the old status is "Reported". Only the average price is
                    // refreshed, and Status stays empty.
                    switch (0)
                    {
                        case 0:
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[AveragePrice].Index].Value = clsBALCommon.gobjclsFunction.Moneyformat(blotterData.AveragePrice.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                            break;
                    }
                }
                }
                finally
                {
                    // Releases the inner monitor. The outer one is still held for SetStatusColor.
                    System.Threading.Monitor.Exit(blotterThread);
                }
                // SetStatusColor runs unless the new status is "Reported". After the else branch
                // above, Status is still empty, so it is called with an empty status.
                if ((Status != "Reported"))
                {
                    SetStatusColor(tag, Status, oldStatus);
                }
            }
            }
            finally
            {
                // Releases the outer monitor taken at the start of the update.
                System.Threading.Monitor.Exit(blotterThread);
            }
        }
        #region '*** NSE PI BSE Started ***
        /// <summary>
        /// Set VWAP End time  for all NSE/BSE VWAP oi.
        /// </summary>
        /// <param name="tag">string: tag</param>
        private void SetVWAPEndTime(string tag, string status, BlotterData_T blotterData)
        {
            // Only a "Reported" status on a "Deal-Rept" or "Exe-Rept" row does any work here.
            string sql = string.Empty;
            double nseVol = 0;
            double bseVol = 0;
            try
            {
                if (status == "Reported")
                {
                    // The empty VwapEnd cell check means the end time and stop volumes are written
                    // only the first time the row is reported, because this block fills the cell.
                    if ((fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[VwapEnd].Index].Text == string.Empty))
                    {
                        // Day-end VWAP types are skipped here, and SetData_T also keeps their
                        // dictionary entries after "Reported".
                        if ((fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[VwapType].Index].Text == "Deal-Rept") || (fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[VwapType].Index].Text == "Exe-Rept"))
                        {
                            // Get vwap nse and bse vol
                            nseVol = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[NSEVolume].Index].Text);
                            bseVol = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[BSEVolume].Index].Text);

                            // Set VWAPBookEnd
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[VwapEnd].Index].Text = System.DateTime.Now.ToString("hh:mm:ss tt");
                            // The grid cell and OIB_VWAPET get the same 12-hour time format,
                            // though each is read from the clock separately.
                            sql = "Update ORDER_INSTRUCTION set OIB_VWAPET= '" + System.DateTime.Now.ToString("hh:mm:ss tt") + "'";
                            sql = sql + " Where OIB_INT_ORDINSTRUCT_ID = " + blotterData.OIB_ID.ToString();
                            clsBALCommon.gobjclsFunction.ExecuteReader(sql);
                            // Update flag nse and bse stop volume
                            if (nseVol != 0)
                            {
                                // A non-zero NSE volume from the grid becomes the NSE stop volume.
                                sql = "Update ORDER_INSTRUCTION set ";
                                sql = sql + " OIB_NSE_STOP_VOL=" + nseVol.ToString();
                                sql = sql + " Where OIB_INT_ORDINSTRUCT_ID = " + blotterData.OIB_ID.ToString();
                                clsBALCommon.gobjclsFunction.ExecuteReader(sql);
                            }
                            else
                            {
                                // When the grid shows no NSE volume, the database copies the row's
                                // own OIB_NSEBASE_VOL into the stop volume instead of storing
                                // zero.
                                sql = "Update ORDER_INSTRUCTION set ";
                                sql = sql + " OIB_NSE_STOP_VOL= OIB_NSEBASE_VOL";
                                sql = sql + " Where OIB_INT_ORDINSTRUCT_ID = " + blotterData.OIB_ID.ToString();
                                clsBALCommon.gobjclsFunction.ExecuteReader(sql);
                            }
                            // BSE stop volume follows the same rule: the grid value when non-zero,
                            // otherwise OIB_BSEBASE_VOL.
                            if (bseVol != 0)
                            {
                                sql = "Update ORDER_INSTRUCTION set ";
                                sql = sql + " OIB_BSE_STOP_VOL=" + bseVol.ToString();
                                sql = sql + " Where OIB_INT_ORDINSTRUCT_ID = " + blotterData.OIB_ID.ToString();
                                clsBALCommon.gobjclsFunction.ExecuteReader(sql);
                            }
                            else
                            {
                                sql = "Update ORDER_INSTRUCTION set ";
                                sql = sql + " OIB_BSE_STOP_VOL= OIB_BSEBASE_VOL";
                                sql = sql + " Where OIB_INT_ORDINSTRUCT_ID = " + blotterData.OIB_ID.ToString();
                                clsBALCommon.gobjclsFunction.ExecuteReader(sql);
                            }

                        }

                    }
                }
            }
            catch(Exception ex)
            {
                // Errors from the grid reads or any of the updates are logged, and SetData_T
                // carries on with the removal check and the status colour.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TradeApplication,
                        "frmBlotter-SetVWAPEndTime", string.Empty,
                        ex, string.Empty,  clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Red,
                        string.Empty,clsConstantsEnums.EnumRequestType.DataManagerRequest);
            }
        }
        #endregion
    }
}
