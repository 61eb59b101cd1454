/*
 * Keeps the order blotter grid, its lookup maps and the ORDER_INSTRUCTION table in step as order
 * instruction details arrive. AddBlotterDetail handles an OIB_ID it has not seen by appending a
 * row, registering it in tag2tagMap, token2tagMap and tag2tokenMap, subscribing its exchange
 * tokens and filling every column. For a known OIB_ID it finds the existing row through tag2tagMap
 * and refreshes status, source and, when flagged, quantity columns. RefreshBlotter and
 * DisplayVWAPEndTime later walk the same rows: the first reapplies status colours and saved
 * layout, and the second stamps a day-end VWAP end time on screen and in the database. Each method
 * logs its own exceptions instead of throwing them.
 */
namespace EvtaNo.BNCSUI
{
	public partial class frmBlotter :  System.Windows.Forms.Form
	{
		/// <summary>
		/// Stamps the current time as the VWAP end time on every day-end row of one instrument
		/// class that has no end time yet, and writes the same time to the newest ORDER_INSTRUCTION
		/// record for that row's OIB_INT_ORDINSTRUCT_ID.
		/// </summary>
		public void DisplayVWAPEndTime(string instrument)
		{
			try
			{
				for (int i = 0; i < fpMainSheet.NonEmptyRowCount; i++)
				{
					// Only the two day-end VWAP types qualify, and the row's order instruction id
					// is read back from the grid as a double to build the database update.
					if (fpMainSheet.Cells[i, fpMainSheet.Columns[VwapType].Index].Text == "Deal-DayEnd" || fpMainSheet.Cells[i, fpMainSheet.Columns[VwapType].Index].Text == "Exe-DayEnd")
					{
						double d = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[i, fpMainSheet.Columns["OIB_INT_ORDINSTRUCT_ID"].Index].Text);
						string text = fpMainSheet.Cells[i, fpMainSheet.Columns["OIB_INSTRUMENT"].Index].Text;
						// Splits rows into equity and everything else: an instrument of "EQUITY"
						// matches only equity rows, while any other argument value matches every
						// non-equity row, whatever its exact instrument text.
						if ((text == "EQUITY" && instrument == "EQUITY") || (text != "EQUITY" && instrument != "EQUITY"))
						{
							// A row that already shows an end time keeps it, so calling this again
							// does not move earlier stamps.
							if (!(fpMainSheet.Cells[i, fpMainSheet.Columns[VwapEnd].Index].Text == string.Empty))
							{
								continue;
							}
							// The time uses a 12-hour clock with an AM/PM marker, the same format
							// AddBlotterDetail uses when it shows stored VWAP times.
							fpMainSheet.Cells[i, fpMainSheet.Columns[VwapEnd].Index].Text = System.DateTime.Now.ToString("hh:mm:ss tt");
							string sql = "Update ORDER_INSTRUCTION set OIB_VWAPET= '" + System.DateTime.Now.ToString("hh:mm:ss tt") + "'";
							sql += " where ";
							sql = sql + " OIB_INT_ORDINSTRUCT_ID = " + d.ToString() + " And ";
							// An instruction id can have several records; the subquery limits the
							// update to the one with the highest OIB_SL_NO.
							sql = sql + " OIB_SL_NO = (select max(OIB_SL_NO) from  ORDER_INSTRUCTION where  OIB_INT_ORDINSTRUCT_ID = " + d.ToString() + " ) ";
							RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ExecuteReader(sql);
						}
					}
				}
			}
			catch (System.Exception Ex)
			{
				// Errors go to the circular log and are swallowed, so rows stamped before the
				// failure stay stamped while later rows are left untouched.
				RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.e_CirculerLog, "frmBlotter-DisplayVWAPEndTime", "frmBlotter-DisplayVWAPEndTime", Ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.ErrorMessage, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.DarkGreen, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.RequestResponseOnly);
			}
		}
		/// <summary>
		/// Recolours every row known to tag2tagMap from its current status text, then reloads the
		/// saved application settings and the blotter's column layout.
		/// </summary>
		public void RefreshBlotter()
		{
			try
			{
				foreach (double key in tag2tagMap.Keys)
				{
					string index = tag2tagMap[key];
					// The stored tag finds the row in model order, and GetViewRowFromModelRow maps
					// it to the displayed position, because cells are addressed by view row.
					string status = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[index].Index), fpMainSheet.Columns["OIB_STATUS"].Index].Text;
					SetStatusColor(index, status, string.Empty);
				}
				// Settings are loaded after the colours are applied, so the saved column layout is
				// applied last.
				SettingsManager.LoadSettings(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForBlotter);
				SettingsManager.LoadFarPointColumnSetttingForBlotter(fpMainSheet, "OrderBlotter");
			}
			catch (System.Exception Ex)
			{
				RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.e_CirculerLog, "RefreshBlotter", "frmBlotter - RefreshBlotter", Ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.ErrorMessage, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.DarkGreen, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.RequestResponseOnly);
			}
		}
		/// <summary>
		/// Adds or updates one order instruction row while holding the blotterThread monitor, so
		/// concurrent callers apply details one at a time. The OIB_ID decides the path, and
		/// tag2tagMap holds the only record of which ids already have a row.
		/// </summary>
		public void AddBlotterDetail(RaldeVia.MiraVex.BlotterDetail BlotDetail)
		{
			bool lockTaken = false;
			try
			{
				// The ref flag records whether the monitor was actually acquired, and the finally
				// block releases it only in that case.
				System.Threading.Monitor.Enter(blotterThread, ref lockTaken);
				int num;
				// New instruction: it gets a fresh row tag, map entries, broadcast subscriptions
				// and every column value.
				if (!tag2tagMap.ContainsKey(BlotDetail.OIB_ID))
				{
					string text;
					// The row tag is the counter's current value as a string. Incrementing the
					// counter afterwards keeps each new row's tag distinct, for example 7 for this
					// row and 8 for the next.
					text = this.counter.ToString();
					counter++;
					AddNewBlankRow();
					// The row written is one past the value GetLastRow returns after the blank row
					// is added.
					num = GetLastRow();
					num++;
					double oIB_ID = BlotDetail.OIB_ID;
					// The tag set on the row is the same string stored in tag2tagMap, which is how
					// later calls and RefreshBlotter find this row again.
					fpMainSheet.Rows[num].Tag = text;
					if (fpMainSheet.RowCount > 0)
					{
						fpMainSheet.Rows[num].ForeColor = fpMainSheet.Rows[0].ForeColor;
					}
					// Any earlier mapping for the id is replaced, so the map always points at the
					// newest tag.
					if (!tag2tagMap.ContainsKey(oIB_ID))
					{
						tag2tagMap.Add(oIB_ID, text);
					}
					else
					{
						tag2tagMap.Remove(oIB_ID);
						tag2tagMap.Add(oIB_ID, text);
					}
					string tagNseKey = string.Empty;
					string tagBseKey = string.Empty;
					string value = string.Empty;
					// token2tagMap is keyed by token plus exchange, for example token "22" becomes
					// "22NSE". Each key holds the tags of every row using that token, so one key
					// can list several instructions.
					if (BlotDetail.NSETokenId != string.Empty)
					{
						string nseKey = BlotDetail.NSETokenId + "NSE";
						tagNseKey = nseKey;
						if (!token2tagMap.ContainsKey(nseKey))
						{
							token2tagMap.Add(nseKey, new System.Collections.Generic.List<string>());
							token2tagMap[nseKey].Add(text);
						}
						else
						{
							System.Collections.Generic.List<string> tags = token2tagMap[nseKey];
							System.Collections.Generic.List<string> list = tags;
							list.Add(text);
							token2tagMap[nseKey] = list;
						}
					}
					// Same registration for the BSE token, with the "BSE" suffix so equal token
					// numbers on the two exchanges stay separate keys.
					if (BlotDetail.BSETokenId != string.Empty)
					{
						string bseKey = BlotDetail.BSETokenId + "BSE";
						tagBseKey = bseKey;
						if (!token2tagMap.ContainsKey(bseKey))
						{
							token2tagMap.Add(bseKey, new System.Collections.Generic.List<string>());
							token2tagMap[bseKey].Add(text);
						}
						else
						{
							System.Collections.Generic.List<string> tags = token2tagMap[bseKey];
							System.Collections.Generic.List<string> list = tags;
							list.Add(text);
							token2tagMap[bseKey] = list;
						}
					}
					// tag2tokenMap is the reverse direction: the instruction id maps to the
					// exchange-suffixed keys it was registered under, holding zero, one or two
					// entries depending on which tokens were non-empty.
					if (!tag2tokenMap.ContainsKey(oIB_ID))
					{
						tag2tokenMap.Add(oIB_ID, new System.Collections.Generic.List<string>());
						System.Collections.Generic.List<string> list2 = new System.Collections.Generic.List<string>();
						if (tagNseKey != string.Empty)
						{
							list2.Add(tagNseKey);
						}
						if (tagBseKey != string.Empty)
						{
							list2.Add(tagBseKey);
						}
						tag2tokenMap[oIB_ID] = list2;
					}
					// Broadcast subscriptions are requested only for exchanges that supplied a
					// token.
					if (BlotDetail.NSETokenId != string.Empty)
					{
						clsMain.gobjFrmMdi.SubscribeBcast("NSE", BlotDetail.NSETokenId, BlotDetail.Instrument);
					}
					if (BlotDetail.BSETokenId != string.Empty)
					{
						clsMain.gobjFrmMdi.SubscribeBcast("BSE", BlotDetail.BSETokenId, BlotDetail.Instrument);
					}
					// A new instruction starts with an entry marked not sliced. The entry is first
					// added with a default value, then replaced by a local with OInumber and
					// IsSliced filled in.
					if (!RaldeVia.MiraVex.clsOrderBlotter.blotterCollection.ContainsKey(oIB_ID))
					{
						RaldeVia.MiraVex.clsOrderBlotter.blotterCollection.Add(oIB_ID, default(RaldeVia.MiraVex.BlotterCollections));
						RaldeVia.MiraVex.BlotterCollections blotterCollections = default(RaldeVia.MiraVex.BlotterCollections);
						blotterCollections.OInumber = oIB_ID;
						blotterCollections.IsSliced = false;
						RaldeVia.MiraVex.clsOrderBlotter.blotterCollection[oIB_ID] = blotterCollections;
					}
					// Base average price and volume are recorded for both exchanges, whether or
					// not a token was given for each.
					AddtoVwapCollection(oIB_ID, "BSE", BlotDetail.BSEBaseAvgPrice, BlotDetail.BSEBaseVolume);
					AddtoVwapCollection(oIB_ID, "NSE", BlotDetail.NSEBaseAvgPrice, BlotDetail.NSEBaseVolume);
					fpMainSheet.Cells[num, fpMainSheet.Columns["OIB_CLORD_ID"].Index].Text = BlotDetail.OMS_ID;
					fpMainSheet.Cells[num, fpMainSheet.Columns["OIB_INT_ORDINSTRUCT_ID"].Index].Value = BlotDetail.OIB_ID;
					fpMainSheet.Cells[num, fpMainSheet.Columns["OIB_CLIENT_ID"].Index].Text = BlotDetail.ClientId;
					fpMainSheet.Cells[num, fpMainSheet.Columns["OIB_DEALER_ID"].Index].Value = BlotDetail.DealerId;
					fpMainSheet.Cells[num, fpMainSheet.Columns["ClientName"].Index].Value = BlotDetail.ClientName;
					fpMainSheet.Cells[num, fpMainSheet.Columns["OIB_PRODUCT"].Index].Text = BlotDetail.Product;
					fpMainSheet.Cells[num, fpMainSheet.Columns["OIB_SIDE"].Index].Value = BlotDetail.Side;
					fpMainSheet.Cells[num, fpMainSheet.Columns["SideText"].Index].Text = BlotDetail.SideText;
					fpMainSheet.Cells[num, fpMainSheet.Columns[SecurityName].Index].Text = BlotDetail.SecurityName;
					fpMainSheet.Cells[num, fpMainSheet.Columns["OIB_INSTRUMENT"].Index].Text = BlotDetail.Instrument;
					fpMainSheet.Cells[num, fpMainSheet.Columns["OIB_EXPDATE"].Index].Text = BlotDetail.ExpDate;
					// An option type of "XX" and a negative strike price are both shown as blank
					// cells rather than as values.
					if (BlotDetail.OptionType == "XX")
					{
						fpMainSheet.Cells[num, fpMainSheet.Columns["OIB_OPTION_TYPE"].Index].Text = string.Empty;
					}
					else
					{
						fpMainSheet.Cells[num, fpMainSheet.Columns["OIB_OPTION_TYPE"].Index].Text = BlotDetail.OptionType;
					}
					if (BlotDetail.StrikePrice < 0.0)
					{
						fpMainSheet.Cells[num, fpMainSheet.Columns["OIB_STRIKE_PRICE"].Index].Text = string.Empty;
					}
					else
					{
						fpMainSheet.Cells[num, fpMainSheet.Columns["OIB_STRIKE_PRICE"].Index].Value = BlotDetail.StrikePrice;
					}
					fpMainSheet.Cells[num, fpMainSheet.Columns["OIB_QUANTITY"].Index].Value = BlotDetail.Quantity;
					fpMainSheet.Cells[num, fpMainSheet.Columns["OIB_PREV_EXEC_QTY"].Index].Value = BlotDetail.PreQuantity;
					fpMainSheet.Cells[num, fpMainSheet.Columns["OIB_ORDER_TYPE"].Index].Text = BlotDetail.OrderTypeText;
					fpMainSheet.Cells[num, fpMainSheet.Columns["OIB_PRICE"].Index].Text = BlotDetail.LimitPrice;
					fpMainSheet.Cells[num, fpMainSheet.Columns["OIB_NSEBASE_VOL"].Index].Value = BlotDetail.NSEBaseVolume;
					fpMainSheet.Cells[num, fpMainSheet.Columns["OIB_BSEBASE_VOL"].Index].Value = BlotDetail.BSEBaseVolume;
					fpMainSheet.Cells[num, fpMainSheet.Columns["OIB_ORDER_RECEIPT_TIME"].Index].Text = BlotDetail.OrderReceiptTime;
					fpMainSheet.Cells[num, fpMainSheet.Columns["OIB_DEALING_INSTRUCTION"].Index].Text = BlotDetail.DealingInstruction;
					fpMainSheet.Cells[num, fpMainSheet.Columns[OutStandingQty].Index].Value = BlotDetail.OutstandingQuantity;
					fpMainSheet.Cells[num, fpMainSheet.Columns["OIB_NSE_OUT_QTY"].Index].Value = BlotDetail.NseOutQuantity;
					fpMainSheet.Cells[num, fpMainSheet.Columns["OIB_BSE_OUT_QTY"].Index].Value = BlotDetail.BseOutQuantity;
					fpMainSheet.Cells[num, fpMainSheet.Columns["OIB_TOT_EXEC_QTY"].Index].Value = BlotDetail.ExecutedQty;
					fpMainSheet.Cells[num, fpMainSheet.Columns[TotalOutAtExchange].Index].Value = BlotDetail.TotalOutAtExchange;
					if (RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.UserAvgPrcCOB == 0)
					{
						fpMainSheet.Cells[num, fpMainSheet.Columns[AveragePrice].Index].Value = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(BlotDetail.AveragePrice.ToString(), RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
					}
					else
					{
						fpMainSheet.Cells[num, fpMainSheet.Columns[AveragePrice].Index].Value = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(BlotDetail.AveragePrice.ToString(), RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
					}
					// Percentage executed is executed quantity over order quantity, for example
					// 250 of 1000 gives 250 / 1000 * 100 = 25.
					fpMainSheet.Cells[num, fpMainSheet.Columns[ExecutedQtyPer].Index].Value = BlotDetail.TotalExecutedQuantiy / BlotDetail.Quantity * 100.0;
					fpMainSheet.Cells[num, fpMainSheet.Columns[OrdLot].Index].Value = BlotDetail.LotSize;
					// Lot columns are filled only when the lot size is neither 0 nor 1. Otherwise
					// they are left as the blank row had them.
					if (BlotDetail.LotSize != 0 && BlotDetail.LotSize != 1)
					{
						fpMainSheet.Cells[num, fpMainSheet.Columns[OutStandingLot].Index].Value = BlotDetail.OutStandingLot;
						fpMainSheet.Cells[num, fpMainSheet.Columns[ExecutedLot].Index].Value = BlotDetail.ExecutedLot;
						fpMainSheet.Cells[num, fpMainSheet.Columns["OriginalLot"].Index].Value = BlotDetail.OriginalLot;
					}
					fpMainSheet.Cells[num, fpMainSheet.Columns[VwapStartDate].Index].Value = BlotDetail.VwapStartDate;
					// The VWAP start time is shown only for an instruction whose status is neither
					// "Assigned" nor empty and that has a start time. It is parsed as a date and
					// shown in 12-hour form.
					if (BlotDetail.Status != "Assigned" && BlotDetail.Status != string.Empty && BlotDetail.VwapStartTime != string.Empty)
					{
						fpMainSheet.Cells[num, fpMainSheet.Columns[VwapStart].Index].Value = System.Convert.ToDateTime(BlotDetail.VwapStartTime).ToString("hh:mm:ss tt");
					}
					// An empty end time is copied through as empty, and any other value is parsed
					// and shown in 12-hour form.
					if (BlotDetail.VwapEndTime == string.Empty)
					{
						fpMainSheet.Cells[num, fpMainSheet.Columns[VwapEnd].Index].Text = BlotDetail.VwapEndTime;
					}
					else
					{
						fpMainSheet.Cells[num, fpMainSheet.Columns[VwapEnd].Index].Text = System.Convert.ToDateTime(BlotDetail.VwapEndTime).ToString("hh:mm:ss tt");
					}
					fpMainSheet.Cells[num, fpMainSheet.Columns[VwapType].Index].Text = BlotDetail.VwapType;
					// The D2 column is written only for these two transaction codes.
					if (BlotDetail.Trancode == -1303.0 || BlotDetail.Trancode == -1003.0)
					{
						fpMainSheet.Cells[num, fpMainSheet.Columns[D2].Index].Text = BlotDetail.D2;
					}
					fpMainSheet.Cells[num, fpMainSheet.Columns[ExchangeId].Index].Text = BlotDetail.Exchange;
					fpMainSheet.Cells[num, fpMainSheet.Columns[SourceText].Index].Text = BlotDetail.SourceText;
					fpMainSheet.Cells[num, fpMainSheet.Columns[Source].Index].Text = BlotDetail.Source;
					fpMainSheet.Cells[num, fpMainSheet.Columns[TokenId].Index].Text = BlotDetail.TokenId;
					fpMainSheet.Cells[num, fpMainSheet.Columns["OIB_SECURITY_ID"].Index].Text = BlotDetail.SecurityID;
					// The displayed status is derived from the raw status, quantities and whether
					// the instruction is sliced, not copied from the detail. The colour set from
					// it uses this row's tag.
					bool oISliced = RaldeVia.MiraVex.clsBALCommon.gobjclsorderBlotter.IsOISliced(oIB_ID);
					string oIStatus = RaldeVia.MiraVex.clsBALCommon.gobjclsorderBlotter.GetOIStatus(BlotDetail.Status, BlotDetail.Quantity, BlotDetail.PreQuantity, BlotDetail.NseOutQuantity, BlotDetail.BseOutQuantity, BlotDetail.ExecutedQty, oISliced);
					fpMainSheet.Cells[num, fpMainSheet.Columns["OIB_STATUS"].Index].Text = oIStatus;
					fpMainSheet.Cells[num, fpMainSheet.Columns[SPREAD_IND].Index].Value = BlotDetail.MktType;
					fpMainSheet.Cells[num, fpMainSheet.Columns[CarryForward].Index].Value = BlotDetail.CarryForward;
					SetStatusColor(text, oIStatus, string.Empty);
					SetColorStyles(BlotDetail.OIB_ID);
					// Users with the algo privilege get the algo status check. Where CheckDSAAlgo
					// returns a strategy name, the algo column shows that name followed by
					// "|Algo".
					if (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.gbAlgoPrivilege)
					{
						AlgoStatusCheck(BlotDetail.OIB_ID, oIStatus);
						string dsaStrategy = CheckDSAAlgo(BlotDetail.OIB_ID);
						if (dsaStrategy != string.Empty)
						{
							fpMainSheet.Cells[num, fpMainSheet.Columns[fixAlgoOI].Index].Value = dsaStrategy + "|Algo";
						}
					}
					// For market type "SS" a byte message for the exchange and token is sent to
					// the order routing connection. Every other type starts market watch feeds by
					// security id instead.
					if (BlotDetail.MktType == "SS")
					{
						byte[] mBPForBlotter = RaldeVia.MiraVex.clsBALCommon.gobjclsorderBlotter.GetMBPForBlotter(BlotDetail.Exchange, BlotDetail.TokenId);
						clsMain.gobjFrmMdi.SendDataToOrs(mBPForBlotter);
					}
					else
					{
						// With no security id, the method returns here. The finally block still
						// releases the monitor, but the trigger price below is not written.
						if (BlotDetail.SecurityID == string.Empty)
						{
							return;
						}
						// Both branches start the NSE and BSE feeds with the same arguments, so
						// equity and non-equity instruments are watched on both exchanges.
						if (BlotDetail.Instrument == "EQUITY")
						{
							clsMain.gobjFrmMdi.Start_MktWatch_Tcp(BlotDetail.SecurityID, "NSE", BlotDetail.MktType, BlotDetail.Instrument);
							clsMain.gobjFrmMdi.Start_MktWatch_Tcp(BlotDetail.SecurityID, "BSE", BlotDetail.MktType, BlotDetail.Instrument);
						}
						else
						{
							clsMain.gobjFrmMdi.Start_MktWatch_Tcp(BlotDetail.SecurityID, "NSE", BlotDetail.MktType, BlotDetail.Instrument);
							clsMain.gobjFrmMdi.Start_MktWatch_Tcp(BlotDetail.SecurityID, "BSE", BlotDetail.MktType, BlotDetail.Instrument);
						}
					}
					// A trigger price of zero leaves the cell as the blank row had it.
					if (BlotDetail.TriggerPrice != 0.0)
					{
						fpMainSheet.Cells[num, fpMainSheet.Columns["OIB_TRIGGER_PRICE"].Index].Value = BlotDetail.TriggerPrice;
					}
				}
				else if (tag2tagMap.ContainsKey(BlotDetail.OIB_ID))
				{
					// Existing instruction: only status-related and source columns are always
					// refreshed. The rest depends on the transaction code and the UpdateQuantity
					// flag.
					string index = tag2tagMap[BlotDetail.OIB_ID];
					double oIB_ID = BlotDetail.OIB_ID;
					// For transaction code -1003 the client order id already shown is kept.
					if (BlotDetail.Trancode != -1003.0)
					{
						fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[index].Index), fpMainSheet.Columns["OIB_CLORD_ID"].Index].Text = BlotDetail.OMS_ID;
					}
					bool oISliced = RaldeVia.MiraVex.clsBALCommon.gobjclsorderBlotter.IsOISliced(oIB_ID);
					// This path passes TotalExecutedQuantiy to GetOIStatus, whereas the new-row
					// path passes ExecutedQty.
					string oIStatus = RaldeVia.MiraVex.clsBALCommon.gobjclsorderBlotter.GetOIStatus(BlotDetail.Status, BlotDetail.Quantity, BlotDetail.PreQuantity, BlotDetail.NseOutQuantity, BlotDetail.BseOutQuantity, BlotDetail.TotalExecutedQuantiy, oISliced);
					fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[index].Index), fpMainSheet.Columns["OIB_STATUS"].Index].Value = oIStatus;
					SetStatusColor(index, oIStatus, string.Empty);
					// End time handling: a "Reported" status always goes through SetVWAPEndTime. A
					// "Cancelled" status with an end time copies the raw value as received,
					// without the 12-hour reformatting used for new rows.
					if (BlotDetail.VwapEndTime != string.Empty)
					{
						if (oIStatus == "Reported")
						{
							SetVWAPEndTime(index, oIStatus, BlotDetail.OIB_ID);
						}
						else if (oIStatus == "Cancelled")
						{
							fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[index].Index), fpMainSheet.Columns[VwapEnd].Index].Text = BlotDetail.VwapEndTime;
						}
					}
					else if (oIStatus == "Reported")
					{
						SetVWAPEndTime(index, oIStatus, BlotDetail.OIB_ID);
					}
					fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[index].Index), fpMainSheet.Columns[SourceText].Index].Text = BlotDetail.SourceText;
					fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[index].Index), fpMainSheet.Columns[Source].Index].Text = BlotDetail.Source;
					// D2 is refreshed only for the two transaction codes and only while the raw
					// status is one of the five listed working states.
					if ((BlotDetail.Trancode == -1303.0 || BlotDetail.Trancode == -1003.0) && (BlotDetail.Status == "Dealing" || BlotDetail.Status == "PendSubmsn@Exch" || BlotDetail.Status == "SentFulToExch" || BlotDetail.Status == "Sliced" || BlotDetail.Status == "ReassignReq"))
					{
						fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[index].Index), fpMainSheet.Columns[D2].Index].Text = BlotDetail.D2;
					}
					// Order terms, quantities, average price, dealer, security and lot columns
					// change only when the detail sets UpdateQuantity. Otherwise they keep their
					// earlier values.
					if (BlotDetail.UpdateQuantity)
					{
						fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[index].Index), fpMainSheet.Columns[CarryForward].Index].Value = BlotDetail.CarryForward;
						fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[index].Index), fpMainSheet.Columns[DealingInstruction].Index].Text = BlotDetail.DealingInstruction;
						fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[index].Index), fpMainSheet.Columns[OrderType].Index].Text = BlotDetail.OrderTypeText;
						fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[index].Index), fpMainSheet.Columns[OrderQuantity].Index].Value = BlotDetail.Quantity;
						fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[index].Index), fpMainSheet.Columns[LimitPrice].Index].Text = BlotDetail.LimitPrice;
						fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[index].Index), fpMainSheet.Columns["OIB_NSE_OUT_QTY"].Index].Value = BlotDetail.NseOutQuantity;
						fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[index].Index), fpMainSheet.Columns["OIB_BSE_OUT_QTY"].Index].Value = BlotDetail.BseOutQuantity;
						fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[index].Index), fpMainSheet.Columns["OIB_TOT_EXEC_QTY"].Index].Value = BlotDetail.TotalExecutedQuantiy;
						fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[index].Index), fpMainSheet.Columns[TotalOutAtExchange].Index].Value = BlotDetail.TotalOutAtExchange;
						if (RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.UserAvgPrcCOB == 0)
						{
							fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[index].Index), fpMainSheet.Columns[AveragePrice].Index].Value = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(BlotDetail.AveragePrice.ToString(), RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
						}
						else
						{
							fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[index].Index), fpMainSheet.Columns[AveragePrice].Index].Value = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(BlotDetail.AveragePrice.ToString(), RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
						}
						fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[index].Index), fpMainSheet.Columns[OutStandingQty].Index].Value = BlotDetail.OutstandingQuantity;
						fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[index].Index), fpMainSheet.Columns["OIB_DEALER_ID"].Index].Value = BlotDetail.DealerId;
						fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[index].Index), fpMainSheet.Columns["OIB_SECURITY_ID"].Index].Text = BlotDetail.SecurityID;
						// Here the percentage also counts previously executed quantity, for
						// example (200 + 50) / 1000 * 100 = 25.
						fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[index].Index), fpMainSheet.Columns[ExecutedQtyPer].Index].Value = (BlotDetail.TotalExecutedQuantiy + BlotDetail.PreQuantity) / BlotDetail.Quantity * 100.0;
						fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[index].Index), fpMainSheet.Columns[OrdLot].Index].Value = BlotDetail.LotSize;
						if (BlotDetail.LotSize != 0 && BlotDetail.LotSize != 1)
						{
							fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[index].Index), fpMainSheet.Columns[OutStandingLot].Index].Value = BlotDetail.OutStandingLot;
							fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[index].Index), fpMainSheet.Columns[ExecutedLot].Index].Value = BlotDetail.ExecutedLot;
							fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[index].Index), fpMainSheet.Columns["OriginalLot"].Index].Value = BlotDetail.OriginalLot;
						}
					}
					// The algo check and label run on every update, so a strategy found later is
					// still shown, while an earlier label stays when none is found.
					if (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.gbAlgoPrivilege)
					{
						AlgoStatusCheck(BlotDetail.OIB_ID, oIStatus);
						string dsaStrategy = CheckDSAAlgo(BlotDetail.OIB_ID);
						if (dsaStrategy != string.Empty)
						{
							fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[index].Index), fpMainSheet.Columns[fixAlgoOI].Index].Value = dsaStrategy + "|Algo";
						}
					}
				}
			}
			catch (System.Exception Ex)
			{
				// Any exception is logged and swallowed, leaving whichever maps, subscriptions and
				// cells were already written before the failure.
				RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.e_CirculerLog, "frmBlotter-AddBlotterDetails", string.Empty, Ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.ErrorMessage, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.DarkGreen, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.RequestResponseOnly);
			}
			finally
			{
				// Runs on the normal path, after a caught exception and after the early return, so
				// the monitor is released on every exit once it was taken.
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(blotterThread);
				}
			}
		}
		/// <summary>
		/// Asks the shared function object to update the history table for ORDER_INSTRUCTION,
		/// passing the current time with a 24-hour clock, unlike the 12-hour times shown in the
		/// grid.
		/// </summary>
		public void UpdateHistoryTableForOI()
		{
			try
			{
				RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.UpdateHistoryTable("ORDER_INSTRUCTION", true, 0, System.DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss"));
			}
			catch (System.Exception Ex)
			{
				// Failures are logged to the circular log only, so callers cannot tell whether the
				// history update ran.
				RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.e_CirculerLog, "UpdateHistoryTableForOI", "frmBlotter - UpdateHistoryTableForOI", Ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.ErrorMessage, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.DarkGreen, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.RequestResponseOnly);
			}
		}
	}
}
