/*
 * Builds order records from the blotter grid and moves an order to a new security.
 * GetBlotterSnapShot reads one row, found by its tag, into a BlotterSnapShot. GetOrderSnapShot
 * reads the active row into an OrderSnapshot and works out the book, price and trigger price from
 * the order type and the exchange quotes. UpdateBlotterAndOIForChangeSeries changes an order's
 * security in four places in turn: the token2tagMap index, the grid cells, the ORDER_INSTRUCTION
 * table and the audit trail. All three methods share fpMainSheet and the column-name fields, and
 * each logs any exception and returns instead of throwing.
 */
using RaldeVia.MiraVex;
using TormeDex;
using RaldeVia.MiraVex;
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.IO.Compression;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using FarPoint.Win;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using FpExcel = FarPoint.Win.Spread;

namespace EvtaNo.BNCSUI
{
	public partial class frmBlotter : Form
	{
		/// <summary>
		/// Reads every field of one blotter row into a snapshot; Tag is the row's key, and its
		/// string form is used to find the row. Each cell read turns the row's model index into its
		/// view index before indexing Cells, so every field comes from the same order's row. If an
		/// exception stops it partway, the snapshot is returned with only the fields set so far.
		/// </summary>
		public BlotterSnapShot GetBlotterSnapShot(int Tag)
		{
			BlotterSnapShot Struccurrentdetails = new BlotterSnapShot();
			// OIB_ID of 0 means no order was found, and callers get a snapshot with every other
			// field left at its default.
			Struccurrentdetails.OIB_ID = 0;
			double parsedData;
			int parsedIntData;

			// Rows is indexed by this string, so the tag must match the key the row was stored
			// under, or the lookup fails and the catch below runs.
			string RowIndex = Tag.ToString();
			try
			{
				// The order number is parsed as a double; blank or non-numeric text gives 0, and
				// that skips the rest of the method.
				if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[RowIndex].Index), fpMainSheet.Columns[OINumber].Index].Text, out parsedData))
				{
					Struccurrentdetails.OIB_ID = parsedData;
				}
				else
				{
					Struccurrentdetails.OIB_ID = 0;
				}
				// The other fields are read only for a row with a real order number, so a blank or
				// placeholder row yields an almost empty snapshot.
				if (Struccurrentdetails.OIB_ID != 0d)
				{
					// Integer fields use int.TryParse, so text with a decimal part such as "12.0"
					// fails and is stored as 0, just like a blank cell.
					if (int.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[RowIndex].Index), fpMainSheet.Columns[DealerId].Index].Text, out parsedIntData))
					{
						Struccurrentdetails.DealerID = parsedIntData;
					}
					else
					{
						Struccurrentdetails.DealerID = 0;
					}
					if (int.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[RowIndex].Index), fpMainSheet.Columns[D2].Index].Text, out parsedIntData))
					{
						Struccurrentdetails.D2 = parsedIntData;
					}
					else
					{
						Struccurrentdetails.D2 = 0;
					}
					// Text fields are copied as the grid shows them, with no trimming or parsing,
					// so empty cells give empty strings.
					Struccurrentdetails.OIB_CLIENT_ID = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[RowIndex].Index), fpMainSheet.Columns[ClientID].Index].Text;
					Struccurrentdetails.Product = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[RowIndex].Index), fpMainSheet.Columns[ProductId].Index].Text;
					Struccurrentdetails.OrderType = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[RowIndex].Index), fpMainSheet.Columns[OrderType].Index].Text;
					Struccurrentdetails.SecurityName = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[RowIndex].Index), fpMainSheet.Columns[SecurityName].Index].Text;
					Struccurrentdetails.SecurityId = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[RowIndex].Index), fpMainSheet.Columns[SecurityId].Index].Text;
					Struccurrentdetails.Token = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[RowIndex].Index), fpMainSheet.Columns[TokenId].Index].Text;
					Struccurrentdetails.InstrumentType = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[RowIndex].Index), fpMainSheet.Columns[Instrument].Index].Text;
					Struccurrentdetails.ExpiryDate = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[RowIndex].Index), fpMainSheet.Columns[ExpiryDate].Index].Text;
					// Strike price is parsed as a double; a blank strike, as on a non-option row,
					// becomes 0.
					if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[RowIndex].Index), fpMainSheet.Columns[StrikePrice].Index].Text, out parsedData))
					{
						Struccurrentdetails.StrikePrice = parsedData;
					}
					else
					{
						Struccurrentdetails.StrikePrice = 0;
					}
					Struccurrentdetails.OptionType = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[RowIndex].Index), fpMainSheet.Columns[OptionType].Index].Text;
					// The NSE quote columns map to the snapshot's buy and sell fields: the bid
					// columns fill Buy and the ask columns fill Sell. Each value falls back to 0
					// when it can't be parsed.
					if (int.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[RowIndex].Index), fpMainSheet.Columns[NSEBidQuantity].Index].Text, out parsedIntData))
					{
						Struccurrentdetails.NSEBuyQuantity = parsedIntData;
					}
					else
					{
						Struccurrentdetails.NSEBuyQuantity = 0;
					}
					if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[RowIndex].Index), fpMainSheet.Columns[NSEBidPrice].Index].Text, out parsedData))
					{
						Struccurrentdetails.NSEBuyPrice = parsedData;
					}
					else
					{
						Struccurrentdetails.NSEBuyPrice = 0;
					}
					if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[RowIndex].Index), fpMainSheet.Columns[NSEAskPrice].Index].Text, out parsedData))
					{
						Struccurrentdetails.NSESellPrice = parsedData;
					}
					else
					{
						Struccurrentdetails.NSESellPrice = 0;
					}
					if (int.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[RowIndex].Index), fpMainSheet.Columns[NSEAskQuantity].Index].Text, out parsedIntData))
					{
						Struccurrentdetails.NSESellQuantity = parsedIntData;
					}
					else
					{
						Struccurrentdetails.NSESellQuantity = 0;
					}
					if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[RowIndex].Index), fpMainSheet.Columns[NSELtp].Index].Text, out parsedData))
					{
						Struccurrentdetails.NSELTP = parsedData;
					}
					else
					{
						Struccurrentdetails.NSELTP = 0;
					}
					if (int.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[RowIndex].Index), fpMainSheet.Columns[NSEVolume].Index].Text, out parsedIntData))
					{
						Struccurrentdetails.NSEVolumeTraded = parsedIntData;
					}
					else
					{
						Struccurrentdetails.NSEVolumeTraded = 0;
					}
					// The BSE quote block follows the same pattern as the NSE block, reading the
					// BSE bid, ask, last price and volume columns.
					if (int.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[RowIndex].Index), fpMainSheet.Columns[BSEBidQuantity].Index].Text, out parsedIntData))
					{
						Struccurrentdetails.BSEBuyQuantity = parsedIntData;
					}
					else
					{
						Struccurrentdetails.BSEBuyQuantity = 0;
					}
					if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[RowIndex].Index), fpMainSheet.Columns[BSEBidPrice].Index].Text, out parsedData))
					{
						Struccurrentdetails.BSEBuyPrice = parsedData;
					}
					else
					{
						Struccurrentdetails.BSEBuyPrice = 0;
					}
					if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[RowIndex].Index), fpMainSheet.Columns[BSEAskPrice].Index].Text, out parsedData))
					{
						Struccurrentdetails.BSESellPrice = parsedData;
					}
					else
					{
						Struccurrentdetails.BSESellPrice = 0;
					}
					if (int.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[RowIndex].Index), fpMainSheet.Columns[BSEAskQuantity].Index].Text, out parsedIntData))
					{
						Struccurrentdetails.BSESellQuantity = parsedIntData;
					}
					else
					{
						Struccurrentdetails.BSESellQuantity = 0;
					}
					if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[RowIndex].Index), fpMainSheet.Columns[BSELtp].Index].Text, out parsedData))
					{
						Struccurrentdetails.BSELTP = parsedData;
					}
					else
					{
						Struccurrentdetails.BSELTP = 0;
					}
					if (int.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[RowIndex].Index), fpMainSheet.Columns[BSEVolume].Index].Text, out parsedIntData))
					{
						Struccurrentdetails.BSEVolumeTraded = parsedIntData;
					}
					else
					{
						Struccurrentdetails.BSEVolumeTraded = 0;
					}

					// OIB_PRODUCT is read from the same ProductId column as Product, so the two
					// fields always hold the same text.
					Struccurrentdetails.OIB_PRODUCT = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[RowIndex].Index), fpMainSheet.Columns[ProductId].Index].Text;
					Struccurrentdetails.OIB_DEALING_INSTRUCTION = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[RowIndex].Index), fpMainSheet.Columns[DealingInstruction].Index].Text;
					Struccurrentdetails.MktType = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[RowIndex].Index), fpMainSheet.Columns[SPREAD_IND].Index].Text;
					Struccurrentdetails.Exchange = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[RowIndex].Index), fpMainSheet.Columns[ExchangeId].Index].Text;

					// Quantity is kept as a double, so a fractional order quantity survives,
					// unlike the integer quote quantities above.
					if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[RowIndex].Index), fpMainSheet.Columns[OrderQuantity].Index].Text, out parsedData))
					{
						Struccurrentdetails.Quantity = parsedData;
					}
					else
					{
						Struccurrentdetails.Quantity = 0d;
					}
					if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[RowIndex].Index), fpMainSheet.Columns[LimitPrice].Index].Text, out parsedData))
					{
						Struccurrentdetails.Price = parsedData;
					}
					else
					{
						Struccurrentdetails.Price = 0d;
					}
					// OIType and OrderType both come from the OrderType column.
					Struccurrentdetails.OIType = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[RowIndex].Index), fpMainSheet.Columns[OrderType].Index].Text;
					Struccurrentdetails.CarryForward = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[RowIndex].Index), fpMainSheet.Columns[CarryForward].Index].Text;
					Struccurrentdetails.VwapType = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[RowIndex].Index), fpMainSheet.Columns[VwapType].Index].Text;
					Struccurrentdetails.OrderReceiptTime = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[RowIndex].Index), fpMainSheet.Columns[OrderReceiptTime].Index].Text;
					Struccurrentdetails.Side = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[RowIndex].Index), fpMainSheet.Columns[SideText].Index].Text;
					Struccurrentdetails.Source = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[RowIndex].Index), fpMainSheet.Columns[Source].Index].Text;
					Struccurrentdetails.Status = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[RowIndex].Index), fpMainSheet.Columns[Status].Index].Text;
					Struccurrentdetails.ClordId = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[RowIndex].Index), fpMainSheet.Columns[OMSId].Index].Text;
					Struccurrentdetails.OrderType = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[RowIndex].Index), fpMainSheet.Columns[OrderType].Index].Text;
					// Average price goes through the shared ConvertToDouble helper instead of
					// TryParse, so its handling of blank or bad text is whatever that helper does.
					Struccurrentdetails.AvgTradedPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[RowIndex].Index), fpMainSheet.Columns[AveragePrice].Index].Text);
				}
			}
			catch (Exception ex)
			{
				// Any failure, such as a missing row tag or column, is logged under GUI and the
				// partly filled snapshot is still returned.
				clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.GUI, ex);
			}
			return Struccurrentdetails;
		}

		/// <summary>
		/// Builds an order record from the grid's active row, with text fields ready for an order
		/// entry. The book, price and trigger price come from the order type. For limit-style
		/// orders the price is also pulled toward the quote chosen for the row's exchange. A
		/// separate price1 is worked out against BSE for orders on "ALL".
		/// </summary>
		public OrderSnapshot GetOrderSnapShot()
		{
			OrderSnapshot objorderSnapshot = new OrderSnapshot();
			try
			{
				double parsedData;
                // This method reads cells at ActiveRowIndex directly, with no model-to-view
                // mapping as in GetBlotterSnapShot.
                if (double.TryParse(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OINumber].Index].Text, out parsedData))
				{
					// The parsed number is turned back into text, so "0012" becomes "12".
					// Unparsable text and a real 0 both end up as "0" and skip the block below.
					objorderSnapshot.OINo = parsedData.ToString();
				}
				else
				{
					objorderSnapshot.OINo = "0";
				}
				if (objorderSnapshot.OINo != "0")
				{
					// This first buySell comes from the Side column. The LIMIT, CD and RMK
					// branches test it for "2" or "S" before it is replaced further down.
					objorderSnapshot.buySell = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[Side].Index].Text;
					// Any exchange text other than "ALL" is stored as it is, trimmed; only "NSE"
					// and "BSE" pick a quote directly below.
					string str = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[ExchangeId].Index].Text.Trim();
					if (str != "ALL")
					{
						objorderSnapshot.exch = str;
					}
					else
					{
						objorderSnapshot.exch = "ALL";
					}
                    // These two variables hold the bid and ask of whichever exchange is chosen
                    // below, NSE or BSE.
                    double aBSEbidprice;
                    double aBSEaskprice;
					// The exchange's own quote is used when the row names NSE or BSE. For "ALL" or
					// any other text, the quote comes from the release flags and then the user's
					// exchange, with BSE as the last fallback.
					if (objorderSnapshot.exch == "NSE")
					{
						aBSEbidprice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[NSEBidPrice].Index].Text.ToString());
						aBSEaskprice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[NSEAskPrice].Index].Text.ToString());
					}
					else if (objorderSnapshot.exch == "BSE")
					{
						aBSEbidprice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[BSEBidPrice].Index].Text.ToString());
						aBSEaskprice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[BSEAskPrice].Index].Text.ToString());
					}
					else if (clsVariables.isReleaseBSE)
					{
						aBSEbidprice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[BSEBidPrice].Index].Text.ToString());
						aBSEaskprice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[BSEAskPrice].Index].Text.ToString());
					}
					else if (clsVariables.isReleaseNSE)
					{
						aBSEbidprice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[NSEBidPrice].Index].Text.ToString());
						aBSEaskprice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[NSEAskPrice].Index].Text.ToString());
					}
					else if (clsBALCommon.gobjclsVariable.UserExchange == "NSE")
					{
						aBSEbidprice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[NSEBidPrice].Index].Text.ToString());
						aBSEaskprice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[NSEAskPrice].Index].Text.ToString());
					}
					else
					{
						aBSEbidprice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[BSEBidPrice].Index].Text.ToString());
						aBSEaskprice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[BSEAskPrice].Index].Text.ToString());
					}

					objorderSnapshot.side = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[SideText].Index].Text.Trim();
					string triggerPrice;
					string orderType = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OrderType].Index].Text.Trim();
					// The trigger price column is looked up by the literal name
					// "OIB_TRIGGER_PRICE", not by a column-name field, and is kept as text.
					triggerPrice = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns["OIB_TRIGGER_PRICE"].Index].Text.Trim();
					string limitPriceText = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[LimitPrice].Index].Text.Trim();
					// limitPrice is the numeric form used to compare with the quotes, while
					// limitPriceText keeps the cell text for STOPLMT.
					double limitPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[LimitPrice].Index].Text.Trim());
					if (orderType == "STOP")
					{
						// Stop orders go to the SL book at market price, with the grid's trigger
						// price.
						objorderSnapshot.book = "SL";
						objorderSnapshot.price = "MKT";
						objorderSnapshot.trgPrice = triggerPrice;
					}
					else if (orderType == "STOPLMT")
					{
						// A stop-limit keeps the limit price exactly as the cell shows it, with no
						// check against the quote.
						objorderSnapshot.book = "SL";
						objorderSnapshot.price = limitPriceText;
						objorderSnapshot.trgPrice = triggerPrice;
					}
					else if (orderType == "MKT")
					{
						// A market order has no trigger, so trgPrice is cleared rather than left
						// at its default.
						objorderSnapshot.book = "RL";
						objorderSnapshot.price = "MKT";
						objorderSnapshot.trgPrice = string.Empty;
					}
					else if (orderType == "LIMIT")
					{
						// For a LIMIT order the price is pulled toward the quote. A sell is raised
						// to the bid when below it: limit 100, bid 101 gives 101. A buy is lowered
						// to the ask when above it: limit 105, ask 102 gives 102. A zero quote
						// leaves the limit as it is.
						objorderSnapshot.book = "RL";
						objorderSnapshot.trgPrice = string.Empty;
						if (objorderSnapshot.buySell == "2" || objorderSnapshot.buySell == "S")
						{
							// On a sell, a zero limit is below any positive bid, so it also
							// becomes the bid.
							if (aBSEbidprice != 0)
							{
								if (limitPrice < aBSEbidprice)
								{
									objorderSnapshot.price = aBSEbidprice.ToString();
								}
								else
								{
									objorderSnapshot.price = limitPrice.ToString();
								}
							}
							else
							{
								objorderSnapshot.price = limitPrice.ToString();
							}
						}
						else if (aBSEaskprice != 0)
						{
							// On a buy, a zero limit is replaced by the ask, not kept as 0.
							if (limitPrice != 0)
							{
								if (limitPrice > aBSEaskprice)
								{
									objorderSnapshot.price = aBSEaskprice.ToString();
								}
								else
								{
									objorderSnapshot.price = limitPrice.ToString();
								}
							}
							else
							{
								objorderSnapshot.price = aBSEaskprice.ToString();
							}
						}
						else
						{
							// No ask available, so the buy keeps the limit price, even 0.
							objorderSnapshot.price = limitPrice.ToString();
						}
					}
					else if (orderType == "CD")
					{
						// CD orders use the same book and the same quote adjustment as LIMIT.
						objorderSnapshot.book = "RL";
						objorderSnapshot.trgPrice = string.Empty;
						if (objorderSnapshot.buySell == "2" || objorderSnapshot.buySell == "S")
						{
							if (aBSEbidprice != 0)
							{
								if (limitPrice < aBSEbidprice)
								{
									objorderSnapshot.price = aBSEbidprice.ToString();
								}
								else
								{
									objorderSnapshot.price = limitPrice.ToString();
								}
							}
							else
							{
								objorderSnapshot.price = limitPrice.ToString();
							}
						}
						else if (aBSEaskprice != 0)
						{
							if (limitPrice != 0)
							{
								if (limitPrice > aBSEaskprice)
								{
									objorderSnapshot.price = aBSEaskprice.ToString();
								}
								else
								{
									objorderSnapshot.price = limitPrice.ToString();
								}
							}
							else
							{
								objorderSnapshot.price = aBSEaskprice.ToString();
							}
						}
						else
						{
							objorderSnapshot.price = limitPrice.ToString();
						}
					}
					else if (orderType == "RMK")
					{
						// RMK orders use the same book and the same quote adjustment as LIMIT and
						// CD.
						objorderSnapshot.book = "RL";
						objorderSnapshot.trgPrice = string.Empty;
						if (objorderSnapshot.buySell == "2" || objorderSnapshot.buySell == "S")
						{
							if (aBSEbidprice != 0)
							{
								if (limitPrice < aBSEbidprice)
								{
									objorderSnapshot.price = aBSEbidprice.ToString();
								}
								else
								{
									objorderSnapshot.price = limitPrice.ToString();
								}
							}
							else
							{
								objorderSnapshot.price = limitPrice.ToString();
							}
						}
						else if (aBSEaskprice != 0)
						{
							if (limitPrice != 0)
							{
								if (limitPrice > aBSEaskprice)
								{
									objorderSnapshot.price = aBSEaskprice.ToString();
								}
								else
								{
									objorderSnapshot.price = limitPrice.ToString();
								}
							}
							else
							{
								objorderSnapshot.price = aBSEaskprice.ToString();
							}
						}
						else
						{
							objorderSnapshot.price = limitPrice.ToString();
						}
					}
					else
					{
						// Any other order type goes to RL at the limit price. trgPrice is not set
						// here, so it keeps whatever OrderSnapshot starts with.
						objorderSnapshot.book = "RL";
						objorderSnapshot.price = limitPrice.ToString();
					}
					objorderSnapshot.expDt = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[ExpiryDate].Index].Text.Trim();
					objorderSnapshot.instrument = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[Instrument].Index].Text.Trim();
					// securityId is taken from the SecurityName column, the same column later used
					// for symbol.
					objorderSnapshot.securityId = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[SecurityName].Index].Text.Trim();
					// quantity comes from OrdLot, while allQuantity below takes the full
					// OrderQuantity column.
					objorderSnapshot.quantity = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OrdLot].Index].Text.Trim();
					objorderSnapshot.mProt = string.Empty;
					// Every snapshot built here is given a DAY order type, and custId, remark and
					// mProt are empty.
					objorderSnapshot.ordType = "DAY";
					objorderSnapshot.clientId = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[ClientID].Index].Text.Trim();
					// Client type is found from the client id by the shared validation helper, not
					// read from the grid.
					objorderSnapshot.proCli = clsBALCommon.gobjclsValidation.GetClientType(objorderSnapshot.clientId);
					objorderSnapshot.product = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[ProductId].Index].Text.Trim();
					objorderSnapshot.custId = string.Empty;
					objorderSnapshot.remark = string.Empty;
					// buySell is replaced here with the first letter of the SideText column. An
					// empty side cell makes Substring throw, and the catch below then returns the
					// snapshot as built so far.
					objorderSnapshot.buySell = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[SideText].Index].Text.Substring(0, 1);
					objorderSnapshot.mktType = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[SPREAD_IND].Index].Text;
					objorderSnapshot.strPrice = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[StrikePrice].Index].Text;
					objorderSnapshot.opt = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OptionType].Index].Text;
					objorderSnapshot.allQuantity = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OrderQuantity].Index].Text;
					// HandleInst is the first character of the Source cell; an empty cell throws
					// and is handled by the catch.
					objorderSnapshot.HandleInst = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[Source].Index].Text.ToCharArray()[0];
					objorderSnapshot.symbol = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[SecurityName].Index].Text;
					// price1 starts as a copy of price and differs only when the "ALL" block below
					// changes it.
					objorderSnapshot.price1 = objorderSnapshot.price;

					// For orders on "ALL", price1 is worked out again against the BSE quote. A
					// zero limit then takes the BSE bid on a sell. In this block, a buy with a
					// zero limit takes the BSE ask.
					if (objorderSnapshot.exch == "ALL")
					{
						// The quote variables are overwritten with the BSE bid and ask, whichever
						// exchange was chosen above.
						aBSEbidprice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[BSEBidPrice].Index].Text.ToString());
						aBSEaskprice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[BSEAskPrice].Index].Text.ToString());

						// For LIMIT only "S" counts as a sell here, while the CD branch below also
						// takes "2". Worked case: sell with limit 0 and BSE bid 50 gives price1
						// "50". RMK and other order types keep price1 equal to price.
						if (orderType == "LIMIT")
						{
							if (objorderSnapshot.buySell == "S")
							{
								if (aBSEbidprice != 0)
								{
									if (limitPrice != 0)
									{
										if (limitPrice < aBSEbidprice)
										{
											objorderSnapshot.price1 = aBSEbidprice.ToString();
										}
										else
										{
											objorderSnapshot.price1 = limitPrice.ToString();
										}
									}
									else
									{
										objorderSnapshot.price1 = aBSEbidprice.ToString();
									}
								}
								else
								{
									objorderSnapshot.price1 = limitPrice.ToString();
								}
							}
							else if (aBSEaskprice != 0)
							{
								if (limitPrice != 0)
								{
									if (limitPrice > aBSEaskprice)
									{
										objorderSnapshot.price1 = aBSEaskprice.ToString();
									}
									else
									{
										objorderSnapshot.price1 = limitPrice.ToString();
									}
								}
								else
								{
									objorderSnapshot.price1 = aBSEaskprice.ToString();
								}

							}
							else
							{
								objorderSnapshot.price1 = limitPrice.ToString();
							}
						}
						else if (orderType == "CD")
						{
							// CD repeats the LIMIT rule against the BSE quote, also taking "2" as
							// a sell.
							if (objorderSnapshot.buySell == "2" || objorderSnapshot.buySell == "S")
							{
								if (aBSEbidprice != 0)
								{
									if (limitPrice != 0)
									{
										if (limitPrice < aBSEbidprice)
										{
											objorderSnapshot.price1 = aBSEbidprice.ToString();
										}
										else
										{
											objorderSnapshot.price1 = limitPrice.ToString();
										}
									}
									else
									{
										objorderSnapshot.price1 = aBSEbidprice.ToString();
									}
								}
								else
								{
									objorderSnapshot.price1 = limitPrice.ToString();
								}
							}
							else if (aBSEaskprice != 0)
							{
								if (limitPrice != 0)
								{
									if (limitPrice > aBSEaskprice)
									{
										objorderSnapshot.price1 = aBSEaskprice.ToString();
									}
									else
									{
										objorderSnapshot.price1 = limitPrice.ToString();
									}
								}
								else
								{
									objorderSnapshot.price1 = aBSEaskprice.ToString();
								}
							}
							else
							{
								objorderSnapshot.price1 = limitPrice.ToString();
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Errors are logged with medium criticality, and the partly built snapshot is
				// returned rather than null.
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, "FrmBlotter-GetOrderSnapShot", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Blue, string.Empty, clsConstantsEnums.EnumRequestType.Fixed);
			}
			// Callers should check OINo: "0" means the active row held no order and the other
			// fields are unset.
			return objorderSnapshot;
		}

		#region Blotter Method

		/// <summary>
		/// Moves an order to a new security. The order's row tag is taken out of the token2tagMap
		/// lists for the old security and added under the new one. Then the grid cells are updated,
		/// ORDER_INSTRUCTION is updated and an audit record is written. The old security must be
		/// read from the grid before the cells are overwritten, because the keys to remove are
		/// built from it.
		/// </summary>
		public void UpdateBlotterAndOIForChangeSeries(string newsec, double oiNumber, short transcode, int serialNo)
		{
			string str = string.Empty;
            string seriesId=string.Empty;
            string key = string.Empty;
            string series = string.Empty;
			try
			{
				// tag2tagMap gives the grid row key for the order number; an unknown order throws
				// here, so nothing is changed and the error is only logged.
				str = this.tag2tagMap[oiNumber];
				string exchange = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[str].Index), fpMainSheet.Columns[ExchangeId].Index].Text;
				// The old security is taken from the TokenId column, which is overwritten with
				// newsec below.
				series = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[str].Index), fpMainSheet.Columns[TokenId].Index].Text;
				// For an "ALL" order the row is listed under both exchanges, so both the NSE and
				// BSE entries are moved.
				if (exchange == "ALL")
				{
					// Each map key is the exchange's security id for the series plus the exchange
					// name. The tag is removed only if it is present under that key.
					key = clsBALCommon.gobjclsValidation.GetExchSecurityId(series, "NSE") + "NSE";
					if (this.token2tagMap.ContainsKey(key) && this.token2tagMap[key].Contains(str))
					{
						this.token2tagMap[key].Remove(str);
					}
					// The new NSE key gets a fresh list when absent. The tag is added without a
					// duplicate check, so the list may hold it more than once if it was already
					// there.
					key = clsBALCommon.gobjclsValidation.GetExchSecurityId(newsec, "NSE") + "NSE";
					if (!this.token2tagMap.ContainsKey(key))
					{
						this.token2tagMap.Add(key, new List<string>());
                        this.token2tagMap[key].Add(str);
					}
					else
					{
                        this.token2tagMap[key].Add(str);
					}
					// The BSE move repeats the NSE steps with ids worked out for "BSE".
					key = clsBALCommon.gobjclsValidation.GetExchSecurityId(series, "BSE") + "BSE";
					if (this.token2tagMap.ContainsKey(key) && this.token2tagMap[key].Contains(str))
					{
						this.token2tagMap[key].Remove(str);
					}
					key = clsBALCommon.gobjclsValidation.GetExchSecurityId(newsec, "BSE") + "BSE";
					if (!this.token2tagMap.ContainsKey(key))
					{
						this.token2tagMap.Add(key, new List<string>());
						this.token2tagMap[key].Add(str);
					}
					else
					{
						this.token2tagMap[key].Add(str);
					}
				}
				else
				{
					// The exchange suffix on the key and the security id are both taken from the
					// order's own row.
					key = clsBALCommon.gobjclsValidation.GetExchSecurityId(series, fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[str].Index), fpMainSheet.Columns[ExchangeId].Index].Text) + exchange;
					if (this.token2tagMap.ContainsKey(key) && this.token2tagMap[key].Contains(str))
					{
						this.token2tagMap[key].Remove(str);
					}
					// The row is listed under the new key for its single exchange, creating the
					// list when the key is new.
					key = clsBALCommon.gobjclsValidation.GetExchSecurityId(newsec, fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[str].Index), fpMainSheet.Columns[ExchangeId].Index].Text) + exchange;
					if (!this.token2tagMap.ContainsKey(key))
					{
						this.token2tagMap.Add(key, new List<string>());
						this.token2tagMap[key].Add(str);
					}
					else
					{
						this.token2tagMap[key].Add(str);
					}
				}
				// TokenId and SecurityId both get the new security, and the symbol is looked up
				// from it.
				fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[str].Index), fpMainSheet.Columns[TokenId].Index].Text = newsec;
				fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[str].Index), fpMainSheet.Columns[SecurityId].Index].Text = newsec;
				fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[str].Index), fpMainSheet.Columns[SecurityName].Index].Text = clsBALCommon.gobjclsorderBlotter.GetSymbol(newsec.ToCharArray());
				// The series id is "IL" when the new security text contains "-IL", and "EQ"
				// otherwise; it goes to both the database and the audit trail.
				if (newsec.Contains("-IL"))
				{
					seriesId = "IL";
				}
				else
				{
					seriesId = "EQ";
				}
				// Single quotes in the security and symbol are doubled before they are put inside
				// the SQL literals, and a null symbol is written as an empty string. The order
				// number goes in as the double's default text form.
				string sqlquery = "Update ORDER_INSTRUCTION SET OIB_SECURITY_ID = '" + newsec.Replace("'", "''") + "',OIB_SYMBOL = '" + (clsBALCommon.gobjclsorderBlotter.GetSymbol(newsec.ToCharArray()) ?? string.Empty).Replace("'", "''") + "' ,OIB_SERIES_ID = '" + seriesId + "' where OIB_INT_ORDINSTRUCT_ID= " + oiNumber.ToString();
				// The grid and the map are changed before this call, so if the update fails they
				// already show the new security, and no audit record is written.
				clsBALCommon.gobjclsFunction.CommonDatabaseQuery(sqlquery);
				// The audit entry records the order, its serial number, the new security, the
				// transaction code and the series id; it runs only after the database update
				// returns.
				clsBALCommon.gobjclsorderBlotter.TriggerAuditTrail(oiNumber, serialNo, newsec, transcode, seriesId);
			}
			catch (Exception ex)
			{
				// Failures are logged, not rethrown, so callers get no sign that the change of
				// series stopped partway.
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, "UpdateBlotterAndOIForChangeSeries", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Blue, string.Empty, clsConstantsEnums.EnumRequestType.Fixed);
			}
		}

		#endregion
	}
}
