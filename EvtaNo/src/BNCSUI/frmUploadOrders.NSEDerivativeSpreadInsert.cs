/*
 * Validates one pre-split upload record for an NSE derivative spread order and, when every check
 * passes, fills the form's shared mobjOrder object and calls InsertIntoDrvUploadOrders to store
 * it. NSEDRVSpreadOrderInsert turns the numeric codes in the record's fields into flags. It then
 * checks the contract against SPREAD_CMB_MASTER, the book type against DRV_BOOK_TYPE_MASTER, and
 * the participant and client against their master tables, and takes the next serial number from
 * ORDERS_OFFLINE. Each failed check writes a message to lblErrMsg and returns its code at once, so
 * only the first problem is reported. The other handlers let the user pick a .log file whose lines
 * are shown through the MDI form, and record this form as the active one when it is activated.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using RaldeVia.MiraVex;
using System.IO;
using FarPoint.Win.Spread;

namespace EvtaNo.BNCSUI
{
	public partial class frmUploadOrders: Form
	{
		/// <summary>
		/// Returns 0 once mobjOrder has been filled and InsertIntoDrvUploadOrders has run without
		/// throwing, 1 if an exception is caught, and otherwise the code of the first failed check.
		/// Fields are read by position: 1 open/close, 2 UV, 3 book type, 4 MIT tag, 5 side, 6
		/// instrument, 7 symbol, 8 contract descriptor, 9 security ID 1 value, 10 option type, 11
		/// instruction, 12 GT days or date, 13 terms, 14 minimum fill, 15 price, 16 trigger, 17
		/// quantity, 18 disclosed quantity, 19 participant, 20 pro/cli, 21 client, 22 remarks.
		/// </summary>
		private int NSEDRVSpreadOrderInsert(string[] strArrOrder)
		{
			
			string lstrExch = string.Empty;
			string lstrSymbol = string.Empty;
			string lstrBorS = string.Empty;
			string lstrPrice = string.Empty;
			// lstrDQ, lstrQty and lstrMFValue hold numbers despite their prefix. The raw texts of
			// fields 18, 17 and 14 are read again later, so that an empty or malformed entry can
			// be told apart from a converted zero.
			double lstrDQ = 0;
			string lstrTrgPrice = string.Empty;
			string lstrExp = string.Empty;
			string lstrPartCode = string.Empty;
			string lstrSql = string.Empty;
			string lstrCode = string.Empty;
			DataTable rs;
			string lstrSecurityID1 = string.Empty;
			string lstrOptionType = string.Empty;
			string lstrUV = string.Empty;
			string lstrReservedField1 = string.Empty;
			string lstrSecID1 = string.Empty;
			string lstrSecID2 = string.Empty;
			clsConstantsEnums.EnumInternalTranscode lobjInternalTranscode;
			int lstrOrderTag = 0;
			double lstrQty = 0;
			string lstrDQFlg = string.Empty;
			string lstrGtcFlg = string.Empty;
			string lstrDayFlg = string.Empty;
			string lstrGtDaysFlg = string.Empty;
			string lstrGtDateFlg = string.Empty;
			string lstrMFFlg = string.Empty;
			string lstrMKTFlg = string.Empty;
			string lstrIOCFlg = string.Empty;
			string lstrAONFlg = string.Empty;
			string lstrstopLossFlg = string.Empty;
			double lstrMFValue = 0;
			int lstrMaxGtDays = 0;
			string lstrGTDate = string.Empty;
			string lstrAccCode = string.Empty;
			string lstrSettler = string.Empty;
			string lstrClientID = string.Empty;
			string lstrProCli = string.Empty;
			string lstrPartType = string.Empty;
			string lstrCBrokerCode = string.Empty;
			string lstrMktType = string.Empty;
			string lstrRemarks = string.Empty;
			string lstrProdID = string.Empty;
			int lstrSerialNo = 0;
			string lstrEntityID = string.Empty;
			string lstrInstrument = string.Empty;
			string lstrOrdType = string.Empty;
			string lstrOpenClose = string.Empty;
			string lstrLotQty = string.Empty;
			string lstrExpiryDate1 = string.Empty;
			int lintRetVal = 0;
        
			try
			{
				
				// Cleared first so that a message left by the previous record does not stay on
				// screen when this one succeeds.
				lblErrMsg.Text = string.Empty;
				// lstrExch is fixed to "NSE" and not reassigned. The participant and settler
				// defaults below therefore take the Settlor of ExchUserDetail entry 0.
				lstrExch = "NSE";
				lstrProdID = "M";
				// Index 22 is read below, so a record with fewer than 23 fields is refused before
				// any indexing. Field 2 must also be non-empty, because it later becomes the
				// single UV character.
				if (strArrOrder.Length < 23)
				{
					lintRetVal = 548;
					lblErrMsg.Text = "Invalid data record ";
					return lintRetVal;
				}
				if (strArrOrder[2] == string.Empty)
				{
					lintRetVal = 548;
					lblErrMsg.Text = "Invalid data record ";
					return lintRetVal;
				}
				lstrOpenClose = strArrOrder[1].Trim(); //Open / Close
				lstrUV = strArrOrder[2].Trim(); //Underlying / Variables
			
				// Codes 1 to 4 map to the book types RL, ST, SL and AL. Any other code leaves the
				// book type empty, and that is reported as 18004 only after the spread lookup.
				switch(strArrOrder[3].Trim())
				{
					case "1":
						lstrReservedField1 = "RL";
						break;
					case "2":
						lstrReservedField1 = "ST";
						break;
					case "3":
						lstrReservedField1 = "SL";
						break;
					case "4":
						lstrReservedField1 = "AL";
						break;
				
				}
				// Only 0 or 1 passes the MIT check near the end, and the number is passed on as
				// text in MITFlg.
				lstrOrderTag = clsBALCommon.gobjclsFunction.ConvertToInt(strArrOrder[4].ToString());
				// Side 1 gives B with leg type BSP, and side 2 gives S with SSP. Any other code
				// leaves both empty, and the empty leg type is rejected with 18005, so
				// Convert.ToChar of the side never receives an empty string.
				switch(strArrOrder[5].Trim())
				{
					case "1":
						lstrBorS = "B";
						lstrOrdType = "BSP";
						break;
					case "2":
						lstrOrdType = "SSP";
						lstrBorS = "S";
						break;
				}
				lstrInstrument = strArrOrder[6].Trim();
				lstrSymbol = strArrOrder[7].Trim();
			
				lstrExp = strArrOrder[8].Trim();
				lstrSecurityID1 = strArrOrder[9].Trim();
				lstrOptionType = strArrOrder[10].Trim();
				// All five validity flags start at "0", and field 11 turns on exactly one: 1 day,
				// 2 GTC, 3 GT days, 4 GT date, 5 IOC. Any other value leaves them all at "0" and
				// fails with 18006 later.
				lstrDayFlg = "0";
				lstrGtcFlg = "0";
				lstrGtDateFlg = "0";
				lstrGtDaysFlg = "0";
				lstrIOCFlg = "0";
				string lstrinstru = strArrOrder[11].Trim();
				switch(lstrinstru)
				{
					case "1":
						lstrDayFlg = "1";
						break;
					case "2":
						lstrGtcFlg = "1";
						break;
					case "3":
						lstrGtDaysFlg = "1";
						break;
					case "4":
						lstrGtDateFlg = "1";
						break;
					case "5":
						lstrIOCFlg = "1";
						break;
				}
			
				lstrMaxGtDays = clsBALCommon.gobjclsFunction.ConvertToInt(strArrOrder[12].ToString());
				// A stop-loss book combined with the GT-date instruction is refused with 1314
				// before the contract itself is examined.
				if ((lstrReservedField1 == "SL") && (lstrGtDateFlg == "1"))
				{
					lintRetVal = 1314;
					lblErrMsg.Text = "Gtdt orders not allowed in SL";
					return lintRetVal;
				}
				// For every instruction except GT days, the parsed number is moved into lstrGTDate
				// and the day count is zeroed. As a result, GoodTillDays is non-zero only for
				// GT-days orders.
				if (lstrGtDaysFlg == "1")
				{
					lstrGTDate = string.Empty;
				}
				else
				{
					lstrGTDate = lstrMaxGtDays.ToString();
					lstrMaxGtDays = 0;
				}
				// Terms 1 sets the MF flag and 2 sets AON. Empty terms leave both off and pass;
				// any other value also leaves both off but fails with 1573 later.
				string lstrOF = strArrOrder[13].Trim();
				lstrMFFlg = "0";
				lstrAONFlg = "0";
				switch(lstrOF)
				{
					case "1":
						lstrMFFlg = "1";
						break;
					case "2":
						lstrAONFlg = "1";
						break;
				}
				// Read with ConvertToInt and kept as a double. Under the ST book, the raw field 14
				// is also checked separately for being empty and for numeric form.
				lstrMFValue = clsBALCommon.gobjclsFunction.ConvertToInt(strArrOrder[14].ToString());
				lstrPrice = strArrOrder[15].ToString();
				lstrTrgPrice = strArrOrder[16].ToString();
				lstrQty = clsBALCommon.gobjclsFunction.ConvertToDouble(strArrOrder[17]);
				lstrDQ = clsBALCommon.gobjclsFunction.ConvertToDouble(strArrOrder[18]);
				lstrPartCode = strArrOrder[19].ToString();
				// Codes 1, 2 and 3 map to PRO, CLI and FI. Other codes leave the value empty,
				// which fails with 1654 later.
				switch(strArrOrder[20].Trim())
				{
					case "1":
						lstrProCli = "PRO";
						break;
					case "2":
						lstrProCli = "CLI";
						break;
					case "3":
						lstrProCli = "FI";
						break;
				}
				lstrClientID = strArrOrder[21].Trim();
				lstrRemarks = strArrOrder[22].Trim();
				// Strings.Mid is 1-based and returns an empty string when the start lies past the
				// end. This test therefore accepts only a descriptor at least 12 characters long
				// whose sixth character is a hyphen: a 15-character value with '-' at position 6
				// passes, while an 11-character value fails.
				if (Strings.Mid(lstrExp, 1, 2) == string.Empty || Strings.Mid(lstrExp, 3, 3) == string.Empty || Strings.Mid(lstrExp, 7, 2) == string.Empty || Strings.Mid(lstrExp, 9, 3) == string.Empty || Strings.Mid(lstrExp, 12, 4) == string.Empty || Strings.Mid(lstrExp, 6, 1) != "-")
				{
					lintRetVal = 513;
					lblErrMsg.Text = "Invalid Contract Descriptor";
					return lintRetVal;
				}
				// Instruments marked true in coll_OPTIONS need a non-zero numeric security ID 1
				// value, which is rewritten with two decimals ("250" becomes "250.00"). They also
				// need an option type that suits the instrument.
				if (clsBALCommon.gobjclsVariable.coll_OPTIONS[lstrInstrument.Trim()] == true)
				{
					if (clsBALCommon.gobjclsFunction.ConvertToDouble(lstrSecurityID1) == 0)
					{
						lintRetVal = 513;
						lblErrMsg.Text = "Invalid Contract Descriptor";
						return lintRetVal;
					}
					lstrSecurityID1 = (clsBALCommon.gobjclsFunction.ConvertToDouble(lstrSecurityID1)).ToString("f2");
					// Instruments matching DERIVATIVE_CALLOPTION accept only CA or PA, and those
					// matching DERIVATIVE_PUTOPTION accept only CE or PE. An instrument matching
					// neither skips the option-type test.
					if (clsBALCommon.gobjclsFunction.CheckRequiredInstrument(lstrInstrument.Trim(), clsConstantsEnums.Instruments.DERIVATIVE_CALLOPTION) == true)
					{
						if ((lstrOptionType != "CA") && (lstrOptionType != "PA"))
						{
							lintRetVal = 513;
							lblErrMsg.Text = "Invalid Contract Descriptor";
							return lintRetVal;
						}
					}
					else if (clsBALCommon.gobjclsFunction.CheckRequiredInstrument(lstrInstrument.Trim(), clsConstantsEnums.Instruments.DERIVATIVE_PUTOPTION) == true)
					{
						if ((lstrOptionType != "CE") && (lstrOptionType != "PE"))
						{
							lintRetVal = 513;
							lblErrMsg.Text = "Invalid Contract Descriptor";
							return lintRetVal;
						}
					}
				}
				else
				{
					// Other instruments must carry exactly "-1" in field 9 and "XX" (in any case)
					// in field 10; both values are then cleared.
					if (lstrSecurityID1 != "-1")
					{
						lintRetVal = 513;
						lblErrMsg.Text = "Invalid Contract Descriptor";
						return lintRetVal;
					}
					lstrSecurityID1 = string.Empty;
					if (lstrOptionType.ToUpper() != "XX")
					{
						lintRetVal = 513;
						lblErrMsg.Text = "Invalid Contract Descriptor";
						return lintRetVal;
					}
					lstrOptionType = string.Empty;
				}
			
				//-------Spread order-------------------
			
			
				lstrSql = string.Empty;
			
				// The contract is identified by symbol, instrument and combined expiry. Each is
				// upper-cased, and its single quotes are doubled so they stay inside the SQL
				// string literals.
				lstrSql = "select SCM_SECURITY_ID1,SCM_SECURITY_ID2, SCM_SERIES1,SCM_MINIMUM_LOTQTY1,SCM_EXPIRY_DATE1,SCM_EXPIRY_DATE2 " +
              "from SPREAD_CMB_MASTER " +
              " where SCM_SYMBOL1= '" + lstrSymbol.ToUpper().Replace("'", "''") + "' and SCM_INSTRUMENT_NAME1 = '" + lstrInstrument.ToUpper().Replace("'", "''") + "' and SCM_COMB_EXP =  '" + lstrExp.ToUpper().Replace("'", "''") + "' ";
				rs = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lstrSql);
				// Only the first matching row is used. It supplies both security IDs, the series,
				// the lot size, the first expiry, and the second expiry, which is kept in
				// lstrPartType. The lot size drives every multiple-of-lot check, and the first
				// expiry drives the maturity and GT-date limits.
				if (rs != null && rs.Rows.Count > 0)
				{
					if (rs.Rows[0]["SCM_SECURITY_ID1"].ToString() == null)
						lstrSecID1 = string.Empty;
					else
						lstrSecID1 = rs.Rows[0]["SCM_SECURITY_ID1"].ToString();
					if (rs.Rows[0]["SCM_SECURITY_ID2"].ToString() == null)
						lstrSecID2 = string.Empty;
					else
						lstrSecID2 = rs.Rows[0]["SCM_SECURITY_ID2"].ToString();
					if (rs.Rows[0]["SCM_SERIES1"].ToString() == null)
						lstrCode = string.Empty;
					else
						lstrCode = rs.Rows[0]["SCM_SERIES1"].ToString();
					if (rs.Rows[0]["SCM_MINIMUM_LOTQTY1"].ToString() == null)
						lstrLotQty = "1";
					else
						lstrLotQty = rs.Rows[0]["SCM_MINIMUM_LOTQTY1"].ToString();
					if (rs.Rows[0]["SCM_EXPIRY_DATE1"].ToString() == null)
						lstrExpiryDate1 = string.Empty;
					else
						lstrExpiryDate1 = rs.Rows[0]["SCM_EXPIRY_DATE1"].ToString();
					if (rs.Rows[0]["SCM_EXPIRY_DATE2"].ToString() == null)
						lstrPartType = string.Empty;
					else
						lstrPartType = rs.Rows[0]["SCM_EXPIRY_DATE2"].ToString();
					rs = null;
				}
				else
				{
					// A missing spread combination is reported with the same 513 code as a
					// malformed descriptor.
					lintRetVal = 513;
					lblErrMsg.Text = "Invalid Contract Descriptor";
					rs = null;
					return lintRetVal;
				}
				// Because this check follows the spread query, a record with both an unknown book
				// code and an unknown contract reports 513 rather than 18004.
				if (lstrReservedField1 == string.Empty)
				{
					lintRetVal = 18004;
					lblErrMsg.Text = "Invalid Booktype";
					rs = null;
					return lintRetVal;
				}
			
				lstrSql = string.Empty;
				// At this point the book type is RL, ST, SL or AL. The NSE row for it must have
				// BTM_STATUS "1", and its market type becomes MktType.
				lstrSql = "Select distinct BTM_EMM_EXM_EXCH_ID, BTM_EMM_MKT_TYPE, BTM_STATUS " + " from DRV_BOOK_TYPE_MASTER " + " WHERE BTM_EMM_EXM_EXCH_ID = 'NSE' " + " AND BTM_BOOK_TYPE ='" + lstrReservedField1 + "'";
				rs = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lstrSql);
				if (rs != null && rs.Rows.Count > 0)
				{
					if (rs.Rows[0]["BTM_STATUS"].ToString() != "1")
					{
						lintRetVal = 514;
						lblErrMsg.Text = "Order entry only in Open Session allowed";
						rs = null;
						return lintRetVal;
					}
					lstrMktType = rs.Rows[0]["BTM_EMM_MKT_TYPE"].ToString();
				}
				else
				{
					lintRetVal = 514;
					lblErrMsg.Text = "Order entry only in normal market allowed";
					rs = null;
					return lintRetVal;
				}
				rs = null;
			
				// Convert.ToDateTime parses the first expiry from the master row; text it cannot
				// parse throws and ends in the catch with code 1. A negative day count from now to
				// that expiry marks the contract as expired.
				if (DateAndTime.DateDiff(DateInterval.Day, DateTime.Now, System.Convert.ToDateTime(lstrExpiryDate1), FirstDayOfWeek.Sunday, FirstWeekOfYear.System) < 0)
				{
					lintRetVal = 526;
					lblErrMsg.Text = "Contract maturity date expired";
					return lintRetVal;
				}
				// The price must be present and be either the literal MKT or text that parses as a
				// double; MKT later sets MKTFlg.
				if (lstrPrice == string.Empty)
				{
					lintRetVal = 1593;
					lblErrMsg.Text = "Order price mandatory ";
					return lintRetVal;
				}
				if (lstrPrice != "MKT" && double.TryParse(lstrPrice, out double price)==false)
				{
					lintRetVal = 1615;
					lblErrMsg.Text = "Invalid price format for this Contract type";
					return lintRetVal;
				}
				// A converted quantity of zero is reported with 1615, the same code as a bad price
				// format.
				if (lstrQty == 0)
				{
					lintRetVal = 1615;
					lblErrMsg.Text = "Order quantity mandatory";
					return lintRetVal;
				}
				if (double.TryParse(strArrOrder[17].Trim(), out double qty) == false)
				{
					lintRetVal = 1616;
					lblErrMsg.Text = "Invalid volume format for this Contract type";
					return lintRetVal;
				}
				// This tests the double's string form, so a raw "100.0" becomes 100 and passes,
				// while 100.5 is rejected.
				if (Strings.InStr(lstrQty.ToString(), ".", CompareMethod.Text) > 0)
				{
					lintRetVal = 1616;
					lblErrMsg.Text = "Invalid volume format for this Contract type";
					return lintRetVal;
				}
				if (lstrQty < 0)
				{
					lintRetVal = 1616;
					lblErrMsg.Text = "Invalid volume format for this Contract type";
					return lintRetVal;
				}
				// Example: with lot 50, a quantity of 120 leaves a remainder of 20 and fails with
				// 529, while 150 passes. A lot size of 0 makes the remainder NaN, which also
				// fails.
				if ((lstrQty % clsBALCommon.gobjclsFunction.ConvertToDouble(lstrLotQty)) != 0)
				{
					lintRetVal = 529;
					lblErrMsg.Text = "Quantity not multiple of regular lot";
					return lintRetVal;
				}
				// When field 18 is filled, these checks leave only a disclosed quantity equal to
				// the order quantity. Smaller values fail here, larger ones fail with 5074 below,
				// and the equal value is reset to 0 further on.
				if (strArrOrder[18].Trim() != string.Empty)
				{
				
					if (lstrDQ < lstrQty)
					{
						lintRetVal = 18007;
						lblErrMsg.Text = "Invalid Disclosed Quantity";
						return lintRetVal;
					}
				}
				if (lstrDQ < 0)
				{
					lintRetVal = 18007;
					lblErrMsg.Text = "Invalid Disclosed Quantity";
					return lintRetVal;
				}
				if (strArrOrder[18].Trim() != string.Empty)
				{
					if (double.TryParse(strArrOrder[18].Trim(), out double dq) == false)
					{
						lintRetVal = 18007;
						lblErrMsg.Text = "Invalid Disclosed Quantity";
						return lintRetVal;
					}
				}
				// AON orders must not have a disclosed quantity above 0. This check runs before
				// the reset, so an AON order whose disclosed quantity equals the order quantity
				// still fails with 18007.
				if (lstrAONFlg == "1")
				{
					if (lstrDQ > 0)
					{
						lintRetVal = 18007;
						lblErrMsg.Text = "Invalid Disclosed Quantity";
						return lintRetVal;
					}
				}
				if (strArrOrder[18].Trim() != string.Empty)
				{
					if ((lstrDQ % clsBALCommon.gobjclsFunction.ConvertToDouble(lstrLotQty)) != 0)
					{
						lintRetVal = 531;
						lblErrMsg.Text = "DQ not multiple of regular lot";
						return lintRetVal;
					}
					if (lstrDQ > lstrQty)
					{
						lintRetVal = 5074;
						lblErrMsg.Text = "DQ greater than order qty";
						return lintRetVal;
					}
				}
				// Example: a quantity of 100 with a disclosed quantity of 100 leaves a disclosed
				// quantity of 0, so DQFlg ends up "0" and DiscQtyInDoubleUploadOrd is 0.
				if (lstrDQ == lstrQty)
				{
					lstrDQ = 0;
				}
			
				// Runs after the reset, so an IOC order whose disclosed quantity equals the order
				// quantity passes here.
				if (lstrIOCFlg == "1" || lstrAONFlg == "1")
				{
					if (lstrDQ > 0)
					{
						lintRetVal = 18001;
						lblErrMsg.Text = "Disclosed Quantity entry not allowed";
						return lintRetVal;
					}
				}
			
				// IOC cannot be combined with the ST book, with minimum fill or with AON.
				if (lstrReservedField1 == "ST" || lstrMFFlg == "1" || lstrAONFlg == "1")
				{
					if (lstrIOCFlg == "1")
					{
						lintRetVal = 18001;
						lblErrMsg.Text = "Immediate OR Cancel entry not allowed";
						return lintRetVal;
					}
				}
				// ST orders with the MF term need field 14 present, numeric, non-zero, no larger
				// than the quantity, no larger than any non-zero disclosed quantity, and a
				// multiple of the lot. With lot 25 and quantity 100, a minimum fill of 30 leaves 5
				// and fails with 16322. ST orders without MF must leave field 14 empty.
				if (lstrReservedField1 == "ST")
				{
					if (lstrMFFlg == "1")
					{
						if (strArrOrder[14].Trim() == string.Empty)
						{
							lintRetVal = 535;
							lblErrMsg.Text = "MF condition not valid";
							return lintRetVal;
						}
						if (double.TryParse(strArrOrder[14].Trim(), out double mf) == false)
						{
							lintRetVal = 533;
							lblErrMsg.Text = "MF condition not valid";
							return lintRetVal;
						}
						if (lstrMFValue == 0)
						{
							lintRetVal = 533;
							lblErrMsg.Text = "MF condition not valid";
							return lintRetVal;
						}
						if (lstrMFValue > lstrQty)
						{
							lintRetVal = 1594;
							lblErrMsg.Text = "MF qty greater than order qty";
							return lintRetVal;
						}
						if (lstrDQ > 0 && lstrMFValue > lstrDQ)
						{
                            lintRetVal = 536;
                            lblErrMsg.Text = "MF greater than DQ";
							return lintRetVal;
						}
						if ((lstrMFValue % clsBALCommon.gobjclsFunction.ConvertToDouble(lstrLotQty)) != 0)
						{
							lintRetVal = 16322;
							lblErrMsg.Text = "MF qty not multiple of regular lot";
							return lintRetVal;
						}
					}
					else if (strArrOrder[14].Trim() != string.Empty)
					{
						lintRetVal = 18019;
						lblErrMsg.Text = "Minimum Fill quantity not allowed";
						return lintRetVal;
					}
				}
				else if (lstrReservedField1 == "RL")
				{
					// RL orders accept neither AON (534) nor MF (18003), and they must leave field
					// 14 empty. Because AON is caught first, only MF can reach 18003.
					if (lstrAONFlg == "1")
					{
						lintRetVal = 534;
						lblErrMsg.Text = "AON condition not valid";
						return lintRetVal;
					}
					if (lstrMFFlg == "1" || lstrAONFlg == "1")
					{
						lintRetVal = 18003;
						lblErrMsg.Text = "Minimum Fill OR All or None entry not allowed";
						return lintRetVal;
					}
					if (strArrOrder[14].Trim() != string.Empty)
					{
						lintRetVal = 18019;
						lblErrMsg.Text = "Minimum Fill quantity not allowed";
						return lintRetVal;
					}
				}
				else if (lstrReservedField1 == "SL")
				{
					// SL refuses AON. AL orders are subject to none of these term checks.
					if (lstrAONFlg == "1")
					{
						lintRetVal = 534;
						lblErrMsg.Text = "AON condition not valid";
						return lintRetVal;
					}
				}
				if (lstrReservedField1 == "SL")
				{
					// Stop-loss orders need field 16 to be numeric. A trigger that is numeric but
					// zero is caught separately further down.
					if (strArrOrder[16].Trim() == string.Empty || double.TryParse(strArrOrder[16].Trim(), out double trg) == false)
					{
						lintRetVal = 18008;
                        lblErrMsg.Text = "Invalid Trigger Price";
						return lintRetVal;
					}
				}
				// Unless the order is good-till-date, any GT date text is discarded here. For
				// good-till-date orders the raw text of field 12 is kept for the checks below.
				lstrGTDate = (lstrGtDateFlg == "1") ? strArrOrder[12].Trim() : string.Empty;
			
				// FI orders need a participant code. Any code that is given must exist for NSE in
				// PARTICIPANT_MASTER, with a status other than S and a delete flag other than Y.
				if (lstrPartCode == string.Empty)
				{
					if (lstrProCli == "FI")
					{
						lintRetVal = 542;
						lblErrMsg.Text = "Invalid participant";
						return lintRetVal;
					}
				}
				else
				{
					lstrSql = "Select PM_PARTICIPANT_ID,PM_STATUS,PM_DELETE_FLG from PARTICIPANT_MASTER " + "where PM_PARTICIPANT_ID = '" + lstrPartCode.Replace("'", "''") + "' " + "and PM_EXM_EXCH_ID = '" + lstrExch + "'";
					rs = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lstrSql);
					if (rs != null && rs.Rows.Count > 0)
					{
						if (rs.Rows[0]["PM_STATUS"].ToString() == "S" || rs.Rows[0]["PM_DELETE_FLG"].ToString() == "Y")
						{
							lintRetVal = 543;
							lblErrMsg.Text = "Participant not active";
							return lintRetVal;
						}
					}
					else
					{
						lintRetVal = 542;
						lblErrMsg.Text = "Invalid participant";
						return lintRetVal;
					}
					rs = null;
				}
			
				// An empty participant code falls back to the Settlor of ExchUserDetail entry 0.
				// CLI orders then use that value as their settler.
				if (lstrPartCode == string.Empty)
				{
					if (lstrExch == "NSE")
					{
						lstrPartCode = clsVariables.ExchUserDetail[0].Settlor.ToString();
					}
					else if (lstrExch == "BSE")
					{
						lstrPartCode = clsVariables.ExchUserDetail[4].Settlor.ToString();
					}
				}
			
			
				// Quantities above int.MaxValue are refused with 544.
				if (lstrQty > 2147483647)
				{
					lintRetVal = 544;
					lblErrMsg.Text = "Quantity Entered is too large";
					return lintRetVal;
				}
			
				// Catches a numeric zero trigger that passed the earlier SL check. The 1314 code
				// is shared with the GT-date-in-SL rejection.
				if (lstrReservedField1 == "SL" && clsBALCommon.gobjclsFunction.ConvertToDouble(lstrTrgPrice) == 0)
				{
					lintRetVal = 1314;
					lblErrMsg.Text = "Trg price mandatory";
					return lintRetVal;
				}
			
				// GT-days orders need a whole number from 2 to 7 in field 12. An empty field gives
				// 1572, a non-integer gives 1315, 1 gives 1570, and 0 or anything from 8 upward
				// gives 1315. lstrMaxGtDays still holds the parsed value, because only other
				// instructions zeroed it.
				if (lstrGtDaysFlg == "1")
				{
					if (strArrOrder[12].Trim() == string.Empty)
					{
						lintRetVal = 1572;
						lblErrMsg.Text = "GTD details not specified";
						return lintRetVal;
					}
					if (int.TryParse(strArrOrder[12].Trim(), out int tmp) == false)
					{
						lintRetVal = 1315;
						lblErrMsg.Text = "Max. GTDays not valid";
						return lintRetVal;
					}
					if (lstrMaxGtDays == 1)
					{
						lintRetVal = 1570;
						lblErrMsg.Text = "GTD duration cannot be a day";
						return lintRetVal;
					}
					if (lstrMaxGtDays < 1 || lstrMaxGtDays > 7)
					{
						lintRetVal = 1315;
						lblErrMsg.Text = "Max. GTDays not valid";
						return lintRetVal;
					}
				}
				// GT-date orders need field 12 to match the invariant-culture pattern "dd MMM
				// yyyy": a two-digit day, an abbreviated English month name and a four-digit year,
				// with surrounding whitespace allowed. The date must not fall before today or
				// after the first expiry from the spread master.
				if (lstrGtDateFlg == "1")
				{
					if (lstrGTDate == string.Empty || DateTime.TryParse(lstrGTDate, out DateTime tmp) == false)
					{
						lintRetVal = 1572;
						lblErrMsg.Text = "GTD details not specified";
						return lintRetVal;
					}
					if (System.Convert.ToDateTime(lstrGTDate).Month < 1)
					{
						if (System.Convert.ToDateTime(lstrGTDate).Month > 12)
						{
							lintRetVal = 1669;
							lblErrMsg.Text = "GTDate month is inadmissible";
							return lintRetVal;
						}
					}
					if (! DateTime.TryParseExact(lstrGTDate, "dd MMM yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AllowWhiteSpaces, out tmp))
					{
						lintRetVal = 1757;
						lblErrMsg.Text = "GTDate in invalid format";
						return lintRetVal;
					}
					if (DateAndTime.DateDiff(DateInterval.Day, DateTime.Now, System.Convert.ToDateTime(lstrGTDate), FirstDayOfWeek.Sunday, FirstWeekOfYear.System) < 0)
					{
						lintRetVal = 1450;
						lblErrMsg.Text = "GTDate less than System date";
						return lintRetVal;
					}
					if (DateAndTime.DateDiff(DateInterval.Day, System.Convert.ToDateTime(lstrGTDate), System.Convert.ToDateTime(lstrExpiryDate1), FirstDayOfWeek.Sunday, FirstWeekOfYear.System) < 0)
					{
						lintRetVal = 1687;
						lblErrMsg.Text = "GTD exceeds expiry date";
						return lintRetVal;
					}
				}
			
				//--------------------------------------

				//validations for attributes
				if ((lstrProCli != "CLI") && (lstrProCli != "PRO") && (lstrProCli != "FI"))
				{
					lintRetVal = 1654;
					lblErrMsg.Text = "Invalid Pro / Cli";
					return lintRetVal;
				}
				// Like the pro/cli test above it, these attribute checks run after the
				// master-table queries. A record that also names an unknown contract or
				// participant therefore reports that earlier code instead.
				if (lstrOrdType == string.Empty)
				{
					lintRetVal = 18005;
					lblErrMsg.Text = "Invalid Order Leg Type";
					return lintRetVal;
				}
				// Checks the raw instruction text, because the flag switch leaves every flag at
				// "0" for any value outside 1 to 5.
				if ((lstrinstru != "1") && (lstrinstru != "2") && (lstrinstru != "3") && (lstrinstru != "4") && (lstrinstru != "5"))
				{
					lintRetVal = 18006;
					lblErrMsg.Text = "Invalid Instruction";
					return lintRetVal;
				}
				if (lstrOpenClose != "O" && lstrOpenClose != "C")
				{
					lintRetVal = 18010;
					lblErrMsg.Text = "Invalid Open Close";
					return lintRetVal;
				}
			
				// Empty terms are allowed; otherwise only 1 or 2 is accepted.
				if (lstrOF != string.Empty)
				{
					if (lstrOF != "1" && lstrOF != "2")
					{
						lintRetVal = 1573;
						lblErrMsg.Text = "Invalid Terms";
						return lintRetVal;
					}
				}
			
				// The 18008 code is shared with the invalid-trigger message.
				if ((lstrOrderTag != 0) && (lstrOrderTag != 1))
				{
					lintRetVal = 18008;
					lblErrMsg.Text = "Invalid MIT Type";
					return lintRetVal;
				}
			
				// By this point pro/cli is CLI, PRO or FI. CLI and FI orders must find the client
				// ID in CLIENT_MASTER or, failing that, in REMOTE_CLIENT_MASTER.
				if (lstrProCli != "PRO" && lstrProCli != "OWN")
				{
					lstrSql = "SELECT CM_ENTITY_ID FROM CLIENT_MASTER WHERE CM_ENTITY_ID = '" + lstrClientID.Replace("'", "''") + "'";
					rs = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lstrSql);
					if (!(rs != null && rs.Rows.Count > 0))
					{
						lstrSql = "SELECT CM_ENTITY_ID FROM REMOTE_CLIENT_MASTER WHERE CM_ENTITY_ID = '" + lstrClientID.Replace("'", "''") + "'";
						rs = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lstrSql);
						if (!(rs != null && rs.Rows.Count > 0))
						{
							lintRetVal = 18305;
							lblErrMsg.Text = "Invalid Account Number";
							return lintRetVal;
						}
					}
				}
				// Every order uses the same internal transcode, stored as an int in Transcode.
				lobjInternalTranscode = clsConstantsEnums.EnumInternalTranscode.IV_SETTLEMENTMODE;
				// CLI and FI accounts come from GetAccCode for the client ID, while PRO uses the
				// Settlor of ExchUserDetail entry 0.
				if (lstrProCli != "PRO" && lstrProCli != "OWN")
				{
					lstrAccCode = clsBALCommon.gobjclsValidation.GetAccCode(lstrClientID);
				}
				else if (lstrProCli == "PRO")
				{
					lstrAccCode = clsVariables.ExchUserDetail[0].Settlor.ToString();
				}
				else if (lstrProCli == "OWN")
				{
					lstrAccCode = clsVariables.ExchUserDetail[4].Settlor.ToString();
				}
			
				// FI orders settle through their participant code, which the earlier 542 check
				// requires. PRO uses entry 0's Settlor. CLI uses the participant code, which by
				// now holds either the given code or the entry-0 default.
				if (lstrProCli == "FI")
				{
					lstrSettler = lstrPartCode;
				}
				else if (lstrProCli == "PRO")
				{
					lstrSettler = clsVariables.ExchUserDetail[0].Settlor.ToString();
				}
				else if (lstrProCli == "CLI")
				{
					if (lstrPartCode == string.Empty)
					{
						if (lstrExch == "NSE")
						{
							lstrSettler = clsVariables.ExchUserDetail[0].Settlor.ToString();
						}
						else if (lstrExch == "BSE")
						{
							lstrSettler = clsVariables.ExchUserDetail[4].Settlor.ToString();
						}
					}
					else
					{
						lstrSettler = lstrPartCode;
					}
				}
				else if (lstrProCli == "OWN")
				{
					lstrSettler = clsVariables.ExchUserDetail[4].Settlor.ToString();
				}
				else if (lstrProCli == "WHS")
				{
					lstrSettler = clsVariables.ExchUserDetail[4].Settlor.ToString();
				}
				lstrEntityID = clsBALCommon.gobjclsLogin.EntityId;
				// Empty remarks become ";", and an empty settler becomes "0", before the order is
				// filled.
				if (lstrRemarks == string.Empty)
				{
					lstrRemarks = ";";
				}
				if (lstrSettler == string.Empty)
				{
					lstrSettler = "0";
				}
				lstrstopLossFlg = "0";
				lstrCBrokerCode = "0";
				lstrSql = string.Empty;
				// The next serial is the table maximum plus one, so a maximum of 41 gives 42; a
				// null result or an empty result starts at 1. This query goes through
				// CommonDatabaseQuery rather than the masters query used above.
				lstrSql = "select max(ORDO_SERIAL_NO) as lnserialno1 from ORDERS_OFFLINE";
				rs = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrSql);
				if (rs == null)
				{
					lstrSerialNo = 1;
				}
				else if (rs.Rows.Count == 0)
				{
					lstrSerialNo = 1;
				}
				else if (rs.Rows[0]["lnserialno1"] == null)
				{
					lstrSerialNo = 1;
				}
				else
				{
					lstrSerialNo = clsBALCommon.gobjclsFunction.ConvertToInt(rs.Rows[0]["lnserialno1"].ToString()) + 1;
				}
				rs = null;
				// The flags are derived last. DQFlg uses the disclosed quantity after the
				// equal-to-quantity reset, MKTFlg the literal MKT price, and the stop-loss flag
				// the SL book.
				if (lstrDQ > 0)
				{
					lstrDQFlg = "1";
				}
				else
				{
					lstrDQFlg = "0";
				}
			
				if (lstrPrice == "MKT")
				{
					lstrMKTFlg = "1";
				}
				else
				{
					lstrMKTFlg = "0";
				}
				if (lstrReservedField1 == "SL")
				{
					lstrstopLossFlg = "1";
				}
				else
				{
					lstrstopLossFlg = "0";
				}
			
				// mobjOrder is a form-level object whose fields are overwritten here for each
				// record before InsertIntoDrvUploadOrders reads them. The security IDs come from
				// the spread master, not from field 9.
				mobjOrder.OrderNo = 0;
				mobjOrder.SerialNo = (short)lstrSerialNo;
				mobjOrder.SecurityID = lstrSecID1;
				mobjOrder.MktType = lstrMktType;
				mobjOrder.BookType = lstrReservedField1;
				mobjOrder.Exchange = lstrExch;
				mobjOrder.EntityID = lstrEntityID;
				mobjOrder.ExchOrderNo = 0;
				mobjOrder.ClientID = lstrClientID;
				// Convert.ToChar needs a one-character string. Side is B or S here, open/close is
				// O or C and the product is M, but a UV field longer than one character throws,
				// and the record ends with code 1.
				mobjOrder.BuySellIndicator = System.Convert.ToChar(lstrBorS);
				mobjOrder.Transcode = (int) lobjInternalTranscode;
				mobjOrder.OrdStatus = 'O';
				mobjOrder.OrderEntryDate = System.DateTime.Now.ToString();
				mobjOrder.OrderTime = System.DateTime.Now.ToString("T");
				// The original, remaining and filled-today quantities all start at the full order
				// quantity, while the remaining disclosed quantity starts at 0.
				mobjOrder.QtyOriginalInDoubleUploadOrders = lstrQty;
				mobjOrder.QtyRemInDoubleUploadOrd = lstrQty;
				mobjOrder.DiscQtyInDoubleUploadOrd = lstrDQ;

            mobjOrder.DiscQtyRem = 0;
				mobjOrder.QtyFillTodayUploadOrd = lstrQty;

            // Price text MKT goes through ConvertToDouble like any other price; the MKTFlg set
            // above marks such orders.
            mobjOrder.OrdPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(lstrPrice);
				mobjOrder.TrgPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(lstrTrgPrice);
            mobjOrder.DQFlg = lstrDQFlg;
				mobjOrder.GTCFlg = lstrGtcFlg;
				mobjOrder.DayFlg = lstrDayFlg;
            mobjOrder.IOCFlg = lstrIOCFlg;
				mobjOrder.MFFlg = lstrMFFlg;
				mobjOrder.MKTFlg = lstrMKTFlg;
				mobjOrder.StopLossFlg = lstrstopLossFlg;
                mobjOrder.AonFlagUploadOrd = clsBALCommon.gobjclsFunction.ConvertToInt(lstrAONFlg);
				// Non-zero only for GT-days orders, and then between 2 and 7. GoodTillDt holds the
				// field 12 text only for GT-date orders.
				mobjOrder.GoodTillDays = (short) lstrMaxGtDays;
				mobjOrder.GoodTillDt = lstrGTDate;
				mobjOrder.AccCode = lstrAccCode;
				mobjOrder.UserId = System.Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
				mobjOrder.MinFillQtyInDoubleUploadOrd = lstrMFValue;
				// The settlement days, participant type, participant code, CustID, source, origin
				// and give-up values are fixed literals, the same for every record.
				mobjOrder.SettlemnetDays = 7;
				mobjOrder.CompetitorPeriod = 0;
				mobjOrder.SolicitorPeriod = 0;
				mobjOrder.ProCli = lstrProCli;
				mobjOrder.ParticipantType = "A";
				mobjOrder.ParticipantCode = "898";
				mobjOrder.CBrokerCode = lstrCBrokerCode;
				mobjOrder.CustID = "1442";
				mobjOrder.Settler = lstrSettler;
				mobjOrder.Remarks = lstrRemarks;
				mobjOrder.SourceFlg = 'T';
				mobjOrder.ProdID = System.Convert.ToChar(lstrProdID);
				mobjOrder.Origin = "T";
				mobjOrder.SettType = 0;
				mobjOrder.OrdType = lstrOrdType;
				mobjOrder.OC = System.Convert.ToChar(lstrOpenClose);
				mobjOrder.UV = System.Convert.ToChar(lstrUV);
				mobjOrder.LegNoUploadOrd = '1';
				mobjOrder.SpreadPriceDiffUploadOrd = 0;
				mobjOrder.GiveUpFlg = "P";
				mobjOrder.SecurityID2 = lstrSecID2;
				mobjOrder.MITFlg = System.Convert.ToString(lstrOrderTag);
				// An exception thrown inside the insert is handled by the catch below, so a failed
				// insert returns 1 rather than 0.
				mobjOrder.InsertIntoDrvUploadOrders();
			}
			catch (Exception exc)
			{
				// Any exception from parsing, conversion or the database is logged as critical
				// under the upload orders screen, then reported as code 1 with a generic message.
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_BUY_SELL_SCR_MAIN, "UPLOADORDERS", "NSEDRVSpreadOrderInsert", exc, "", clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.INSERT);
				lblErrMsg.Text = "File exception occured";
				lintRetVal = 1;
			}
			return lintRetVal;
		}

        /// <summary>
        /// Whatever lbUploadOrderInstructions holds, the dialog filters on .log files and the
        /// chosen file's lines go to ShowOfflineOILogs on the MDI form. Cancelling the dialog
        /// leaves FileName empty, so nothing is read.
        /// </summary>
        private void btnViewOffLog_Click(object sender, EventArgs e)
		{
			string strfilename = string.Empty;
			string lstrextn = string.Empty;
			OpenFileDialog openfiledialog = new OpenFileDialog();
			if (clsBALCommon.gobjclsVariable.lbUploadOrderInstructions == true)
			{
				openfiledialog.Filter = "log(*.log)|*.log";
			}
			else
			{
				openfiledialog.Filter = "log(*.log)|*.log";
			}
			openfiledialog.ShowDialog();
			if (openfiledialog.FileName != string.Empty)
			{
				strfilename = openfiledialog.FileName;
				if (clsBALCommon.gobjclsVariable.lbUploadOrderInstructions == true)
				{
					string[] strArr = new string[0];
					// ReadAllLines loads the whole file into memory at once before it is handed
					// on.
					strArr = System.IO.File.ReadAllLines(strfilename);
					clsMain.gobjFrmMdi.ShowOfflineOILogs(strArr);
				}
				else
				{
					string[] strarr = new string[0];
					strarr = System.IO.File.ReadAllLines(strfilename);
					clsMain.gobjFrmMdi.ShowOfflineOILogs(strarr);
				}
			}
		}
        private void frmUploadOrders_Activated(object sender, EventArgs e)
		{
			// Stores this form in the shared ActiveForm variable each time the form is activated.
			clsBALCommon.gobjclsVariable.ActiveForm = this;
        }

		private void cboSegment_SelectedIndexChanged(object sender, EventArgs e)
		{

		}
	}
}
