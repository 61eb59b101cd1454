/*
 * Validates one upload-order record for an equity order and, if every check passes, stores it as
 * an offline order through the form's shared mobjOrder object. The record arrives as an array of
 * at least 22 text fields. Coded fields are mapped to flags and names, and the security, book
 * market type, participant and next serial number are looked up in the database. Checks run in a
 * fixed order, and the first failure writes lblErrMsg and returns its code. Default settlors come
 * from clsVariables.ExchUserDetail, with slot 0 used for NSE and slot 4 for BSE. Any exception is
 * logged and turned into return code 1.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Microsoft.VisualBasic;
using RKLib.ExportData;
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmUploadOrders : Form
    {


        #region "Private Methods"

        /// <summary>
        /// Field positions read from strArrOrder are: 1 book type, 2 side, 3 symbol or ISIN, 5
        /// instruction, 6 good-till days or date, 7 terms, 8 min fill qty, 9 price, 10 trigger
        /// price, 11 quantity, 12 disclosed quantity, 13 participant, 14 pro/cli code, 15 client
        /// id, 16 remarks, 17 product letter, 18 e-margin date, 19 settlement type, 20 exchange and
        /// 21 lookup mode. Because each check returns at once, the order of checks decides which
        /// message a record with several problems shows.
        /// </summary>
        private int BSEEQInsert(string[] strArrOrder)
        {
            string strExch = string.Empty;
            string strSubType = string.Empty;
            string strBuySell = string.Empty;
            double dblOrderQty = 0;
            double dblDiscQty = 0;
            string strPagq = string.Empty;
            string strTurnOver = string.Empty;
            string strClientId = string.Empty;
            string strProCli = string.Empty;
            string strAccCode = string.Empty;
            string strSQLQuery = string.Empty;
            // One table variable is reused, in turn, for the security, book type, participant and
            // serial number queries. It is set to null between uses so a later check cannot read
            // rows left by an earlier query.
            DataTable oDataTabl = new DataTable();
            string strIsin = string.Empty;
            string strSecID = string.Empty;
            string strRegLot = string.Empty;
            double dblIssueCapital = 0;
            string strGoodTilDt = string.Empty;
            string strBrokerId = string.Empty;
            string strSettler = string.Empty;
            clsConstantsEnums.EnumInternalTranscode strcTranscode;
            string strSessionToPass = string.Empty;
            int intSrNo = 0;
            double dblDQMin = 0;
            double dblQty = 0;
            string strDQFlag = string.Empty;
            string strGtc = string.Empty;
            string strDayFlg = string.Empty;
            string strIoc = string.Empty;
            string strMf = string.Empty;
            string strStop = string.Empty;
            string strAonFlag = string.Empty;
            string strMkt = string.Empty;
            string strGtDt = string.Empty;
            string strGtDays = string.Empty;
            int intMCount = 0;
            double dblMinFillQty = 0;
            string strBuyBackFlg = string.Empty;
            string strCTarget = string.Empty;
            int intERR = 0;
            string strInstType = string.Empty;
            string strTerms = string.Empty;
            string strBSECliBrkRefNo = string.Empty;
            string strUnderlying = string.Empty;
            DateTime dt = default(DateTime);
            int intGtDays = 0;
            string strProduct = string.Empty;
            // Every branch of the product switch either assigns this or returns, so this default
            // is never what gets stored.
            char chrProdID = 'M';
            string strEmargindt = string.Empty;
            // Set to 1 only for product letter E. It turns on the e-margin date handling and the
            // BasketOrdNo assignment near the end.
            int blnEMargin = 0;
            // The default matters when field 2 is neither 1 nor 2. strBuySell stays empty but
            // strOrderType stays BUY, so a record with settlement type 2 is rejected with 897
            // before the empty side is reported as 18005.
            string strOrderType = "BUY";
            string strSettlementType = "1";
            string strPartyType = "1";
            string strReturn;
            try
            {
                // Cleared first so a record that passes does not show the message left by the
                // previous record.
                lblErrMsg.Text = string.Empty;
                strExch = "BSE";
                // This guards every index up to 21. A shorter array would otherwise throw and
                // surface only as the generic code 1 from the catch block.
                if (strArrOrder.Length < 22)
                {
                    intERR = 548;
                    lblErrMsg.Text = "Invalid data record ";
                    return intERR;
                }

                // Only an exactly empty side field is rejected here with 548. A value of spaces
                // passes this test, trims to empty in the switch below, and is caught later as
                // 18005.
                if (strArrOrder[2] == string.Empty)
                {
                    intERR = 548;
                    lblErrMsg.Text = "Invalid data record ";
                    return intERR;
                }

                // Book type codes 1 to 4 map to RL, ST, SL and AL. An unmatched code leaves
                // strInstType empty, so none of the book-specific rules below apply to it.
                switch (strArrOrder[1].Trim() ?? "")
                {
                    case "1":
                        {
                            strInstType = "RL";
                            break;
                        }

                    case "2":
                        {
                            strInstType = "ST";
                            break;
                        }

                    case "3":
                        {
                            strInstType = "SL";
                            break;
                        }

                    case "4":
                        {
                            strInstType = "AL";
                            break;
                        }
                }

                switch (strArrOrder[2].Trim() ?? "")
                {
                    case "1":
                        {
                            strBuySell = "B";
                            strOrderType = "BUY";
                            break;
                        }

                    case "2":
                        {
                            strBuySell = "S";
                            strOrderType = "SELL";
                            break;
                        }
                }

                // Holds a symbol or an ISIN, depending on the lookup mode in field 21.
                strIsin = strArrOrder[3].Trim();
                // All instruction flags are reset to "0" so that codes 1 to 5 each raise exactly
                // one of them. Code 6 raises none, and other codes are rejected at the instruction
                // check further down.
                strDayFlg = "0";
                strGtc = "0";
                strGtDt = "0";
                strGtDays = "0";
                strIoc = "0";
                strSubType = strArrOrder[5].Trim();
                switch (strSubType ?? "")
                {
                    case "1":
                        {
                            strDayFlg = "1";
                            break;
                        }

                    case "2":
                        {
                            strGtc = "1";
                            break;
                        }

                    case "3":
                        {
                            strGtDays = "1";
                            break;
                        }

                    case "4":
                        {
                            strGtDt = "1";
                            break;
                        }

                    case "5":
                        {
                            strIoc = "1";
                            break;
                        }
                }

                // For GT days (code 3), the number read here stays in intMCount. For every other
                // instruction it is moved into strGoodTilDt as text and intMCount is reset to 0,
                // so GoodTillDays is nonzero only for code 3.
                intMCount = clsBALCommon.gobjclsFunction.ConvertToInt(strArrOrder[6].ToString());
                if (strGtDays == "1")
                {
                    strGoodTilDt = string.Empty;
                }
                else
                {
                    strGoodTilDt = intMCount.ToString();
                    intMCount = 0;
                }

                strTerms = strArrOrder[7].Trim();
                strMf = "0";
                strAonFlag = "0";
                // Terms 1 sets minimum fill and 2 sets all-or-none. Any other non-blank value
                // leaves both flags at "0" and is rejected later with 1573.
                switch (strTerms ?? "")
                {
                    case "1":
                        {
                            strMf = "1";
                            break;
                        }

                    case "2":
                        {
                            strAonFlag = "1";
                            break;
                        }
                }

                // Pro/cli codes 1 to 4 map to PRO, CLI, FI and WHS. An unmatched code leaves
                // strProCli empty, which fails with 18009 further down.
                switch (strArrOrder[14].Trim() ?? "")
                {
                    case "1":
                        {
                            strProCli = "PRO";
                            break;
                        }

                    case "2":
                        {
                            strProCli = "CLI";
                            break;
                        }

                    case "3":
                        {
                            strProCli = "FI";
                            break;
                        }

                    case "4":
                        {
                            strProCli = "WHS";
                            break;
                        }
                }

                strClientId = strArrOrder[15].Trim();
                strBSECliBrkRefNo = strArrOrder[16].Trim();

                // Remarks over 24 characters are rejected before the product or any database work.
                if (strBSECliBrkRefNo.Length > 24)
                {
                    intERR = 5111;
                    lblErrMsg.Text = "Remarks cannot be greater than 24 characters.";
                    return intERR;
                }

                // Price and trigger are kept as text because the price may be the word MKT, which
                // is tested by string comparison later.
                dblMinFillQty = clsBALCommon.gobjclsFunction.ConvertToInt(strArrOrder[8].ToString());
                strPagq = strArrOrder[9].ToString();
                strTurnOver = strArrOrder[10].ToString();
                dblOrderQty = clsBALCommon.gobjclsFunction.ConvertToDouble(strArrOrder[11]);
                dblDiscQty = clsBALCommon.gobjclsFunction.ConvertToDouble(strArrOrder[12]);
                strBrokerId = strArrOrder[13].ToString();
                strProduct = strArrOrder[17].Trim();
                // The match is exact and case-sensitive. For example, "m" falls to the default and
                // returns 500, while a blank field returns 501.
                switch (strProduct)
                {
                    case "M":
                        {
                            chrProdID = 'M';
                            strProduct = "MARGIN";
                            break;
                        }

                    case "I":
                        {
                            chrProdID = 'I';
                            strProduct = "INTRADAY";
                            break;
                        }

                    case "E":
                        {
                            blnEMargin = 1;
                            chrProdID = 'E';
                            strProduct = "E-MARGIN";
                            break;
                        }

                    case "C":
                        {
                            chrProdID = 'C';
                            strProduct = "CASH";
                            break;
                        }

                    case "S":
                        {
                            chrProdID = 'S';
                            strProduct = "PLEDGE-SELL";
                            break;
                        }

                    case "T":
                        {
                            chrProdID = 'T';
                            strProduct = "ENCASH";
                            break;
                        }

                    case "":
                        {
                            intERR = 501;
                            lblErrMsg.Text = "Product cannot be blank.";
                            return intERR;
                        }

                    default:
                        {
                            intERR = 500;
                            lblErrMsg.Text = "Invalid Product.";
                            return intERR;
                        }
                }

                // A sell with product E must carry its own date. A buy without one gets today's
                // date in the same "dd MMM yyyy" pattern parsed later, so the format check passes
                // and the day difference is 0, which is allowed.
                if (blnEMargin == 1)
                {
                    strEmargindt = strArrOrder[18].Trim();
                    if ("S".Equals(strBuySell) && string.IsNullOrEmpty(strEmargindt))
                    {
                        intERR = 512;
                        lblErrMsg.Text = "Invalid EMargin date for sell product.";
                        return intERR;
                    }

                    if (strBuySell == "B" && string.IsNullOrEmpty(strEmargindt))
                    {
                        strEmargindt = DateTime.Now.ToString("dd MMM yyyy", CultureInfo.InvariantCulture);
                    }
                }

                // GT date orders must use the CASH product. The raw text of field 6 then replaces
                // the number string set earlier, so it can be parsed as a date below.
                if (strGtDt == "1")
                {
                    if (!"CASH".Equals(strProduct))
                    {
                        intERR = 513;
                        lblErrMsg.Text = "Product should be cash for instruction GTDt.";
                        return intERR;
                    }
                    else
                    {
                        strGoodTilDt = strArrOrder[6].Trim();
                    }
                }

                strSettlementType = strArrOrder[19].Trim();
                // Settlement types 0, 1 and 3 are accepted for either side, while 2 and 4 are
                // accepted only for sells. Anything else, including blank, gives 899. The cases
                // only set intERR and break, so the check that follows does the returning.
                switch (strSettlementType ?? "")
                {
                    case "2":
                        {
                            if ("BUY".Equals(strOrderType))
                            {
                                intERR = 897;
                                lblErrMsg.Text = "Settlement Type not allowed to buy.";
                            }

                            break;
                        }

                    case "4":
                        {
                            if ("BUY".Equals(strOrderType))
                            {
                                intERR = 898;
                                lblErrMsg.Text = "Settlement Type not allowed to buy.";
                            }

                            break;
                        }

                    case "0":
                        {
                            break;
                        }

                    case "1":
                        {
                            break;
                        }

                    case "3":
                        {
                            break;
                        }

                    default:
                        {
                            intERR = 899;
                            lblErrMsg.Text = "Invalid Settlement Type.";
                            break;
                        }
                }

                if (intERR == 897 || intERR == 898 || intERR == 899)
                { 
                    return intERR; 
                }

                // The exchange field replaces the "BSE" set at the start. It is matched without
                // regard to case and stored in upper case, so "bse" becomes "BSE".
                strExch = strArrOrder[20].Trim();
                if ("NSE".Equals(strExch.ToUpper()))
                {
                    strExch = "NSE";
                }
                else if ("BSE".Equals(strExch.ToUpper()))
                {
                    strExch = "BSE";
                }
                else
                {
                    intERR = 100000;
                    lblErrMsg.Text = "Invalid Exchange.";
                    return intERR;
                }

                // Because && binds tighter than ||, this reads as NSE without the NSE right, or
                // BSE without the BSE right.
                if ("NSE".Equals(strExch.ToUpper()) && !clsVariables.gblnNSE || "BSE".Equals(strExch.ToUpper()) && !clsVariables.gblnBSE)
                {
                    intERR = 11211;
                    lblErrMsg.Text = "Dealer does not have privilege for Exchange.";
                    return intERR;
                }

                // Mode 1 looks the security up by SYMBOL and mode 2 by ISIN. In both modes the
                // value is upper-cased and its single quotes are doubled inside the SQL text. With
                // any other mode no query runs, the table stays empty, and the record fails with
                // 513.
                strPartyType = strArrOrder[21].Trim();

                if ("1".Equals(strPartyType))
                {
                    strSQLQuery = string.Empty;
                    strSQLQuery = "select SEM_SMST_SECURITY_ID, SEM_EXM_EXCH_ID,SYMBOL," +
                                  " SERIES, MKT_LOT, SEM_EXCH_SECURITY_ID, SEM_ISSUED_CAPITAL," +
                                  " SEM_TICK_SIZE from Security_Exch_map where SEM_EXM_EXCH_ID = '" + strExch +
                                  "' and SYMBOL ='" + strIsin.ToUpper().Replace("'", "''") + "' and SEM_DERIVATIVE_FLG = 'N'";
                    oDataTabl = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strSQLQuery);
                }
                else if ("2".Equals(strPartyType))
                {
                    strSQLQuery = string.Empty;
                    strSQLQuery = "select SEM_SMST_SECURITY_ID, SEM_EXM_EXCH_ID,SYMBOL," +
                                  " SERIES, MKT_LOT, SEM_EXCH_SECURITY_ID, SEM_ISSUED_CAPITAL," +
                                  " SEM_TICK_SIZE from Security_Exch_map where SEM_EXM_EXCH_ID = '" + strExch +
                                  "' and  ISIN ='" + strIsin.ToUpper().Replace("'", "''") + "' and SEM_DERIVATIVE_FLG = 'N' ";
                    oDataTabl = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strSQLQuery);
                }


                // Only the first matching row is read. It supplies the internal security id, the
                // issued capital used as a quantity ceiling, and the market lot used for every
                // multiple-of-lot check below.
                if (oDataTabl != null && oDataTabl.Rows.Count > 0)
                {
                    if (oDataTabl.Rows[0]["SEM_SMST_SECURITY_ID"].ToString() == null)
                    {
                        strSecID = string.Empty;
                    }
                    else
                    {
                        strSecID = oDataTabl.Rows[0]["SEM_SMST_SECURITY_ID"].ToString();
                    }

                    if (oDataTabl.Rows[0]["SEM_ISSUED_CAPITAL"].ToString() == null)
                    {
                        dblIssueCapital = 0;
                    }
                    else
                    {
                        dblIssueCapital = clsBALCommon.gobjclsFunction.ConvertToDouble(oDataTabl.Rows[0]["SEM_ISSUED_CAPITAL"].ToString());
                    }

                    if (oDataTabl.Rows[0]["MKT_LOT"].ToString() == null)
                    {
                        strRegLot = "1";
                    }
                    else
                    {
                        strRegLot = oDataTabl.Rows[0]["MKT_LOT"].ToString();
                    }
                }
                else
                {
                    intERR = 513;
                    lblErrMsg.Text = "Invalid symbol & series";
                    oDataTabl = null;
                    return intERR;
                }

                // The market type found here becomes mobjOrder.MktType. When no row is found
                // strUnderlying stays empty and the record still proceeds.
                strSQLQuery = string.Empty;
                strSQLQuery = "Select distinct BTM_EMM_EXM_EXCH_ID, BTM_EMM_MKT_TYPE, BTM_STATUS "
                            + " from EQUITY_BOOK_TYPE_MASTER WHERE BTM_EMM_EXM_EXCH_ID = 'NSE' "
                            + "AND BTM_BOOK_TYPE = '" + strInstType + "'";
                oDataTabl = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strSQLQuery);
                if (oDataTabl != null && oDataTabl.Rows.Count > 0)
                {
                    strUnderlying = oDataTabl.Rows[0]["BTM_EMM_MKT_TYPE"].ToString();
                }

                oDataTabl = null;

                // A price is required. The text MKT counts as present and later sets the market
                // flag.
                if (strPagq == string.Empty)
                {
                    intERR = 1593;
                    lblErrMsg.Text = "Order price mandatory ";
                    return intERR;
                }

                if (dblOrderQty == 0)
                {
                    intERR = 1615;
                    lblErrMsg.Text = "Order quantity mandatory";
                    return intERR;
                }

                // The raw quantity text must also parse as a double. dblQty only receives the
                // parsed value and is reused as a throwaway target by later TryParse calls.
                if (!double.TryParse(strArrOrder[11].Trim(), out dblQty))
                {
                    intERR = 1616;
                    lblErrMsg.Text = "Invalid quantity format";
                    return intERR;
                }

                // InStr is 1-based and returns 0 when no dot is found. For example, a quantity of
                // 100 passes, while 100.5 prints with a dot and is rejected.
                if (Strings.InStr(dblOrderQty.ToString(), ".", CompareMethod.Text) > 0)
                {
                    intERR = 1616;
                    lblErrMsg.Text = "Invalid quantity format";
                    return intERR;
                }

                if (dblOrderQty < 0)
                {
                    intERR = 1616;
                    lblErrMsg.Text = "Invalid quantity format";
                    return intERR;
                }

                // For example, with a lot of 50, a quantity of 120 leaves a remainder of 20 and
                // returns 529, while 150 passes.
                if (dblOrderQty % clsBALCommon.gobjclsFunction.ConvertToDouble(strRegLot) != 0)
                {
                    intERR = 529;
                    lblErrMsg.Text = "Quantity not multiple of regular lot";
                    return intERR;
                }

                if (dblOrderQty > dblIssueCapital)
                {
                    intERR = 544;
                    lblErrMsg.Text = "Order qty exceeds issued capital";
                    return intERR;
                }

                // A blank or zero disclosed quantity means full disclosure. For example, a
                // quantity of 500 with field 12 blank sets DQ to 500, which is turned back into 0
                // further down.
                if (string.IsNullOrEmpty(strArrOrder[12].Trim()) || (clsBALCommon.gobjclsFunction.ConvertToInt(strArrOrder[12].Trim()) == 0))
                {
                    dblDiscQty = dblOrderQty;
                }

                // DQ must be at least a tenth of the quantity. For example, a quantity of 1000
                // gives a minimum of 100, so a DQ of 50 returns 18007. When field 12 is "0", DQ
                // already equals the quantity and passes.
                dblDQMin = (double)0.1 * dblOrderQty;
                if (strArrOrder[12].Trim() != string.Empty && dblDiscQty < dblDQMin)
                {
                    intERR = 18007;
                    lblErrMsg.Text = "Invalid Disclosed Quantity";
                    return intERR;
                }


                if (dblDiscQty < 0)
                {
                    intERR = 18007;
                    lblErrMsg.Text = "Invalid Disclosed Quantity";
                    return intERR;
                }

                if (strArrOrder[12].Trim() != string.Empty && !double.TryParse(strArrOrder[12].Trim(), out dblQty))
                {
                    intERR = 18007;
                    lblErrMsg.Text = "Invalid Disclosed Quantity";
                    return intERR;
                }

                // All-or-none allows no partial disclosure. A DQ above 0 but below the quantity is
                // rejected here.
                if (strAonFlag == "1" && dblDiscQty > 0d && dblDiscQty < dblOrderQty)
                {
                    intERR = 18007;
                    lblErrMsg.Text = "Invalid Disclosed Quantity";
                    return intERR;

                }

                // The DQ lot and size checks run only when field 12 was given. An empty field
                // already set DQ to the full quantity.
                if (strArrOrder[12].Trim() != string.Empty && dblDiscQty % clsBALCommon.gobjclsFunction.ConvertToDouble(strRegLot) != 0)
                {
                    intERR = 531;
                    lblErrMsg.Text = "DQ not multiple of regular lot";
                    return intERR;
                }

                if (strArrOrder[12].Trim() != string.Empty && dblDiscQty > dblOrderQty)
                {
                    intERR = 5054;
                    lblErrMsg.Text = "DQ greater than order qty";
                    return intERR;
                }

                // A DQ equal to the quantity is stored as 0, meaning nothing is hidden. This also
                // makes DQFlg "0" below and lets the DQ-forbidden checks that follow pass for
                // full-disclosure records.
                if (dblDiscQty == dblOrderQty)
                {
                    dblDiscQty = 0;
                }

                if (strInstType == "SL" && dblDiscQty > 0d)
                {
                    intERR = 18001;
                    lblErrMsg.Text = "Disclosed Quantity entry not allowed";
                    return intERR;
                }

                if (strInstType == "RL" && strAonFlag == "1" && dblDiscQty > 0d)
                {
                    intERR = 18001;
                    lblErrMsg.Text = "Disclosed Quantity entry not allowed";
                    return intERR;
                }

                if (strGtDays == "1")
                {
                    // For GT days, field 6 must parse as an integer. This check runs before the day
                    // count rules.
                    if (!int.TryParse(strArrOrder[6].Trim(), out intGtDays))
                    {
                        intERR = 1315;
                        lblErrMsg.Text = "Max. GTDays not valid";
                        return intERR;
                    }

                    // Only 2 to 7 days are allowed. For example, "0" returns 1572, "1" returns
                    // 1570, "9" returns 1315 and "3" passes.
                    if (intMCount == 0)
                    {
                        intERR = 1572;
                        lblErrMsg.Text = "GTD details not specified";
                        return intERR;
                    }

                    if (intMCount == 1)
                    {
                        intERR = 1570;
                        lblErrMsg.Text = "GTD duration cannot be a day";
                        return intERR;
                    }

                    if (intMCount < 1 || intMCount > 7)
                    {
                        intERR = 1315;
                        lblErrMsg.Text = "Max. GTDays not valid";
                        return intERR;
                    }
                }

                // DateDiff counts the days from the e-margin date to now. A positive count means
                // the date is before today and is rejected with 14502, while today itself gives 0
                // and is allowed.
                if (!string.IsNullOrEmpty(strEmargindt))
                {
                    if (!DateTime.TryParseExact(strEmargindt, "dd MMM yyyy", CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out dt))
                    {
                        intERR = 17511;
                        lblErrMsg.Text = "EMargin Date in invalid format.";
                        return intERR;
                    }
                    if (DateAndTime.DateDiff("d", Convert.ToDateTime(strEmargindt), DateTime.Now, FirstDayOfWeek.Sunday, FirstWeekOfYear.System) > 0)
                    {
                        intERR = 14502;
                        lblErrMsg.Text = "EMargin Date less than System date.";
                        return intERR;
                    }
                }

                // The date text must first parse in some form and then match "dd MMM yyyy"
                // exactly. A text that parses only in another layout returns 1751, and a date
                // before today returns 1450.
                if (strGtDt == "1")
                {
                    if (strGoodTilDt == string.Empty || !DateTime.TryParse(strGoodTilDt, out dt))
                    {
                        intERR = 1572;
                        lblErrMsg.Text = "GTD details not specified";
                        return intERR;
                    }
                    if (!DateTime.TryParseExact(strGoodTilDt, "dd MMM yyyy", CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out dt))
                    {
                        intERR = 1751;
                        lblErrMsg.Text = "GTDate in invalid format.";
                        return intERR;
                    }
                    if (DateAndTime.DateDiff("d", Convert.ToDateTime(strGoodTilDt), DateTime.Now, FirstDayOfWeek.Sunday, FirstWeekOfYear.System) > 0)
                    {
                        intERR = 1450;
                        lblErrMsg.Text = "GTDate less than System date.";
                        return intERR;
                    }
                }

                // For stop-loss orders the trigger price is mandatory. Unless the price is MKT, a
                // buy limit must be at least the trigger and a sell limit at most the trigger. For
                // example, a buy with limit 100 and trigger 102 returns 538.
                if (strInstType == "SL")
                {
                    if ((strArrOrder[10].Trim() == string.Empty))
                    {
                        intERR = 1314;
                        lblErrMsg.Text = "Trg price mandatory";
                        return intERR;
                    }

                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(strTurnOver) != 0d && !double.TryParse(strArrOrder[10].Trim(), out dblQty))
                    {
                        intERR = 18008;
                        lblErrMsg.Text = "Invalid Trigger Price";
                        return intERR;
                    }

                    if (strPagq != "MKT")
                    {
                        if (strBuySell == "B")
                        {
                            if (clsBALCommon.gobjclsFunction.ConvertToDouble(strPagq) < clsBALCommon.gobjclsFunction.ConvertToDouble(strTurnOver))
                            {
                                intERR = 538;
                                lblErrMsg.Text = "Limit price less than Trg price";
                                return intERR;
                            }
                        }
                        else if (clsBALCommon.gobjclsFunction.ConvertToDouble(strTurnOver) < clsBALCommon.gobjclsFunction.ConvertToDouble(strPagq))
                        {
                            intERR = 539;
                            lblErrMsg.Text = "Limit price greater than Trg price";
                            return intERR;
                        }
                    }
                }

                // A blank participant is allowed except for FI. A participant that is found but
                // has status S or delete flag Y returns 543. A participant that is not found fails
                // FI orders with 542; for other orders it is cleared so the exchange default is
                // used.
                if (strBrokerId == string.Empty)
                {
                    if (strProCli == "FI")
                    {
                        intERR = 542;
                        lblErrMsg.Text = "Invalid participant";
                        return intERR;
                    }
                }
                else
                {
                    strSQLQuery = "Select PM_PARTICIPANT_ID,PM_STATUS,PM_DELETE_FLG from PARTICIPANT_MASTER where PM_PARTICIPANT_ID = '" + strBrokerId.Replace("'", "''") + "' and PM_EXM_EXCH_ID = '" + strExch + "'";
                    oDataTabl = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strSQLQuery);
                    if (oDataTabl != null && oDataTabl.Rows.Count > 0)
                    {
                        if (oDataTabl.Rows[0]["PM_STATUS"].ToString() == "S" || oDataTabl.Rows[0]["PM_DELETE_FLG"].ToString() == "Y")
                        {
                            intERR = 543;
                            lblErrMsg.Text = "Participant not active";
                            return intERR;
                        }
                    }
                    else
                    {
                        if (strProCli == "FI")
                        {
                            intERR = 542;
                            lblErrMsg.Text = "Invalid participant";
                            return intERR;
                        }
                        strBrokerId = string.Empty;
                    }
                    oDataTabl = null;
                }


                // An empty participant is filled with the default settlor for the exchange, from
                // ExchUserDetail slot 0 for NSE or slot 4 for BSE.
                if (strBrokerId == string.Empty)
                {
                    if (strExch == "NSE")
                    {
                        strBrokerId = clsVariables.ExchUserDetail[0].Settlor.ToString();
                    }
                    else if (strExch == "BSE")
                    {
                        strBrokerId = clsVariables.ExchUserDetail[4].Settlor.ToString();
                    }
                }

                if (strProCli != "CLI" && strProCli != "PRO" && strProCli != "WHS" && strProCli != "FI")
                {
                    intERR = 18009;
                    lblErrMsg.Text = "Invalid Pro / Cli";
                    return intERR;
                }

                if (strBuySell == string.Empty)
                {
                    intERR = 18005;
                    lblErrMsg.Text = "Invalid Buy/Sell";
                    return intERR;
                }

                if (strBuySell != "B" && strBuySell != "S")
                {
                    intERR = 18009;
                    lblErrMsg.Text = "Invalid Buy/Sell";
                    return intERR;
                }

                // Instruction codes 1 to 6 are accepted here. Code 6 is further limited to NSE by
                // the exchange check below.
                if (strSubType != "1" && strSubType != "2" && strSubType != "3" && strSubType != "4" && strSubType != "5" && strSubType != "6")
                {
                    intERR = 18006;
                    lblErrMsg.Text = "Invalid Instruction";
                    return intERR;
                }

                // IOC orders and all-or-none orders cannot carry a disclosed quantity. All-or-none
                // orders also cannot carry a minimum fill quantity.
                if (strIoc == "1" && dblDiscQty > 0d)
                {
                    intERR = 18010;
                    lblErrMsg.Text = "Invalid combination of instruction and disclosed quantity.";
                    return intERR;
                }

                if (strAonFlag == "1" && dblDiscQty > 0d)
                {
                    intERR = 18011;
                    lblErrMsg.Text = "Invalid combination all or none and disclosed quantity.";
                    return intERR;
                }

                if (strAonFlag == "1" && dblMinFillQty > 0d)
                {
                    intERR = 18012;
                    lblErrMsg.Text = "Invalid combination of all or none and min fill quantity.";
                    return intERR;
                }

                // RL and ST books cannot carry a trigger price. Only a value that converts to more
                // than 0 is rejected, so "0" passes.
                if (strInstType == "RL" || strInstType == "ST")
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(strTurnOver) > 0d)
                    {
                        intERR = 18013;
                        lblErrMsg.Text = "Invalid combination of book type and trigger price.";
                        return intERR;
                    }
                }

                // IOC is rejected for ST book orders and for orders with minimum fill or
                // all-or-none terms.
                if (strInstType == "ST" || strMf == "1" || strAonFlag == "1")
                {
                    if (strIoc == "1")
                    {
                        intERR = 18002;
                        lblErrMsg.Text = "Immediate OR Cancel entry not allowed";
                        return intERR;
                    }
                }

                // For an ST order with minimum fill terms, the fill quantity must be present and
                // numeric, nonzero, no more than the quantity, no more than the DQ when a DQ is
                // set, and a multiple of the lot. For example, with a lot of 10 and a quantity of
                // 100, a fill of 25 returns 16322.
                if (strInstType == "ST")
                {
                    if (strMf == "1")
                    {
                        if (strArrOrder[8].Trim() == string.Empty)
                        {
                            intERR = 535;
                            lblErrMsg.Text = "MF quantity required";
                            return intERR;
                        }

                        if (!double.TryParse(strArrOrder[11].Trim(), out dblQty))
                        {
                            intERR = 1580;
                            lblErrMsg.Text = "MF quantity invalid ";
                            return intERR;
                        }

                        if (Strings.InStr(dblOrderQty.ToString(), ".", CompareMethod.Text) > 0)
                        {
                            intERR = 1580;
                            lblErrMsg.Text = "MF quantity invalid ";
                            return intERR;
                        }

                        if (!double.TryParse(strArrOrder[8].Trim(), out dblQty))
                        {
                            intERR = 533;
                            lblErrMsg.Text = "MF condition not valid";
                            return intERR;
                        }

                        if (dblMinFillQty == 0d)
                        {
                            intERR = 533;
                            lblErrMsg.Text = "MF condition not valid";
                            return intERR;
                        }

                        if (dblMinFillQty > dblOrderQty)
                        {
                            intERR = 1594;
                            lblErrMsg.Text = "MF qty greater than order qty";
                            return intERR;
                        }

                        if (dblDiscQty > 0d && dblMinFillQty > dblDiscQty)
                        {
                            intERR = 533;
                            lblErrMsg.Text = "MF greater than DQ";
                            return intERR;
                        }

                        if (dblMinFillQty % clsBALCommon.gobjclsFunction.ConvertToDouble(strRegLot) != 0d)
                        {
                            intERR = 16322;
                            lblErrMsg.Text = "MF qty not multiple of regular lot";
                            return intERR;
                        }
                    }
                }
                else if (strInstType == "RL")
                {
                    // RL orders reject all-or-none and minimum fill terms, and reject any text in
                    // the min fill field.
                    if (strAonFlag == "1")
                    {
                        intERR = 534;
                        lblErrMsg.Text = "AON condition not valid";
                        return intERR;
                    }

                    if (strMf == "1" || strAonFlag == "1")
                    {
                        intERR = 18003;
                        lblErrMsg.Text = "Minimum Fill OR All or None entry not allowed";
                        return intERR;
                    }

                    if (strArrOrder[8].Trim() != string.Empty)
                    {
                        intERR = 1581;
                        lblErrMsg.Text = "MF invalid";
                        return intERR;
                    }
                }
                else if (strInstType == "SL")
                {
                    // SL orders reject all-or-none terms.
                    if (strAonFlag == "1")
                    {
                        intERR = 534;
                        lblErrMsg.Text = "AON condition not valid";
                        return intERR;
                    }
                }

                if (strClientId.Trim() == string.Empty)
                {
                    intERR = 16450;
                    lblErrMsg.Text = "Client ID is mandatory";
                    return intERR;
                }

                // The helper supplies both the code and the message through out parameters. When
                // it passes, the code it wrote stays in intERR and becomes the method's return
                // value, because later steps write intERR only on failure.
                if (!ValidateSettlementType(strSettlementType, strClientId, strOrderType, strProduct, "EQUITY", strExch, out intERR, out strReturn))
                {
                    lblErrMsg.Text = strReturn;
                    return intERR;
                }

                if (!ValidateProduct(strProduct, "EQUITY", strOrderType, strExch, strSettlementType))
                {
                    intERR = 16451;
                    lblErrMsg.Text = "This product is not available for this cilent.";
                    return intERR;
                }

                if ("6".Equals(strSubType) && !"NSE".Equals(strExch))
                {
                    intERR = 16452;
                    lblErrMsg.Text = "Invalid combination of instruction and exchange.";
                    return intERR;
                }

                if (strInstType == "AL" && dblDiscQty > 0d)
                {
                    intERR = 19012;
                    lblErrMsg.Text = "DQ orders not allowed in ALBM";
                    return intERR;
                }

                if (strInstType == "AL" && dblMinFillQty > 0d)
                {
                    intERR = 19012;
                    lblErrMsg.Text = "MF orders not allowed in ALBM";
                    return intERR;
                }

                // Terms may be blank, "1" or "2" only.
                if (strTerms != string.Empty)
                {
                    if (strTerms != "1" && strTerms != "2")
                    {
                        intERR = 1573;
                        lblErrMsg.Text = "Invalid Terms";
                        return intERR;
                    }
                }

                // WHS orders are limited to the RL book, and AL orders cannot carry special terms.
                if (strInstType != "RL" && strProCli == "WHS")
                {
                    intERR = 1653;
                    lblErrMsg.Text = "WHS orders not allowed in mkts other than RL";
                    return intERR;
                }

                if (strInstType == "AL" && strTerms != string.Empty)
                {
                    intERR = 19011;
                    lblErrMsg.Text = "Special terms not allowed in ALBM";
                    return intERR;
                }

                strcTranscode = clsConstantsEnums.EnumInternalTranscode.UploadOrderTranscode;

                // For any pro/cli other than PRO, the account code comes from the client id. For
                // PRO it is the settlor in ExchUserDetail slot 0.
                if (strProCli != "PRO" && strProCli != "OWN")
                {
                    strAccCode = clsBALCommon.gobjclsValidation.GetAccCode(strClientId);
                }
                else if (strProCli == "PRO")
                {
                    strAccCode = clsVariables.ExchUserDetail[0].Settlor.ToString();
                }
                else if (strProCli == "OWN")
                {
                    strAccCode = clsVariables.ExchUserDetail[4].Settlor.ToString();
                }

                // The settler is chosen from pro/cli. FI uses the participant id. PRO uses slot 0.
                // CLI uses the participant id, or the exchange default when it is empty. WHS uses
                // slot 4.
                if (strProCli == "FI")
                {
                    strSettler = strBrokerId;
                }
                else if (strProCli == "PRO")
                {
                    strSettler = clsVariables.ExchUserDetail[0].Settlor.ToString();
                }
                else if (strProCli == "CLI")
                {
                    if (strBrokerId == string.Empty)
                    {
                        if (strExch == "NSE")
                        {
                            strSettler = clsVariables.ExchUserDetail[0].Settlor.ToString();
                        }
                        else if (strExch == "BSE")
                        {
                            strSettler = clsVariables.ExchUserDetail[4].Settlor.ToString();
                        }
                    }
                    else
                    {
                        strSettler = strBrokerId;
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

                strSessionToPass = clsBALCommon.gobjclsLogin.EntityId;

                // An empty remark is stored as ";" and an empty settler as "0".
                if (strBSECliBrkRefNo == string.Empty)
                {
                    strBSECliBrkRefNo = ";";
                }

                if (strSettler == string.Empty)
                {
                    strSettler = "0";
                }

                strStop = "0";
                strBuyBackFlg = "N";
                strCTarget = "0";

                strSQLQuery = string.Empty;
                // The serial number is the largest stored serial plus one. For example, a largest
                // serial of 41 gives 42, and no row gives 1. The value is narrowed to short when
                // assigned.
                strSQLQuery = "select max(ORDO_SERIAL_NO) as lnserialno1 from equity_ORDERS_OFFLINE";
                oDataTabl = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strSQLQuery);
                if (oDataTabl == null || oDataTabl.Rows.Count == 0)
                {
                    intSrNo = 1;
                }
                else if (oDataTabl.Rows[0]["lnserialno1"] == null)
                {
                    intSrNo = 1;
                }
                else
                {
                    intSrNo = clsBALCommon.gobjclsFunction.ConvertToInt(oDataTabl.Rows[0]["lnserialno1"].ToString()) + 1;
                }
                oDataTabl = null;


                // These flags are derived from the final state. DQFlg is "1" only if DQ stayed
                // above 0 after the full-disclosure reset, MKTFlg is "1" for the price text MKT,
                // and StopLossFlg is "1" for the SL book.
                if (dblDiscQty > 0d)
                {
                    strDQFlag = "1";
                }
                else
                {
                    strDQFlag = "0";
                }

                if (strPagq == "MKT")
                {
                    strMkt = "1";
                }
                else
                {
                    strMkt = "0";
                }

                if (strInstType == "SL")
                {
                    strStop = "1";
                }
                else
                {
                    strStop = "0";
                }

                // mobjOrder is a form-level object reused for each record, so the fields below are
                // assigned before every insert.
                mobjOrder.OrderNo = 0;
                mobjOrder.SerialNo = (short)intSrNo;
                mobjOrder.SecurityID = strSecID;
                mobjOrder.MktType = strUnderlying;
                mobjOrder.BookType = strInstType;
                mobjOrder.Exchange = strExch;
                mobjOrder.EntityID = strSessionToPass;
                mobjOrder.ExchOrderNo = 0;
                mobjOrder.ClientID = strClientId;
                mobjOrder.BuySellIndicator = Convert.ToChar(strBuySell);
                mobjOrder.Transcode = (int)strcTranscode;
                mobjOrder.OrdStatus = 'O';
                // The entry date uses the default DateTime text, and the time uses the "T"
                // long-time pattern, both in the current culture.
                mobjOrder.OrderEntryDate = (DateTime.Now).ToString();
                mobjOrder.OrderTime = (DateTime.Now).ToString("T");
                // Original quantity, remaining quantity and filled-today quantity all start equal
                // to the order quantity.
                mobjOrder.QtyOriginalInDoubleUploadOrders = dblOrderQty;
                mobjOrder.QtyRemInDoubleUploadOrd = dblOrderQty;
                mobjOrder.DiscQtyInDoubleUploadOrd = dblDiscQty;
                mobjOrder.DiscQtyRem = 0;
                mobjOrder.QtyFillTodayUploadOrd = dblOrderQty;
                mobjOrder.OrdPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(strPagq);
                mobjOrder.TrgPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(strTurnOver);
                mobjOrder.DQFlg = strDQFlag;
                mobjOrder.GTCFlg = strGtc;
                // GT-date orders also send GTCFlg "1". GoodTillDt holds the date text, which is
                // what distinguishes them from GTC orders.
                if (strGtDt == "1")
                {
                    mobjOrder.GTCFlg = strGtDt;
                }
                mobjOrder.DayFlg = strDayFlg;
                mobjOrder.IOCFlg = strIoc;
                mobjOrder.MFFlg = strMf;
                mobjOrder.MKTFlg = strMkt;
                mobjOrder.StopLossFlg = strStop;
                mobjOrder.AonFlagUploadOrd = clsBALCommon.gobjclsFunction.ConvertToInt(strAonFlag);
                mobjOrder.GoodTillDays = (short)intMCount;
                mobjOrder.GoodTillDt = strGoodTilDt;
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
                mobjOrder.CBrokerCode = strCTarget;
                mobjOrder.CustID = strBrokerId;
                mobjOrder.Settler = strSettler;
                mobjOrder.Remarks = strBSECliBrkRefNo;
                mobjOrder.BseNoticeNum = "0";
                mobjOrder.BseDelvFlag = "0";
                mobjOrder.ExchClientID = string.Empty;
                mobjOrder.SourceFlg = clsBALCommon.gobjclsLogin.UserType;
                mobjOrder.BuyBackFlg = System.Convert.ToString(strBuyBackFlg);
                mobjOrder.CarryFwdFlg = "N";
                mobjOrder.ProdID = chrProdID;
                if (!string.IsNullOrEmpty(strEmargindt))
                {
                    // The e-margin date is stored in BasketOrdNo as an eight-digit number made of
                    // year, month and day.
                    mobjOrder.BasketOrdNo = System.Convert.ToDouble(System.Convert.ToDateTime(strEmargindt).Date.ToString("yyyyMMdd"));
                }
                mobjOrder.Origin = "N";
                mobjOrder.Mprot = 0.0;
                mobjOrder.PortFolioFlag = 'N';
                // The settlement type text was already limited to 0 to 4 by the settlement switch,
                // so this conversion gets a digit.
                mobjOrder.SettType = System.Convert.ToInt16(strSettlementType);
                mobjOrder.PortFolioFlagRev = ' ';
                mobjOrder.MktCAP = 0;
                mobjOrder.TransactionValue = 0.0;
                mobjOrder.Ltp = 0.0;

                // The insert is the last step and runs only after every check has passed.
                mobjOrder.InsertIntoEquityUploadOrders();

            }

            catch (Exception ex)
            {
                // Any exception, such as a failed conversion or a missing ExchUserDetail slot, is
                // logged under UPLOADORDERS and reported with a generic message and code 1.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SERVER_APPLICATION, "UPLOADORDERS", "BSEEQInsert", ex, "", clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.NA);
                lblErrMsg.Text = "File exception occured";
                intERR = 1;
            }
            return intERR;
        }
        #endregion
    }
}
