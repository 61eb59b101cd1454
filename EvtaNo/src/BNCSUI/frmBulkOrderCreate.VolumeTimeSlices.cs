/*
 * Saves a volume time sliced order for one OI in the blotter and checks the inputs on the volume
 * time tab. VT_SLICE_SAVE combines the OI at the given row of listOfOis with the tab's controls
 * and the outstanding quantity in txtOutQuantity, and writes one ORDER_SLICING row with slice type
 * "VT". It reports only through _errmsg, which it sets on success, on failure and on every early
 * stop except a blank restricted limit price. ValidateVTOrder stops at the first broken rule with
 * a message, focuses the field and returns false.
 */
using System;
using System.Windows.Forms;
using FarPoint.Win;
using FarPoint.Win.Spread.CellType;
using RaldeVia.MiraVex;
using Microsoft.VisualBasic;
using static RaldeVia.MiraVex.clsConstantsEnums;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using System.Data;

namespace EvtaNo.BNCSUI
{
	public partial class frmBulkOrderCreate : System.Windows.Forms.Form
	{
		#region "Volume Time Sliced Order"

		#region "Method : -"

		/// <summary>
		/// Inserts the slice record for listOfOis[rowNumber]. Nothing is inserted when the OI
		/// already has a VT slice, when the needed base volume is missing, or when a restricted
		/// order has no limit price. The first slice time is the sheet's from-time plus one
		/// interval, and the serial number is the table's maximum plus one.
		/// </summary>
		private void VT_SLICE_SAVE(int rowNumber)
		{
			string Flag;
			string refprc;
			double latencyval;
			long timeinsecs = 0;
			string storedtime = string.Empty;
			double Prc;
			string sql;
			DataTable dt;
			long sno = 0;
			string interval = string.Empty;
			double intvval;
			double mintervaltime;

			string SecId;
			int SecType;
			string Sec;
			string InstN;
			string SecSubType;
			string cliId;

			string mktp = string.Empty;
			string mcsf = string.Empty;
			string Scd;
			string Ecd;
			string strPr;
			string tradetype;
			string sliceType;
			int NooftimesTobeSlice;
			string bookCat = string.Empty;

			string ExpiryDate;
			long Qty;
			string Side;
			double discqty;
			string prodtype = "";

			string settletype;
			string brkrid;

			bool restrictfurthervolatil;
			double mktprt;
			double dispqtyperslice = 0;
			double dblNSE;
			double dblBSE;

			double dblInterval;

			string strvtbase;
			string entityid;

			string direct_send = string.Empty;
			string strfrom;
			double dbln;

			System.DateTime updatedFrom = System.DateTime.Now;

			try
			{
				Flag = "";
				// Only one VT slice is allowed per OI. The match is on OS_InternalRefId, which
				// receives the OI's OIB_ID on insert.
				string checkslicequery = "Select * from order_slicing where OS_InternalRefId = ";
				checkslicequery += clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[rowNumber].OIB_ID.ToString() + " and OS_SLICE_TYPE = 'VT'";
				dt = clsBALCommon.gobjclsorderBlotter.GetSliceData(checkslicequery);

				if (dt != null && dt.Rows.Count > 0)
				{
					_errmsg = "This OI already has a volume time sliced order. ";
					return;
				}


				updatedFrom = dtpVTFromTimeSheet.Value;
				strfrom = updatedFrom.ToString(_timeStringFormat);

				strvtbase = cboVTExchForSend.Text;

				refprc = cboVTReferencePrice.Text;

				latencyval = clsBALCommon.gobjclsFunction.ConvertToDouble(txtVTIncQuntity.Text);

				// Same minutes.seconds reading as CalculateMaxNoOfSlice. From 09:30:00, "1.45"
				// gives dbln = 45 and dblInterval = 1, so intvval = 105 and the first slice time
				// is 09:31:45. Plain "3" adds 180 seconds.
				if (clsBALCommon.gobjclsFunction.Search_Decimal(txtVTIntMin.Text) != -1)
				{
					interval = Strings.Mid(txtVTIntMin.Text, clsBALCommon.gobjclsFunction.Search_Decimal(txtVTIntMin.Text));
					dbln = clsBALCommon.gobjclsFunction.ConvertToDouble(interval) * 100;
					if (clsBALCommon.gobjclsFunction.Search_Decimal(txtVTIntMin.Text) == 1)
					{
						dblInterval = 0;
					}
					else
					{
						interval = txtVTIntMin.Text.Substring(0, clsBALCommon.gobjclsFunction.Search_Decimal(txtVTIntMin.Text) - 1);
						dblInterval = clsBALCommon.gobjclsFunction.ConvertToLong(interval);
					}
					intvval = dblInterval * 60 + dbln;
					updatedFrom = updatedFrom.AddSeconds(intvval);
					strfrom = updatedFrom.ToString(_timeStringFormat);
					storedtime = strfrom;
				}
				else
				{
					intvval = clsBALCommon.gobjclsFunction.ConvertToLong(txtVTIntMin.Text) * 60;
					updatedFrom = updatedFrom.AddSeconds(intvval);
					strfrom = updatedFrom.ToString(_timeStringFormat);
					storedtime = strfrom;
				}

				// The raw text is stored as the interval, so "1.45" is saved as 1.45 rather than
				// 105 seconds.
				mintervaltime = clsBALCommon.gobjclsFunction.ConvertToDouble(txtVTIntMin.Text);
				entityid = clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[rowNumber].ClientId;

				Prc = clsBALCommon.gobjclsFunction.ConvertToDouble(clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[rowNumber].LimitPrice);
				SecId = clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[rowNumber].SecurityID;
				Sec = clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[rowNumber].Instrument;
				InstN = clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[rowNumber].SecurityName;

				ExpiryDate = clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[rowNumber].ExpDate;
				tradetype = clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[rowNumber].OptionType;
				strPr = clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[rowNumber].StrikePrice.ToString();
				Side = clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[rowNumber].Side.ToString();
				discqty = clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[rowNumber].discQty;
				SecSubType = clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[rowNumber].OIB_ID.ToString();
				prodtype = clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[rowNumber].Product;


				// For market type "SS" in listOfOis[0], the row's expiry and security id fill the
				// combined columns; other types store empty strings.
				if (clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[0].MktType == "SS")
				{
					Ecd = clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[rowNumber].ExpDate;
					Scd = clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[rowNumber].SecurityID;
				}
				else
				{
					Ecd = "";
					Scd = "";
				}


				sliceType = "";
				bookCat = " ";
				dblNSE = 0;
				dblBSE = 0;
				// The segment picks the transaction code. Segment "G" is a commodity derivative
				// whatever the instrument, and other non-equity is an equity derivative. Equity
				// becomes a basket with option type, expiry and strike blanked. The product text
				// goes through ProductValues in all three cases.
				string instSeg = clsBALCommon.gobjclsVariable.GetSegment[Sec.ToString()];

				if ((Sec != "EQUITY") && (instSeg != "G"))
				{
					SecType = Convert.ToInt16(EnumInternalTranscode.TC_EQ_DERIVATIVE);
					prodtype = clsConstantsEnums.ProductValues[prodtype];
				}
				else if (instSeg == "G")
				{
					SecType = Convert.ToInt16(EnumInternalTranscode.TC_CMDTY_DERIVATIVE);
					prodtype = clsConstantsEnums.ProductValues[prodtype];
				}
				else
				{
					tradetype = "";
					ExpiryDate = "";
					strPr = "";
					SecType = Convert.ToInt16(EnumInternalTranscode.TC_EQ_BASKET);
					prodtype = clsConstantsEnums.ProductValues[prodtype];
				}


				// The market flag column gets "1" only for the "MKT" reference price.
				if (refprc == "MKT")
				{
					mktp = "1";
				}
				else
				{
					mktp = "0";
				}

				// Protection applies only to equity sent to a non-NSE exchange at "MKT". The typed
				// value is used when present, otherwise the user's BSE default; all other orders
				// store 0.
				if ((cboVTExchForSend.Text != "NSE") && (cboVTReferencePrice.Text == "MKT") && (Sec == "EQUITY"))
				{
					if (txtVTMProt.Text != "")
						mktprt = clsBALCommon.gobjclsFunction.ConvertToDouble(txtVTMProt.Text);
					else
						mktprt = clsBALCommon.gobjclsVariable.UserBSEProt;
				}
				else
				{
					mktprt = 0;
				}

				Qty = clsBALCommon.gobjclsFunction.ConvertToLong(txtOutQuantity.Text);

				sliceType = "VT";

				restrictfurthervolatil = false;

				// The OI's stored base volumes are kept when the loop below finds no matching
				// queued quantity.
				dblNSE = clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[rowNumber].NSEBaseVolume;
				dblBSE = clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[rowNumber].BSEBaseVolume;

				// Each pass asks the blotter to queue the quantity for one OI and dequeues at most
				// one entry. The first entry whose OIB_ID matches this row's OI supplies the
				// volumes and ends the loop. Entries dequeued for other OIs are dropped.
				for (int i = 0; i < clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis.Count; i++)
				{
					clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterQuantityForSlicingForBulk(clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[i].OIB_ID);
					if (clsMain.gobjFrmMdi.gobjfrmBlotter.mobjQueueBulkSlicing.Count > 0)
					{
						BlotterQuantity mobjBlotterQuantity = clsMain.gobjFrmMdi.gobjfrmBlotter.mobjQueueBulkSlicing.Dequeue();
						if (mobjBlotterQuantity.OIB_ID == clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[rowNumber].OIB_ID)
						{
							dblNSE = mobjBlotterQuantity.NSEBaseVolume;
							dblBSE = mobjBlotterQuantity.BSEBaseVolume;
							break;
						}
					}
				}


				DateTime dt3 = dtpVTFromTimeSheet.Value;

				// The cutoff is the current clock moved by an ExchOffset that is chosen by index
				// from the send exchange and instrument. A send exchange of "BSE" fails the first
				// two conditions and uses index 0 or 1.
				DateTime systemNSEBlockTime = System.DateTime.Now;

				if (cboVTExchForSend.Text == "ALL")
				{
					if (cboExchange.Text != "NSE" && txtInstrument.Text == "EQUITY")
					{
						systemNSEBlockTime = systemNSEBlockTime.AddSeconds(clsVariables.ExchUserDetail[0].ExchOffset);
					}
					else if (cboExchange.Text == "NSE" && txtInstrument.Text != "EQUITY")
					{
						systemNSEBlockTime = systemNSEBlockTime.AddSeconds(clsVariables.ExchUserDetail[1].ExchOffset);
					}
					else if (cboExchange.Text == "BSE" && txtInstrument.Text == "EQUITY")
					{
						systemNSEBlockTime = systemNSEBlockTime.AddSeconds(clsVariables.ExchUserDetail[4].ExchOffset);
					}
					else
					{
						systemNSEBlockTime = systemNSEBlockTime.AddSeconds(clsVariables.ExchUserDetail[5].ExchOffset);
					}
				}
				else if (cboVTExchForSend.Text != "BSE")
				{
					if (txtInstrument.Text == "EQUITY")
					{
						systemNSEBlockTime = systemNSEBlockTime.AddSeconds(clsVariables.ExchUserDetail[4].ExchOffset);
					}
					else
					{
						systemNSEBlockTime = systemNSEBlockTime.AddSeconds(clsVariables.ExchUserDetail[5].ExchOffset);
					}
				}
				else if ((cboVTExchForSend.Text != "NSE"))
				{
					if (txtInstrument.Text == "EQUITY")
					{
						systemNSEBlockTime = systemNSEBlockTime.AddSeconds(clsVariables.ExchUserDetail[0].ExchOffset);
					}
					else
					{
						systemNSEBlockTime = systemNSEBlockTime.AddSeconds(clsVariables.ExchUserDetail[1].ExchOffset);
					}
				}

				// A from-time at or before the cutoff requires base volume for the chosen
				// exchange; for "ALL", NSE or BSE volume must be at least 1. A later from-time
				// stores zero volumes and puts the first slice time, in seconds, into timeinsecs,
				// which otherwise stays 0.
				if (cboVTExchForBaseVol.Text == "ALL")
				{
					if (dt3 <= systemNSEBlockTime)
					{
						if (dblNSE < 1 & dblBSE < 1)
						{
							_errmsg = "Please refresh the client order book for exchange volume for the OI " + clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[rowNumber].OIB_ID.ToString();
							return;
						}
					}
					else
					{
						dblNSE = 0;
						dblBSE = 0;
						storedtime = strfrom;
						timeinsecs = clsBALCommon.gobjclsFunction.ConvertToLong(clsBALCommon.gobjclsFunction.ConvertTime2Seconds(Convert.ToDateTime(storedtime)).ToString());
					}
					bookCat = "ALL";
				}
				else
				{
					if (cboVTExchForBaseVol.Text == "BSE")
					{
						if (dt3 <= systemNSEBlockTime)
						{
							if (dblBSE < 1)
							{
								_errmsg = "Please refresh the client order book for exchange volume for the OI " + clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[rowNumber].OIB_ID.ToString();
								return;
							}
						}
						else
						{
							dblNSE = 0;
							dblBSE = 0;
							storedtime = strfrom;
							timeinsecs = clsBALCommon.gobjclsFunction.ConvertToLong(clsBALCommon.gobjclsFunction.ConvertTime2Seconds(Convert.ToDateTime(storedtime)).ToString());
						}
					}
					else
					{
						if (dt3 <= systemNSEBlockTime)
						{
							if (dblNSE < 1)
							{
								_errmsg = "Please refresh the client order book for exchange volume for the OI " + clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[rowNumber].OIB_ID.ToString();
								return;
							}
						}
						else
						{
							dblNSE = 0;
							dblBSE = 0;
							storedtime = strfrom;
							timeinsecs = clsBALCommon.gobjclsFunction.ConvertToLong(clsBALCommon.gobjclsFunction.ConvertTime2Seconds(Convert.ToDateTime(storedtime)).ToString());
						}
					}
					// For a single base exchange the book category is the send exchange text,
					// which ValidateVTOrder requires to match the base.
					bookCat = cboVTExchForSend.Text;
				}

				settletype = "";
				brkrid = "";

				// The send exchange sets the day flag, the settlement type and the custodian used
				// as settler. NSE stores 1 with no settlement type, BSE stores 0 with "C" and the
				// BSE custodian, and "ALL" stores 1 with the NSE equity custodian. The pro-client
				// value is "CLI" except for BSE, which uses the OI's client type.
				if (strvtbase == "NSE")
				{
					NooftimesTobeSlice = 1;
					settletype = "";
					if (Sec == "EQUITY")
					{
						brkrid = clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[rowNumber].NSECust;
					}
					else
					{
						brkrid = clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[rowNumber].NSEDrvCust;
					}
					cliId = "CLI";
				}
				else if (strvtbase == "BSE")
				{
					NooftimesTobeSlice = 0;
					settletype = "C";
					if (Sec == "EQUITY")
					{
						brkrid = clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[rowNumber].BSECust;
					}
					else
					{
						brkrid = clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[rowNumber].BSEDrvCust;
					}
					cliId = clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[rowNumber].ClientType;
				}
				else
				{
					NooftimesTobeSlice = 1;
					brkrid = clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[rowNumber].NSECust;
					cliId = clsMain.gobjFrmMdi.gobjfrmBlotter.listOfOis[rowNumber].ClientType;
					cliId = "CLI";
				}


				// The next serial is the current maximum plus one, so 41 gives 42. A stored 0
				// gives 1, and so does a null maximum, because it prints as an empty string that
				// TryParse turns into 0. If no rows come back, sno stays 0.
				sql = "select max(OS_SERIAL_NO) from ORDER_SLICING";
				dt = clsBALCommon.gobjclsorderBlotter.GetSliceData(sql);

				if (dt != null && dt.Rows.Count > 0)
				{
					if (dt.Rows[0][0].ToString() == "0")
						sno = 1;
					else
					{
						if (dt.Rows[0][0].ToString() == null)
						{
							sno = 0;
						}
						else
						{
							long.TryParse(dt.Rows[0][0].ToString(), out sno);
						}
						sno += 1;
					}
				}

				string limitPriceFlag = string.Empty;
				// Limit price flag: "T" only when restrict is checked and a price is given, "F"
				// when restrict is unchecked. A blank price with restrict checked shows a message
				// and returns, leaving _errmsg as it was.
				if (txtVTLimitPrice.Text.Trim() == "" && !chkRestrict.Checked)
				{
					limitPriceFlag = "F";
				}
				else if (txtVTLimitPrice.Text.Trim() == "" && chkRestrict.Checked)
				{
					clsBALCommon.gobjclsFunction.MessageBoxShow("Limit Price can not be blank", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
				else
				{
					if (chkRestrict.Checked)
					{
						limitPriceFlag = "T";
					}
					else if (txtVTLimitPrice.Text.Trim() != "" && chkRestrict.Checked == false)
					{
						limitPriceFlag = "F";
					}
				}

				// Disclosed quantity per slice is stored only for equity when the user-level
				// disclosed quantity is 0 and a value was typed; otherwise 0 is stored.
				if ((Sec == "EQUITY") && (clsBALCommon.gobjclsVariable.UserDiscQty == 0) && (txtDQPerVT.Text != string.Empty))
				{
					dispqtyperslice = clsBALCommon.gobjclsFunction.ConvertToDouble(txtDQPerVT.Text);
				}

				// Values are positional, so each value must sit at the same place as its column in
				// this list, and columns and values change together. Text values pass through
				// ReplaceSingleQuote before being embedded.
				sql = "Insert into ORDER_SLICING(OS_ORDER_NO , OS_SERIAL_NO, OS_SEM_SMST_SECURITY_ID,";
				sql += "OS_INSTRUMENT_NAME, OS_SYMBOL, OS_EXPIRY_DATE, OS_STRIKE_PRICE, OS_OPTION_TYPE, ";
				sql += "OS_BTM_EMM_MKT_TYPE, OS_BTM_BOOK_TYPE, OS_EXCH_ID, OS_EPM_EM_ENTITY_ID,";
				sql += " OS_EXCH_ORDER_NO, OS_CLIENT_ID, OS_BUY_SELL_IND, OS_TRANS_CODE, OS_STATUS, OS_ENTRY_DATE, ";
				sql += "OS_ORDER_TIME,OS_ORDER_TIME_SEC, OS_QTY_ORIGINAL,";
				sql += " OS_QTY_REMAINING, OS_QTY_DISC, OS_QTY_DISC_REMAINING, OS_QTY_FILLED_TODAY, OS_ORDER_PRICE,";
				sql += "OS_ORDER_LIMIT_PRICE, OS_TRIGGER_PRICE, OS_DISC_QTY_FLG,";
				sql += " OS_GTC_FLG, OS_DAY_FLG, OS_IOC_FLG, OS_MIN_FILL_FLG, OS_MKT_FLG, OS_STOP_LOSS_FLG, OS_AON_FLG, OS_GOOD_TILL_DAYS,";
				sql += "OS_GOOD_TILL_DATE,  OS_ACC_CODE, OS_UM_USER_ID, OS_MIN_FILL_QTY, OS_SETTLEMENT_DAYS, OS_COMPETITOR_PERIOD,";
				sql += "OS_SOLICITOR_PERIOD, OS_PRO_CLIENT, OS_PARTICIPANT_TYPE, OS_PARTICIPANT_CODE, ";
				sql += "OS_COUNTER_BROKER_CODE, OS_CUSTODIAN_CODE, ";
				sql += "OS_SETTLER, OS_REMARKS, OS_SOURCE_FLG,OS_BUY_BACK_FLG,OS_CARRY_FORWARD_FLAG,OS_D2C1Flag,OS_RetailFIFlag,OS_InternalRefId,OS_INC_PERC_QTY,OS_SLICE_TYPE,"; 
				sql += "OS_TIME_INTERVAL, OS_DIRECT_SEND, OS_EXCHID_BASE_VOL, OS_NSE_BASE_VOL, OS_BSE_BASE_VOL, OS_PRODUCT_ID,";
				sql += "OS_MKTPROT, OS_Settlement_Type,OS_Bulk_Slice,OS_SECURITY_ID1,OS_COMB_EXPDATE "; 
				sql += ",OS_VT_POPUP_APPEAR,OS_Limit_Price_Flag) values";

				sql += "(";
				sql += "0," + sno.ToString() + ",'" + clsBALCommon.gobjclsFunction.ReplaceSingleQuote(SecId) + "','" + clsBALCommon.gobjclsFunction.ReplaceSingleQuote(Sec) + "','" + clsBALCommon.gobjclsFunction.ReplaceSingleQuote(InstN) + "','" + clsBALCommon.gobjclsFunction.ReplaceSingleQuote(ExpiryDate) + "', '" + clsBALCommon.gobjclsFunction.ReplaceSingleQuote(strPr) + "',";
				sql += "'" + clsBALCommon.gobjclsFunction.ReplaceSingleQuote(tradetype) + "','NL','RL','" + clsBALCommon.gobjclsFunction.ReplaceSingleQuote(strvtbase) + "','" + clsBALCommon.gobjclsLogin.EntityId + "'";
				sql += ",0,'" + clsBALCommon.gobjclsFunction.ReplaceSingleQuote(entityid) + "','" + clsBALCommon.gobjclsFunction.ReplaceSingleQuote(Side) + "'," + SecType.ToString() + ",'O','" + System.DateTime.Now.ToShortDateString() + "','" + clsBALCommon.gobjclsFunction.ReplaceSingleQuote(storedtime) + "'," + timeinsecs.ToString() + "," + Qty.ToString() + string.Empty;
				sql += "," + Qty.ToString() + "," + discqty.ToString() + ",0," + Qty.ToString() + ",'" + clsBALCommon.gobjclsFunction.ReplaceSingleQuote(refprc) + "'," + Prc.ToString() + ",0,0 ";
				sql += ",0," + NooftimesTobeSlice.ToString() + ",0,0," + mktp + ",0,0,0,' ','" + clsBALCommon.gobjclsFunction.ReplaceSingleQuote(entityid) + "','" + clsBALCommon.gobjclsVariable.LoginID + "',0,7,0";
				// The popup flag is "Y" only when the short time strings of storedtime and strfrom
				// differ.
				sql += ",0,'" + clsBALCommon.gobjclsFunction.ReplaceSingleQuote(cliId) + "','A','898',' ','1442','" + clsBALCommon.gobjclsFunction.ReplaceSingleQuote(brkrid) + "',';','" + dispqtyperslice.ToString() + "','N','" + clsBALCommon.gobjclsFunction.ReplaceSingleQuote(settletype) + "','" + clsBALCommon.gobjclsFunction.ReplaceSingleQuote(mcsf) + "','" + clsBALCommon.gobjclsFunction.ReplaceSingleQuote(direct_send) + "'," + SecSubType + "," + latencyval.ToString() + ",'" + sliceType + "'," + mintervaltime.ToString() + ",'" + restrictfurthervolatil.ToString() + "','" + clsBALCommon.gobjclsFunction.ReplaceSingleQuote(bookCat) + "'," + dblNSE.ToString() + "," + dblBSE.ToString() + ",'" + clsBALCommon.gobjclsFunction.ReplaceSingleQuote(prodtype) + "'," + mktprt.ToString() + ",'" + Flag + "','Y','" + clsBALCommon.gobjclsFunction.ReplaceSingleQuote(Scd) + "','" + clsBALCommon.gobjclsFunction.ReplaceSingleQuote(Ecd) + "' ,'" + (System.Convert.ToDateTime(storedtime).ToShortTimeString() != System.Convert.ToDateTime(strfrom).ToShortTimeString() ? "Y" : "N") + "','" + limitPriceFlag + "')";
				// The insert also runs through GetSliceData. Its result is not checked, so success
				// is reported whenever no exception is thrown.
				clsBALCommon.gobjclsorderBlotter.GetSliceData(sql);
				_errmsg = "Successful Generation";
			}
			catch (Exception ex)
			{
				// The exception text is appended so the caller can show why the save failed.
				_errmsg = "Volume time sliced order could not be saved. " + ex.Message;
				clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.SERVER_EXCEPTION, string.Empty, " VT_SLICE_SAVE", ex, string.Empty, EnumCriticality.Normal, EnumRespOutputColor.DEFAULT, System.DateTime.Now.ToString(), EnumRequestType.INTERNAL);
			}
		}

		/// <summary>
		/// Checks the volume time inputs in order and stops at the first failure with a message and
		/// focus on the field. It returns true only when every rule passes, and false if anything
		/// throws. Out-of-range values are cleared, while blank, unparsable or zero intervals are
		/// left for the user to correct.
		/// </summary>
		private bool ValidateVTOrder()
		{
			double dblValue = 0;
			bool retValue = false;

			try
			{
				// The increment must parse as a number and convert to an integer above 0; values
				// above 100 fail the next check.
				if ((double.TryParse(txtVTIncQuntity.Text, out dblValue) == false) || (clsBALCommon.gobjclsFunction.ConvertToInt(txtVTIncQuntity.Text) <= 0))
				{
					clsBALCommon.gobjclsFunction.MessageBoxShow("Enter a valid Incremental %", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					txtVTIncQuntity.Text = "";
					txtVTIncQuntity.Focus();
					retValue = false;
					return retValue;
				}

				if (clsBALCommon.gobjclsFunction.ConvertToInt(txtVTIncQuntity.Text) > 100)
				{
					clsBALCommon.gobjclsFunction.MessageBoxShow("Incremental % cannot be greater than 100 ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					txtVTIncQuntity.Text = "";
					txtVTIncQuntity.Focus();
					retValue = false;
					return retValue;
				}

				// Base and send exchange must agree for BSE or NSE. A base of "ALL" is allowed
				// only for equity, with any send exchange. Other base texts pass this step.
				switch (cboVTExchForBaseVol.Text)
				{
					case "BSE":
						if (cboVTExchForSend.Text != "BSE")
						{
							clsBALCommon.gobjclsFunction.MessageBoxShow("Incorrect exchange combinations", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							cboVTExchForSend.Focus();
							retValue = false;
							return retValue;
						}
						break;

					case "NSE":
						if (cboVTExchForSend.Text != "NSE")
						{
							clsBALCommon.gobjclsFunction.MessageBoxShow("Incorrect exchange combinations", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							cboVTExchForSend.Focus();
							retValue = false;
							return retValue;
						}
						break;

					case "ALL":
						if (txtInstrument.Text != "EQUITY")
						{
							clsBALCommon.gobjclsFunction.MessageBoxShow("Exchange cannot be all for derivatives", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							cboVTExchForBaseVol.Focus();
							retValue = false;
							return retValue;
						}
						break;
				}

				if (txtVTIntMin.Text == "")
				{
					clsBALCommon.gobjclsFunction.MessageBoxShow(" Time interval cannot be blank", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					txtVTIntMin.Focus();
					retValue = false;
					return retValue;
				}

				if (double.TryParse(txtVTIntMin.Text, out dblValue) == false)
				{
					clsBALCommon.gobjclsFunction.MessageBoxShow("Enter a valid time interval", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					txtVTIntMin.Focus();
					retValue = false;
					return retValue;
				}

				if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtVTIntMin.Text) == 0)
				{
					clsBALCommon.gobjclsFunction.MessageBoxShow("Time interval cannot be zero", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					txtVTIntMin.Focus();
					retValue = false;
					return retValue;
				}
				// Since the interval is read as minutes.seconds, 600 is the largest accepted
				// whole-minute value.
				if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtVTIntMin.Text) > 600)
				{
					clsBALCommon.gobjclsFunction.MessageBoxShow("Time interval is too long", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					txtVTIntMin.Text = "";
					txtVTIntMin.Focus();
					retValue = false;
					return retValue;
				}
				// The digits after the point are the seconds and must be a multiple of 15: "2.30"
				// and "2.45" pass, "2.20" fails. They are read as written, so seconds need two
				// digits; "2.3" is checked as 3 and rejected.
				if ((!(clsBALCommon.gobjclsFunction.Search_Decimal(txtVTIntMin.Text) == -1)) && (clsBALCommon.gobjclsFunction.ConvertToDouble(Strings.Mid(txtVTIntMin.Text, clsBALCommon.gobjclsFunction.Search_Decimal(txtVTIntMin.Text) + 1)) % 15) != 0)
				{
					clsBALCommon.gobjclsFunction.MessageBoxShow("Seconds Should be multiple of 15", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					txtVTIntMin.Text = "";
					txtVTIntMin.Focus();
					retValue = false;
					return retValue;
				}
				retValue = true;
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.SERVER_EXCEPTION, string.Empty, " ValidateVTOrder", ex, string.Empty, EnumCriticality.Normal, EnumRespOutputColor.DEFAULT, System.DateTime.Now.ToString(), EnumRequestType.INTERNAL);
			}

			return retValue;
		}

		#endregion

		#endregion
	}
}
