/*
 * Drives the market-by-price window: picking one security and showing its live depth across NSE
 * and BSE. A pick made in the shared security-list window comes back through SetSecurity into this
 * form's fields. AddTokenIdToBcast then validates those fields for each exchange and registers the
 * resulting token with the broadcast socket. In streamer mode it also registers the token with the
 * streamer, within a subscription cap. Socket callbacks are marshalled onto the UI thread with
 * BeginInvoke, and UpdateFromNSEBroadcast fills the NSE buy and sell grids and summary boxes while
 * holding a lock on mbpThread.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Threading;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using System.Linq;
using BroadcastStructures = RaldeVia.DrataVex.BcastLib.BroadcastStructures;

namespace EvtaNo.BNCSUI
{
	public partial class frmMktByPrice : System.Windows.Forms.Form
	{
		/// <summary>
		/// Opens the single security-list window held on the MDI parent, creating it on first use
		/// and reusing it afterwards. Its filters are seeded from this form's current inputs so the
		/// list starts narrowed to what the user entered.
		/// </summary>
		private void ShowSecurityList()
		{
			try
			{
				if ((clsMain.gobjFrmMdi.gobjfrmSecurityList == null))
				{
					// The window is stored on the MDI parent, so later calls and SetSecurity all
					// reach the same instance.
					clsMain.gobjFrmMdi.gobjfrmSecurityList = new frmSecurityList();

					clsMain.gobjFrmMdi.gobjfrmSecurityList.MdiParent = clsMain.gobjFrmMdi;
					clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.MarketByPrice;
					// This handler routes the user's pick back into this form; SetSecurity
					// detaches it again after one pick.
					clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurity);
					clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = "";
					clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSecurityId.Text.Trim();
					clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice = txtStrikePrice.Text.ToString();
					clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry = dtpExpDt.Value.ToString();

					// An index of -1 means nothing is chosen, so that filter is not passed and the
					// list keeps whatever value it already holds.
					if (cboInstrument.SelectedIndex != -1)
					{
						clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument.Text.ToString();
					}
					if (cboOptionType.SelectedIndex != -1)
					{
						clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType = cboOptionType.SelectedValue.ToString();
					}

					clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
				}
				else
				{
					clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.MarketByPrice;
					// Removing before adding leaves a single subscription. If a previous lookup
					// ended without a pick and the handler is still attached, adding it again
					// would make SetSecurity run twice for one pick.
					clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent -= new frmSecurityList.SetSecurityData(SetSecurity);
					clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurity);
					clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = "";
					clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSecurityId.Text.Trim();
					clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice = txtStrikePrice.Text.ToString();
					clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry = dtpExpDt.Value.ToString();
					if (cboInstrument.SelectedIndex != -1)
					{
						clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument.Text.ToString();
					}
					if (cboOptionType.SelectedIndex != -1)
					{
						clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType = cboOptionType.SelectedValue.ToString();
					}
					clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
					// Only the reused window gets LoadForm and Activate, so it reloads with the
					// filters just set and comes to the front.
					clsMain.gobjFrmMdi.gobjfrmSecurityList.LoadForm();
					clsMain.gobjFrmMdi.gobjfrmSecurityList.Activate();
				}

			}
			catch (System.Exception ex)
			{
                // Failures are logged and not rethrown, so a failed lookup leaves this form open
                // and usable.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SYSTEM_LOG, "frmMktByPrice", "ShowSecurityList", ex, "", clsConstantsEnums.EnumCriticality.REJECT, clsConstantsEnums.EnumRespOutputColor.RESP_BIG, "", clsConstantsEnums.EnumRequestType.GENERAL_SUBSCRIPTION);
            }
		}

		/// <summary>
		/// Callback raised by the shared security list, which serves other forms too. The enum
		/// argument says which form the pick is for, and any value other than MarketByPrice is
		/// ignored.
		/// </summary>
		private void SetSecurity(clsConstantsEnums.EnumForms penumForm)
		{
			try
			{
				if ((penumForm == clsConstantsEnums.EnumForms.MarketByPrice) && (clsMain.gobjFrmMdi.gobjfrmSecurityList != null))
				{
					txtSecurityId.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol;
					// For EQUITY only the symbol is copied; expiry, strike and option type are
					// left as they are.
					if ((cboInstrument.Text != "EQUITY"))
					{
						dtpExpDt.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry;
						txtStrikePrice.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice;
						cboOptionType.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType;
						txtSecurityId.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol;
					}
					// Detaching here makes each subscription good for one pick, and
					// ShowSecurityList attaches it again next time. Hide rather than close keeps
					// the instance for reuse.
					clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent -= new frmSecurityList.SetSecurityData(SetSecurity);
					clsMain.gobjFrmMdi.gobjfrmSecurityList.Hide();

				}



			}
			catch (System.Exception ex)
			{
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SYSTEM_LOG, "frmMktByPrice", "SetSecurity", ex, "", clsConstantsEnums.EnumCriticality.REJECT, clsConstantsEnums.EnumRespOutputColor.RESP_BIG, "", clsConstantsEnums.EnumRequestType.GENERAL_SUBSCRIPTION);
            }
		}

		/// <summary>
		/// Resolves the entered contract into an exchange token and subscribes it, NSE first and
		/// then BSE. Both passes share _TokenId, which ValidateSecurity fills by reference, so the
		/// BSE pass overwrites it. The NSE token survives in msNSESecID.
		/// </summary>
		private void AddTokenIdToBcast()
		{
			try
			{

				// Cleared first so that a failed validation leaves no token from the previous
				// security.
				_TokenId = string.Empty;

				string sSecId = txtSecurityId.Text;
				string sInst = txtInst.Text;
				string sExp = txtExpDt.Text;
				string sOptType = txtOptionType.Text;
				string sStPrice = txtStrikePrice.Text;
				string sMkt = txtMkt.Text;
				string instTyp = string.Empty;

				int intRetVal = 0;

				mobjStreamerBCast = new clsStreamerBCast();
				int StreamerCount = 0;

				byte[] arrUnSubReq = null;

				// For instruments found in the option or future collections, an empty expiry stops
				// the method before either exchange is validated or subscribed.
				if ((clsBALCommon.gobjclsVariable.coll_OPTIONS[txtInst.Text.Trim()] || (clsBALCommon.gobjclsVariable.coll_FUTURES[txtInst.Text.Trim()])))
				{
					if ((txtExpDt.Text == ""))
					{
						lblErrMsg.Text = "Contract Descriptor cannot be null";
						return;
					}
				}

				if (clsBALCommon.gobjclsFunction.ValidateSecurity(sSecId, sInst, sExp, sOptType, sStPrice, "NSE", ref _TokenId))
				{
					// Runs before the new token is added, so whatever it tears down for NSE cannot
					// remove the new registration.
					UnSubscribeBcastEvents("NSE");
					mobjBroadCastSocket.AddTokenIdToBcast("NSE", _TokenId, sInst);
					msNSEExchId = "NSE";
					msNSESecID = _TokenId;
					msNSEInstId = sInst;
					msMktType = sMkt;


					// Streamer registration happens only in STREAMER or BOTH mode; in any other
					// mode the socket registration above is all that is done.
					if ((clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.STREAMER) || (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BOTH))
					{

						instTyp = clsBALCommon.gobjclsVariable.GetSegment[sInst.ToString()];
						intRetVal = mobjStreamerBCast.AddTokenToMBPColl("NSE", instTyp, msNSESecID);
						if ((intRetVal == 1))
						{
							// The cap counts token and depth subscriptions together. With
							// SecuritiesAllowed at 100, a count of 111 removes the token again,
							// shows the limit message and returns, which also skips the BSE pass.
							// A count of 105 moves the token to the buffer collection, and the
							// buffer call's result decides whether a request is sent. A count of
							// 100 or less sends the request straight away.
							StreamerCount = clsVariables.Streamer_Token_RegUnReg_Coll.Count + clsVariables.Streamer_MBP_RegUnReg_Coll.Count;

							if (StreamerCount > (clsVariables.SecuritiesAllowed + 10))
							{
								intRetVal = mobjStreamerBCast.RemoveTokenFromMBPColl("NSE", instTyp, msNSESecID);
								clsBALCommon.gobjclsFunction.MessageBoxShow("Market Data subscription limit : " + clsVariables.SecuritiesAllowed.ToString() + " has exhausted. Please unsubscribe(delete from market watch) some scrips to add new scrips. ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
								return;
							}
							if (StreamerCount > clsVariables.SecuritiesAllowed && StreamerCount < (clsVariables.SecuritiesAllowed + 10))
							{
								intRetVal = mobjStreamerBCast.RemoveTokenFromMBPColl("NSE", instTyp, msNSESecID);
								intRetVal = mobjStreamerBCast.AddtoBufferColl("NSE", instTyp, msNSESecID);
							}

							if ((intRetVal == 1))
							{
								// The request bytes are built for this exchange, segment and token
								// and sent over the MDI parent's streamer connection.
								arrUnSubReq = mobjStreamerBCast.StreamerMBPRegUnRegRequest("NSE", instTyp, msNSESecID, "R");
								clsMain.gobjFrmMdi.SendDataToStreamer(arrUnSubReq);
							}
						}
					}

				}
				else
				{
					// A failure only sets the message and clears the token; control still reaches
					// the BSE check, so a security valid on one exchange alone is still subscribed
					// there.
					lblErrMsg.Text = "Invalid NSE Security";
					_TokenId = string.Empty;
				}

				// Same steps as the NSE pass, keyed by "BSE" and the msBSE fields. This pass
				// writes lblErrMsg last, so when both fail the BSE message is the one shown.
				if (clsBALCommon.gobjclsFunction.ValidateSecurity(sSecId, sInst, sExp, sOptType, sStPrice, "BSE", ref _TokenId))
				{
					UnSubscribeBcastEvents("BSE");
					mobjBroadCastSocket.AddTokenIdToBcast("BSE", _TokenId, sInst);
					msBSEExchId = "BSE";
					msBSESecID = _TokenId;
					msBSEInstId = sInst;
					msMktType = sMkt;

					if ((clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.STREAMER) || (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BOTH))
					{

						instTyp = clsBALCommon.gobjclsVariable.GetSegment[sInst.ToString()];
						intRetVal = mobjStreamerBCast.AddTokenToMBPColl("BSE", instTyp, msBSESecID);
						if ((intRetVal == 1))
						{
							StreamerCount = clsVariables.Streamer_Token_RegUnReg_Coll.Count + clsVariables.Streamer_MBP_RegUnReg_Coll.Count;

							if (StreamerCount > (clsVariables.SecuritiesAllowed + 10))
							{
								intRetVal = mobjStreamerBCast.RemoveTokenFromMBPColl("BSE", instTyp, msBSESecID);
								clsBALCommon.gobjclsFunction.MessageBoxShow("Market Data subscription limit : " + clsVariables.SecuritiesAllowed.ToString() + " has exhausted. Please unsubscribe(delete from market watch) some scrips to add new scrips. ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
								return;
							}
							if (StreamerCount > clsVariables.SecuritiesAllowed && StreamerCount < (clsVariables.SecuritiesAllowed + 10))
							{
								intRetVal = mobjStreamerBCast.RemoveTokenFromMBPColl("BSE", instTyp, msBSESecID);
								intRetVal = mobjStreamerBCast.AddtoBufferColl("BSE", instTyp, msBSESecID);
							}

							if ((intRetVal == 1))
							{
								arrUnSubReq = mobjStreamerBCast.StreamerMBPRegUnRegRequest("BSE", instTyp, msBSESecID, "R");
								clsMain.gobjFrmMdi.SendDataToStreamer(arrUnSubReq);
							}
						}
					}

				}
				else
				{
					lblErrMsg.Text = "Invalid BSE Security";
					_TokenId = string.Empty;
				}
			}
			catch (System.Exception ex)
			{
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SYSTEM_LOG, "frmMktByPrice", "AddTokenIdToBcast", ex, "", clsConstantsEnums.EnumCriticality.REJECT, clsConstantsEnums.EnumRespOutputColor.RESP_BIG, "", clsConstantsEnums.EnumRequestType.GENERAL_SUBSCRIPTION);
            }
		}

		/// <summary>
		/// Raised by the broadcast socket, possibly off the UI thread. BeginInvoke queues this same
		/// method on the form's thread, where InvokeRequired is false and the update runs. The
		/// disposed check keeps late packets from touching a closed form.
		/// </summary>
		private void mobjBroadCastSocket_OnMBPBcastArrival(BroadcastStructures.INT_MBP_BCAST MBP)
		{
			try
			{
				if ((clsMain.gobjFrmMdi.gobjfrmMktByPrice != null && !clsMain.gobjFrmMdi.gobjfrmMktByPrice.IsDisposed))
				{
					if (this.InvokeRequired)
					{
						this.BeginInvoke(new ORSResp(mobjBroadCastSocket_OnMBPBcastArrival), new object[] { MBP });
						return;
					}
					UpdateFromNSEBroadcast(MBP);
				}
			}
            catch (System.Exception ex)
			{
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SYSTEM_LOG, "frmMBP", "mobjBroadCastSocket_OnMBPBcastArrival", ex, "", clsConstantsEnums.EnumCriticality.REJECT, clsConstantsEnums.EnumRespOutputColor.RESP_BIG, "", clsConstantsEnums.EnumRequestType.GENERAL_SUBSCRIPTION);
            }
		}

		/// <summary>
		/// BSE counterpart of the handler above: it marshals the same way and passes the
		/// market-picture record to UpdateFromBSEBroadcast.
		/// </summary>
		private void mobjBroadCastSocket_OnMKTPICBcastArrival(BroadcastStructures.INT_MKT_PIC_DETAIL_BCAST_BSE MKT_PIC)
		{
			try
			{
				if ((clsMain.gobjFrmMdi.gobjfrmMktByPrice != null && !clsMain.gobjFrmMdi.gobjfrmMktByPrice.IsDisposed))
				{
					if (this.InvokeRequired)
					{
						this.BeginInvoke(new ORSResp1(mobjBroadCastSocket_OnMKTPICBcastArrival), new object[] { MKT_PIC });
						return;
					}
					UpdateFromBSEBroadcast(MKT_PIC);
				}
			}
            catch (System.Exception ex)
			{
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SYSTEM_LOG, "frmMBP", "mobjBroadCastSocket_OnMBPBcastArrival", ex, "", clsConstantsEnums.EnumCriticality.REJECT, clsConstantsEnums.EnumRespOutputColor.RESP_BIG, "", clsConstantsEnums.EnumRequestType.GENERAL_SUBSCRIPTION);
            }
		}

		/// <summary>
		/// A packet can hold several securities, and only records whose token equals
		/// mstrNSEExchSecID are drawn. Rows 0 to 4 of each grid take the five depth levels, and row
		/// 5 takes the totals and averages.
		/// </summary>
		public void UpdateFromNSEBroadcast(RaldeVia.DrataVex.BcastLib.BroadcastStructures.INT_MBP_BCAST lobjMBP)
		{
			try
			{
				long TotalBuyQty = Convert.ToInt64(0);
				long TotalSellQty = Convert.ToInt64(0);
				double totalPriceBuy = 0;
				double totalPriceSell = 0;
				int j = 0;
				int t = 0;
				for (int i = 0; i <= lobjMBP.NoOfRecords - 1; ++i)
				{
					if (lobjMBP.MboMbpData[i].Token_Id.ToString() == mstrNSEExchSecID)
					{
						// The lock on mbpThread covers the whole grid write, and the finally
						// releases it even when a cell write throws.
						Monitor.Enter(mbpThread);
						try
						{
						t = 0;
						for (j = 0; j <= 4; ++j)
						{
							fpNSEBuy_Sheet1.Cells[t, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].MBPRecords[j].BuyNoOfOrders.ToString());
							// A '1' in the first flag character appends an asterisk to both the
							// buy and the sell quantity of that level. Text is set there because
							// the cell then holds a marked string, not a plain number.
							if ((lobjMBP.MboMbpData[i].MBPRecords[j].BbBuySellFlg[0] == '1'))
							{
								fpNSEBuy_Sheet1.Cells[t, 1].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].MBPRecords[j].BuyQty.ToString()) + "*";
							}
							else
							{
								fpNSEBuy_Sheet1.Cells[t, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].MBPRecords[j].BuyQty.ToString());
							}
							// Price cells are written only when the header's exchange is NSE;
							// otherwise the earlier prices stay on screen.
							if ((lobjMBP.bHeader.ExchID.Trim() == "NSE"))
							{
								// At the fifth level, when the total-sell flag reads "1", the
								// price cell becomes a centred text cell showing ATO in place of a
								// number.
								if ((j == 4 && clsBALCommon.gobjclsFunction.getString(lobjMBP.MboMbpData[i].BbTotalSellFlg) == "1"))
								{
									fpNSEBuy_Sheet1.Cells[t, 2].CellType = textCellType;
									fpNSEBuy_Sheet1.Cells[t, 2].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
									fpNSEBuy_Sheet1.Cells[t, 2].Value = "ATO";

								}
								else
								{
									fpNSEBuy_Sheet1.Cells[t, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].MBPRecords[j].BuyPrice.ToString(), mintDecimalCount);
								}
							}

							// These are running sums for row 5. Buys of 10 at 100 and 30 at 101
							// give 4030 over 40, an average of 100.75. Levels shown as ATO still
							// add to the sums.
							TotalBuyQty = TotalBuyQty + lobjMBP.MboMbpData[i].MBPRecords[j].BuyQty;
							totalPriceBuy = totalPriceBuy + lobjMBP.MboMbpData[i].MBPRecords[j].BuyPrice * lobjMBP.MboMbpData[i].MBPRecords[j].BuyQty;

							if ((lobjMBP.bHeader.ExchID.Trim() == "NSE"))
							{
								if ((j == 4 && clsBALCommon.gobjclsFunction.getString(lobjMBP.MboMbpData[i].BbTotalSellFlg) == "1"))
								{
									fpNSESell_Sheet1.Cells[t, 0].CellType = textCellType;
									fpNSESell_Sheet1.Cells[t, 0].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
									fpNSESell_Sheet1.Cells[t, 0].Value = "ATO";
								}
								else
								{
									fpNSESell_Sheet1.Cells[t, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].MBPRecords[j].SellPrice.ToString(), mintDecimalCount);
								}
							}

							if ((lobjMBP.MboMbpData[i].MBPRecords[j].BbBuySellFlg[0] == '1'))
							{
								fpNSESell_Sheet1.Cells[t, 1].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].MBPRecords[j].SellQty.ToString()) + "*";
							}
							else
							{
								fpNSESell_Sheet1.Cells[t, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].MBPRecords[j].SellQty.ToString());
							}

							fpNSESell_Sheet1.Cells[t, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].MBPRecords[j].SellNoOfOrders.ToString());

							TotalSellQty = TotalSellQty + lobjMBP.MboMbpData[i].MBPRecords[j].SellQty;
							totalPriceSell = totalPriceSell + lobjMBP.MboMbpData[i].MBPRecords[j].SellPrice * lobjMBP.MboMbpData[i].MBPRecords[j].SellQty;
							t = t + 1;
						}

						// These boxes show the packet's own total quantities, while row 5 sums
						// only the five displayed levels, so the two can differ.
						txtNSEBuy.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].TotalBuyQty.ToString());
						txtNSESell.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].TotalSellQty.ToString());

						txtNSEHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].HighPrice.ToString(), 2);
						txtNSELow.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].LowPrice.ToString(), 2);

						// The result is (LastTradedPrice - NetPriceChange) / NetPriceChange * 100;
						// 110 and 100 give 10. The zero test prevents dividing by zero.
						if ((lobjMBP.MboMbpData[i].NetPriceChange != 0))
						{
							txtNSEPctChg.Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString((lobjMBP.MboMbpData[i].LastTradedPrice - lobjMBP.MboMbpData[i].NetPriceChange) / lobjMBP.MboMbpData[i].NetPriceChange * 100), 2);
						}
						else
						{
							txtNSEPctChg.Text = string.Empty;
						}

						txtNSEATP.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].AverageTradePrice.ToString(), 2);
						txtNSELTP.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].LastTradedPrice.ToString(), 2);
						txtNSEVol.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].VolTradedToday.ToString());

						// A zero last price leaves the time box empty instead of converting the
						// time field.
						if ((lobjMBP.MboMbpData[i].LastTradedPrice != 0))
						{
							txtNSELastTrdTime.Text = clsBALCommon.gobjclsFunction.Convert_To_Date(lobjMBP.MboMbpData[i].LastTradedTime).ToString();
						}
						else
						{
							txtNSELastTrdTime.Text = string.Empty;
						}

						fpNSEBuy_Sheet1.Cells[5, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(TotalBuyQty.ToString());
						fpNSESell_Sheet1.Cells[5, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(TotalSellQty.ToString());

						// A side with zero total quantity shows 0 instead of dividing by zero.
						if ((TotalBuyQty == 0))
						{
							fpNSEBuy_Sheet1.Cells[5, 2].Value = 0.0d;
						}
						else
						{
							fpNSEBuy_Sheet1.Cells[5, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(totalPriceBuy / TotalBuyQty), mintDecimalCount);
						}

						if ((TotalSellQty == 0))
						{
							fpNSESell_Sheet1.Cells[5, 0].Value = 0.0d;
						}
						else
						{
							fpNSESell_Sheet1.Cells[5, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(totalPriceSell / TotalSellQty), mintDecimalCount);
						}

						}
						finally
						{
							Monitor.Exit(mbpThread);
						}
					}
				}

			}
			catch (System.Exception ex)
			{
                // Errors are logged under this method's name and swallowed, so one bad packet does
                // not stop later updates.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SYSTEM_LOG, "frmMktByPrice", "UpdateFromNSEBroadcast", ex, "", clsConstantsEnums.EnumCriticality.REJECT, clsConstantsEnums.EnumRespOutputColor.RESP_BIG, "", clsConstantsEnums.EnumRequestType.GENERAL_SUBSCRIPTION);
            }
		}
	}
}
