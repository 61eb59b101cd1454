/*
 * Validates one delimited order record for an NSE currency spread (product "M"). When every check
 * passes, it fills the form's shared mobjOrder and writes it through InsertIntoCdxUploadOrders.
 * Fields are read by position from strArrOrder, and coded values are mapped to book types, flags
 * and order types. The result is then checked against the spread combination, book type,
 * participant and client master tables, all queried through CommonDatabaseQueryMasters. Each
 * failed check writes a message to lblErrMsg and returns its error number at once, so only the
 * first problem in a record is reported; any exception is logged and becomes error 1. getSegment
 * returns the trimmed text of the segment combo box.
 */
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;


namespace EvtaNo.BNCSUI
{
    public partial class frmUploadOrders : Form
    {
        /// <summary>
        /// Takes one record already split into fields, and index 0 is never read. Fields 1 to 22
        /// hold: open/close, the UV value, book type, MIT flag, buy/sell, instrument, symbol,
        /// contract descriptor, strike, option type, instruction, good-till value, terms, minimum
        /// fill, price, trigger, quantity, disclosed quantity, account, pro/client code, client ID
        /// and remarks. Returns 0 when the order was inserted, otherwise the error number that is
        /// also shown in lblErrMsg.
        /// </summary>
        private int NSECurrSpreadOrderInsert(string[] strArrOrder)
        {
            string strOrderType = string.Empty;
            string strInsType = string.Empty;
            string strSpread_Com_Name = string.Empty;
            string strSymbol = string.Empty;
            double dbllTotalQty = 0;
            double dblDisclosedQty = 0;
            string strContractDesc = string.Empty;
            string strStrikePrice = string.Empty;
            string strOptionType = string.Empty;
            string strAccNo = string.Empty;
            DataTable mdtbMain;
            string strSecurityName = string.Empty;
            string strLotSize = string.Empty;
            string strSeries = string.Empty;
            string strWarning = string.Empty;
            clsConstantsEnums.EnumInternalTranscode enmTranscode;
            string strSLExpiry = string.Empty;
            int inttSerialNo = 0;
            double dbllQty = 0;
            string strProCli = string.Empty;
            string strDayOrderFlag = string.Empty;
            string strGoodTillFlag = string.Empty;
            string strIOCFlag = string.Empty;
            string strMatchFlag = string.Empty;
            string strBookType = string.Empty;
            string strOpenClose = string.Empty;
            string strUnderlyingVal = string.Empty;
            string strMktFlag = string.Empty;
            string strGTDaysFlag = string.Empty;
            string strGTDateFlag = string.Empty;
            string strGoodTillDaysDate = string.Empty;
            string strTerms = string.Empty;
            string strInstruction = string.Empty;
            int intGoodTillDays = 0;
            string strAonFlag = string.Empty;
            string strDQFlag = string.Empty;
            string strSettlor = string.Empty;
            string strExchange = string.Empty;
            string strProdID = string.Empty;
            string strRemarks = string.Empty;
            string Mit_Flag = string.Empty;
            string strSecurityId2 = string.Empty;
            string strlSql = string.Empty;
            string strOrderPrice = string.Empty;
            string strTriggerPrice = string.Empty;
            string strClientID = string.Empty;
            string strMktType = string.Empty;
            string strClearingMemberAffl = string.Empty;
            string strEntityId = string.Empty;
            string strStopLossFlg = string.Empty;
            string strCBrokerCode = string.Empty;
            DateTime registeredTime = default(DateTime);
            // Error number handed back to the caller; it stays 0 unless a check fails or the catch
            // block runs.
            int vbErrNum = 0;

            try
            {
                // Cleared first so that a message left over from a previous record does not remain
                // on screen after this record succeeds.
                lblErrMsg.Text = string.Empty;
                // Fixed for this method, so every later branch that tests the exchange name
                // follows the NSE path.
                strExchange = "NSE";
                strProdID = "M";
                // Rejects short records before any field is read by position.
                if (strArrOrder.Length < 22)
                {
                    vbErrNum = 548;
                    lblErrMsg.Text = "Invalid data record ";
                    return vbErrNum;
                }

                // Field 2 must not be empty because it is later passed to Convert.ToChar for the
                // UV property. CompareString with false compares the text ordinally and returns 0
                // when the strings are equal.
                if (Operators.CompareString(strArrOrder[2], string.Empty, false) == 0)
                {
                    vbErrNum = 548;
                    lblErrMsg.Text = "Invalid data record ";
                    return vbErrNum;
                }

                // Only trimmed here. The value is checked against O and C near the end, after all
                // the database lookups.
                strOpenClose = strArrOrder[1].Trim();
                strUnderlyingVal = strArrOrder[2].Trim();

                // Maps the numeric book-type code to the two-letter book type used by the
                // master-table lookup and the rules below. Any other code leaves it empty, which
                // is rejected with 18004 once the contract lookup has passed.
                switch (strArrOrder[3].Trim())
                {
                    case "1":
                        {
                            strBookType = "RL";
                            break;
                        }

                    case "2":
                        {
                            strBookType = "ST";
                            break;
                        }

                    case "3":
                        {
                            strBookType = "SL";
                            break;
                        }

                    case "4":
                        {
                            strBookType = "AL";
                            break;
                        }
                }

                // Normalised through ConvertToInt and back to text; only "0" or "1" pass the MIT
                // check further down.
                Mit_Flag = clsBALCommon.gobjclsFunction.ConvertToInt(strArrOrder[4].ToString()).ToString();

                // Code 1 makes a buy leg (B, BSP) and code 2 a sell leg (S, SSP). Any other code
                // leaves strOrderType empty, which is rejected with 18005 before strInsType is
                // passed to Convert.ToChar.
                switch (strArrOrder[5].Trim())
                {
                    case "1":
                        {
                            strInsType = "B";
                            strOrderType = "BSP";
                            break;
                        }

                    case "2":
                        {
                            strOrderType = "SSP";
                            strInsType = "S";
                            break;
                        }
                }

                strSpread_Com_Name = strArrOrder[6].Trim();
                strSymbol = strArrOrder[7].Trim();
                strContractDesc = strArrOrder[8].Trim();
                strStrikePrice = strArrOrder[9].Trim();
                strOptionType = strArrOrder[10].Trim();
                // All validity flags start at "0", so the instruction code below raises at most
                // one of them. An unknown instruction raises none and is refused with 18006 near
                // the end.
                strDayOrderFlag = "0";
                strGoodTillFlag = "0";
                strGTDateFlag = "0";
                strGTDaysFlag = "0";
                strIOCFlag = "0";
                strInstruction = strArrOrder[11].Trim();
                switch (strInstruction)
                {
                    case "1":
                        {
                            strDayOrderFlag = "1";
                            break;
                        }

                    case "2":
                        {
                            strGoodTillFlag = "1";
                            break;
                        }

                    case "3":
                        {
                            strGTDaysFlag = "1";
                            break;
                        }

                    case "4":
                        {
                            strGTDateFlag = "1";
                            break;
                        }

                    case "5":
                        {
                            strIOCFlag = "1";
                            break;
                        }
                }

                // Field 12 serves two purposes: it is a day count for good-till-days orders and a
                // date for good-till-date orders. It is read here as a number, and whichever
                // reading does not apply is cleared in the next steps.
                intGoodTillDays = clsBALCommon.gobjclsFunction.ConvertToInt(strArrOrder[12].ToString());

                // Checked before the general validity rules: a good-till-date instruction in the
                // SL book is refused at once.
                if (Operators.CompareString(strBookType, "SL", false) == 0 && Operators.CompareString(strGTDateFlag, "1", false) == 0)
                {
                    vbErrNum = 1314;
                    lblErrMsg.Text = "Gtdt orders not allowed in SL";
                    return vbErrNum;
                }

                // For good-till-days the date text is dropped and the day count kept. For every
                // other instruction the raw text is kept as the date and the day count is reset to
                // 0; for example instruction 4 keeps its date with GoodTillDays 0.
                if (Operators.CompareString(strGTDaysFlag, "1", false) == 0)
                {
                    strGoodTillDaysDate = string.Empty;
                }
                else
                {
                    strGoodTillDaysDate = strArrOrder[12].Trim();
                    intGoodTillDays = 0;
                }

                // Terms 1 raises the match (minimum fill) flag and terms 2 the all-or-none flag.
                // Empty terms leave both at "0", and any other value is refused with 1573 near the
                // end.
                strTerms = strArrOrder[13].Trim();
                strMatchFlag = "0";
                strAonFlag = "0";
                switch (strTerms)
                {
                    case "1":
                        {
                            strMatchFlag = "1";
                            break;
                        }

                    case "2":
                        {
                            strAonFlag = "1";
                            break;
                        }
                }

                // Field 14 is the minimum fill quantity. It goes through ConvertToInt even though
                // it is held as a double, and its raw text is tested again in the ST book rules.
                dbllTotalQty = clsBALCommon.gobjclsFunction.ConvertToInt(strArrOrder[14].ToString());
                // Price and trigger stay as text so that "MKT" and empty values can be recognised
                // before any numeric conversion.
                strOrderPrice = strArrOrder[15].ToString();
                strTriggerPrice = strArrOrder[16].ToString();
                // Quantity and disclosed quantity are converted now. The raw fields 17 and 18 are
                // re-tested later to tell an empty or malformed field apart from a real value.
                dbllQty = clsBALCommon.gobjclsFunction.ConvertToDouble(strArrOrder[17]);
                dblDisclosedQty = clsBALCommon.gobjclsFunction.ConvertToDouble(strArrOrder[18]);
                strAccNo = strArrOrder[19].ToString();
                // Pro/client code 1 gives PRO, 2 gives CLI and 3 gives FI. Other codes leave the
                // value empty, which fails the Pro / Cli check with 1654.
                switch (strArrOrder[20].Trim())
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
                }

                strClientID = strArrOrder[21].Trim();
                strRemarks = strArrOrder[22].Trim();

                // Validating Contrant Descriptor
                if (Strings.Mid(strContractDesc, 1, 2) == string.Empty || Strings.Mid(strContractDesc, 3, 3) == string.Empty || Strings.Mid(strContractDesc, 7, 2) == string.Empty || Strings.Mid(strContractDesc, 9, 3) == string.Empty || Strings.Mid(strContractDesc, 12, 4) == string.Empty || Operators.CompareString(Strings.Mid(strContractDesc, 6, 1), "-", false) != 0)
                {
                    // Reached when the descriptor is shorter than 12 characters or has no '-' at
                    // position 6. Strings.Mid is 1-based and returns an empty string once the
                    // start is past the end, so each Mid test only checks that the text reaches
                    // that position. For example, a 15-character descriptor with '-' in sixth
                    // place passes, while an 11-character one fails on Mid(12, 4).
                    vbErrNum = 513;
                    lblErrMsg.Text = "Invalid Contract Descriptor";
                    return vbErrNum;
                }

                // coll_OPTIONS, keyed by the trimmed instrument name, chooses between the option
                // rules and the non-option rules.
                if (clsBALCommon.gobjclsVariable.coll_OPTIONS[strSpread_Com_Name.Trim()])
                {
                    // An option needs a nonzero strike, which is then rewritten with two decimals
                    // ("250" becomes "250.00"), and an option type of exactly CE or PE.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(strStrikePrice) == 0)
                    {
                        vbErrNum = 513;
                        lblErrMsg.Text = "Invalid Contract Descriptor";
                        return vbErrNum;
                    }

                    strStrikePrice = clsBALCommon.gobjclsFunction.ConvertToDouble(strStrikePrice).ToString("f2");
                    if (clsBALCommon.gobjclsVariable.coll_OPTIONS[strSpread_Com_Name.Trim()] && Operators.CompareString(strOptionType, "CE", false) != 0 && Operators.CompareString(strOptionType, "PE", false) != 0)
                    {
                        vbErrNum = 513;
                        lblErrMsg.Text = "Invalid Contract Descriptor";
                        return vbErrNum;
                    }
                }
                else
                {
                    // Non-option instruments must carry the strike "-1" and the option type XX in
                    // any letter case. Both values are then blanked.
                    if (Operators.CompareString(strStrikePrice, "-1", false) != 0)
                    {
                        vbErrNum = 513;
                        lblErrMsg.Text = "Invalid Contract Descriptor";
                        return vbErrNum;
                    }

                    strStrikePrice = string.Empty;
                    if (Operators.CompareString(strOptionType.ToUpper(), "XX", false) != 0)
                    {
                        vbErrNum = 513;
                        lblErrMsg.Text = "Invalid Contract Descriptor";
                        return vbErrNum;
                    }

                    strOptionType = string.Empty;
                }

                strlSql = string.Empty;
                // Looks up the spread combination by symbol, instrument and descriptor, all
                // upper-cased and with single quotes doubled so each value stays inside its quoted
                // literal. Only the first matching row is read.
                strlSql = "select SCM_SECURITY_ID1,SCM_SECURITY_ID2, " + "SCM_SERIES1,SCM_MINIMUM_LOTQTY1,SCM_EXPIRY_DATE1," + "SCM_EXPIRY_DATE2 from SPREAD_CMB_MASTER " + " where SCM_SYMBOL1= '" + strSymbol.ToUpper().Replace("'", "''") + "' and SCM_INSTRUMENT_NAME1 = '" + strSpread_Com_Name.ToUpper().Replace("'", "''") + "' and SCM_COMB_EXP =  '" + strContractDesc.ToUpper().Replace("'", "''") + "' ";
                mdtbMain = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strlSql);
                // A null result and an empty result are both treated as an unknown contract (513).
                if (!(mdtbMain == null) && mdtbMain.Rows.Count > 0)
                {
                    if (mdtbMain.Rows[0]["SCM_SECURITY_ID1"].ToString() == null)
                    {
                        strSecurityName = string.Empty;
                    }
                    else
                    {
                        strSecurityName = mdtbMain.Rows[0]["SCM_SECURITY_ID1"].ToString();
                    }

                    if (mdtbMain.Rows[0]["SCM_SECURITY_ID2"].ToString() == null)
                    {
                        strSecurityId2 = string.Empty;
                    }
                    else
                    {
                        strSecurityId2 = mdtbMain.Rows[0]["SCM_SECURITY_ID2"].ToString();
                    }

                    if (mdtbMain.Rows[0]["SCM_SERIES1"].ToString() == null)
                    {
                        strSeries = string.Empty;
                    }
                    else
                    {
                        strSeries = mdtbMain.Rows[0]["SCM_SERIES1"].ToString();
                    }

                    // The lot size of the first leg drives the multiple-of-lot checks for
                    // quantity, disclosed quantity and minimum fill.
                    if (mdtbMain.Rows[0]["SCM_MINIMUM_LOTQTY1"].ToString() == null)
                    {
                        strLotSize = "1";
                    }
                    else
                    {
                        strLotSize = mdtbMain.Rows[0]["SCM_MINIMUM_LOTQTY1"].ToString();
                    }

                    // The first-leg expiry is used both for the expired-contract test and as the
                    // upper limit for a good-till date.
                    if (mdtbMain.Rows[0]["SCM_EXPIRY_DATE1"].ToString() == null)
                    {
                        strSLExpiry = string.Empty;
                    }
                    else
                    {
                        strSLExpiry = mdtbMain.Rows[0]["SCM_EXPIRY_DATE1"].ToString();
                    }

                    if (mdtbMain.Rows[0]["SCM_EXPIRY_DATE2"].ToString() == null)
                    {
                        strWarning = string.Empty;
                    }
                    else
                    {
                        strWarning = mdtbMain.Rows[0]["SCM_EXPIRY_DATE2"].ToString();
                    }

                    mdtbMain = null;
                }
                else
                {
                    vbErrNum = 513;
                    lblErrMsg.Text = "Invalid Contract Descriptor";
                    mdtbMain = null;
                    return vbErrNum;
                }

                // Book type is checked only after the contract lookup, so a record with both a bad
                // book code and an unknown contract reports 513 rather than 18004.
                if (Operators.CompareString(strBookType, string.Empty, false) == 0)
                {
                    vbErrNum = 18004;
                    lblErrMsg.Text = "Invalid Booktype";
                    mdtbMain = null;
                    return vbErrNum;
                }

                strlSql = string.Empty;
                // The book type must exist for NSE, and its market type is carried into the order
                // as MktType.
                strlSql = "Select distinct BTM_EMM_EXM_EXCH_ID, BTM_EMM_MKT_TYPE, BTM_STATUS " + " from CDX_BOOK_TYPE_MASTER " + " WHERE BTM_EMM_EXM_EXCH_ID = 'NSE' " + " AND BTM_BOOK_TYPE ='" + strBookType + "'";
                mdtbMain = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strlSql);
                if (!(mdtbMain == null) && mdtbMain.Rows.Count > 0)
                {
                    // Any status other than "1" refuses entry with 514; a missing row also returns
                    // 514, but with a different message.
                    if (Operators.CompareString(mdtbMain.Rows[0]["BTM_STATUS"].ToString(), "1", false) != 0)
                    {
                        vbErrNum = 514;
                        lblErrMsg.Text = "Order entry only in Open Session allowed";
                        mdtbMain = null;
                        return vbErrNum;
                    }

                    strMktType = mdtbMain.Rows[0]["BTM_EMM_MKT_TYPE"].ToString();
                }
                else
                {
                    vbErrNum = 514;
                    lblErrMsg.Text = "Order entry only in normal market allowed";
                    mdtbMain = null;
                    return vbErrNum;
                }

                mdtbMain = null;

                // DateDiff counts days from now to the first-leg expiry, and a negative count
                // means the contract has expired. Expiry text that Convert.ToDateTime cannot parse
                // throws, which sends the record to the catch block with error 1.
                if (DateAndTime.DateDiff("d", DateTime.Now, Convert.ToDateTime(strSLExpiry), FirstDayOfWeek.Sunday, FirstWeekOfYear.System) < 0)
                {
                    vbErrNum = 526;
                    lblErrMsg.Text = "Contract maturity date expired";
                    return vbErrNum;
                }

                // A price is required. The literal MKT marks a market order and skips the numeric
                // parse; any other text must parse as a double.
                if (Operators.CompareString(strOrderPrice, string.Empty, false) == 0)
                {
                    vbErrNum = 1593;
                    lblErrMsg.Text = "Order price mandatory ";
                    return vbErrNum;
                }
                else
                {
                    if (Operators.CompareString(strOrderPrice, "MKT", false) != 0)
                    {
                        if (!double.TryParse(strOrderPrice, out double num))
                        {
                            vbErrNum = 1615;
                            lblErrMsg.Text = "Invalid price format for this Contract type";
                            return vbErrNum;
                        }
                    }
                }

                // A zero quantity, whether entered or produced by converting field 17, is reported
                // as missing.
                if (dbllQty == 0)
                {
                    vbErrNum = 1615;
                    lblErrMsg.Text = "Order quantity mandatory";
                    return vbErrNum;
                }

                // The raw quantity text must itself parse as a double.
                if (!double.TryParse(strArrOrder[17].Trim(), out _))
                {
                    vbErrNum = 1616;
                    lblErrMsg.Text = "Invalid volume format for this Contract type";
                    return vbErrNum;
                }
                
                // Fractional quantities are refused by looking for a decimal point in the double's
                // text form: 10.5 fails and 10 passes.
                if (Strings.InStr(dbllQty.ToString(), ".", CompareMethod.Text) > 0)
                {
                    vbErrNum = 1616;
                    lblErrMsg.Text = "Invalid volume format for this Contract type";
                    return vbErrNum;
                }

                if (dbllQty < 0)
                {
                    vbErrNum = 1616;
                    lblErrMsg.Text = "Invalid volume format for this Contract type";
                    return vbErrNum;
                }

                // The quantity must be a whole number of lots. With a lot of 1000, a quantity of
                // 2500 leaves 500 and fails with 529, while 3000 passes. A lot size that converts
                // to 0 makes the remainder NaN, which is not equal to 0, so the record also fails
                // here.
                if (((dbllQty % clsBALCommon.gobjclsFunction.ConvertToDouble(strLotSize)))!= 0)
                {
                    vbErrNum = 529;
                    lblErrMsg.Text = "Quantity not multiple of regular lot";
                    return vbErrNum;
                }
                // Together with the "DQ greater than order qty" check below, a filled-in disclosed
                // quantity gets through only when it equals the order quantity, and it is then
                // reset to 0.
                if (Operators.CompareString(strArrOrder[18].Trim(), string.Empty, false) != 0 && dblDisclosedQty < dbllQty)
                {
                    vbErrNum = 18007;
                    lblErrMsg.Text = "Invalid Disclosed Quantity";
                    return vbErrNum;
                }

                if (dblDisclosedQty < 0)
                {
                    vbErrNum = 18007;
                    lblErrMsg.Text = "Invalid Disclosed Quantity";
                    return vbErrNum;
                }

                // An empty disclosed-quantity field skips this check and the lot and size checks
                // that follow; a non-empty one must parse as a double.
                if (!(Operators.CompareString(strArrOrder[18].Trim(), string.Empty, false) == 0 || double.TryParse(strArrOrder[18].Trim(), out _)))
                {
                    vbErrNum = 18007;
                    lblErrMsg.Text = "Invalid Disclosed Quantity";
                    return vbErrNum;
                }

                // All-or-none orders may not carry a positive disclosed quantity.
                if (Operators.CompareString(strAonFlag, "1", false) == 0 && dblDisclosedQty > 0)
                {
                    vbErrNum = 18007;
                    lblErrMsg.Text = "Invalid Disclosed Quantity";
                    return vbErrNum;
                }

                // Applies the same lot rule as for the quantity: with a lot of 100, a disclosed
                // quantity of 250 fails with 531.
                if (!(Operators.CompareString(strArrOrder[18].Trim(), string.Empty, false) == 0 || (dblDisclosedQty % clsBALCommon.gobjclsFunction.ConvertToDouble(strLotSize)) == 0))
                {
                    vbErrNum = 531;
                    lblErrMsg.Text = "DQ not multiple of regular lot";
                    return vbErrNum;
                }

                if (!(Operators.CompareString(strArrOrder[18].Trim(), string.Empty, false) == 0 || dblDisclosedQty <= dbllQty))
                {
                    vbErrNum = 5074;
                    lblErrMsg.Text = "DQ greater than order qty";
                    return vbErrNum;
                }

                // A disclosed quantity equal to the order quantity is stored as 0, so it raises no
                // DQ flag and does not trip the IOC/AON rule that follows.
                if (dblDisclosedQty == dbllQty)
                {
                    dblDisclosedQty = 0;
                }

                // IOC and all-or-none orders may not keep a nonzero disclosed quantity.
                if (Operators.CompareString(strIOCFlag, "1", false) == 0 || Operators.CompareString(strAonFlag, "1", false) == 0)
                {
                    if (dblDisclosedQty > 0)
                    {
                        vbErrNum = 18001;
                        lblErrMsg.Text = "Disclosed Quantity entry not allowed";
                        return vbErrNum;
                    }
                }

                // IOC cannot be combined with the ST book or with minimum-fill or all-or-none
                // terms.
                if (Operators.CompareString(strBookType, "ST", false) == 0 || Operators.CompareString(strMatchFlag, "1", false) == 0 || Operators.CompareString(strAonFlag, "1", false) == 0)
                {
                    if (Operators.CompareString(strIOCFlag, "1", false) == 0)
                    {
                        vbErrNum = 18001;
                        lblErrMsg.Text = "Immediate OR Cancel entry not allowed";
                        return vbErrNum;
                    }
                }

                // Book-specific rules. ST validates the minimum fill field; RL refuses
                // all-or-none, minimum-fill terms and any text in field 14; SL refuses
                // all-or-none; AL gets no extra checks.
                switch (strBookType)
                {
                    case "ST":
                        {
                            switch (strMatchFlag)
                            {
                                case "1":
                                    {
                                        // With minimum fill, field 14 must be present, numeric,
                                        // nonzero, no larger than the quantity, no larger than a
                                        // positive disclosed quantity, and a lot multiple. For
                                        // example, with a lot of 100 and a quantity of 500, 300
                                        // passes, 600 fails with 1594 and 250 fails with 16322.
                                        if (Operators.CompareString(strArrOrder[14].Trim(), string.Empty, false) == 0)
                                        {
                                            vbErrNum = 535;
                                            lblErrMsg.Text = "MF condition not valid";
                                            return vbErrNum;
                                        }

                                        if (!double.TryParse(strArrOrder[14].Trim(), out _))
                                        {
                                            vbErrNum = 533;
                                            lblErrMsg.Text = "MF condition not valid";
                                            return vbErrNum;
                                        }

                                        if ((dbllTotalQty == 0))
                                        {
                                            vbErrNum = 533;
                                            lblErrMsg.Text = "MF condition not valid";
                                            return vbErrNum;
                                        }

                                        if (dbllTotalQty > dbllQty)
                                        {
                                            vbErrNum = 1594;
                                            lblErrMsg.Text = "MF qty greater than order qty";
                                            return vbErrNum;
                                        }

                                        if (dblDisclosedQty > 0 && dbllTotalQty > dblDisclosedQty)
                                        {
                                            vbErrNum = 536;
                                            lblErrMsg.Text = "MF greater than DQ";
                                            return vbErrNum;
                                        }

                                        if ((dbllTotalQty % clsBALCommon.gobjclsFunction.ConvertToDouble(strLotSize)) != 0)
                                        {
                                            vbErrNum = 16322;
                                            lblErrMsg.Text = "MF qty not multiple of regular lot";
                                            return vbErrNum;
                                        }

                                        break;
                                    }

                                default:
                                    {
                                        // Without the minimum-fill term, any text in field 14 is
                                        // refused.
                                        if (Operators.CompareString(strArrOrder[14].Trim(), string.Empty, false) != 0)
                                        {
                                            vbErrNum = 18019;
                                            lblErrMsg.Text = "Minimum Fill quantity not allowed";
                                            return vbErrNum;
                                        }

                                        break;
                                    }
                            }

                            break;
                        }

                    case "RL":
                        {
                            if (Operators.CompareString(strAonFlag, "1", false) == 0)
                            {
                                vbErrNum = 534;
                                lblErrMsg.Text = "AON condition not valid";
                                return vbErrNum;
                            }
                            else if (Operators.CompareString(strMatchFlag, "1", false) == 0 || Operators.CompareString(strAonFlag, "1", false) == 0)
                            {
                                // This branch runs only when the AON flag is not "1", so on RL
                                // orders it in practice refuses the minimum-fill term.
                                vbErrNum = 18003;
                                lblErrMsg.Text = "Minimum Fill OR All or None entry not allowed";
                                return vbErrNum;
                            }

                            if (Operators.CompareString(strArrOrder[14].Trim(), string.Empty, false) != 0)
                            {
                                vbErrNum = 18019;
                                lblErrMsg.Text = "Minimum Fill quantity not allowed";
                                return vbErrNum;
                            }

                            break;
                        }

                    case "SL":
                        {
                            if (Operators.CompareString(strAonFlag, "1", false) == 0)
                            {
                                vbErrNum = 534;
                                lblErrMsg.Text = "AON condition not valid";
                                return vbErrNum;
                            }

                            break;
                        }
                }

                if (Operators.CompareString(strBookType, "SL", false) == 0)
                {
                    // Stop-loss orders need a numeric trigger in field 16; a trigger that converts
                    // to zero is refused separately further on.
                    if (Operators.CompareString(strArrOrder[16].Trim(), string.Empty, false) == 0 || !double.TryParse(strArrOrder[16].Trim(), out double nump))
                    {
                        vbErrNum = 18008;
                        lblErrMsg.Text = "Invalid Trigger Price";
                        return vbErrNum;
                    }
                }

                // The date is kept only for good-till-date orders, so every other instruction
                // passes an empty GoodTillDt.
                if (Operators.CompareString(strGTDateFlag, "1", false) != 0)
                {
                    strGoodTillDaysDate = string.Empty;
                }
                // An empty account is allowed except for FI. A non-empty account must exist for
                // NSE in PARTICIPANT_MASTER, with a status other than S and a delete flag other
                // than Y.
                if (Operators.CompareString(strAccNo, string.Empty, false) == 0)
                {
                    if (Operators.CompareString(strProCli, "FI", false) == 0)
                    {
                        vbErrNum = 542;
                        lblErrMsg.Text = "Invalid participant";
                        return vbErrNum;
                    }
                }
                else
                {
                    strlSql = "Select PM_PARTICIPANT_ID,PM_STATUS,PM_DELETE_FLG from PARTICIPANT_MASTER where PM_PARTICIPANT_ID = '" + strAccNo.Replace("'", "''") + "'" + " and PM_EXM_EXCH_ID = '" + strExchange + "'";
                    mdtbMain = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strlSql);
                    if (!(mdtbMain == null) && mdtbMain.Rows.Count > 0)
                    {
                        if (Operators.CompareString(mdtbMain.Rows[0]["PM_STATUS"].ToString(), "S", false) == 0 || Operators.CompareString(mdtbMain.Rows[0]["PM_DELETE_FLG"].ToString(), "Y", false) == 0)
                        {
                            vbErrNum = 543;
                            lblErrMsg.Text = "Participant not active";
                            return vbErrNum;
                        }
                    }
                    else
                    {
                        vbErrNum = 542;
                        lblErrMsg.Text = "Invalid participant";
                        return vbErrNum;
                    }

                    mdtbMain = null;
                }

                // An empty account falls back to the settlor of ExchUserDetail[0], because
                // strExchange is always NSE in this method.
                if (Operators.CompareString(strAccNo, string.Empty, false) == 0)
                {
                    if (Operators.CompareString(strExchange, "NSE", false) == 0)
                    {
                        strAccNo = clsVariables.ExchUserDetail[0].Settlor.ToString();
                    }
                    else if (Operators.CompareString(strExchange, "BSE", false) == 0)
                    {
                        strAccNo = clsVariables.ExchUserDetail[4].Settlor.ToString();
                    }
                }

                // Quantities above int.MaxValue (2147483647) are refused, although only after the
                // lot checks have run.
                if (dbllQty > 2147483647d)
                {
                    vbErrNum = 544;
                    lblErrMsg.Text = "Quantity Entered is too large";
                    return vbErrNum;
                }

                if (Operators.CompareString(strBookType, "SL", false) == 0 && clsBALCommon.gobjclsFunction.ConvertToDouble(strTriggerPrice) == 0)
                {
                    vbErrNum = 1314;
                    lblErrMsg.Text = "Trg price mandatory";
                    return vbErrNum;
                }

                // Good-till-days needs an integer from 2 to 7 in field 12. A value of 1 gets its
                // own message (1570), while 0 or 8 fail with 1315.
                if (Operators.CompareString(strGTDaysFlag, "1", false) == 0)
                {
                    if (Operators.CompareString(strArrOrder[12].Trim(), string.Empty, false) == 0)
                    {
                        vbErrNum = 1572;
                        lblErrMsg.Text = "GTD details not specified";
                        return vbErrNum;
                    }

                    if (!int.TryParse(strArrOrder[12].Trim(), out _))
                    {
                        vbErrNum = 1315;
                        lblErrMsg.Text = "Max. GTDays not valid";
                        return vbErrNum;
                    }

                    if (intGoodTillDays == 1)
                    {
                        vbErrNum = 1570;
                        lblErrMsg.Text = "GTD duration cannot be a day";
                        return vbErrNum;
                    }

                    if ((intGoodTillDays < 1) || (7 < intGoodTillDays))
                    {
                        vbErrNum = 1315;
                        lblErrMsg.Text = "Max. GTDays not valid";
                        return vbErrNum;
                    }
                }

                if (Operators.CompareString(strGTDateFlag, "1", false) == 0)
                {
                    // Good-till-date text must first parse with DateTime.TryParse and then match
                    // "dd MMM yyyy" exactly in the invariant culture: two-digit day, English
                    // three-letter month and four-digit year, with extra white space allowed.
                    if (Operators.CompareString(strGoodTillDaysDate, string.Empty, false) == 0 || !DateTime.TryParse(strGoodTillDaysDate, out registeredTime))
                    {
                        vbErrNum = 1572;
                        lblErrMsg.Text = "GTD details not specified";
                        return vbErrNum;
                    }

                    if (Convert.ToDateTime(strGoodTillDaysDate).Month < 1)
                    {
                        if (Convert.ToDateTime(strGoodTillDaysDate).Month > 12)
                        {
                            vbErrNum = 1669;
                            lblErrMsg.Text = "GTDate month is inadmissible";
                            return vbErrNum;
                        }   
                    }

                    if (!DateTime.TryParseExact(strGoodTillDaysDate, "dd MMM yyyy", CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out registeredTime))
                    {
                        vbErrNum = 1757;
                        lblErrMsg.Text = "GTDate in invalid format";
                        return vbErrNum;
                    }

                    // The date may be today or later, and it may not fall after the first-leg
                    // expiry.
                    if (DateAndTime.DateDiff("d", DateTime.Now, Convert.ToDateTime(strGoodTillDaysDate), FirstDayOfWeek.Sunday, FirstWeekOfYear.System) < 0)
                    {
                        vbErrNum = 1450;
                        lblErrMsg.Text = "GTDate less than System date";
                        return vbErrNum;
                    }

                    if (DateAndTime.DateDiff("d", Convert.ToDateTime(strGoodTillDaysDate), Convert.ToDateTime(strSLExpiry), FirstDayOfWeek.Sunday, FirstWeekOfYear.System) < 0)
                    {
                        vbErrNum = 1687;
                        lblErrMsg.Text = "GTD exceeds expiry date";
                        return vbErrNum;
                    }
                }

                // Catches pro/client codes that the earlier mapping left empty.
                if ((Operators.CompareString(strProCli, "CLI", false) != 0 && Operators.CompareString(strProCli, "PRO", false) != 0) && Operators.CompareString(strProCli, "FI", false) != 0)
                {
                    vbErrNum = 1654;
                    lblErrMsg.Text = "Invalid Pro / Cli";
                    return vbErrNum;
                }

                if (Operators.CompareString(strOrderType, string.Empty, false) == 0)
                {
                    vbErrNum = 18005;
                    lblErrMsg.Text = "Invalid Order Leg Type";
                    return vbErrNum;
                }

                // The instruction must be 1 to 5; any other value raised no flag earlier and is
                // stopped here.
                if (Operators.CompareString(strInstruction, "1", false) != 0 && Operators.CompareString(strInstruction, "2", false) != 0 && Operators.CompareString(strInstruction, "3", false) != 0 && Operators.CompareString(strInstruction, "4", false) != 0 && Operators.CompareString(strInstruction, "5", false) != 0)
                {
                    vbErrNum = 18006;
                    lblErrMsg.Text = "Invalid Instruction";
                    return vbErrNum;
                }

                if (Operators.CompareString(strOpenClose, "O", false) != 0 && Operators.CompareString(strOpenClose, "C", false) != 0)
                {
                    vbErrNum = 18010;
                    lblErrMsg.Text = "Invalid Open Close";
                    return vbErrNum;
                }

                if (Operators.CompareString(strTerms, string.Empty, false) != 0)
                {
                    if (Operators.CompareString(strTerms, "1", false) != 0 && Operators.CompareString(strTerms, "2", false) != 0)
                    {
                        vbErrNum = 1573;
                        lblErrMsg.Text = "Invalid Terms";
                        return vbErrNum;
                    }
                }

                // Mit_Flag is the text form of the converted field 4, so only "0" or "1" pass.
                if (Mit_Flag != "0" && Mit_Flag != "1")
                {
                    vbErrNum = 18008;
                    lblErrMsg.Text = "Invalid MIT Type";
                    return vbErrNum;
                }

                // Only PRO, CLI and FI can reach this point, so CLI and FI orders need a client ID
                // found in CLIENT_MASTER or, failing that, in REMOTE_CLIENT_MASTER.
                if (Operators.CompareString(strProCli, "PRO", false) != 0 && Operators.CompareString(strProCli, "OWN", false) != 0)
                {
                    strlSql = "SELECT CM_ENTITY_ID FROM CLIENT_MASTER WHERE CM_ENTITY_ID = '" + strClientID.Replace("'", "''") + "'";
                    mdtbMain = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strlSql);
                    if (mdtbMain == null || mdtbMain.Rows.Count <= 0)
                    {
                        strlSql = "SELECT CM_ENTITY_ID FROM REMOTE_CLIENT_MASTER WHERE CM_ENTITY_ID = '" + strClientID.Replace("'", "''") + "'";
                        mdtbMain = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strlSql);
                        if (mdtbMain == null || mdtbMain.Rows.Count <= 0)
                        {
                            vbErrNum = 18305;
                            lblErrMsg.Text = "Invalid Account Number";
                            return vbErrNum;
                        }
                    }
                }

                // Every uploaded record is written as a new-order request.
                enmTranscode = clsConstantsEnums.EnumInternalTranscode.NEW_ORDER_REQ;
                if (Operators.CompareString(strProCli, "PRO", false) != 0 && Operators.CompareString(strProCli, "OWN", false) != 0)
                {
                    // Non-PRO orders take their account code from GetAccCode for the client ID;
                    // PRO orders use the settlor of ExchUserDetail[0].
                    strClearingMemberAffl = clsBALCommon.gobjclsValidation.GetAccCode(strClientID);
                }
                else if (Operators.CompareString(strProCli, "PRO", false) == 0)
                {
                    strClearingMemberAffl = clsVariables.ExchUserDetail[0].Settlor.ToString();
                }
                else if (Operators.CompareString(strProCli, "OWN", false) == 0)
                {
                    strClearingMemberAffl = clsVariables.ExchUserDetail[4].Settlor.ToString();
                }

                // The settlor depends on the pro/client code. FI uses the verified account number,
                // PRO uses the first exchange-user settlor, and CLI uses the account number or, if
                // it is empty, the NSE default.
                if (Operators.CompareString(strProCli, "FI", false) == 0)
                {
                    strSettlor = strAccNo;
                }
                else if (Operators.CompareString(strProCli, "PRO", false) == 0)
                {
                    strSettlor = clsVariables.ExchUserDetail[0].Settlor.ToString();
                }
                else if (Operators.CompareString(strProCli, "CLI", false) == 0)
                {
                    if (Operators.CompareString(strAccNo, string.Empty, false) == 0)
                    {
                        if (Operators.CompareString(strExchange, "NSE", false) == 0)
                        {
                            strSettlor = clsVariables.ExchUserDetail[0].Settlor.ToString();
                        }
                        else if (Operators.CompareString(strExchange, "BSE", false) == 0)
                        {
                            strSettlor = clsVariables.ExchUserDetail[4].Settlor.ToString();
                        }
                    }
                    else
                    {
                        strSettlor = strAccNo;
                    }
                }
                else if (Operators.CompareString(strProCli, "OWN", false) == 0)
                {
                    strSettlor = clsVariables.ExchUserDetail[4].Settlor.ToString();
                }
                else if (Operators.CompareString(strProCli, "WHS", false) == 0)
                {
                    strSettlor = clsVariables.ExchUserDetail[4].Settlor.ToString();
                }

                strEntityId = clsBALCommon.gobjclsLogin.EntityId;
                // Empty remarks become ";" and an empty settlor becomes "0", so neither field is
                // written as empty text.
                if (Operators.CompareString(strRemarks, string.Empty, false) == 0)
                {
                    strRemarks = ";";
                }

                if (Operators.CompareString(strSettlor, string.Empty, false) == 0)
                {
                    strSettlor = "0";
                }

                strStopLossFlg = "0";
                strCBrokerCode = "0";
                strlSql = string.Empty;
                // The next serial number is one more than the largest ORDO_SERIAL_NO in
                // CDX_ORDERS_OFFLINE, so 41 gives 42; if no row comes back it is 1. This uses
                // CommonDatabaseQuery rather than the masters query.
                strlSql = "select max(ORDO_SERIAL_NO) as lnserialno1 from " + "CDX_ORDERS_OFFLINE";
                mdtbMain = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strlSql);
                if (mdtbMain == null || mdtbMain.Rows.Count == 0)
                {
                    inttSerialNo = 1;
                }
                else if (mdtbMain.Rows[0]["lnserialno1"] == null)
                {
                    inttSerialNo = 1;
                }
                else
                {
                    inttSerialNo = clsBALCommon.gobjclsFunction.ConvertToInt(mdtbMain.Rows[0]["lnserialno1"].ToString()) + 1;
                }

                mdtbMain = null;
                // Derived flags. DQ is "1" only for a positive disclosed quantity, MKT only for
                // the literal price MKT, and stop loss only for the SL book.
                if (dblDisclosedQty > 0)
                {
                    strDQFlag = "1";
                }
                else
                {
                    strDQFlag = "0";
                }

                if (Operators.CompareString(strOrderPrice, "MKT", false) == 0)
                {
                    strMktFlag = "1";
                }
                else
                {
                    strMktFlag = "0";
                }

                if (Operators.CompareString(strBookType, "SL", false) == 0)
                {
                    strStopLossFlg = "1";
                }
                else
                {
                    strStopLossFlg = "0";
                }

                // mobjOrder is a form-level object, so each property is assigned afresh here
                // before the insert call, replacing whatever the previous record left in it.
                mobjOrder.OrderNo = 0L;
                // SerialNo is a short, so the int serial is narrowed here.
                mobjOrder.SerialNo = (short)inttSerialNo;
                mobjOrder.SecurityID = strSecurityName;
                mobjOrder.MktType = strMktType;
                mobjOrder.BookType = strBookType;
                mobjOrder.Exchange = strExchange;
                mobjOrder.EntityID = strEntityId;
                mobjOrder.ExchOrderNo = 0L;
                mobjOrder.ClientID = strClientID;
                // strInsType is B or S, because an empty order type has already been refused, so
                // Convert.ToChar receives one character.
                mobjOrder.BuySellIndicator = Convert.ToChar(strInsType);
                mobjOrder.Transcode = (int)enmTranscode;
                mobjOrder.OrdStatus = 'O';
                mobjOrder.OrderEntryDate = DateTime.Now.ToString();
                mobjOrder.OrderTime = DateTime.Now.ToString("T");
                // The original, remaining and filled-today quantities all start at the full order
                // quantity.
                mobjOrder.QtyOriginalInDoubleUploadOrders = dbllQty;
                mobjOrder.QtyRemInDoubleUploadOrd = dbllQty;
                mobjOrder.DiscQtyInDoubleUploadOrd = dblDisclosedQty;
                mobjOrder.DiscQtyRem = 0;
                mobjOrder.QtyFillTodayUploadOrd = dbllQty;
                mobjOrder.OrdPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(strOrderPrice);
                // A trigger that is empty or MKT-style text goes through the same ConvertToDouble
                // call as a numeric one.
                mobjOrder.TrgPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(strTriggerPrice);
                mobjOrder.DQFlg = strDQFlag;
                mobjOrder.GTCFlg = strGoodTillFlag;
                mobjOrder.DayFlg = strDayOrderFlag;
                mobjOrder.IOCFlg = strIOCFlag;
                mobjOrder.MFFlg = strMatchFlag;
                mobjOrder.MKTFlg = strMktFlag;
                mobjOrder.StopLossFlg = strStopLossFlg;
                mobjOrder.AonFlagUploadOrd = clsBALCommon.gobjclsFunction.ConvertToInt(strAonFlag);
                mobjOrder.GoodTillDays = (short)intGoodTillDays;
                mobjOrder.GoodTillDt = strGoodTillDaysDate;
                mobjOrder.AccCode = strClearingMemberAffl;
                mobjOrder.UserId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                // The minimum fill from field 14 is stored as given; outside minimum-fill ST
                // orders it passed only as empty text.
                mobjOrder.MinFillQtyInDoubleUploadOrd = dbllTotalQty;
                mobjOrder.SettlemnetDays = 7;
                mobjOrder.CompetitorPeriod = 0;
                mobjOrder.SolicitorPeriod = 0;
                mobjOrder.ProCli = strProCli;
                mobjOrder.ParticipantType = "A";
                mobjOrder.ParticipantCode = "898";
                mobjOrder.CBrokerCode = strCBrokerCode;
                mobjOrder.CustID = "1442";
                mobjOrder.Settler = strSettlor;
                mobjOrder.Remarks = strRemarks;
                mobjOrder.SourceFlg = 'T';
                mobjOrder.ProdID = Convert.ToChar(strProdID);
                mobjOrder.Origin = "T";
                mobjOrder.SettType = 0;
                mobjOrder.OrdType = strOrderType;
                // OC is O or C after the checks above. UV needs field 2 to be exactly one
                // character, otherwise Convert.ToChar throws and the record ends with error 1.
                mobjOrder.OC = Convert.ToChar(strOpenClose);
                mobjOrder.UV = Convert.ToChar(strUnderlyingVal);
                // Recorded as leg 1, with the second leg's security carried in SecurityID2.
                mobjOrder.LegNoUploadOrd = '1';
                mobjOrder.SpreadPriceDiffUploadOrd = 0;
                mobjOrder.GiveUpFlg = "P";
                mobjOrder.SecurityID2 = strSecurityId2;
                mobjOrder.MITFlg = Conversions.ToString(Mit_Flag);
                // Writes the order; any exception from this call is caught below and the method
                // returns 1.
                mobjOrder.InsertIntoCdxUploadOrders();
            }
            catch (Exception excep)
            {
                // Any exception, such as a failed date or character conversion or a database
                // error, is logged with its stack and reported as error 1 with a generic message.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CDX_STACK, "UPLOADORDERS", "NSECurrSpreadOrderInsert", excep, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.HTML_STD, string.Empty, clsConstantsEnums.EnumRequestType.DATA);
                lblErrMsg.Text = "File exception occured";
                vbErrNum = 1;
            }

            // Returns 0 when the insert was reached and completed without an exception.
            return vbErrNum;
        }

        /// <summary>
        /// Returns the segment currently selected in cboSegment, trimmed of surrounding spaces.
        /// </summary>
        public string getSegment() {
            return cboSegment.Text.Trim();
        }
    }
}
