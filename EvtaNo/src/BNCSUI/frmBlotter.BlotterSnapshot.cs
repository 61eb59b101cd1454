/*
 * Copies one order row of the FarPoint blotter sheet into a BlotterSnapShot, or reads only that
 * row's two exchange volumes. A row is picked in one of two ways: the sheet's active row, or an
 * order-instruction (OI) number looked up in tag2tagMap to get the key the sheet's Rows indexer
 * uses. Every cell is found by a column-name constant. Numeric cells go through TryParse and
 * become zero when the text does not parse, while text cells are copied as they stand. fpMainSheet
 * and tag2tagMap must be populated before any reader is called. Most failures are logged, and
 * whatever had been filled in by then is returned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Compression;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using RKLib.ExportData;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using FarPoint.Win;

using System.Linq;


using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmBlotter : Form
    {
        /// <summary>
        /// Maps an OI number, held as a double, to the string key that fpMainSheet.Rows[...]
        /// accepts. GetRowNo, GetExchVolume and GetBlotterSnapShot(double) all go through it, so an
        /// order missing from this map reads as empty, untouched or zero.
        /// </summary>
        private Dictionary<double, string> tag2tagMap;
        /// <summary>
        /// Column keys passed to fpMainSheet.Columns[...] to find each cell's column index. Each
        /// must match a key that the sheet's columns actually carry, because every read below
        /// resolves its column through one of these names.
        /// </summary>
        private const string OINumber                       = "OIB_INT_ORDINSTRUCT_ID";
        private const string SecurityName                   = "OIB_SYMBOL";
        private const string Instrument                     = "OIB_INSTRUMENT";
        private const string ExpiryDate                     = "OIB_EXPDATE";
        private const string OptionType                     = "OIB_OPTION_TYPE";
        private const string StrikePrice                    = "OIB_STRIKE_PRICE";
        private const string Side                           = "OIB_SIDE";
        /// <summary>
        /// The snapshot's Side is read from this column, not from the OIB_SIDE column named by
        /// Side.
        /// </summary>
        private const string SideText                       = "SideText";
        private const string ClientID                       = "OIB_CLIENT_ID";
        private const string Status                         = "OIB_STATUS";
        private const string OrderQuantity                  = "OIB_QUANTITY";
        private const string OrderType                      = "OIB_ORDER_TYPE";
        private const string LimitPrice                     = "OIB_PRICE";
        private const string Source                         = "OIB_SOURCE_FLAG";
        private const string OMSId                          = "OIB_CLORD_ID";
        private const string DealerId                       = "OIB_DEALER_ID";
        private const string ProductId                      = "OIB_PRODUCT";
        private const string SecurityId                     = "OIB_SECURITY_ID";
        private const string OrderReceiptTime               = "OIB_ORDER_RECEIPT_TIME";
        private const string DealingInstruction             = "OIB_DEALING_INSTRUCTION";
        private const string AveragePrice                   = "OIB_AVG_PRICE";
        private const string VwapType                       = "OIB_VWAP_TYPE";
        private const string D2                             = "OIB_D2";
        private const string CarryForward                   = "OIB_CARRY_FORWARD";
        private const string ExchangeId                     = "OIB_EXCHANGE_ID";
        /// <summary>
        /// TokenId and the NSE/BSE names that follow are grid columns without the OIB_ prefix. Each
        /// of the two exchanges has bid quantity, bid price, ask price, ask quantity, Ltp and
        /// volume, and each of these is copied into the snapshot.
        /// </summary>
        private const string TokenId                        = "TokenId";
        private const string SPREAD_IND                     = "OIB_SPREAD_IND";
        private const string NSEBidQuantity                 = "NSEBidQuantity";
        private const string NSEBidPrice                    = "NSEBidPrice";
        private const string NSEAskPrice                    = "NSEAskPrice";
        private const string NSEAskQuantity                 = "NSEAskQuantity";
        private const string NSELtp                         = "NSELtp";
        private const string NSEVolume                      = "NSEVolume";
        private const string BSEBidQuantity                 = "BSEBidQuantity";
        private const string BSEBidPrice                    = "BSEBidPrice";
        private const string BSEAskPrice                    = "BSEAskPrice";
        private const string BSEAskQuantity                 = "BSEAskQuantity";
        private const string BSELtp                         = "BSELtp";
        private const string BSEVolume                      = "BSEVolume";
        /// <summary>
        /// Public, unlike the other column keys. Both snapshot readers copy this column into
        /// FixAlgoStatus.
        /// </summary>
        public  const string fixAlgoOI                      = "OIB_FIX_ALGO_FLG";
        /// <summary>
        /// The sheet every method here reads from. GetBlotterSnapShot() uses its ActiveRowIndex,
        /// and the other readers go through Rows[key] and GetViewRowFromModelRow.
        /// </summary>
        private SheetView fpMainSheet;

        /// <summary>
        /// Builds a snapshot of the sheet's active row. ActiveRowIndex is passed to Cells as it
        /// stands, whereas the OI-number overload converts a model row index to a view index first.
        /// When the OI cell holds a non-zero number, the order fields, both exchanges' market data
        /// and, for stop orders, a trigger price from the database are filled in. Otherwise only
        /// instrument, expiry and exchange are copied.
        /// </summary>
        public BlotterSnapShot GetBlotterSnapShot()
        {
            // Starts from a default snapshot, so any field this method does not reach keeps the
            // type's default value.
            BlotterSnapShot clsSnapShot = new BlotterSnapShot();
            double lTemp;
            int iTemp;
            DataTable tblTemp = new DataTable();
            string strSQL = string.Empty;
            try
            {
                // With no non-empty rows there is no meaningful active row to read, so the default
                // snapshot is returned before ActiveRowIndex is touched.
                if (fpMainSheet.NonEmptyRowCount ==0)
                {
                    return clsSnapShot;
                }
                // Parses the OI cell as a double. For example "12345" gives 12345.0, while "" or
                // "abc" fails and leaves OIB_ID at 0d.
                if (double.TryParse((this.fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns[OINumber].Index].Text), out lTemp))
                {
                    clsSnapShot.OIB_ID = lTemp;
                }
                else
                {
                    clsSnapShot.OIB_ID = 0d;
                }
                // Zero marks the row as holding no order. That case falls to the else branch,
                // which copies only three descriptive columns.
                if ( clsSnapShot.OIB_ID != 0d)
                {
                    // DealerId and D2 use int.TryParse, so text such as "12.5" or anything above
                    // 2147483647 fails and gives 0.
                    if (int.TryParse((this.fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns[DealerId].Index].Text), out iTemp))
                    {
                        clsSnapShot.DealerID = iTemp;
                    }
                    else
                    {
                        clsSnapShot.DealerID = 0;
                    }

                    if (int.TryParse((this.fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns[D2].Index].Text), out iTemp))
                    {
                        clsSnapShot.D2 = iTemp;
                    }
                    else
                    {
                        clsSnapShot.D2 = 0;
                    }

                    // Text columns are copied raw, so an empty cell gives an empty string and no
                    // check is made on the content.
                    clsSnapShot.OIB_CLIENT_ID = this.fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns[ClientID].Index].Text;
                    // Product and, further down, OIB_PRODUCT both read the ProductId cell, so the
                    // two fields always hold the same text.
                    clsSnapShot.Product       = this.fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns[ProductId].Index].Text;
                    clsSnapShot.SecurityName  = this.fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns[SecurityName].Index].Text;
                    clsSnapShot.SecurityId    = this.fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns[SecurityId].Index].Text;
                    clsSnapShot.InstrumentType = this.fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns[Instrument].Index].Text;
                    clsSnapShot.ExpiryDate    = this.fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns[ExpiryDate].Index].Text;
                    // Strike price uses double.TryParse with the current culture, so "1,250.50"
                    // parses as 1250.5 in a culture that uses a comma as the group separator.
                    if (double.TryParse(this.fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns[StrikePrice].Index].Text, out lTemp))
                    {
                        clsSnapShot.StrikePrice = lTemp;
                    }
                    else
                    {
                        clsSnapShot.StrikePrice = 0d;
                    }
                    clsSnapShot.OptionType    = this.fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns[OptionType].Index].Text;
                    // OrderType and OIType, set further down, both come from the OrderType column.
                    // The stop-order check uses OIType.
                    clsSnapShot.OrderType     = this.fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns[OrderType].Index].Text;

                    // Market quantities use int.TryParse, which rejects group separators. "1,000"
                    // therefore gives 0 here, although the same text in a price column would
                    // parse.
                    if (int.TryParse((this.fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns[NSEBidQuantity].Index].Text), out iTemp))
                    {
                        clsSnapShot.NSEBuyQuantity = iTemp;
                    }
                    else
                    {
                        clsSnapShot.NSEBuyQuantity = 0;
                    }

                    if (double.TryParse((this.fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns[NSEBidPrice].Index].Text), out lTemp))
                    {
                        clsSnapShot.NSEBuyPrice = lTemp;
                    }
                    else
                    {
                        clsSnapShot.NSEBuyPrice = 0d;
                    }

                    if (double.TryParse((this.fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns[NSEAskPrice].Index].Text), out lTemp))
                    {
                        clsSnapShot.NSESellPrice = lTemp;
                    }
                    else
                    {
                        clsSnapShot.NSESellPrice = 0d;
                    }

                    if (int.TryParse((this.fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns[NSEAskQuantity].Index].Text), out iTemp))
                    {
                        clsSnapShot.NSESellQuantity = iTemp;
                    }
                    else
                    {
                        clsSnapShot.NSESellQuantity = 0;
                    }

                    if (double.TryParse((this.fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns[NSELtp].Index].Text), out lTemp))
                    {
                        clsSnapShot.NSELTP = lTemp;
                    }
                    else
                    {
                        clsSnapShot.NSELTP = 0d;
                    }

                    // The NSE volume is parsed as an int here, so a volume above 2147483647
                    // becomes 0 in the snapshot, while GetExchVolume reads the same cell as a long
                    // and keeps it.
                    if (int.TryParse((this.fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns[NSEVolume].Index].Text), out iTemp))
                    {
                        clsSnapShot.NSEVolumeTraded = iTemp;
                    }
                    else
                    {
                        clsSnapShot.NSEVolumeTraded = 0;
                    }

                    // The BSE block mirrors the NSE block column for column, with the same int and
                    // double split and zero fallbacks.
                    if (int.TryParse((this.fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns[BSEBidQuantity].Index].Text), out iTemp))
                    {
                        clsSnapShot.BSEBuyQuantity = iTemp;
                    }
                    else
                    {
                        clsSnapShot.BSEBuyQuantity = 0;
                    }

                    if (double.TryParse((this.fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns[BSEBidPrice].Index].Text), out lTemp))
                    {
                        clsSnapShot.BSEBuyPrice = lTemp;
                    }
                    else
                    {
                        clsSnapShot.BSEBuyPrice = 0d;
                    }

                    if (double.TryParse((this.fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns[BSEAskPrice].Index].Text), out lTemp))
                    {
                        clsSnapShot.BSESellPrice = lTemp;
                    }
                    else
                    {
                        clsSnapShot.BSESellPrice = 0d;
                    }

                    if (int.TryParse((this.fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns[BSEAskQuantity].Index].Text), out iTemp))
                    {
                        clsSnapShot.BSESellQuantity = iTemp;
                    }
                    else
                    {
                        clsSnapShot.BSESellQuantity = 0;
                    }

                    if (double.TryParse((this.fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns[BSELtp].Index].Text), out lTemp))
                    {
                        clsSnapShot.BSELTP = lTemp;
                    }
                    else
                    {
                        clsSnapShot.BSELTP = 0d;
                    }

                    if (int.TryParse((this.fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns[BSEVolume].Index].Text), out iTemp))
                    {
                        clsSnapShot.BSEVolumeTraded = iTemp;
                    }
                    else
                    {
                        clsSnapShot.BSEVolumeTraded = 0;
                    }

                    clsSnapShot.OIB_PRODUCT = this.fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns[ProductId].Index].Text;
                    clsSnapShot.OIB_DEALING_INSTRUCTION = this.fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns[DealingInstruction].Index].Text;
                    // MktType is taken from the spread-indicator column and Exchange from the
                    // exchange-id column, both copied as raw text.
                    clsSnapShot.MktType = this.fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns[SPREAD_IND].Index].Text;
                    clsSnapShot.Exchange = this.fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns[ExchangeId].Index].Text;

                    // The order quantity is parsed as a double, unlike the int market quantities,
                    // so fractional text such as "10.5" is kept rather than zeroed.
                    if (double.TryParse((this.fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns[OrderQuantity].Index].Text), out lTemp))
                    {
                        clsSnapShot.Quantity = lTemp;
                    }
                    else
                    {
                        clsSnapShot.Quantity = 0d;
                    }

                    // The limit price becomes 0d when the cell is empty or does not parse, so 0d
                    // cannot be told apart from a missing price.
                    if (double.TryParse(this.fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns[LimitPrice].Index].Text, out lTemp))
                    {
                        clsSnapShot.Price = lTemp;
                    }
                    else
                    {
                        clsSnapShot.Price = 0d;
                    }
                    clsSnapShot.OIType              = this.fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns[OrderType].Index].Text;
                    clsSnapShot.CarryForward        = this.fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns[CarryForward].Index].Text;
                    clsSnapShot.VwapType            = this.fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns[VwapType].Index].Text;
                    clsSnapShot.OrderReceiptTime    = this.fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns[OrderReceiptTime].Index].Text;
                    clsSnapShot.Side                = this.fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns[SideText].Index].Text;
                    // Token is read from the TokenId column as text, with no parsing.
                    clsSnapShot.Token               = this.fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns[TokenId].Index].Text;

                    clsSnapShot.Source              = this.fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns[Source].Index].Text;
                    // ClordId is read before the stop-order branch because the database query
                    // below uses it to match the row.
                    clsSnapShot.ClordId             = this.fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns[OMSId].Index].Text;
                    clsSnapShot.Status              = this.fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns[Status].Index].Text;

                    // The comparison is exact and case-sensitive, so only the texts "STOP" and
                    // "STOPLMT" trigger the database lookup. Any other order type leaves
                    // TriggerPrice at its default.
                    if (clsSnapShot.OIType == "STOP" || clsSnapShot.OIType == "STOPLMT")
                    {
                        strSQL = string.Empty;
                        // Matches on both the OI id and the ClordId. Single quotes in ClordId are
                        // doubled so the text stays one SQL literal, and a null ClordId becomes
                        // ''. The id is written with double.ToString(), which gives plain digits
                        // for whole numbers below 1E15, for example "12345".
                        strSQL = " SELECT * FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID= " + clsSnapShot.OIB_ID.ToString() + " and OIB_CLORD_ID='" + (clsSnapShot.ClordId ?? string.Empty).Replace("'", "''") + "' ";
                        tblTemp = clsBALCommon.gobjclsorderBlotter.GetResultBulkOI(strSQL);
                        // A null table or an empty result leaves TriggerPrice unset. When several
                        // rows match, only the first row's trigger price is used.
                        if (tblTemp != null && tblTemp.Rows.Count > 0)
                        {
                            clsSnapShot.TriggerPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(tblTemp.Rows[0]["OIB_TRIGGER_PRICE"].ToString());
                        }
                    }
                    // FixAlgoStatus is read last, after the database call. An exception thrown by
                    // that call skips this assignment.
                    clsSnapShot.FixAlgoStatus     = this.fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns[fixAlgoOI].Index].Text;
                }
                else
                {
                    // Row with no usable OI number: only instrument, expiry and exchange are
                    // copied, and every other field stays at its default.
                    clsSnapShot.InstrumentType = this.fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns[Instrument].Index].Text;
                    clsSnapShot.ExpiryDate = this.fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns[ExpiryDate].Index].Text;
                    clsSnapShot.Exchange = this.fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, this.fpMainSheet.Columns[ExchangeId].Index].Text;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.GI_FILE, ex);
            }
            return clsSnapShot;
        }
        /// <summary>
        /// Returns the row key mapped to the OI number, or an empty string when the number is not
        /// in tag2tagMap. There is no try block here, so an exception from the lookup reaches the
        /// caller.
        /// </summary>
        public string GetRowNo(double oiNumber)
        {
            string rowNo = string.Empty;
            if (!tag2tagMap.ContainsKey(oiNumber))
            {
                rowNo = string.Empty;
            }
            else
            {
                rowNo = tag2tagMap[oiNumber];
            }
            return rowNo;
        }

        /// <summary>
        /// Writes the NSE and BSE volume cells of the order's row into the two ref arguments. When
        /// the OI number is not mapped, or an exception comes before an assignment, that argument
        /// keeps the value the caller passed in.
        /// </summary>
        public void GetExchVolume(double OINum, ref long nseVol, ref long bseVol)
        {
            try
            {
                if (!tag2tagMap.ContainsKey(OINum))
                {
                    return;
                }
                // rowNo is the key stored for this order. Rows[rowNo].Index gives the model row,
                // and GetViewRowFromModelRow converts it to the view row passed to Cells, so the
                // cell for this order is read even when view order differs from model order.
                string rowNo = tag2tagMap[OINum];
                long lTemp;
                // Parsed as a long, so "1500" gives 1500, "3000000000" gives 3000000000, and "" or
                // "n/a" gives 0.
                if (long.TryParse((this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow( this.fpMainSheet.Rows[rowNo].Index), this.fpMainSheet.Columns[NSEVolume].Index].Text), out lTemp))
                {
                    nseVol = lTemp;
                }
                else
                {
                    nseVol = 0;
                }

                // The BSE volume follows the same row conversion and zero fallback as the NSE
                // volume.
                if (long.TryParse((this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[rowNo].Index), this.fpMainSheet.Columns[BSEVolume].Index].Text), out lTemp))
                {
                    bseVol = lTemp;
                }
                else
                {
                    bseVol = 0;
                }
            }
            catch (Exception ex)
            {
                // Failures here are logged at LOW criticality, and the method returns normally
                // with whatever was assigned so far.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GI_FILE, "FrmBlotter-GetExchVolume", "FrmBlotter-GetExchVolume", ex, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.BLACK);
            }
        }

        /// <summary>
        /// Builds a snapshot for the order mapped to oiNumber rather than the active row. Compared
        /// with the active-row version, it fills AvgTradedPrice, skips the stop-order trigger price
        /// query, and leaves instrument, expiry and exchange empty when the row's OI cell is zero.
        /// There is also no empty-sheet check, because the map lookup decides whether a row exists.
        /// </summary>
        public BlotterSnapShot GetBlotterSnapShot(double oiNumber)
        {
            BlotterSnapShot clsSnapShot = new BlotterSnapShot();
            // Set explicitly so that an unmapped OI number returns a snapshot whose OIB_ID of 0d
            // signals that no row was found.
            clsSnapShot.OIB_ID = 0d;
            // The map check runs outside the try block, so an exception from the lookup is not
            // caught here.
            if (!tag2tagMap.ContainsKey(oiNumber))
            {
                return clsSnapShot;
            }
            double lTemp;
            int iTemp;
            string rowNo = tag2tagMap[oiNumber];
            try
            {
                // Each cell read repeats the Rows[rowNo] to view-row conversion, so every field
                // comes from the same mapped row. The OI number is re-read from the cell instead
                // of being taken from the argument.
                if (double.TryParse((this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[rowNo].Index), this.fpMainSheet.Columns[OINumber].Index].Text), out lTemp))
                {
                    clsSnapShot.OIB_ID = lTemp;
                }
                else
                {
                    clsSnapShot.OIB_ID = 0d;
                }
                // A mapped row whose OI cell is empty or zero returns a snapshot with only OIB_ID
                // set to 0d.
                if (clsSnapShot.OIB_ID != 0d)
                {
                    // DealerId and D2 follow the same int.TryParse rule as the active-row version,
                    // so non-integer text gives 0.
                    if (int.TryParse((this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[rowNo].Index), this.fpMainSheet.Columns[DealerId].Index].Text), out iTemp))
                    {
                        clsSnapShot.DealerID = iTemp;
                    }
                    else
                    {
                        clsSnapShot.DealerID = 0;
                    }

                    if (int.TryParse((this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[rowNo].Index), this.fpMainSheet.Columns[D2].Index].Text), out iTemp))
                    {
                        clsSnapShot.D2 = iTemp;
                    }
                    else
                    {
                        clsSnapShot.D2 = 0;
                    }

                    clsSnapShot.OIB_CLIENT_ID   = this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[rowNo].Index), this.fpMainSheet.Columns[ClientID].Index].Text;
                    clsSnapShot.Product         = this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[rowNo].Index), this.fpMainSheet.Columns[ProductId].Index].Text;
                    // OrderType and OIType, read further down, come from the same column here as
                    // well.
                    clsSnapShot.OrderType       = this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[rowNo].Index), this.fpMainSheet.Columns[OrderType].Index].Text;
                    clsSnapShot.SecurityName    = this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[rowNo].Index), this.fpMainSheet.Columns[SecurityName].Index].Text;
                    clsSnapShot.SecurityId      = this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[rowNo].Index), this.fpMainSheet.Columns[SecurityId].Index].Text;
                    clsSnapShot.InstrumentType  = this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[rowNo].Index), this.fpMainSheet.Columns[Instrument].Index].Text;
                    clsSnapShot.ExpiryDate      = this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[rowNo].Index), this.fpMainSheet.Columns[ExpiryDate].Index].Text;
                    if (double.TryParse(this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[rowNo].Index), this.fpMainSheet.Columns[StrikePrice].Index].Text, out lTemp))
                    {
                        clsSnapShot.StrikePrice = lTemp;
                    }
                    else
                    {
                        clsSnapShot.StrikePrice = 0d;
                    }
                    clsSnapShot.OptionType          = this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[rowNo].Index), this.fpMainSheet.Columns[OptionType].Index].Text;

                    // The market-data block repeats the active-row parsing: int for quantities and
                    // volume, double for prices and Ltp, and 0 when parsing fails.
                    if (int.TryParse((this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[rowNo].Index), this.fpMainSheet.Columns[NSEBidQuantity].Index].Text), out iTemp))
                    {
                        clsSnapShot.NSEBuyQuantity = iTemp;
                    }
                    else
                    {
                        clsSnapShot.NSEBuyQuantity = 0;
                    }

                    if (double.TryParse((this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[rowNo].Index), this.fpMainSheet.Columns[NSEBidPrice].Index].Text), out lTemp))
                    {
                        clsSnapShot.NSEBuyPrice = lTemp;
                    }
                    else
                    {
                        clsSnapShot.NSEBuyPrice = 0d;
                    }

                    if (double.TryParse((this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[rowNo].Index), this.fpMainSheet.Columns[NSEAskPrice].Index].Text), out lTemp))
                    {
                        clsSnapShot.NSESellPrice = lTemp;
                    }
                    else
                    {
                        clsSnapShot.NSESellPrice = 0d;
                    }

                    if (int.TryParse((this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[rowNo].Index), this.fpMainSheet.Columns[NSEAskQuantity].Index].Text), out iTemp))
                    {
                        clsSnapShot.NSESellQuantity = iTemp;
                    }
                    else
                    {
                        clsSnapShot.NSESellQuantity = 0;
                    }

                    if (double.TryParse((this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[rowNo].Index), this.fpMainSheet.Columns[NSELtp].Index].Text), out lTemp))
                    {
                        clsSnapShot.NSELTP = lTemp;
                    }
                    else
                    {
                        clsSnapShot.NSELTP = 0d;
                    }

                    // An int parse of the volume, so a value above 2147483647 reads as 0 here
                    // although GetExchVolume would keep it as a long.
                    if (int.TryParse((this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[rowNo].Index), this.fpMainSheet.Columns[NSEVolume].Index].Text), out iTemp))
                    {
                        clsSnapShot.NSEVolumeTraded = iTemp;
                    }
                    else
                    {
                        clsSnapShot.NSEVolumeTraded = 0;
                    }

                    if (int.TryParse((this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[rowNo].Index), this.fpMainSheet.Columns[BSEBidQuantity].Index].Text), out iTemp))
                    {
                        clsSnapShot.BSEBuyQuantity = iTemp;
                    }
                    else
                    {
                        clsSnapShot.BSEBuyQuantity = 0;
                    }

                    if (double.TryParse((this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[rowNo].Index), this.fpMainSheet.Columns[BSEBidPrice].Index].Text), out lTemp))
                    {
                        clsSnapShot.BSEBuyPrice = lTemp;
                    }
                    else
                    {
                        clsSnapShot.BSEBuyPrice = 0d;
                    }

                    if (double.TryParse((this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[rowNo].Index), this.fpMainSheet.Columns[BSEAskPrice].Index].Text), out lTemp))
                    {
                        clsSnapShot.BSESellPrice = lTemp;
                    }
                    else
                    {
                        clsSnapShot.BSESellPrice = 0d;
                    }

                    if (int.TryParse((this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[rowNo].Index), this.fpMainSheet.Columns[BSEAskQuantity].Index].Text), out iTemp))
                    {
                        clsSnapShot.BSESellQuantity = iTemp;
                    }
                    else
                    {
                        clsSnapShot.BSESellQuantity = 0;
                    }

                    if (double.TryParse((this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[rowNo].Index), this.fpMainSheet.Columns[BSELtp].Index].Text), out lTemp))
                    {
                        clsSnapShot.BSELTP = lTemp;
                    }
                    else
                    {
                        clsSnapShot.BSELTP = 0d;
                    }

                    if (int.TryParse((this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[rowNo].Index), this.fpMainSheet.Columns[BSEVolume].Index].Text), out iTemp))
                    {
                        clsSnapShot.BSEVolumeTraded = iTemp;
                    }
                    else
                    {
                        clsSnapShot.BSEVolumeTraded = 0;
                    }
                    clsSnapShot.OIB_PRODUCT             = this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[rowNo].Index), this.fpMainSheet.Columns[ProductId].Index].Text;
                    clsSnapShot.OIB_DEALING_INSTRUCTION = this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[rowNo].Index), this.fpMainSheet.Columns[DealingInstruction].Index].Text;
                    clsSnapShot.MktType                 = this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[rowNo].Index), this.fpMainSheet.Columns[SPREAD_IND].Index].Text;
                    clsSnapShot.Exchange                = this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[rowNo].Index), this.fpMainSheet.Columns[ExchangeId].Index].Text;
                    // The order quantity is parsed as a double here too, matching the active-row
                    // version.
                    if (double.TryParse((this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[rowNo].Index), this.fpMainSheet.Columns[OrderQuantity].Index].Text), out lTemp))
                    {
                        clsSnapShot.Quantity = lTemp;
                    }
                    else
                    {
                        clsSnapShot.Quantity = 0d;
                    }

                    if (double.TryParse(this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[rowNo].Index), this.fpMainSheet.Columns[LimitPrice].Index].Text, out lTemp))
                    {
                        clsSnapShot.Price = lTemp;
                    }
                    else
                    {
                        clsSnapShot.Price = 0d;
                    }
                    clsSnapShot.OIType              = this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[rowNo].Index), this.fpMainSheet.Columns[OrderType].Index].Text;
                    clsSnapShot.CarryForward        = this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[rowNo].Index), this.fpMainSheet.Columns[CarryForward].Index].Text;
                    clsSnapShot.VwapType            = this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[rowNo].Index), this.fpMainSheet.Columns[VwapType].Index].Text;
                    clsSnapShot.OrderReceiptTime    = this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[rowNo].Index), this.fpMainSheet.Columns[OrderReceiptTime].Index].Text;
                    clsSnapShot.Side                = this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[rowNo].Index), this.fpMainSheet.Columns[SideText].Index].Text;
                    clsSnapShot.Token               = this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[rowNo].Index), this.fpMainSheet.Columns[TokenId].Index].Text;
                    // ClordId is copied as text, but no query uses it in this overload.
                    clsSnapShot.ClordId             = this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[rowNo].Index), this.fpMainSheet.Columns[OMSId].Index].Text;
                    clsSnapShot.Source              = this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[rowNo].Index), this.fpMainSheet.Columns[Source].Index].Text;
                    clsSnapShot.Status              = this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[rowNo].Index), this.fpMainSheet.Columns[Status].Index].Text;
                    // The average price goes through ConvertToDouble instead of TryParse. Only
                    // this overload fills AvgTradedPrice, so snapshots from the active-row version
                    // leave it at its default.
                    clsSnapShot.AvgTradedPrice      = clsBALCommon.gobjclsFunction.ConvertToDouble( this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[rowNo].Index), this.fpMainSheet.Columns[AveragePrice].Index].Text);

                    // FixAlgoStatus is the last field copied, so an exception at any earlier read
                    // leaves it unset.
                    clsSnapShot.FixAlgoStatus       = this.fpMainSheet.Cells[this.fpMainSheet.GetViewRowFromModelRow(this.fpMainSheet.Rows[rowNo].Index), this.fpMainSheet.Columns[fixAlgoOI].Index].Text;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from any cell read are logged, and the snapshot is returned with the
                // fields filled before the failure.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.GI_FILE, ex);
            }
            return clsSnapShot;

        }

    }
}
