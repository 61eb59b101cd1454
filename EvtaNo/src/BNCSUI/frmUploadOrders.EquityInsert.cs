/*
 * Validates one comma-split equity order record, builds the shared order object mobjOrder from it,
 * and inserts it as an offline equity order. EQInsert runs its checks in a fixed order and stops
 * at the first one that fails, returning a numeric code and putting the matching text in
 * lblErrMsg. The upload loop in frmUploadOrders calls EQInsert once per file line, counts a result
 * above zero as a failure, and copies lblErrMsg.Text into the .log file. Lookups go through
 * clsBALCommon against the security, book type, participant and offline order tables, and defaults
 * for settlor codes come from clsVariables.ExchUserDetail.
 */
using RaldeVia.MiraVex;
using Microsoft.VisualBasic;
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
	public partial class frmUploadOrders : Form
	{
		/// <summary>
		/// Reads fields by position: 1 book type, 2 buy/sell, 3 symbol or ISIN, 4 series, 5
		/// instruction, 6 GT days or GT date, 7 terms, 8 min fill, 9 price, 10 trigger, 11
		/// quantity, 12 disclosed quantity, 13 participant, 14 pro/cli, 15 client, 16 remarks, 17
		/// product, 18 E-margin date, 19 settlement section, 20 exchange, 21 symbol type. Index 0
		/// is not read. On an exception it returns 1 and shows "File exception occured". Otherwise
		/// it returns intErrCode after the insert, which then holds whatever ValidateSettlementType
		/// wrote to it.
		/// </summary>
		private int EQInsert(string[] strArrOrder)
		{
			string strExchange = string.Empty;
			string strInstruction = string.Empty;
			string strBuySellInd = string.Empty;
			double dblQty = 0.0;
			double dblDiscQty = 0.0;
			string strOrderPrice = string.Empty;
			string strTrgPrice = string.Empty;
			string strClientAcCode = string.Empty;
			string strProCli = string.Empty;
			string strAccCode = string.Empty;
			string strQuery = string.Empty;
			DataTable dataTable = new DataTable();
			string strScripCode = string.Empty;
			string strSecID = string.Empty;
			string strSeries = string.Empty;
			string strMktLot = string.Empty;
			double dblIssuedCapital = 0.0;
			string strGTDate = string.Empty;
			string strParticipant = string.Empty;
			string strSettler = string.Empty;
			// The transcode is assigned again just before the insert, so every order built here
			// goes in as ORDER_INSERT_EQ.
			clsConstantsEnums.EnumInternalTranscode enumInternalTranscode = clsConstantsEnums.EnumInternalTranscode.ORDER_INSERT_EQ;
			string empID = string.Empty;
			int intSerialNo = 0;
			double dblMinDiscQty = 0.0;
			double dblParsed = 0.0;
			string strDQ = string.Empty;
			string strGTC = string.Empty;
			string strDay = string.Empty;
			string strIOC = string.Empty;
			string strMF = string.Empty;
			string strSL = string.Empty;
			string strAON = string.Empty;
			string strMKT = string.Empty;
			string strGTDt = string.Empty;
			string strGTDays = string.Empty;
			int intGTDays = 0;
			double dblMinFillQty = 0.0;
			string strBuyBack = string.Empty;
			string strCBrokerCode = string.Empty;
			// Zero means no check has failed yet. The product and settlement switches only record
			// a code, and the lines after each switch test that code and return.
			int intErrCode = 0;
			string strBookType = string.Empty;
			string strTerms = string.Empty;
			string strRemarks = string.Empty;
			string strMktType = string.Empty;
			DateTime dtParsed;
			int intParsed = 0;
			string strProduct = string.Empty;
			// Defaults to margin. The product switch overwrites it for every accepted product
			// code.
			char strProductType = 'M';
			string strEMarginDate = string.Empty;
			int intEMargin = 0;
			// The settlement type follows the buy/sell switch and is later compared by the
			// settlement section checks and ValidateSettlementType.
			string strSettlementType = "BUY";
			string strSettlementSection = "1";
			string strSymbolType = "1";
			string strMessage;
			try
			{
				// The label is cleared first, so after a successful line the caller sees no text
				// left over from the line before.
				lblErrMsg.Text = string.Empty;
				// The record needs at least 22 elements, because indexes up to 21 are read without
				// further bounds checks.
				if (strArrOrder.Length < 22)
				{
					intErrCode = 548;
					lblErrMsg.Text = "Invalid data record ";
					return intErrCode;
				}
				if (strArrOrder[2] == string.Empty)
				{
					intErrCode = 548;
					lblErrMsg.Text = "Invalid data record ";
					return intErrCode;
				}
				// An unmatched code leaves strBookType empty. No later check rejects an empty book
				// type directly.
				switch (strArrOrder[1].Trim())
				{
				case "1":
					strBookType = "RL";
					break;
				case "2":
					strBookType = "ST";
					break;
				case "3":
					strBookType = "SL";
					break;
				case "4":
					strBookType = "AL";
					break;
				}
				// Codes other than 1 and 2 leave strBuySellInd empty. That is only rejected much
				// later with 18005, after the database lookups have already run.
				switch (strArrOrder[2].Trim())
				{
				case "1":
					strBuySellInd = "B";
					strSettlementType = "BUY";
					break;
				case "2":
					strBuySellInd = "S";
					strSettlementType = "SELL";
					break;
				}
				strScripCode = strArrOrder[3].Trim();
				strSeries = strArrOrder[4].Trim();
				// The five instruction flags all start at "0", and at most one is set to "1".
				// Instruction "6" sets none of them and is accepted only for BSE further down.
				strDay = "0";
				strGTC = "0";
				strGTDays = "0";
				strGTDt = "0";
				strIOC = "0";
				strInstruction = strArrOrder[5].Trim();
				switch (strInstruction)
				{
				case "1":
					strDay = "1";
					break;
				case "2":
					strGTC = "1";
					break;
				case "3":
					strGTDays = "1";
					break;
				case "4":
					strGTDt = "1";
					break;
				case "5":
					strIOC = "1";
					break;
				}
				// Stop-loss book with a good-till-date instruction is refused before any product
				// or date parsing.
				if (strBookType == "SL" && strGTDt == "1")
				{
					intErrCode = 1314;
					lblErrMsg.Text = "Gtdt orders not allowed in SL";
					return intErrCode;
				}
				// Field 6 is converted here whatever the instruction is. Both branches blank the
				// GT date, and only a GT-days instruction keeps the converted day count.
				intGTDays = clsBALCommon.gobjclsFunction.ConvertToInt(strArrOrder[6].ToString());
				if (strGTDays == "1")
				{
					strGTDate = string.Empty;
				}
				else
				{
					strGTDate = string.Empty;
					intGTDays = 0;
				}
				strTerms = strArrOrder[7].Trim();
				strMF = "0";
				strAON = "0";
				// Terms "1" means minimum fill and "2" means all-or-none. Any other non-blank
				// value sets neither flag and is rejected later with 1573.
				switch (strTerms)
				{
				case "1":
					strMF = "1";
					break;
				case "2":
					strAON = "1";
					break;
				}
				// An unmatched code leaves strProCli empty. That is caught later with 18009
				// "Invalid Pro / Cli".
				switch (strArrOrder[14].Trim())
				{
				case "1":
					strProCli = "PRO";
					break;
				case "2":
					strProCli = "CLI";
					break;
				case "3":
					strProCli = "FI";
					break;
				case "4":
					strProCli = "WHS";
					break;
				}
				// For user type 'O' the client in field 15 must match the client that is logged
				// in. Other user types take the field as it is.
				if (clsBALCommon.gobjclsLogin.UserType == 'O')
				{
					if (strArrOrder[15].Trim() != clsVariables.gstrClientId)
					{
						intErrCode = 4040;
						lblErrMsg.Text = "Client is not logged in.";
						return intErrCode;
					}
					strClientAcCode = strArrOrder[15].Trim();
				}
				else
				{
					strClientAcCode = strArrOrder[15].Trim();
				}
				strRemarks = strArrOrder[16].Trim();
				// Remarks longer than 24 characters after trimming are refused, so 24 is the
				// largest length allowed.
				if (strRemarks.Length > 24)
				{
					intErrCode = 5111;
					lblErrMsg.Text = "Remarks cannot be greater than 24 characters.";
					return intErrCode;
				}
				// Minimum fill goes through ConvertToInt and is then held as a double. The price
				// and trigger stay as raw strings, so "MKT" can be detected later.
				dblMinFillQty = clsBALCommon.gobjclsFunction.ConvertToInt(strArrOrder[8].ToString());
				strOrderPrice = strArrOrder[9].ToString();
				strTrgPrice = strArrOrder[10].ToString();
				dblQty = clsBALCommon.gobjclsFunction.ConvertToDouble(strArrOrder[11]);
				dblDiscQty = clsBALCommon.gobjclsFunction.ConvertToDouble(strArrOrder[12]);
				strParticipant = strArrOrder[13].ToString();
				strProduct = strArrOrder[17].Trim();
				// strProduct changes from the one-letter code to the full product name used by
				// later checks, while strProductType keeps the letter sent as ProdID. Only "E"
				// sets the E-margin marker.
				switch (strProduct)
				{
				case "M":
					strProductType = 'M';
					strProduct = "MARGIN";
					break;
				case "I":
					strProductType = 'I';
					strProduct = "INTRADAY";
					break;
				case "E":
					intEMargin = 1;
					strProductType = 'E';
					strProduct = "E-MARGIN";
					break;
				case "C":
					strProductType = 'C';
					strProduct = "CASH";
					break;
				case "S":
					strProductType = 'S';
					strProduct = "PLEDGE-SELL";
					break;
				case "T":
					strProductType = 'T';
					strProduct = "ENCASH";
					break;
				case "":
					intErrCode = 501;
					lblErrMsg.Text = "Product cannot be blank.";
					break;
				default:
					intErrCode = 500;
					lblErrMsg.Text = "Invalid Product.";
					break;
				}
				// The product switch does not return, so the blank-product and invalid-product
				// codes are acted on here.
				if (intErrCode == 500 || intErrCode == 501)
				{
					return intErrCode;
				}
				// A sell on E-margin must give a date in field 18. A buy with no date gets today's
				// date in the same "dd MMM yyyy" form, so it passes the exact-format check further
				// down.
				if (intEMargin == 1)
				{
					strEMarginDate = strArrOrder[18].Trim();
					if (strBuySellInd == "S" && string.IsNullOrEmpty(strEMarginDate))
					{
						intErrCode = 512;
						lblErrMsg.Text = "Invalid EMargin date for sell product.";
						return intErrCode;
					}
					if (strBuySellInd == "B" && string.IsNullOrEmpty(strEMarginDate))
					{
						strEMarginDate = DateTime.Now.ToString("dd MMM yyyy", CultureInfo.InvariantCulture);
					}
				}
				// Good-till-date is allowed only when the product is CASH, and the date itself is
				// then taken from field 6.
				if (strGTDt == "1")
				{
					if (strProduct != "CASH")
					{
						intErrCode = 513;
						lblErrMsg.Text = "Product should be cash for instruction GTDt.";
						return intErrCode;
					}
					strGTDate = strArrOrder[6].Trim();
				}
				strSettlementSection = strArrOrder[19].Trim();
				// Sections 2 and 4 are refused for buy orders. Sections 0, 1 and 3 pass, and any
				// other text returns 899. The switch only records a code, which the check below
				// acts on.
				switch (strSettlementSection)
				{
				case "2":
					if (strSettlementType == "BUY")
					{
						intErrCode = 897;
						lblErrMsg.Text = "Settlement Type not allowed to buy.";
					}
					break;
				case "4":
					if (strSettlementType == "BUY")
					{
						intErrCode = 898;
						lblErrMsg.Text = "Settlement Type not allowed to buy.";
					}
					break;
				case "0":
				case "1":
				case "3":
					break;
				default:
					intErrCode = 899;
					lblErrMsg.Text = "Invalid Settlement Type.";
					break;
				}
				if (intErrCode == 897 || intErrCode == 898 || intErrCode == 899)
				{
					return intErrCode;
				}
				// The exchange is matched without regard to case and then stored as upper case.
				// Anything other than NSE or BSE returns at once.
				strExchange = strArrOrder[20].Trim();
				if (strExchange.ToUpper() == "NSE")
				{
					strExchange = "NSE";
				}
				else if (strExchange.ToUpper() == "BSE")
				{
					strExchange = "BSE";
				}
				else
				{
					intErrCode = 100000;
					lblErrMsg.Text = "Invalid Exchange.";
					return intErrCode;
				}
				// The dealer must hold the matching exchange privilege flag from clsVariables.
				if ((strExchange.ToUpper() == "NSE" && !clsVariables.gblnNSE) || (strExchange.ToUpper() == "BSE" && !clsVariables.gblnBSE))
				{
					intErrCode = 11211;
					lblErrMsg.Text = "Dealer does not have privilege for Exchange.";
					return intErrCode;
				}
				// Symbol type "1" looks the security up by SYMBOL and "2" by ISIN. The series
				// filter is added only for NSE. With any other symbol type, dataTable stays the
				// empty table created at the start, so the record fails below as an invalid symbol
				// and series.
				strSymbolType = strArrOrder[21].Trim();
				if (strSymbolType == "1")
				{
					strQuery = string.Empty;
					strQuery = "select SEM_SMST_SECURITY_ID, SEM_EXM_EXCH_ID,SYMBOL, SERIES, MKT_LOT, SEM_EXCH_SECURITY_ID, SEM_ISSUED_CAPITAL, SEM_TICK_SIZE from Security_Exch_map where SEM_EXM_EXCH_ID = '" + strExchange + "' and SYMBOL ='" + strScripCode.ToUpper().Replace("'", "''") + "' and";
					if (strExchange == "NSE")
					{
						strQuery = strQuery + " SERIES ='" + strSeries.Replace("'", "''") + "' and";
					}
					strQuery += " SEM_DERIVATIVE_FLG = 'N'";
					dataTable = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQuery);
				}
				else if (strSymbolType == "2")
				{
					strQuery = string.Empty;
					strQuery = "select SEM_SMST_SECURITY_ID, SEM_EXM_EXCH_ID,SYMBOL, SERIES, MKT_LOT, SEM_EXCH_SECURITY_ID, SEM_ISSUED_CAPITAL, SEM_TICK_SIZE from Security_Exch_map where SEM_EXM_EXCH_ID = '" + strExchange + "' and ISIN ='" + strScripCode.ToUpper().Replace("'", "''") + "' and";
					if (strExchange == "NSE")
					{
						strQuery = strQuery + " SERIES ='" + strSeries.Replace("'", "''") + "' and";
					}
					strQuery += " SEM_DERIVATIVE_FLG = 'N'";
					dataTable = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQuery);
				}
				// Only the first matching row is used. It supplies the security ID, the issued
				// capital used for the quantity cap, and the market lot used for every
				// lot-multiple check.
				if (dataTable != null && dataTable.Rows.Count > 0)
				{
					strSecID = dataTable.Rows[0]["SEM_SMST_SECURITY_ID"].ToString();
					dblIssuedCapital = clsBALCommon.gobjclsFunction.ConvertToDouble(dataTable.Rows[0]["SEM_ISSUED_CAPITAL"].ToString());
					strMktLot = dataTable.Rows[0]["MKT_LOT"].ToString();
				}
				else
				{
					intErrCode = 513;
					lblErrMsg.Text = "Invalid symbol & series";
					dataTable = null;
					return intErrCode;
				}
				strQuery = string.Empty;
				// The market type lookup always filters on exchange NSE with this book type. If no
				// row is found, strMktType stays empty and the order still continues.
				strQuery = "Select distinct BTM_EMM_EXM_EXCH_ID, BTM_EMM_MKT_TYPE, BTM_STATUS  from EQUITY_BOOK_TYPE_MASTER WHERE BTM_EMM_EXM_EXCH_ID = 'NSE' AND BTM_BOOK_TYPE = '" + strBookType + "'";
				dataTable = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);
				if (dataTable != null && dataTable.Rows.Count > 0)
				{
					strMktType = dataTable.Rows[0]["BTM_EMM_MKT_TYPE"].ToString();
				}
				dataTable = null;
				if (strOrderPrice == string.Empty)
				{
					intErrCode = 1593;
					lblErrMsg.Text = "Order price mandatory ";
					return intErrCode;
				}
				// Quantity is checked for zero first, then that the raw field parses as a number,
				// then that it has no fractional part, then that it is not negative.
				if (dblQty == 0.0)
				{
					intErrCode = 1615;
					lblErrMsg.Text = "Order quantity mandatory";
					return intErrCode;
				}
				if (!double.TryParse(strArrOrder[11].Trim(), out dblParsed))
				{
					intErrCode = 1616;
					lblErrMsg.Text = "Invalid quantity format";
					return intErrCode;
				}
				// A fractional quantity prints with a decimal point. For example 10.5 becomes
				// "10.5", which contains ".", so the order is refused with 1616.
				if (Strings.InStr(dblQty.ToString(), ".", CompareMethod.Text) > 0)
				{
					intErrCode = 1616;
					lblErrMsg.Text = "Invalid quantity format";
					return intErrCode;
				}
				if (dblQty < 0.0)
				{
					intErrCode = 1616;
					lblErrMsg.Text = "Invalid quantity format";
					return intErrCode;
				}
				// For example a quantity of 150 with a lot of 100 leaves 50 and is refused. If the
				// lot converts to 0, the double remainder is NaN, which is not equal to 0.0, so
				// the order is refused as well.
				if (dblQty % clsBALCommon.gobjclsFunction.ConvertToDouble(strMktLot) != 0.0)
				{
					intErrCode = 529;
					lblErrMsg.Text = "Quantity not multiple of regular lot";
					return intErrCode;
				}
				if (dblQty > dblIssuedCapital)
				{
					intErrCode = 544;
					lblErrMsg.Text = "Order qty exceeds issued capital";
					return intErrCode;
				}
				// A blank or zero disclosed quantity is treated as the full quantity. The equality
				// check further down then turns it into 0, meaning nothing is disclosed.
				if (string.IsNullOrEmpty(strArrOrder[12].Trim()) || clsBALCommon.gobjclsFunction.ConvertToInt(strArrOrder[12].Trim()) == 0)
				{
					dblDiscQty = dblQty;
				}
				// A disclosed quantity entered in the file must be at least a tenth of the order.
				// For example with a quantity of 1000 the minimum is 100, so a disclosed quantity
				// of 50 returns 18007.
				dblMinDiscQty = 0.1 * dblQty;
				if (strArrOrder[12].Trim() != string.Empty && dblDiscQty < dblMinDiscQty)
				{
					intErrCode = 18007;
					lblErrMsg.Text = "Invalid Disclosed Quantity";
					return intErrCode;
				}
				if (dblDiscQty < 0.0)
				{
					intErrCode = 18007;
					lblErrMsg.Text = "Invalid Disclosed Quantity";
					return intErrCode;
				}
				if (strArrOrder[12].Trim() != string.Empty && !double.TryParse(strArrOrder[12].Trim(), out dblParsed))
				{
					intErrCode = 18007;
					lblErrMsg.Text = "Invalid Disclosed Quantity";
					return intErrCode;
				}
				// With all-or-none, a partial disclosed quantity (above zero but below the order
				// quantity) is refused.
				if (strAON == "1" && dblDiscQty > 0.0 && dblDiscQty < dblQty)
				{
					intErrCode = 18007;
					lblErrMsg.Text = "Invalid Disclosed Quantity";
					return intErrCode;
				}
				if (strArrOrder[12].Trim() != string.Empty && dblDiscQty % clsBALCommon.gobjclsFunction.ConvertToDouble(strMktLot) != 0.0)
				{
					intErrCode = 531;
					lblErrMsg.Text = "DQ not multiple of regular lot";
					return intErrCode;
				}
				if (strArrOrder[12].Trim() != string.Empty && dblDiscQty > dblQty)
				{
					intErrCode = 5054;
					lblErrMsg.Text = "DQ greater than order qty";
					return intErrCode;
				}
				// After this step a disclosed quantity equal to the order becomes 0. Every later
				// check that uses dblDiscQty > 0 therefore refers only to a true partial
				// disclosure.
				if (dblDiscQty == dblQty)
				{
					dblDiscQty = 0.0;
				}
				if (strBookType == "SL" && dblDiscQty > 0.0)
				{
					intErrCode = 18001;
					lblErrMsg.Text = "Disclosed Quantity entry not allowed";
					return intErrCode;
				}
				if (strBookType == "RL" && strAON == "1" && dblDiscQty > 0.0)
				{
					intErrCode = 18001;
					lblErrMsg.Text = "Disclosed Quantity entry not allowed";
					return intErrCode;
				}
				// For a GT-days instruction, field 6 must be an integer from 2 to 7. A value of 0
				// gives 1572, 1 gives 1570, and 8 gives 1315.
				if (strGTDays == "1")
				{
					if (!int.TryParse(strArrOrder[6].Trim(), out intParsed))
					{
						intErrCode = 1315;
						lblErrMsg.Text = "Max. GTDays not valid";
						return intErrCode;
					}
					if (intGTDays == 0)
					{
						intErrCode = 1572;
						lblErrMsg.Text = "GTD details not specified";
						return intErrCode;
					}
					if (intGTDays == 1)
					{
						intErrCode = 1570;
						lblErrMsg.Text = "GTD duration cannot be a day";
						return intErrCode;
					}
					if (intGTDays < 1 || intGTDays > 7)
					{
						intErrCode = 1315;
						lblErrMsg.Text = "Max. GTDays not valid";
						return intErrCode;
					}
				}
				// The date must match "dd MMM yyyy" exactly before Convert.ToDateTime is called. A
				// date that falls on a day before today gives 14502. Any exception raised while
				// parsing here goes to the catch block, which returns 1.
				if (!string.IsNullOrEmpty(strEMarginDate))
				{
					if (!DateTime.TryParseExact(strEMarginDate, "dd MMM yyyy", CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out dtParsed))
					{
						intErrCode = 17511;
						lblErrMsg.Text = "EMargin Date in invalid format.";
						return intErrCode;
					}
					if (DateAndTime.DateDiff(DateInterval.Day, DateTime.Now, Convert.ToDateTime(strEMarginDate)) < 0)
					{
						intErrCode = 14502;
						lblErrMsg.Text = "EMargin Date less than System date.";
						return intErrCode;
					}
				}
				// The GT date is checked in three stages: it must parse in some form (1572), then
				// match "dd MMM yyyy" exactly (1751), then not fall before today (1450).
				if (strGTDt == "1")
				{
					if (strGTDate == string.Empty || !DateTime.TryParse(strGTDate, out dtParsed))
					{
						intErrCode = 1572;
						lblErrMsg.Text = "GTD details not specified";
						return intErrCode;
					}
					if (!DateTime.TryParseExact(strGTDate, "dd MMM yyyy", CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out dtParsed))
					{
						intErrCode = 1751;
						lblErrMsg.Text = "GTDate in invalid format.";
						return intErrCode;
					}
					if (DateAndTime.DateDiff(DateInterval.Day, DateTime.Now, Convert.ToDateTime(strGTDate)) < 0)
					{
						intErrCode = 1450;
						lblErrMsg.Text = "GTDate less than System date.";
						return intErrCode;
					}
				}
				// A stop-loss order needs a trigger price. When the price is not "MKT", a buy
				// limit must be at least the trigger and a sell limit at most the trigger. For
				// example a buy with limit 100 and trigger 105 returns 538.
				if (strBookType == "SL")
				{
					if (strArrOrder[10].Trim() == string.Empty)
					{
						intErrCode = 1314;
						lblErrMsg.Text = "Trg price mandatory";
						return intErrCode;
					}
					if (clsBALCommon.gobjclsFunction.ConvertToDouble(strTrgPrice) != 0.0 && !double.TryParse(strArrOrder[10].Trim(), out dblParsed))
					{
						intErrCode = 18008;
						lblErrMsg.Text = "Invalid Trigger Price";
						return intErrCode;
					}
					if (strOrderPrice != "MKT")
					{
						if (strBuySellInd == "B")
						{
							if (clsBALCommon.gobjclsFunction.ConvertToDouble(strOrderPrice) < clsBALCommon.gobjclsFunction.ConvertToDouble(strTrgPrice))
							{
								intErrCode = 538;
								lblErrMsg.Text = "Limit price less than Trg price";
								return intErrCode;
							}
						}
						else if (clsBALCommon.gobjclsFunction.ConvertToDouble(strTrgPrice) < clsBALCommon.gobjclsFunction.ConvertToDouble(strOrderPrice))
						{
							intErrCode = 539;
							lblErrMsg.Text = "Limit price greater than Trg price";
							return intErrCode;
						}
					}
				}
				// A blank participant is refused only for FI. A participant that is given is
				// looked up for this exchange and refused when its status is "S" or its delete
				// flag is "Y". If it is not found, FI is refused and any other type clears the
				// participant so that the default below applies.
				if (strParticipant == string.Empty)
				{
					if (strProCli == "FI")
					{
						intErrCode = 542;
						lblErrMsg.Text = "Invalid participant";
						return intErrCode;
					}
				}
				else
				{
					strQuery = "Select PM_PARTICIPANT_ID,PM_STATUS,PM_DELETE_FLG from PARTICIPANT_MASTER where PM_PARTICIPANT_ID = '" + strParticipant.Replace("'", "''") + "' and PM_EXM_EXCH_ID = '" + strExchange + "'";
					dataTable = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQuery);
					if (dataTable != null && dataTable.Rows.Count > 0)
					{
						if (dataTable.Rows[0]["PM_STATUS"].ToString() == "S" || dataTable.Rows[0]["PM_DELETE_FLG"].ToString() == "Y")
						{
							intErrCode = 543;
							lblErrMsg.Text = "Participant not active";
							return intErrCode;
						}
					}
					else
					{
						if (strProCli == "FI")
						{
							intErrCode = 542;
							lblErrMsg.Text = "Invalid participant";
							return intErrCode;
						}
						strParticipant = string.Empty;
					}
					dataTable = null;
				}
				// The default participant is the settlor in ExchUserDetail slot 0 for NSE and slot
				// 4 for BSE.
				if (strParticipant == string.Empty)
				{
					if (strExchange == "NSE")
					{
						strParticipant = clsVariables.ExchUserDetail[0].Settlor.ToString();
					}
					else if (strExchange == "BSE")
					{
						strParticipant = clsVariables.ExchUserDetail[4].Settlor.ToString();
					}
				}
				// This is the first check that rejects an unmatched pro/cli code, which the
				// earlier switch left empty.
				if (strProCli != "CLI" && strProCli != "PRO" && strProCli != "WHS" && strProCli != "FI")
				{
					intErrCode = 18009;
					lblErrMsg.Text = "Invalid Pro / Cli";
					return intErrCode;
				}
				if (strBuySellInd == string.Empty)
				{
					intErrCode = 18005;
					lblErrMsg.Text = "Invalid Buy/Sell";
					return intErrCode;
				}
				if (strBuySellInd != "B" && strBuySellInd != "S")
				{
					intErrCode = 18009;
					lblErrMsg.Text = "Invalid Buy/Sell";
					return intErrCode;
				}
				// Instruction "6" sets no flag of its own and is refused on NSE. Codes outside 1
				// to 6 are refused just below.
				if (strInstruction == "6" && strExchange == "NSE")
				{
					intErrCode = 16452;
					lblErrMsg.Text = "Invalid combination of instruction and exchange.";
					return intErrCode;
				}
				if (strInstruction != "1" && strInstruction != "2" && strInstruction != "3" && strInstruction != "4" && strInstruction != "5" && strInstruction != "6")
				{
					intErrCode = 18006;
					lblErrMsg.Text = "Invalid Instruction";
					return intErrCode;
				}
				// These checks reject IOC with a partial disclosed quantity, all-or-none with a
				// disclosed quantity or a minimum fill, and a trigger price above zero in the RL
				// and ST books.
				if (strIOC == "1" && dblDiscQty > 0.0)
				{
					intErrCode = 18010;
					lblErrMsg.Text = "Invalid combination of instruction and disclosed quantity.";
					return intErrCode;
				}
				if (strAON == "1" && dblDiscQty > 0.0)
				{
					intErrCode = 18011;
					lblErrMsg.Text = "Invalid combination all or none and disclosed quantity.";
					return intErrCode;
				}
				if (strAON == "1" && dblMinFillQty > 0.0)
				{
					intErrCode = 18012;
					lblErrMsg.Text = "Invalid combination of all or none and min fill quantity.";
					return intErrCode;
				}
				if ((strBookType == "RL" || strBookType == "ST") && clsBALCommon.gobjclsFunction.ConvertToDouble(strTrgPrice) > 0.0)
				{
					intErrCode = 18013;
					lblErrMsg.Text = "Invalid combination of book type and trigger price.";
					return intErrCode;
				}
				// Immediate-or-cancel is refused in the ST book and together with either special
				// term.
				if ((strBookType == "ST" || strMF == "1" || strAON == "1") && strIOC == "1")
				{
					intErrCode = 18002;
					lblErrMsg.Text = "Immediate OR Cancel entry not allowed";
					return intErrCode;
				}
				// In the ST book with minimum-fill terms, field 8 must be non-blank, numeric and
				// non-zero. The minimum fill must also not exceed the order, must not exceed a
				// non-zero disclosed quantity, and must be a multiple of the lot.
				if (strBookType == "ST")
				{
					if (strMF == "1")
					{
						if (strArrOrder[8].Trim() == string.Empty)
						{
							intErrCode = 535;
							lblErrMsg.Text = "MF quantity required";
							return intErrCode;
						}
						if (!double.TryParse(strArrOrder[11].Trim(), out dblParsed))
						{
							intErrCode = 1580;
							lblErrMsg.Text = "MF quantity invalid ";
							return intErrCode;
						}
						if (Strings.InStr(dblQty.ToString(), ".", CompareMethod.Text) > 0)
						{
							intErrCode = 1580;
							lblErrMsg.Text = "MF quantity invalid ";
							return intErrCode;
						}
						if (!double.TryParse(strArrOrder[8].Trim(), out dblParsed))
						{
							intErrCode = 533;
							lblErrMsg.Text = "MF condition not valid";
							return intErrCode;
						}
						if (dblMinFillQty == 0.0)
						{
							intErrCode = 533;
							lblErrMsg.Text = "MF condition not valid";
							return intErrCode;
						}
						if (dblMinFillQty > dblQty)
						{
							intErrCode = 1594;
							lblErrMsg.Text = "MF qty greater than order qty";
							return intErrCode;
						}
						if (dblDiscQty > 0.0 && dblMinFillQty > dblDiscQty)
						{
							intErrCode = 533;
							lblErrMsg.Text = "MF greater than DQ";
							return intErrCode;
						}
						if (dblMinFillQty % clsBALCommon.gobjclsFunction.ConvertToDouble(strMktLot) != 0.0)
						{
							intErrCode = 16322;
							lblErrMsg.Text = "MF qty not multiple of regular lot";
							return intErrCode;
						}
					}
				}
				else if (strBookType == "RL")
				{
					if (strAON == "1")
					{
						intErrCode = 534;
						lblErrMsg.Text = "AON condition not valid";
						return intErrCode;
					}
					if (strMF == "1" || strAON == "1")
					{
						intErrCode = 18003;
						lblErrMsg.Text = "Minimum Fill OR All or None entry not allowed";
						return intErrCode;
					}
					if (strArrOrder[8].Trim() != string.Empty)
					{
						intErrCode = 1581;
						lblErrMsg.Text = "MF invalid";
						return intErrCode;
					}
				}
				else if (strBookType == "SL" && strAON == "1")
				{
					intErrCode = 534;
					lblErrMsg.Text = "AON condition not valid";
					return intErrCode;
				}
				if (strClientAcCode.Trim() == string.Empty)
				{
					intErrCode = 16450;
					lblErrMsg.Text = "Client ID is mandatory";
					return intErrCode;
				}
				// ValidateSettlementType supplies both the code and the message. On success it
				// still leaves its value in intErrCode, and that value is what the method finally
				// returns.
				if (!ValidateSettlementType(strSettlementSection, strClientAcCode, strSettlementType, strProduct, "EQUITY", strExchange, out intErrCode, out strMessage))
				{
					lblErrMsg.Text = strMessage;
					return intErrCode;
				}
				if (!ValidateProduct(strProduct, "EQUITY", strSettlementType, strExchange, strSettlementSection))
				{
					intErrCode = 16451;
					lblErrMsg.Text = "This product is not available.";
					return intErrCode;
				}
				// The AL book accepts no disclosed quantity, no minimum fill and no special terms.
				// WHS orders are allowed only in the RL book.
				if (strBookType == "AL" && dblDiscQty > 0.0)
				{
					intErrCode = 19012;
					lblErrMsg.Text = "DQ orders not allowed in ALBM";
					return intErrCode;
				}
				if (strBookType == "AL" && dblMinFillQty > 0.0)
				{
					intErrCode = 19012;
					lblErrMsg.Text = "MF orders not allowed in ALBM";
					return intErrCode;
				}
				if (strTerms != string.Empty)
				{
					if (strTerms != "1" && strTerms != "2")
					{
						intErrCode = 1573;
						lblErrMsg.Text = "Invalid Terms";
						return intErrCode;
					}
				}
				if (strBookType != "RL" && strProCli == "WHS")
				{
					intErrCode = 1653;
					lblErrMsg.Text = "WHS orders not allowed in mkts other than RL";
					return intErrCode;
				}
				if (strBookType == "AL" && strTerms != string.Empty)
				{
					intErrCode = 19011;
					lblErrMsg.Text = "Special terms not allowed in ALBM";
					return intErrCode;
				}
				enumInternalTranscode = clsConstantsEnums.EnumInternalTranscode.ORDER_INSERT_EQ;
				// Every type except PRO takes its account code from GetAccCode for the client. PRO
				// uses the settlor in ExchUserDetail slot 0.
				if (strProCli != "PRO" && strProCli != "OWN")
				{
					strAccCode = clsBALCommon.gobjclsValidation.GetAccCode(strClientAcCode);
				}
				else if (strProCli == "PRO")
				{
					strAccCode = clsVariables.ExchUserDetail[0].Settlor.ToString();
				}
				else if (strProCli == "OWN")
				{
					strAccCode = clsVariables.ExchUserDetail[4].Settlor.ToString();
				}
				// The settler is the participant for FI, slot 0 for PRO, and slot 4 for WHS. For
				// CLI it is the participant, or the exchange default slot when the participant is
				// empty.
				if (strProCli == "FI")
				{
					strSettler = strParticipant;
				}
				else if (strProCli == "PRO")
				{
					strSettler = clsVariables.ExchUserDetail[0].Settlor.ToString();
				}
				else if (strProCli == "CLI")
				{
					if (strParticipant == string.Empty)
					{
						if (strExchange == "NSE")
						{
							strSettler = clsVariables.ExchUserDetail[0].Settlor.ToString();
						}
						else if (strExchange == "BSE")
						{
							strSettler = clsVariables.ExchUserDetail[4].Settlor.ToString();
						}
					}
					else
					{
						strSettler = strParticipant;
					}
				}
				else if (strProCli == "OWN")
				{
					strSettler = clsVariables.ExchUserDetail[4].Settlor.ToString();
				}
				else if (strProCli == "WHS")
				{
					strSettler = clsVariables.ExchUserDetail[4].Settlor.ToString();
				}
				empID = clsBALCommon.gobjclsLogin.EntityId;
				// An empty remark is stored as ";" and an empty settler as "0".
				if (strRemarks == string.Empty)
				{
					strRemarks = ";";
				}
				if (strSettler == string.Empty)
				{
					strSettler = "0";
				}
				strSL = "0";
				strBuyBack = "N";
				strCBrokerCode = "0";
				strQuery = string.Empty;
				// The next serial number is one more than the highest in equity_ORDERS_OFFLINE, or
				// 1 when no row comes back. It is stored as a short in SerialNo.
				strQuery = "select max(ORDO_SERIAL_NO) as lnserialno1 from equity_ORDERS_OFFLINE";
				dataTable = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);
				if (dataTable != null && dataTable.Rows.Count > 0)
				{
					if (dataTable.Rows[0]["lnserialno1"] == null)
					{
						intSerialNo = 1;
					}
					else
					{
						intSerialNo = clsBALCommon.gobjclsFunction.ConvertToInt(dataTable.Rows[0]["lnserialno1"].ToString()) + 1;
					}
				}
				else
				{
					intSerialNo = 1;
				}
				dataTable = null;
				// Each flag is "1" or "0". DQ is set only for a partial disclosure, MKT only when
				// the price text is exactly "MKT", and SL only in the stop-loss book.
				strDQ = ((dblDiscQty > 0.0) ? "1" : "0");
				strMKT = ((strOrderPrice == "MKT") ? "1" : "0");
				strSL = ((strBookType == "SL") ? "1" : "0");
				// Every property is written to the form's shared mobjOrder before
				// InsertIntoEquityUploadOrders reads it.
				mobjOrder.OrderNo = 0L;
				mobjOrder.SerialNo = (short)intSerialNo;
				mobjOrder.SecurityID = strSecID;
				mobjOrder.MktType = strMktType;
				mobjOrder.BookType = strBookType;
				mobjOrder.Exchange = strExchange;
				mobjOrder.EntityID = empID;
				mobjOrder.ExchOrderNo = 0L;
				mobjOrder.ClientID = strClientAcCode;
				mobjOrder.BuySellIndicator = Convert.ToChar(strBuySellInd);
				mobjOrder.Transcode = (int)enumInternalTranscode;
				mobjOrder.OrdStatus = 'O';
				mobjOrder.OrderEntryDate = DateTime.Now.ToString();
				mobjOrder.OrderTime = DateTime.Now.ToString("T");
				// The original quantity, the remaining quantity and the filled-today quantity all
				// start at the full order quantity.
				mobjOrder.QtyOriginalInDoubleUploadOrders = dblQty;
				mobjOrder.QtyRemInDoubleUploadOrd = dblQty;
				mobjOrder.DiscQtyInDoubleUploadOrd = dblDiscQty;
				mobjOrder.DiscQtyRem = 0;
				mobjOrder.QtyFillTodayUploadOrd = dblQty;
				mobjOrder.OrdPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(strOrderPrice);
				mobjOrder.TrgPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(strTrgPrice);
				mobjOrder.DQFlg = strDQ;
				mobjOrder.GTCFlg = strGTC;
				// A good-till-date order is marked through GTCFlg, because no separate flag is set
				// for it here.
				if (strGTDt == "1")
				{
					mobjOrder.GTCFlg = strGTDt;
				}
				mobjOrder.DayFlg = strDay;
				mobjOrder.IOCFlg = strIOC;
				mobjOrder.MFFlg = strMF;
				mobjOrder.MKTFlg = strMKT;
				mobjOrder.StopLossFlg = strSL;
				mobjOrder.AonFlagUploadOrd = clsBALCommon.gobjclsFunction.ConvertToInt(strAON);
				mobjOrder.GoodTillDays = (short)intGTDays;
				// GoodTillDt holds the E-margin date for E-MARGIN products and the GT date
				// otherwise, which is empty unless the instruction is good-till-date.
				if (strProduct == "E-MARGIN")
				{
					mobjOrder.GoodTillDt = strEMarginDate;
				}
				else
				{
					mobjOrder.GoodTillDt = strGTDate;
				}
				mobjOrder.AuctionNo = 0;
				mobjOrder.AccCode = strAccCode;
				mobjOrder.UserId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
				mobjOrder.MinFillQtyInDoubleUploadOrd = dblMinFillQty;
				mobjOrder.SettlemnetDays = 7;
				mobjOrder.CompetitorPeriod = 0;
				mobjOrder.SolicitorPeriod = 0;
				mobjOrder.ProCli = strProCli;
				mobjOrder.ParticipantType = "A";
				mobjOrder.ParticipantCode = "898";
				mobjOrder.CBrokerCode = strCBrokerCode;
				mobjOrder.CustID = strParticipant;
				mobjOrder.Settler = strSettler;
				mobjOrder.Remarks = strRemarks;
				mobjOrder.BseNoticeNum = "0";
				mobjOrder.BseDelvFlag = "0";
				mobjOrder.ExchClientID = string.Empty;
				mobjOrder.SourceFlg = clsBALCommon.gobjclsLogin.UserType;
				mobjOrder.BuyBackFlg = Convert.ToString(strBuyBack);
				mobjOrder.CarryFwdFlg = "N";
				mobjOrder.ProdID = strProductType;
				// BasketOrdNo holds the E-margin date as a yyyyMMdd number and is assigned only
				// when such a date exists.
				if (!string.IsNullOrEmpty(strEMarginDate))
				{
					mobjOrder.BasketOrdNo = Convert.ToDouble(Convert.ToDateTime(strEMarginDate).Date.ToString("yyyyMMdd"));
				}
				mobjOrder.Origin = "N";
				mobjOrder.Mprot = 0.0;
				mobjOrder.PortFolioFlag = 'N';
				mobjOrder.SettType = Convert.ToInt16(strSettlementSection);
				mobjOrder.PortFolioFlagRev = ' ';
				mobjOrder.MktCAP = 0.0;
				mobjOrder.TransactionValue = 0.0;
				mobjOrder.Ltp = 0.0;
				mobjOrder.InsertIntoEquityUploadOrders();
			}
			catch (Exception ex)
			{
				// Any exception is logged under APPLICATIONLOG, and the method returns 1, which
				// the upload loop counts as a failed line.
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG, "UPLOADORDERS", "EQInsert", ex);
				lblErrMsg.Text = "File exception occured";
				intErrCode = 1;
			}
			return intErrCode;
		}
	}
}
