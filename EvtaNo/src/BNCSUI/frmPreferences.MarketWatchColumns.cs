/*
 * Builds the list of market watch columns that the preferences form offers, in one fixed order.
 * One method fills a checked list box and a sort combo box with the same culture-specific header
 * text. At each position it also records the pairing between that position and a header tag in two
 * maps, one for each direction. A single running index ties all four together, so the checked
 * item, the sort choice and both map entries for one column share a number. Exchange segment flags
 * and the broadcast mode decide whether five optional columns appear, which shifts the index of
 * every column after them.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.DrataVex.MarketWatch;
using System;
using System.Drawing.Drawing2D;
using System.IO.Compression;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
	public partial class frmPreferences : Form
	{
		/// <summary>
		/// When both lists and both maps start empty, this yields 24 to 29 entries. There are 24
		/// base columns. Expiry, strike and option type add 3 when a derivatives segment flag is
		/// set. Total buy and total sell add 2 unless the broadcast mode is E5 or E3. The two maps
		/// let a stored tag be turned into a list position and back, so any change to this order or
		/// to the conditions changes the positions the maps hold.
		/// </summary>
		private void PopulateMktWatchColSettings()
		{
			// Running position shared by the check list, the sort combo and both maps. It advances
			// only after all four have taken the current column, which keeps every column at one
			// index across them.
			int num = 0;
			// Set before the try block, so the 80-pixel width holds even if filling fails. With
			// MultiColumn on, the list box lays items out in columns of this width and scrolls
			// sideways instead of down.
			this.chklstbxColumns.ColumnWidth = 80;
			// Any exception from a lookup, an insert or a map Add ends population at that column.
			// The empty catch keeps the entries made so far and reports nothing, so the controls
			// and maps can hold a shorter list than the layout below describes.
			try
			{
				this.chklstbxColumns.MultiColumn = true;
				// Insert at num puts each new item at position num in both controls. The item's
				// index therefore equals the value recorded in the maps, and any items the
				// controls already held are pushed after the new ones. Each header text is looked
				// up by resource key in the current culture, once per control.
				this.chklstbxColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_SECURITY_NAME_Text", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				// The sort combo gets the identical text at the identical index, so a sort choice
				// and its check list entry can be related by position alone.
				this.cboSortColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_SECURITY_NAME_Text", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.IndexToTagMap.Add(num, HeaderTags.SECURITY_NAME);
				// IndexToTagMap maps a position to its header tag and TagStringToIndexMap maps the
				// tag back. Writing both with the same num keeps them inverse to each other for
				// every column added here.
				this.TagStringToIndexMap.Add(HeaderTags.SECURITY_NAME, num);
				// This increment closes each four-step block. A new column block that leaves it
				// out would give the next column the same index.
				num++;
				// Every column repeats the same steps in the same order: list item, combo item,
				// index-to-tag entry, tag-to-index entry, all keyed by num.
				this.chklstbxColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_INSTRUMENT_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.cboSortColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_INSTRUMENT_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.IndexToTagMap.Add(num, HeaderTags.INSTRUMENT_TYPE);
				this.TagStringToIndexMap.Add(HeaderTags.INSTRUMENT_TYPE, num);
				num++;
				// Expiry, strike price and option type are offered when any of the three
				// derivatives segment flags is set. For example, with any flag set these take
				// positions 2, 3 and 4 and market type moves to 5. With no flag set, market type
				// is at 2.
				if (clsVariables.gblnBSEDrv || clsVariables.gblnNSEDrv || clsVariables.gblnNSECdx)
				{
					this.chklstbxColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_EXPIRY_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
					this.cboSortColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_EXPIRY_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
					this.IndexToTagMap.Add(num, HeaderTags.EXP_DATE);
					this.TagStringToIndexMap.Add(HeaderTags.EXP_DATE, num);
					num++;
					this.chklstbxColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_STK_PRICE", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
					this.cboSortColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_STK_PRICE", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
					this.IndexToTagMap.Add(num, HeaderTags.STRIKE_PRICE);
					this.TagStringToIndexMap.Add(HeaderTags.STRIKE_PRICE, num);
					num++;
					this.chklstbxColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_OPTIONTYPE_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
					this.cboSortColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_OPTIONTYPE_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
					this.IndexToTagMap.Add(num, HeaderTags.OPTION_TYPE);
					this.TagStringToIndexMap.Add(HeaderTags.OPTION_TYPE, num);
					num++;
				}
				// From here on, every position depends on the segment flags. Buy price, for
				// example, is 6 with the derivative columns and 3 without them.
				this.chklstbxColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_MARKET_TYPE_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.cboSortColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_MARKET_TYPE_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.IndexToTagMap.Add(num, HeaderTags.MARKET_TYPE);
				this.TagStringToIndexMap.Add(HeaderTags.MARKET_TYPE, num);
				num++;
				this.chklstbxColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_BUY_PRICE_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.cboSortColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_BUY_PRICE_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.IndexToTagMap.Add(num, HeaderTags.BUY_PRICE);
				this.TagStringToIndexMap.Add(HeaderTags.BUY_PRICE, num);
				num++;
				this.chklstbxColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_BUY_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.cboSortColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_BUY_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.IndexToTagMap.Add(num, HeaderTags.BUY_QTY);
				this.TagStringToIndexMap.Add(HeaderTags.BUY_QTY, num);
				num++;
				this.chklstbxColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_SELL_PRICE_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.cboSortColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_SELL_PRICE_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.IndexToTagMap.Add(num, HeaderTags.SELL_PRICE);
				this.TagStringToIndexMap.Add(HeaderTags.SELL_PRICE, num);
				num++;
				this.chklstbxColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_SELL_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.cboSortColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_SELL_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.IndexToTagMap.Add(num, HeaderTags.SELL_QTY);
				this.TagStringToIndexMap.Add(HeaderTags.SELL_QTY, num);
				num++;
				// LTP sits at 7 without the derivative columns and at 10 with them.
				this.chklstbxColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_LTP_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.cboSortColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_LTP_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.IndexToTagMap.Add(num, HeaderTags.LTP);
				this.TagStringToIndexMap.Add(HeaderTags.LTP, num);
				num++;
				this.chklstbxColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_OPEN_PRICE_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.cboSortColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_OPEN_PRICE_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.IndexToTagMap.Add(num, HeaderTags.OPEN_PRICE);
				this.TagStringToIndexMap.Add(HeaderTags.OPEN_PRICE, num);
				num++;
				this.chklstbxColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_CHNG_IND_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.cboSortColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_CHNG_IND_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.IndexToTagMap.Add(num, HeaderTags.CHANGE_INDICATOR);
				this.TagStringToIndexMap.Add(HeaderTags.CHANGE_INDICATOR, num);
				num++;
				this.chklstbxColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_LTQ_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.cboSortColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_LTQ_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.IndexToTagMap.Add(num, HeaderTags.LTQ);
				this.TagStringToIndexMap.Add(HeaderTags.LTQ, num);
				num++;
				this.chklstbxColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_HIGH_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.cboSortColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_HIGH_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.IndexToTagMap.Add(num, HeaderTags.HIGH_PRICE);
				this.TagStringToIndexMap.Add(HeaderTags.HIGH_PRICE, num);
				num++;
				this.chklstbxColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_LOW_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.cboSortColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_LOW_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.IndexToTagMap.Add(num, HeaderTags.LOW_PRICE);
				this.TagStringToIndexMap.Add(HeaderTags.LOW_PRICE, num);
				num++;
				this.chklstbxColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_ATP_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.cboSortColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_ATP_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.IndexToTagMap.Add(num, HeaderTags.ATP);
				this.TagStringToIndexMap.Add(HeaderTags.ATP, num);
				num++;
				this.chklstbxColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_NET_CHNGE_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.cboSortColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_NET_CHNGE_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.IndexToTagMap.Add(num, HeaderTags.NET_CHANGE);
				this.TagStringToIndexMap.Add(HeaderTags.NET_CHANGE, num);
				num++;
				this.chklstbxColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_NETCHNG_PER_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.cboSortColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_NETCHNG_PER_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.IndexToTagMap.Add(num, HeaderTags.PER_CHANGE);
				this.TagStringToIndexMap.Add(HeaderTags.PER_CHANGE, num);
				num++;
				// Previous close is the last column before the optional total columns. It is index
				// 16 without the derivative columns and 19 with them, so num is 17 or 20 after it.
				this.chklstbxColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_PClOSE_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.cboSortColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_PClOSE_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.IndexToTagMap.Add(num, HeaderTags.PREVIOUS_CLOSE);
				this.TagStringToIndexMap.Add(HeaderTags.PREVIOUS_CLOSE, num);
				num++;
				// Total buy and total sell are left out under broadcast modes E5 and E3 and added
				// under every other mode. Leaving them out pulls every later column two places
				// forward.
				if (clsVariables.RegistryBCastMode != clsConstantsEnums.EnumBCastMode.E5 && clsVariables.RegistryBCastMode != clsConstantsEnums.EnumBCastMode.E3)
				{
					this.chklstbxColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_TBUY_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
					this.cboSortColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_TBUY_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
					this.IndexToTagMap.Add(num, HeaderTags.TOTAL_BUY);
					this.TagStringToIndexMap.Add(HeaderTags.TOTAL_BUY, num);
					num++;
					this.chklstbxColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_TSEEL_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
					this.cboSortColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_TSEEL_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
					this.IndexToTagMap.Add(num, HeaderTags.TOTAL_SELL);
					this.TagStringToIndexMap.Add(HeaderTags.TOTAL_SELL, num);
					num++;
				}
				// For example, with the derivative columns and both totals, volume traded lands at
				// 22. With neither, it lands at 17.
				this.chklstbxColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_VOL_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.cboSortColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_VOL_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.IndexToTagMap.Add(num, HeaderTags.VOL_TRADED);
				this.TagStringToIndexMap.Add(HeaderTags.VOL_TRADED, num);
				num++;
				this.chklstbxColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_OPEN_INT_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.cboSortColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_OPEN_INT_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.IndexToTagMap.Add(num, HeaderTags.OPEN_INTEREST);
				this.TagStringToIndexMap.Add(HeaderTags.OPEN_INTEREST, num);
				num++;
				// The remaining columns are always added, so their indexes differ only by the
				// offsets from the two optional groups above.
				this.chklstbxColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_ND_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.cboSortColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_ND_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.IndexToTagMap.Add(num, HeaderTags.ND);
				this.TagStringToIndexMap.Add(HeaderTags.ND, num);
				num++;
				this.chklstbxColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_EXCUM_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.cboSortColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_EXCUM_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.IndexToTagMap.Add(num, HeaderTags.X_CUM);
				this.TagStringToIndexMap.Add(HeaderTags.X_CUM, num);
				num++;
				this.chklstbxColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_PD_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.cboSortColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_PD_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.IndexToTagMap.Add(num, HeaderTags.PD);
				this.TagStringToIndexMap.Add(HeaderTags.PD, num);
				num++;
				this.chklstbxColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_PD_PERCENT_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.cboSortColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_PD_PERCENT_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.IndexToTagMap.Add(num, HeaderTags.PD_PERCENT);
				this.TagStringToIndexMap.Add(HeaderTags.PD_PERCENT, num);
				num++;
				// LTP2 is the last column, at index 23 in the smallest layout and 28 in the
				// largest. num therefore finishes at 24 to 29, matching the item count of both
				// controls when they start empty.
				this.chklstbxColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_LTP2_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.cboSortColumns.Items.Insert(num, clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Columns_LTP2_TEXT", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
				this.IndexToTagMap.Add(num, HeaderTags.LTP2);
				this.TagStringToIndexMap.Add(HeaderTags.LTP2, num);
				num++;
			}
			catch (Exception)
			{
			}
		}
	}
}
