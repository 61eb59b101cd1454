/*
 * Checks one upload record for an NSE derivatives order, held as an array of text fields. If every
 * check passes, it fills the form's mobjOrder and inserts it as a derivative upload order.
 * NSEDRVInsert turns the numeric codes in the fields into book type, side, validity, terms and
 * pro/client values. It then looks up the contract, book type, participant and client in master
 * tables, and passes settlement and product to ValidateSettlementType and ValidateProduct. Each
 * failed check writes a message to lblErrMsg and returns its code at once, and any exception is
 * logged and gives 1.
 */
using System;
using System.Linq;
using System.IO;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using Microsoft.VisualBasic;
using System.Globalization;
using System.IO.Compression;

namespace EvtaNo.BNCSUI
{
    public partial class frmUploadOrders : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads fields by position: 1 open/close, 2 ULF, 3 book type, 4 MIT type, 5 side, 6
        /// instrument, 7 symbol, 8 expiry, 9 strike, 10 option type, 11 validity, 12 good-till days
        /// or date, 13 terms, 14 minimum fill, 15 order price, 16 trigger, 17 quantity, 18
        /// disclosed quantity, 19 participant, 20 pro/client, 21 client, 22 remarks, 23 product, 24
        /// settlement type. Index 0 is not read here. The result is a failure code, 1 after an
        /// exception, or otherwise the code that ValidateSettlementType leaves in its out value.
        /// </summary>
        private int NSEDRVInsert(string[] strArrOrder)
        {
            // Set to "NSE" at the start and used in every master query filter.
            string strExch = string.Empty;

            string strInstruName = string.Empty;

            // Holds "B" or "S" from field 5. It stays empty for any other code, and that is
            // rejected later with 18005.
            string strBuySell = string.Empty;


            /// <summary>
            /// To Store the Quantity FOR DOUBLE
            /// </summary>
            double dblQty = 0;

            /// <summary>
            /// To Store the Discloded Quantity FOR DOUBLE
            /// </summary>
            double dblDiscQty = 0;

            /// <summary>
            /// To Store the Order price
            /// </summary>
            string strOrdPric = string.Empty;

            /// <summary>
            /// To Store the Stop loss trigger Price
            /// </summary>
            string strTrgPric = string.Empty;

            /// <summary>
            /// To Store the client code
            /// </summary>
            string strClientCode = string.Empty;

            /// <summary>
            /// To Store the Pro Client type Flag.
            /// </summary>
            string strProCli = string.Empty;

            // One table variable is reused for each master and order query in turn, and it is set
            // to null after each result is read.
            DataTable dtMaster;

            /// <summary>
            /// To Store the Security Id
            /// </summary>
            string strSecurityId = string.Empty;

            /// <summary>
            /// To Store the Strike/Exercised price
            /// </summary>
            string strStrikePri = string.Empty;

            /// <summary>
            /// To Store the Participant's account Code
            /// </summary>
            string strAccCode = string.Empty;

            /// <summary>
            /// To Store the Mkt Lot
            /// </summary>
            string strMktLot = string.Empty;

            /// <summary>
            /// To Store Good till Time
            /// </summary>
            string strGoodTillTime = string.Empty;

            /// <summary>
            /// To Store participant's settlor
            /// </summary>
            string strSettlor = string.Empty;

            /// <summary>
            /// To Store issued Capital
            /// </summary>
            double dblIssuedCapital = 0;

            /// <summary>
            /// To Store Transaction code
            /// </summary>
            RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode czTrans;
            /// <summary>
            /// To Store The Serial Number
            /// </summary>
            int iSerialNo = 0;

            /// <summary>
            /// To Store Discloded Quantity in String Format
            /// </summary>
            string strDiscQtyFill = string.Empty;

            /// <summary>
            /// To Store the Stop Loss Price 
            /// </summary>
            string strSL = string.Empty;

            // Starts as the raw text of field 8. It is rewritten as dd/MM/yyyy before the contract
            // query and the expiry comparisons.
            string strExpiryDate;

            /// <summary>
            /// To Store Minimum Fill Quantity in Double
            /// </summary>
            double dblMinFillQty = 0;

            /// <summary>
            /// To Store Cross Broker Code
            /// </summary>
            string strCBrokerCode = string.Empty;
            /// <summary>
            /// To store remarks
            /// </summary>
            string strRemarks = string.Empty;
            // The "M" default is always overwritten by field 23. The single letter is later stored
            // as ProdID with Convert.ToChar.
            string strProd = string.Empty;
            // One of RL, ST, SL or AL from field 3. It stays empty for unknown codes, which fails
            // with 18004 after the contract lookup.
            string strBookType = string.Empty;

            // The BUY/SELL word passed to ValidateSettlementType and ValidateProduct, alongside
            // the one-letter side code.
            string strOrderPlaced = "BUY";
            // Overwritten from field 24. Only "0" and "2" survive the settlement switch, so
            // Convert.ToInt16 later gets a valid number.
            string strSettType = "1";

            string strSymbol = string.Empty;
            string strOptTyp = string.Empty;
            string strOpnClo = string.Empty;
            string strULF = string.Empty;
            int intMITType = 0;
            // The five validity flags are text "0"/"1". For validity codes 1 to 5, exactly one of
            // them becomes "1".
            string strDayFlg = string.Empty;
            string strGTCFlg = string.Empty;
            string strGTDateFlg = string.Empty;
            string strGTDaysFlg = string.Empty;
            string strIOCFlg = string.Empty;
            // The day count for good-till-days orders. It is zeroed for every other validity, so
            // only those orders store a nonzero GoodTillDays.
            int intGTD = 0;
            // Used only as the out target of int.TryParse when the good-till-days text is checked.
            // The value kept is intGTD.
            int iGTD = 0;
            string strTerms = string.Empty;
            string strMFFlg = string.Empty;
            string strAONFlg = string.Empty;
            string strParticipantCode = string.Empty;
            string strProduct = string.Empty;
            string strSqlQry = string.Empty;
            string strMktType = string.Empty;
            string strEntityId = string.Empty;
            // Scratch out value for the TryParse format checks. The parsed number itself is never
            // used.
            double dblParsed = 0;
            // Stays 0 until a check fails or ValidateSettlementType writes it. Each failure path
            // sets it and returns at once.
            int ilRetCode = 0;

            try
            {
                // Cleared so that a message from a previous record does not stay on screen when
                // this one passes.
                lblErrMsg.Text = string.Empty;
                strExch = "NSE";
                strProd = "M";
                // Records with fewer than 24 fields are rejected with 548 before any field is
                // indexed.
                if (strArrOrder.Length < 24)
                {
                    ilRetCode = 548;
                    lblErrMsg.Text = "Invalid data record ";
                    return ilRetCode;
                }

                // An empty ULF field (index 2) is also treated as an invalid record.
                if (strArrOrder[2].ToString() == string.Empty)
                {
                    ilRetCode = 548;
                    lblErrMsg.Text = "Invalid data record ";
                    return ilRetCode;
                }

                strOpnClo = strArrOrder[1].Trim();
                strULF = strArrOrder[2].Trim();

                // Maps book codes 1 to 4 to RL (regular), ST, SL (stop loss) and AL. The SL
                // meaning follows from the trigger-price checks below.
                switch (strArrOrder[3].Trim())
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

                // Read as an integer here. It is only range-checked near the end, where anything
                // other than 0 or 1 gives 18008.
                intMITType = clsBALCommon.gobjclsFunction.ConvertToInt(strArrOrder[4].ToString());
                switch (strArrOrder[5].Trim())
                {
                    case "1":
                        strBuySell = "B";
                        strOrderPlaced = "BUY";
                        break;
                    case "2":
                        strBuySell = "S";
                        strOrderPlaced = "SELL";
                        break;
                }

                strInstruName = strArrOrder[6].Trim();

                strSymbol = strArrOrder[7].Trim();
                strExpiryDate = strArrOrder[8].Trim();
                strStrikePri = strArrOrder[9].Trim();
                strOptTyp = strArrOrder[10].Trim();
                // All flags are reset first so that the switch below sets at most one. A validity
                // code outside 1 to 5 leaves all five at "0" and is rejected later with 18006.
                strDayFlg = "0";
                strGTCFlg = "0";
                strGTDateFlg = "0";
                strGTDaysFlg = "0";
                strIOCFlg = "0";
                switch (strArrOrder[11].Trim())
                {
                    case "1":
                        strDayFlg = "1";
                        break;
                    case "2":
                        strGTCFlg = "1";
                        break;
                    case "3":
                        strGTDaysFlg = "1";
                        break;
                    case "4":
                        strGTDateFlg = "1";
                        break;
                    case "5":
                        strIOCFlg = "1";
                        break;
                }
                // Field 12 serves two purposes. It is a day count for good-till-days (code 3) and
                // a date text for good-till-date (code 4). The date text is read again later for
                // the date checks.
                intGTD = clsBALCommon.gobjclsFunction.ConvertToInt(strArrOrder[12].ToString());
                // A stop-loss order with a good-till date is refused early, before any database
                // lookup.
                if (strBookType == "SL" && strGTDateFlg == "1")
                {
                    ilRetCode = 1314;
                    lblErrMsg.Text = "Gtdt orders not allowed in SL";
                    return ilRetCode;
                }
                // For good-till-days, intGTD keeps the count and the time text is cleared. For any
                // other validity the number moves into the text and intGTD becomes 0. The time
                // text is replaced again after the trigger-price checks.
                if (strGTDaysFlg == "1")
                {
                    strGoodTillTime = string.Empty;
                }
                else
                {
                    strGoodTillTime = intGTD.ToString();
                    intGTD = 0;
                }
                // Terms "1" means minimum fill and "2" means all-or-none. Empty means neither. Any
                // other value sets no flag and is rejected with 1573 near the end.
                strTerms = strArrOrder[13].Trim();      
                strMFFlg = "0";
                strAONFlg = "0";
                switch (strTerms)
                {
                    case "1":
                        strMFFlg = "1";
                        break;
                    case "2":
                        strAONFlg = "1";
                        break;             
                }
                // Converted as an integer and widened to double. The raw text of field 14 is
                // checked separately in the book-type rules.
                dblMinFillQty = clsBALCommon.gobjclsFunction.ConvertToInt(strArrOrder[14].ToString());

                // The prices are kept as text. An order price of "MKT" skips the
                // limit-versus-trigger comparison for stop-loss orders, and both prices are
                // converted to doubles only when stored.
                strOrdPric = strArrOrder[15].ToString();
                strTrgPric = strArrOrder[16].ToString();
                // Blank or malformed quantity text is caught later, by the zero check and by
                // double.TryParse on field 17.
                dblQty = clsBALCommon.gobjclsFunction.ConvertToDouble(strArrOrder[17]);
                dblDiscQty = clsBALCommon.gobjclsFunction.ConvertToDouble(strArrOrder[18]);
                strParticipantCode = strArrOrder[19].ToString();
                // Only PRO, CLI and FI can come from this switch. Any other code leaves the value
                // empty, and that gives 1654 near the end.
                switch (strArrOrder[20].Trim())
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
                }
                strClientCode = strArrOrder[21].Trim();

                if (strArrOrder.Length <= 22)
                {
                    strRemarks = "";
                }
                else
                {
                    strRemarks = strArrOrder[22].Trim();
                    // Trimmed remarks longer than 24 characters are refused. Empty remarks are
                    // replaced with ";" just before the order is built.
                    if (strRemarks.Length > 24)
                    {
                        ilRetCode = 5111;
                        lblErrMsg.Text = "Remarks cannot be greater than 24 characters.";
                        return ilRetCode;
                    }
                }

                // The product letter is expanded to the full name that the settlement and product
                // validators take. Blank gives 501 and an unknown letter gives 500.
                strProd = strArrOrder[23].Trim();
                switch (strProd)
                {
                    case "M":
                        strProduct = "MARGIN";
                        break;
                    case "I":
                        strProduct = "INTRADAY";
                        break;
                    case "E":
                        strProduct = "E-MARGIN";
                        break;
                    case "C":
                        strProduct = "CASH";
                        break;
                    case "S":
                        strProduct = "PLEDGE-SELL";
                        break;
                    case "T":
                        strProduct = "ENCASH";
                        break;
                    case "":
                        ilRetCode = 501;
                        lblErrMsg.Text = "Product cannot be blank.";
                        break;
                    default:
                        ilRetCode = 500;
                        lblErrMsg.Text = "Invalid Product.";
                        break;
                }
                // The switch only records a failure code with break, so the exit happens here.
                // Only the two product codes are tested because ilRetCode is still 0 on every
                // other path.
                if (ilRetCode == 500 || ilRetCode == 501)
                {
                    return ilRetCode;
                }

                // Settlement types 1, 3 and 4 are refused for derivatives, each with its own code.
                // Only 0 and 2 pass, and any other text gives 899.
                strSettType = strArrOrder[24].Trim();
                switch (strSettType)
                {
                    case "1":
                        ilRetCode = 897;
                        lblErrMsg.Text = "Settlement Type not allowed for derivatives.";
                        break;
                    case "3":
                        ilRetCode = 896;
                        lblErrMsg.Text = "Settlement Type not allowed for derivatives.";
                        break;
                    case "4":
                        ilRetCode = 898;
                        lblErrMsg.Text = "Settlement Type not allowed for derivatives.";
                        break;
                    case "0":
                        break;
                    case "2":
                        break;
                    default:
                        ilRetCode = 899;
                        lblErrMsg.Text = "Invalid Settlement Type.";
                        break;
                }
                if (ilRetCode == 896 || ilRetCode == 897 || ilRetCode == 898 || ilRetCode == 899)
                {
                    return ilRetCode;
                }
                DateTime myDate;
                try
                {

                    // Parsed with Convert.ToDateTime under the current culture. An
                    // InvalidCastException becomes 513.
                    myDate = Convert.ToDateTime(strExpiryDate);
                }
                catch (InvalidCastException)
                {
                    ilRetCode = 513;
                    lblErrMsg.Text = "Invalid Contract Descriptor";
                    return ilRetCode;
                }
                // Rebuilt as two-digit day and month and a four-digit year, separated by "/". This
                // exact text is compared with EXPIRY_DATE in the contract query.
                strExpiryDate = myDate.Day.ToString("00") + "/" + myDate.Month.ToString("00") + "/" + myDate.Year.ToString();
                // coll_OPTIONS is indexed by the trimmed instrument name, and true marks the
                // instrument as an option. Options need a nonzero strike, which is rewritten with
                // two decimals, so 1500 becomes "1500.00" for the query.
                if (clsBALCommon.gobjclsVariable.coll_OPTIONS[strInstruName.Trim()] == true)
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(strStrikePri) == 0)
                    {
                        ilRetCode = 513;
                        lblErrMsg.Text = "Invalid Contract Descriptor";
                        return ilRetCode;
                    }
                    strStrikePri = clsBALCommon.gobjclsFunction.ConvertToDouble(strStrikePri).ToString("f2");

                    // Rejects the record when the instrument is not a future, is an index
                    // instrument, and the option type is neither CE nor PE.
                    if (!clsBALCommon.gobjclsFunction.CheckRequiredInstrument(strInstruName.Trim(),
                         clsConstantsEnums.Instruments.Futures) &&
                    clsBALCommon.gobjclsFunction.CheckRequiredInstrument(strInstruName.Trim(),
                    clsConstantsEnums.Instruments.Index) &&
                    (strOptTyp != "CE" && strOptTyp != "PE"))
                    {
                        ilRetCode = 513;
                        lblErrMsg.Text = "Invalid Contract Descriptor";
                        return ilRetCode;
                    }
                }
                else
                {
                    // Non-option contracts must carry strike "-1" and option type "XX" (any case).
                    // Both are then cleared, so the fields fit the non-option query.
                    if (strStrikePri != "-1")
                    {
                        ilRetCode = 513;
                        lblErrMsg.Text = "Invalid Contract Descriptor";
                        return ilRetCode;
                    }
                    strStrikePri = string.Empty;
                    if (strOptTyp.ToUpper() != "XX")
                    {
                        ilRetCode = 513;
                        lblErrMsg.Text = "Invalid Contract Descriptor";
                        return ilRetCode;
                    }
                    strOptTyp = string.Empty;
                }
                strSqlQry = string.Empty;
                // The two queries differ only in the strike and option-type filters. Single quotes
                // in the text values are doubled, and the strike is placed in the query without
                // quotes.
                if (clsBALCommon.gobjclsVariable.coll_OPTIONS[strInstruName.Trim()] == true)
                {
                    strSqlQry = "select " +
                          "SEM_SMST_SECURITY_ID,"
                          + "SYMBOL,"
                          + "SERIES,"
                          + "EXPIRY_DATE,"
                          + "MKT_LOT,"
                          + "SEM_EXCH_SECURITY_ID,"
                          + "SEM_ISSUED_CAPITAL "
                          + "from Security_Exch_map where  "
                          + " SEM_EXM_EXCH_ID    = '" + strExch + "' "
                          + "and  SYMBOL             =" + "'" + strSymbol.ToUpper().Replace("'", "''") + "' "
                          + "and  INSTRUMENT_NAME    =" + "'" + strInstruName.ToUpper().Replace("'", "''") + "' "
                          + "and  EXPIRY_DATE        =" + "'" + strExpiryDate + "' "
                          + "and  STRIKE_PRICE = " + strStrikePri + " "
                          + "and  OPTION_TYPE        =" + "'" + strOptTyp.Replace("'", "''") + "' "
                          + "and  SEM_DERIVATIVE_FLG = 'Y' ";
                }
                else
                {
                    strSqlQry = "select " +
                         "SEM_SMST_SECURITY_ID,"
                         + "SYMBOL,"
                         + "SERIES,"
                         + "EXPIRY_DATE,"
                         + "MKT_LOT,"
                         + "SEM_EXCH_SECURITY_ID,"
                         + "SEM_ISSUED_CAPITAL "
                         + "from Security_Exch_map where  "
                         + " SEM_EXM_EXCH_ID    = '" + strExch + "' "
                         + "and  SYMBOL             =" + "'" + strSymbol.ToUpper().Replace("'", "''") + "' "
                         + "and  INSTRUMENT_NAME    =" + "'" + strInstruName.ToUpper().Replace("'", "''") + "' "
                         + "and  EXPIRY_DATE        =" + "'" + strExpiryDate + "' "
                         + "and  SEM_DERIVATIVE_FLG = 'Y' ";
                }

                dtMaster = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strSqlQry);
                // Only the first matching row is read. Its security id, market lot and issued
                // capital feed the lot-multiple checks and the issued-capital ceiling. If no row
                // is found, the contract is reported as invalid with 513.
                if (dtMaster != null && dtMaster.Rows.Count > 0)
                {
                    if (dtMaster.Rows[0]["SEM_SMST_SECURITY_ID"].ToString() == null)
                    {
                        strSecurityId = string.Empty;
                    }
                    else
                    {
                        strSecurityId = dtMaster.Rows[0]["SEM_SMST_SECURITY_ID"].ToString();
                    }

                    if (dtMaster.Rows[0]["MKT_LOT"].ToString() == null)
                    {
                        strMktLot = "1";
                    }
                    else
                    {
                        strMktLot = dtMaster.Rows[0]["MKT_LOT"].ToString();
                    }
                    if (dtMaster.Rows[0]["SEM_ISSUED_CAPITAL"].ToString() == null)
                    {
                        dblIssuedCapital = 0;
                    }
                    else
                    {
                        dblIssuedCapital = clsBALCommon.gobjclsFunction.ConvertToDouble(dtMaster.Rows[0]["SEM_ISSUED_CAPITAL"].ToString());
                    }
                    dtMaster = null;
                }
                else
                {

                    ilRetCode = 513;
                    lblErrMsg.Text = "Invalid Contract Descriptor";
                    dtMaster = null;
                    return ilRetCode;
                }

                // Checked only after the contract lookup, so an unknown book code with a bad
                // contract reports 513 first.
                if (strBookType == string.Empty)
                {
                    ilRetCode = 18004;
                    lblErrMsg.Text = "Invalid Booktype";
                    dtMaster = null;
                    return ilRetCode;
                }

                strSqlQry = string.Empty;
                // The book type must have an NSE row in DRV_BOOK_TYPE_MASTER with BTM_STATUS "1".
                // The market type from that first row becomes the order's MktType, and a missing
                // or inactive row gives 514.
                strSqlQry = "Select distinct BTM_EMM_EXM_EXCH_ID, BTM_EMM_MKT_TYPE, BTM_STATUS  " +
                    " from DRV_BOOK_TYPE_MASTER " +
                    " WHERE BTM_EMM_EXM_EXCH_ID = 'NSE' " +
                    " AND BTM_BOOK_TYPE ='" + strBookType + "'";
                dtMaster = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strSqlQry);
                if (dtMaster != null && dtMaster.Rows.Count > 0)
                {
                    if (dtMaster.Rows[0]["BTM_STATUS"].ToString() != "1")
                    {
                        ilRetCode = 514;
                        lblErrMsg.Text = "Order entry in normal market not allowed";
                        dtMaster = null;
                        return ilRetCode;
                    }
                    strMktType = dtMaster.Rows[0]["BTM_EMM_MKT_TYPE"].ToString();
                }
                else
                {
                    ilRetCode = 514;
                    lblErrMsg.Text = "Order entry in normal market not allowed";
                    dtMaster = null;
                    return ilRetCode;
                }
                dtMaster = null;
                // A negative day difference from the current time to the expiry means the contract
                // has expired, which gives 526.
                if (Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Day, DateTime.Now, Convert.ToDateTime(strExpiryDate), FirstDayOfWeek.Sunday, FirstWeekOfYear.System) < 0)
                {
                    ilRetCode = 526;
                    lblErrMsg.Text = "Contract maturity date expired";
                    return ilRetCode;
                }
                // Only presence is checked here. The price text is converted when the order is
                // stored.
                if (strOrdPric == string.Empty)
                {
                    ilRetCode = 1593;
                    lblErrMsg.Text = "Order price mandatory ";
                    return ilRetCode;
                }
                if (dblQty == 0)
                {
                    ilRetCode = 1615;
                    lblErrMsg.Text = "Order quantity mandatory";
                    return ilRetCode;
                }
                // Three quantity checks follow, all with 1616. The raw text must parse as a
                // number, the converted value must not print with a ".", and it must not be
                // negative. For example, 75.5 prints as "75.5" and is refused.
                if (!double.TryParse(strArrOrder[17].Trim(), out dblParsed))
                {
                    ilRetCode = 1616;
                    lblErrMsg.Text = "Invalid volume format for this Contract type";
                    return ilRetCode;
                }
                if (Strings.InStr(dblQty.ToString(), ".", Microsoft.VisualBasic.CompareMethod.Text) > 0)
                {
                    ilRetCode = 1616;
                    lblErrMsg.Text = "Invalid volume format for this Contract type";
                    return ilRetCode;
                }
                if (dblQty < 0)
                {
                    ilRetCode = 1616;
                    lblErrMsg.Text = "Invalid volume format for this Contract type";
                    return ilRetCode;
                }
                // The quantity must be a whole number of market lots. With a lot of 50, 150 % 50 =
                // 0 passes, while 120 % 50 = 20 gives 529.
                if (dblQty % clsBALCommon.gobjclsFunction.ConvertToDouble(strMktLot) != 0)
                {
                    ilRetCode = 529;
                    lblErrMsg.Text = "Quantity not multiple of regular lot";
                    return ilRetCode;
                }
                // A negative disclosed quantity, or any disclosed quantity on an all-or-none
                // order, gives 18007.
                if (dblDiscQty < 0)
                {
                    ilRetCode = 18007;
                    lblErrMsg.Text = "Invalid Disclosed Quantity";
                    return ilRetCode;
                }
                if (strAONFlg == "1" && dblDiscQty > 0)
                {
                    ilRetCode = 18007;
                    lblErrMsg.Text = "Invalid Disclosed Quantity";
                    return ilRetCode;
                }
                // The lot-multiple rule applies to the disclosed quantity only when field 18 is
                // not blank. With a lot of 50, a disclosed quantity of 30 gives 531.
                if (strArrOrder[18].Trim() != string.Empty)
                {
                    if (dblDiscQty % clsBALCommon.gobjclsFunction.ConvertToDouble(strMktLot) != 0)
                    {
                        ilRetCode = 531;
                        lblErrMsg.Text = "DQ not multiple of regular lot";
                        return ilRetCode;
                    }
                }
                // A disclosed quantity equal to the whole order counts as none. For example,
                // quantity 100 with disclosed 100 becomes 0, so DQFlg is stored as "0".
                if (dblQty == dblDiscQty)
                {
                    dblDiscQty = 0;
                }
                if (strArrOrder[18].Trim() != string.Empty)
                {
                    if (dblDiscQty > dblQty)
                    {
                        ilRetCode = 5074;
                        lblErrMsg.Text = "DQ greater than order qty";
                        return ilRetCode;
                    }
                }
                // Immediate-or-cancel and all-or-none orders may not disclose a partial quantity.
                if (strIOCFlg == "1" || strTerms == "2")
                {
                    if (dblDiscQty > 0)
                    {
                        ilRetCode = 18001;
                        lblErrMsg.Text = "Disclosed Quantity entry not allowed";
                        return ilRetCode;
                    }
                }
                // Immediate-or-cancel is refused for the ST book and for orders with either term
                // set.
                if (strBookType == "ST" || strTerms == "1" || strTerms == "2")
                {
                    if (strIOCFlg == "1")
                    {
                        ilRetCode = 18001;
                        lblErrMsg.Text = "Immediate OR Cancel entry not allowed";
                        return ilRetCode;
                    }
                }
                // An ST order with minimum-fill terms needs field 14 filled, numeric and nonzero.
                // The value must be no more than the quantity, no more than a nonzero disclosed
                // quantity, and a lot multiple. With quantity 200, disclosed 100, lot 50 and
                // minimum fill 75, the first checks pass but 75 % 50 = 25 gives 16322.
                if (strBookType == "ST")
                {
                    if (strTerms == "1")
                    {
                        if (strArrOrder[14].Trim() == string.Empty)
                        {
                            ilRetCode = 535;
                            lblErrMsg.Text = "MF condition not valid";
                            return ilRetCode;
                        }
                        if (!double.TryParse(strArrOrder[14].Trim(), out dblParsed))
                        {
                            ilRetCode = 533;
                            lblErrMsg.Text = "MF condition not valid";
                            return ilRetCode;
                        }
                        if (dblMinFillQty == 0)
                        {
                            ilRetCode = 533;
                            lblErrMsg.Text = "MF condition not valid";
                            return ilRetCode;
                        }
                        if (dblMinFillQty > dblQty)
                        {
                            ilRetCode = 1594;
                            lblErrMsg.Text = "MF qty greater than order qty";
                            return ilRetCode;
                        }
                        if (dblDiscQty > 0 && dblMinFillQty > dblDiscQty)
                        {
                            ilRetCode = 536;
                            lblErrMsg.Text = "MF greater than DQ";
                            return ilRetCode;
                        }
                        if (dblMinFillQty % clsBALCommon.gobjclsFunction.ConvertToDouble(strMktLot) != 0)
                        {
                            ilRetCode = 16322;
                            lblErrMsg.Text = "MF qty not multiple of regular lot";
                            return ilRetCode;
                        }
                    }
                    else
                    {
                        // Without minimum-fill terms, an ST order must leave field 14 blank.
                        if (strArrOrder[14].Trim() != string.Empty)
                        {
                            ilRetCode = 18019;
                            lblErrMsg.Text = "Minimum Fill quantity not allowed";
                            return ilRetCode;
                        }
                    }
                }
                else if (strBookType == "RL")
                {
                    // A regular-book order accepts neither all-or-none nor minimum-fill terms, nor
                    // any minimum-fill text.
                    if (strAONFlg == "1")
                    {
                        ilRetCode = 534;
                        lblErrMsg.Text = "AON condition not valid";
                        return ilRetCode;
                    }
                    if (strTerms == "1" || strAONFlg == "1")
                    {
                        ilRetCode = 18003;
                        lblErrMsg.Text = "Minimum Fill OR All or None entry not allowed";
                        return ilRetCode;
                    }
                    if (strArrOrder[14].Trim() != string.Empty)
                    {
                        ilRetCode = 18019;
                        lblErrMsg.Text = "Minimum Fill quantity not allowed";
                        return ilRetCode;
                    }
                }
                else if (strBookType == "SL")
                {
                    // A stop-loss order refuses all-or-none, but minimum-fill terms are not
                    // checked on this path.
                    if (strAONFlg == "1")
                    {
                        ilRetCode = 534;
                        lblErrMsg.Text = "AON condition not valid";
                        return ilRetCode;
                    }
                }
                if (strBookType == "SL")
                {
                    // A stop-loss trigger must be numeric text. For a limit buy, the limit may not
                    // be below the trigger, and for a limit sell it may not be above it. For
                    // example, a buy at 100 with trigger 102 gives 538.
                    if (strArrOrder[16].Trim() == string.Empty || !double.TryParse(strArrOrder[16].Trim(), out dblParsed))
                    {
                        ilRetCode = 18008;
                        lblErrMsg.Text = "Invalid Trigger Price";
                        return ilRetCode;
                    }
                    if (strOrdPric != "MKT")
                    {
                        if (strBuySell == "B")
                        {
                            if (clsBALCommon.gobjclsFunction.ConvertToDouble(strOrdPric) < clsBALCommon.gobjclsFunction.ConvertToDouble(strTrgPric))
                            {
                                ilRetCode = 538;
                                lblErrMsg.Text = "Limit price less than Trg price";
                                return ilRetCode;
                            }
                        }
                        else
                        {
                            if (clsBALCommon.gobjclsFunction.ConvertToDouble(strTrgPric) < clsBALCommon.gobjclsFunction.ConvertToDouble(strOrdPric))
                            {
                                ilRetCode = 539;
                                lblErrMsg.Text = "Limit price greater than Trg price";
                                return ilRetCode;
                            }
                        }
                    }
                }
                // For a good-till-date order the good-till time takes the date text from field 12
                // for the GTD date checks below; for any other validity it is cleared.
                strGoodTillTime = strGTDateFlg == "1" ? strArrOrder[12].Trim() : string.Empty;
                // A blank participant is allowed except for FI. A filled one is looked up for NSE
                // in PARTICIPANT_MASTER. Status "S" or delete flag "Y" gives 543. A code that is
                // not found gives 542 for FI and is otherwise cleared.
                if (strParticipantCode == string.Empty)
                {
                    if (strProCli == "FI")
                    {
                        ilRetCode = 542;
                        lblErrMsg.Text = "Invalid participant";
                        return ilRetCode;
                    }
                }
                else
                {
                    strSqlQry = "Select PM_PARTICIPANT_ID,PM_STATUS,PM_DELETE_FLG from PARTICIPANT_MASTER where PM_PARTICIPANT_ID = '" + strParticipantCode.Replace("'", "''") + "' "
                       + "and PM_EXM_EXCH_ID = '" + strExch + "'";
                    dtMaster = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strSqlQry);
                    if (dtMaster != null && dtMaster.Rows.Count > 0)
                    {
                        if (dtMaster.Rows[0]["PM_STATUS"].ToString() == "S" || dtMaster.Rows[0]["PM_DELETE_FLG"].ToString() == "Y")
                        {
                            ilRetCode = 543;
                            lblErrMsg.Text = "Participant not active";
                            return ilRetCode;
                        }
                    }
                    else
                    {
                        if (strProCli == "FI")
                        {
                            ilRetCode = 542;
                            lblErrMsg.Text = "Invalid participant";
                            return ilRetCode;
                        }
                        strParticipantCode = string.Empty;
                    }
                    dtMaster = null;
                }
                // A participant left blank falls back to the settlor of the exchange user entry at
                // index 1.
                if (strParticipantCode == string.Empty)
                {
                    if (strExch == "NSE")
                    {
                        strParticipantCode = clsVariables.ExchUserDetail[1].Settlor.ToString();
                    }
                    else if (strExch == "BSE")
                    {
                        strParticipantCode = clsVariables.ExchUserDetail[5].Settlor.ToString();
                    }
                }
                // The quantity may not exceed the issued capital from the contract row. A capital
                // of 0 therefore rejects any order.
                if (dblQty > dblIssuedCapital)
                {
                    ilRetCode = 544;
                    lblErrMsg.Text = "Order qty exceeds issued capital";
                    return ilRetCode;
                }
                if (strBookType == "SL")
                {
                    // A stop-loss trigger that converts to 0 is refused. It uses code 1314, the
                    // same code as the good-till-date-in-SL refusal.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(strTrgPric) == 0)
                    {
                        ilRetCode = 1314;
                        lblErrMsg.Text = "Trg price mandatory";
                        return ilRetCode;
                    }
                }

                // Good-till-days needs field 12 filled and an integer. The count 1 gives 1570, and
                // any count outside 1 to 7 gives 1315, so only 2 to 7 pass. For example, 8 gives
                // 1315.
                if (strGTDaysFlg == "1")
                {
                    if (strArrOrder[12].Trim() == string.Empty)
                    {
                        ilRetCode = 1572;
                        lblErrMsg.Text = "GTD details not specified";
                        return ilRetCode;
                    }
                    if (!int.TryParse(strArrOrder[12].Trim(), out iGTD))
                    {
                        ilRetCode = 1315;
                        lblErrMsg.Text = "Max. GTDays not valid";
                        return ilRetCode;
                    }
                    if (intGTD == 1)
                    {
                        ilRetCode = 1570;
                        lblErrMsg.Text = "GTD duration cannot be a day";
                        return ilRetCode;
                    }
                    if (intGTD < 1 || intGTD > 7)
                    {
                        ilRetCode = 1315;
                        lblErrMsg.Text = "Max. GTDays not valid";
                        return ilRetCode;
                    }
                }
                if (strGTDateFlg == "1")
                {
                    // The good-till date text must be filled and readable by DateTime.TryParse. It
                    // must then also match the exact pattern checked below.
                    if (strGoodTillTime == string.Empty || !DateTime.TryParse(strGoodTillTime, out myDate))
                    {
                        ilRetCode = 1572;
                        lblErrMsg.Text = "GTD details not specified";
                        return ilRetCode;
                    }
                    if (Convert.ToDateTime(strGoodTillTime).Month < 1)
                    {
                        if (Convert.ToDateTime(strGoodTillTime).Month > 12)
                        {
                            ilRetCode = 1669;
                            lblErrMsg.Text = "GTDate month is inadmissible";
                            return ilRetCode;
                        }
                    }
                    // The "dd MMM yyyy" format uses uppercase MMM, the abbreviated month name in
                    // .NET format strings.
                    if (!DateTime.TryParseExact(strGoodTillTime, "dd MMM yyyy", CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out myDate))
                    {
                        ilRetCode = 1757;
                        lblErrMsg.Text = "GTDate in invalid format";
                        return ilRetCode;
                    }
                    // The good-till date is rejected with 1450 when it comes before the current
                    // day, and with 1687 when it comes after expiry.
                    if (Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Day, DateTime.Now, Convert.ToDateTime(strGoodTillTime), FirstDayOfWeek.Sunday, FirstWeekOfYear.System) < 0)
                    {
                        ilRetCode = 1450;
                        lblErrMsg.Text = "GTDate less than System date";
                        return ilRetCode;
                    }
                    if (Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Day, Convert.ToDateTime(strGoodTillTime), Convert.ToDateTime(strExpiryDate), FirstDayOfWeek.Sunday, FirstWeekOfYear.System) < 0)
                    {
                        ilRetCode = 1687;
                        lblErrMsg.Text = "GTD exceeds expiry date";
                        return ilRetCode;
                    }
                }
                // Only PRO, CLI and FI pass here, so the OWN and WHS values tested later cannot
                // reach those checks from this record.
                if (strProCli != "CLI" && strProCli != "PRO" && strProCli != "FI")
                {
                    ilRetCode = 1654;
                    lblErrMsg.Text = "Invalid Pro / Cli";
                    return ilRetCode;
                }
                if (strBuySell == string.Empty)
                {
                    ilRetCode = 18005;
                    lblErrMsg.Text = "Invalid Buy/Sell";
                    return ilRetCode;
                }
                if (strBuySell != "B" && strBuySell != "S")
                {
                    ilRetCode = 18009;
                    lblErrMsg.Text = "Invalid Buy/Sell";
                    return ilRetCode;
                }
                // The raw validity code is checked again here, because unknown codes were silently
                // ignored by the flag switch.
                if (strArrOrder[11].Trim() != "1" && strArrOrder[11].Trim() != "2" && strArrOrder[11].Trim() != "3" && strArrOrder[11].Trim() != "4" && strArrOrder[11].Trim() != "5")
                {
                    ilRetCode = 18006;
                    lblErrMsg.Text = "Invalid Instruction";
                    return ilRetCode;
                }
                // Open/close must be "O" or "C". The value is later stored with Convert.ToChar,
                // which needs exactly one character.
                if (strOpnClo != "O" && strOpnClo != "C")
                {
                    ilRetCode = 18010;
                    lblErrMsg.Text = "Invalid Open Close";
                    return ilRetCode;
                }
                if (strTerms != string.Empty)
                {
                    if (strTerms != "1" && strTerms != "2")
                    {
                        ilRetCode = 1573;
                        lblErrMsg.Text = "Invalid Terms";
                        return ilRetCode;
                    }
                }
                if (intMITType != 0 && intMITType != 1)
                {
                    ilRetCode = 18008;
                    lblErrMsg.Text = "Invalid MIT Type";
                    return ilRetCode;
                }
                // These combination checks give 18010 for a disclosed quantity with
                // immediate-or-cancel or all-or-none, and for a minimum fill with all-or-none.
                if (strIOCFlg == "1" && dblDiscQty > 0)
                {
                    ilRetCode = 18010;
                    lblErrMsg.Text = "Invalid combination";
                    return ilRetCode;
                }
                if (strAONFlg == "1" && dblDiscQty > 0)
                {
                    ilRetCode = 18010;
                    lblErrMsg.Text = "Invalid combination";
                    return ilRetCode;
                }
                if (strAONFlg == "1" && dblMinFillQty > 0)
                {
                    ilRetCode = 18010;
                    lblErrMsg.Text = "Invalid combination";
                    return ilRetCode;
                }
                // Regular and ST books may not carry a positive trigger price, which is reserved
                // for stop-loss orders.
                if (strBookType == "RL" || strBookType == "ST")
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(strTrgPric) > 0)
                    {
                        ilRetCode = 18010;
                        lblErrMsg.Text = "Invalid combination";
                        return ilRetCode;
                    }
                }
                if (strBookType == "ST" || strTerms == "1" || strTerms == "2")
                {
                    if (strIOCFlg == "1")
                    {
                        ilRetCode = 18002;
                        lblErrMsg.Text = "Immediate OR Cancel entry not allowed";
                        return ilRetCode;
                    }
                }
                //      Checks for Account and Type
                if (strProCli != "PRO" && strProCli != "WHS")
                {
                    // The client code must exist in CLIENT_MASTER or, failing that, in
                    // REMOTE_CLIENT_MASTER. Otherwise the account is refused with 18002.
                    strSqlQry = "SELECT CM_ENTITY_ID FROM CLIENT_MASTER WHERE CM_ENTITY_ID = '" + strClientCode.Replace("'", "''") + "'";
                    dtMaster = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strSqlQry);
                    if (dtMaster == null || dtMaster.Rows.Count <= 0)
                    {
                        strSqlQry = "SELECT CM_ENTITY_ID FROM REMOTE_CLIENT_MASTER WHERE CM_ENTITY_ID = '" + strClientCode.Replace("'", "''") + "'";
                        dtMaster = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strSqlQry);
                        if (dtMaster == null || dtMaster.Rows.Count <= 0)
                        {
                            ilRetCode = 18002;
                            lblErrMsg.Text = "Invalid Account Number";
                            return ilRetCode;
                        }
                    }
                }
                // Every order from this path is stored with the same internal transaction code.
                czTrans = (clsConstantsEnums.EnumInternalTranscode.ORDCONF_PRO_FIN_OR_TM_MODI);
                // Non-PRO orders take their account code from GetAccCode for the client. PRO
                // orders use the settlor of exchange user entry 0.
                if (strProCli != "PRO" && strProCli != "OWN")
                {
                    strAccCode = clsBALCommon.gobjclsValidation.GetAccCode(strClientCode);
                }
                else if (strProCli == "PRO")
                {
                    strAccCode = clsVariables.ExchUserDetail[0].Settlor.ToString();
                }
                else if (strProCli == "OWN")
                {
                    strAccCode = clsVariables.ExchUserDetail[4].Settlor.ToString();
                }
                // FI orders settle through the participant code. PRO orders use user entry 0, and
                // CLI orders use the participant code or, when it is blank, the entry-0 settlor.
                if (strProCli == "FI")
                {
                    strSettlor = strParticipantCode;
                }
                else if (strProCli == "PRO")
                {
                    strSettlor = clsVariables.ExchUserDetail[0].Settlor.ToString();
                }
                else if (strProCli == "CLI")
                {
                    if (strParticipantCode == string.Empty)
                    {
                        if (strExch == "NSE")
                        {
                            strSettlor = clsVariables.ExchUserDetail[0].Settlor.ToString();
                        }
                        else if (strExch == "BSE")
                        {
                            strSettlor = clsVariables.ExchUserDetail[4].Settlor.ToString();
                        }
                    }
                    else
                    {
                        strSettlor = strParticipantCode;
                    }
                }
                else if (strProCli == "OWN")
                {
                    strSettlor = clsVariables.ExchUserDetail[4].Settlor.ToString();
                }

                else if (strProCli == "WHS")
                {
                    strSettlor = clsVariables.ExchUserDetail[4].Settlor.ToString();
                }
                // The entity id comes from the login state, not from the record.
                strEntityId = clsBALCommon.gobjclsLogin.EntityId;
                if (strRemarks == string.Empty)
                {
                    strRemarks = ";";
                }
                // An empty settlor is stored as "0".
                if (strSettlor == string.Empty)
                {
                    strSettlor = "0";
                }
                // On failure, both the code and the message come from the validator. On success,
                // ilRetCode keeps whatever the validator wrote, and that becomes the method's
                // return value unless a later step fails.
                if (!ValidateSettlementType(strSettType, strClientCode, strOrderPlaced,
                      strProduct, strInstruName, strExch, out ilRetCode, out string reason))
                {
                    lblErrMsg.Text = reason;
                    return ilRetCode;
                }

                // The product must be offered for this instrument, side, exchange and settlement
                // type. Otherwise 16451 is returned.
                if (!ValidateProduct(strProduct, strInstruName, strOrderPlaced, strExch, strSettType))
                {
                    ilRetCode = 16451;
                    lblErrMsg.Text = "This product is not available.";
                    return ilRetCode;
                }
                strSL = "0";
                strCBrokerCode = "0";
                strSqlQry = string.Empty;
                // The next serial number is one more than the largest in ORDERS_OFFLINE, so a
                // maximum of 41 gives 42. No row gives 1.
                strSqlQry = "select max(ORDO_SERIAL_NO) as lnserialno1 from ORDERS_OFFLINE";
                dtMaster = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strSqlQry);
                if (dtMaster == null || dtMaster.Rows.Count == 0)
                {
                    iSerialNo = 1;
                }
                else if (dtMaster.Rows[0]["lnserialno1"] == null)
                {
                    iSerialNo = 1;
                }
                else
                {
                    iSerialNo = clsBALCommon.gobjclsFunction.ConvertToInt(dtMaster.Rows[0]["lnserialno1"].ToString()) + 1;
                }
                dtMaster = null;
                // DQFlg reflects the disclosed quantity after an equal-to-quantity value has been
                // reset to 0.
                if (dblDiscQty > 0)
                {
                    strDiscQtyFill = "1";
                }
                else
                {
                    strDiscQtyFill = "0";
                }

                if (strBookType == "SL")
                {
                    strSL = "1";
                }
                else
                {
                    strSL = "0";
                }


                // mobjOrder is a form field shared across records. Every property is assigned here
                // before the insert, so no value from an earlier record is carried into this one.
                mobjOrder.OrderNo = 0;
                mobjOrder.SerialNo = (short)iSerialNo;
                mobjOrder.SecurityID = strSecurityId;
                mobjOrder.MktType = strMktType;
                mobjOrder.BookType = strBookType;
                mobjOrder.Exchange = strExch;
                mobjOrder.EntityID = strEntityId;
                mobjOrder.ExchOrderNo = 0;
                mobjOrder.ClientID = strClientCode;
                // strBuySell is already limited to "B" or "S", so it converts to a single
                // character.
                mobjOrder.BuySellIndicator = Convert.ToChar(strBuySell);
                mobjOrder.Transcode = (int)czTrans;
                mobjOrder.OrdStatus = 'O';
                mobjOrder.OrderEntryDate = DateTime.Now.ToString();
                mobjOrder.OrderTime = DateTime.Now.ToString("T");
                mobjOrder.QtyOriginalInDoubleUploadOrders = dblQty;
                // The remaining quantity and the today's-fill quantity both start at the full
                // order quantity.
                mobjOrder.QtyRemInDoubleUploadOrd = dblQty;
                mobjOrder.DiscQtyInDoubleUploadOrd = dblDiscQty;
                mobjOrder.DiscQtyRem = 0;
                mobjOrder.QtyFillTodayUploadOrd = dblQty;
                mobjOrder.OrdPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(strOrdPric);
                mobjOrder.TrgPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(strTrgPric);
                mobjOrder.DQFlg = strDiscQtyFill;
                mobjOrder.GTCFlg = strGTCFlg;
                mobjOrder.DayFlg = strDayFlg;
                mobjOrder.IOCFlg = strIOCFlg;
                mobjOrder.MFFlg = strMFFlg;
                mobjOrder.MKTFlg = string.Empty;
                mobjOrder.StopLossFlg = strSL;
                mobjOrder.AonFlagUploadOrd = clsBALCommon.gobjclsFunction.ConvertToInt(strAONFlg);
                // Nonzero only for good-till-days orders, because intGTD was zeroed for every
                // other validity.
                mobjOrder.GoodTillDays = (short)intGTD;
                // Holds the good-till date text for good-till-date orders and is empty for every
                // other validity.
                mobjOrder.GoodTillDt = strGoodTillTime;
                mobjOrder.AccCode = strAccCode;
                mobjOrder.UserId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                mobjOrder.MinFillQtyInDoubleUploadOrd = dblMinFillQty;
                // The fixed values from here to LegNo are written the same way for every order
                // uploaded through this method.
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
                mobjOrder.SourceFlg = clsBALCommon.gobjclsLogin.UserType;
                mobjOrder.ProdID = Convert.ToChar(strProd);
                mobjOrder.Origin = "N";
                mobjOrder.SettType = Convert.ToInt16(strSettType);
                mobjOrder.OrdType = "1L";
                mobjOrder.OC = Convert.ToChar(strOpnClo);
                // Convert.ToChar needs a one-character string. A longer ULF field throws here and
                // ends in the catch below with code 1.
                mobjOrder.UV = Convert.ToChar(strULF);
                mobjOrder.LegNoUploadOrd = '1';
                mobjOrder.SpreadPriceDiffUploadOrd = 0;
                mobjOrder.GiveUpFlg = "P";
                mobjOrder.SecurityID2 = string.Empty;
                mobjOrder.MITFlg = Convert.ToString(intMITType);
                // The insert takes all its data from the mobjOrder properties set above.
                mobjOrder.InsertIntoDrvUploadOrders();
            }
            catch (Exception excep)
            {
                // Every exception in the checks, queries or insert is logged as critical under
                // UPLOADORDERS, with this method's name.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOGGING,
                            "UPLOADORDERS", "NSEDRVInsert", excep, string.Empty,
                            clsConstantsEnums.EnumCriticality.CRITICAL,
                            clsConstantsEnums.EnumRespOutputColor.BG_COLOR_WHITE, string.Empty,
                            clsConstantsEnums.EnumRequestType.TRANSACTION);
                // A generic message replaces any message set earlier, and the code becomes 1.
                lblErrMsg.Text = "File exception occured";
                ilRetCode = 1;
            }
            // Reached only after a successful insert or a caught exception. Every check failure
            // returns earlier.
            return ilRetCode;
        }
    }
};
