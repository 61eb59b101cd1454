/*
 * Validates one uploaded MCX commodity derivative order, given as an array of text fields, and on
 * success fills the form's shared mobjOrder and calls InsertIntoCmdUploadOrders. Fields are read
 * by fixed position and mapped to book type, side, instruction and terms flags. The contract is
 * then checked against Security_Exch_map, the book type against CMD_MCX_BOOK_MASTER, and the
 * participant and client against their master tables, followed by ValidateSettlementType and
 * ValidateProduct. A failed check writes a message to lblErrMsg and returns its numeric code at
 * once. Any exception is logged and returns 1.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using Microsoft.VisualBasic;

namespace EvtaNo.BNCSUI
{

    public partial class frmUploadOrders : Form
    {
        /// <summary>
        /// Field positions used: 1 open/close, 2 user control type, 3 book type, 4 MIT flag, 5
        /// buy/sell, 6 instrument, 7 symbol, 8 expiry, 9 strike, 10 option type, 11 instruction, 12
        /// good-till days or GTD date, 13 terms, 14 minimum fill, 15 price, 16 trigger, 17
        /// quantity, 18 disclosed quantity, 19 participant, 20 client type, 21 client id, 22
        /// remarks, 23 product, 24 settlement type. Index 0 is not read. On success the value
        /// returned is the code that ValidateSettlementType leaves in its out parameter.
        /// </summary>
        private int MCXCMDInsert(string[] strArrOrder)
        {
            string lstrExchCode = string.Empty;
            string instrumentname = string.Empty;
            string strBuySell = string.Empty;
            Double orderqty = 0;
            Double discqty = 0;
            string orderPrice = string.Empty;
            string strTrgprice = string.Empty;
            string lstrClientID = string.Empty;
            string lstrClienttype = string.Empty;
            string szAccCode = string.Empty;
            string SQL = string.Empty;
            DataTable DS;
            string lstrSymbol = string.Empty;
            string lstrSecCode = string.Empty;
            string lstrBoardLot = string.Empty;
            string lstrGTDDate = string.Empty;
            string lstrPartipantID = string.Empty;
            string lstrSettor = string.Empty;
            clsConstantsEnums.EnumInternalTranscode lenmTranscode;
            string lstrEntityID = string.Empty;
            int Bookingid = 0;
            Double fltVol = 0;
            string lstrQuoteFlag = string.Empty;
            string strGTCFlag = string.Empty, strIOCFlag = string.Empty, strMFLAG = string.Empty,
                lstrStopLossFlag = string.Empty, strAONFlag = string.Empty, strGTDFlag = string.Empty, strDayFlag = string.Empty, strGTDaysFlag = string.Empty;
            int li32GoodTillDays = 0;
            Double ldblMinFillQty = 0;
            string lstrCBrokerCode = string.Empty;
            int i32OrderNo = 0;
            string strMktType = string.Empty;
            string lstrTerms = string.Empty;
            string lstrRemarks = string.Empty;
            string Markettype = string.Empty;
            DateTime dt = default(DateTime);
            int BookType = 0;
            string lstrOpenClose = string.Empty;
            string lstrUserCtrlType = string.Empty;
            int ls32MITForTrigger = 0;
            string strExpiryDate = string.Empty;
            string lstrStrikePrice = string.Empty;
            string lstrOption = string.Empty;
            string lstrInstruction = string.Empty;
            string lstrProduct = string.Empty;
            string lstrProductOri = string.Empty;
            // Default side text passed to ValidateSettlementType and ValidateProduct. An unknown
            // side code leaves strBuySell empty, and that case is rejected with 18005 before
            // either call.
            string strBuySellIndicator = "BUY";
            // Placeholder only; field 24 always overwrites it before it is checked.
            string lstrSettlementType = "1";


            try
            {
                // Cleared first so that a message left over from the previous record does not stay
                // on screen when this record passes.
                lblErrMsg.Text = string.Empty;
                lstrExchCode = "MCX";
                // Overwritten from field 23, so this default never reaches the order.
                lstrProduct = "M";

                // A record with fewer than 24 fields is rejected with 548 before any field is
                // read.
                if (strArrOrder.Length < 24)
                {
                    i32OrderNo = 548;
                    lblErrMsg.Text = "Invalid data record ";
                    return i32OrderNo;
                }

                // The user control type must be present, because it is later turned into the
                // order's UV character with Convert.ToChar. That call accepts only a one-character
                // string; any other length throws and ends in the catch block with code 1.
                if (strArrOrder[2] == string.Empty)
                {
                    i32OrderNo = 548;
                    lblErrMsg.Text = "Invalid data record ";
                    return i32OrderNo;
                }

                lstrOpenClose = strArrOrder[1].Trim();
                lstrUserCtrlType = strArrOrder[2].Trim();

                // Codes 1 to 4 map to the RL, ST, SL and AL book types. Any other code leaves
                // strMktType empty, which is rejected with 18004, but only after the contract
                // lookup.
                switch (strArrOrder[3].Trim())
                {
                    case "1":
                        strMktType = "RL";  // REG market
                        break; 
                    case "2":
                        strMktType = "ST";
                        break;
                    case "3":
                        strMktType = "SL"; // Stop loss
                        break;
                    case "4":
                        strMktType = "AL"; //Auction 
                        break;
                }

                // Only 0 or 1 are accepted later, with 18008 for anything else. The integer is
                // stored on the order as text.
                ls32MITForTrigger = clsBALCommon.gobjclsFunction.ConvertToInt(strArrOrder[4].ToString());

                // Code 1 gives "B" and code 2 gives "S". Any other value leaves strBuySell empty,
                // and the record fails with 18005.
                switch (strArrOrder[5].Trim())
                {
                    case "1":
                        strBuySell = "B";  //buy
                        strBuySellIndicator = "BUY";  //buy
                        break;
                    case "2":
                        strBuySell = "S"; // sell
                        strBuySellIndicator = "SELL";
                        break;
                }

                instrumentname = strArrOrder[6].Trim();
                lstrSymbol = strArrOrder[7].Trim();
                strExpiryDate = strArrOrder[8].Trim();
                lstrStrikePrice = strArrOrder[9].Trim();
                lstrOption = strArrOrder[10].Trim();

                // All time-condition flags start at "0", so at most one becomes "1" from the
                // instruction code. An instruction outside 1 to 5 leaves every flag at "0" and is
                // rejected later with 18006.
                strDayFlag = "0";
                strGTCFlag = "0";
                strGTDFlag = "0";
                strGTDaysFlag = "0";
                strIOCFlag = "0";
                lstrInstruction = strArrOrder[11].Trim();

                switch (lstrInstruction)
                {
                    case "1":
                        strDayFlag = "1"; //DAY
                        break;

                    case "2":
                        strGTCFlag = "1"; //GTC
                        break;

                    case "3":
                        strGTDaysFlag = "1";  //GT days
                        break;

                    case "4":
                        strGTDFlag = "1";  //GTD
                        break;

                    case "5":
                        strIOCFlag = "1"; //IOC
                        break;
                }

                // Read before the branch below, so the GT days checks can see the count. For
                // example, "5" gives 5, while the same field holding a GTD date is cleared to 0 in
                // the else branch.
                li32GoodTillDays = clsBALCommon.gobjclsFunction.ConvertToInt(strArrOrder[12].ToString());

                // For any instruction other than GT days, field 12 becomes the GTD date text and
                // the day count is cleared. lstrGTDDate is reset to empty before the GTD checks
                // unless the instruction is GTD.
                if (strGTDaysFlag == "1")
                {
                    lstrGTDDate = string.Empty;
                }
                else
                {
                    lstrGTDDate = strArrOrder[12].Trim();
                    li32GoodTillDays = 0;
                }

                // "1" sets the minimum-fill flag and "2" sets all-or-none. An empty value sets
                // neither. Any other value also sets neither and is rejected later with 1573.
                lstrTerms = strArrOrder[13].Trim();

                strMFLAG = "0";
                strAONFlag = "0";
                switch (lstrTerms)
                {
                    case "1":      //MF
                        strMFLAG = "1";
                        break;
                    case "2":     //AON
                        strAONFlag = "1";
                        break;
                }
                // The numeric value drives the minimum-fill comparisons. The raw text of field 14
                // is tested again later, because some book types reject any non-empty value even
                // if it is zero.
                ldblMinFillQty = clsBALCommon.gobjclsFunction.ConvertToInt(strArrOrder[14].ToString()); //MINFILL QTY
                // Both prices stay as text. An SL order whose price is the literal "MKT" skips the
                // limit-against-trigger comparison.
                orderPrice = strArrOrder[15].ToString();
                strTrgprice = strArrOrder[16].ToString();
                orderqty = clsBALCommon.gobjclsFunction.ConvertToDouble(strArrOrder[17]);     //QTY 
                discqty = clsBALCommon.gobjclsFunction.ConvertToDouble(strArrOrder[18]);      //DQ

                lstrPartipantID = strArrOrder[19].ToString();
                // Codes 1, 2 and 3 give PRO, CLI and FI. Any other code leaves the type empty, and
                // the record fails with 1654.
                switch (strArrOrder[20].Trim())
                {
                    case "1":
                        lstrClienttype = "PRO";
                        break;
                    case "2":
                        lstrClienttype = "CLI";
                        break;
                    case "3":
                        lstrClienttype = "FI";
                        break;
                }

                lstrClientID = strArrOrder[21].Trim();

                if (strArrOrder.Length <= 22)
                    lstrRemarks = string.Empty;
                else
                {
                    lstrRemarks = strArrOrder[22].Trim();
                    // Up to 24 characters are accepted; for example, 25 characters returns 5111.
                    if (lstrRemarks.Length > 24)
                    {
                        i32OrderNo = 5111;
                        lblErrMsg.Text = "Remarks cannot be greater than 24 characters.";
                        return i32OrderNo;
                    }
                }

                lstrProduct = strArrOrder[23].Trim();
                // The one-letter code is kept for ProdID, and the full name is what
                // ValidateSettlementType and ValidateProduct receive. Because only single letters
                // pass, the later Convert.ToChar on the code cannot fail.
                switch (lstrProduct)
                {
                    case "M":
                        lstrProductOri = "MARGIN";
                        break;
                    case "I":
                        lstrProductOri = "INTRADAY";
                        break;
                    case "E":
                        lstrProductOri = "E-MARGIN";
                        break;
                    case "C":
                        lstrProductOri = "CASH";
                        break;
                    case "S":
                        lstrProductOri = "PLEDGE-SELL";
                        break;
                    case "T":
                        lstrProductOri = "ENCASH";
                        break;
                    case "":
                        i32OrderNo = 501;
                        lblErrMsg.Text = "Product cannot be blank.";
                        break;
                    default:
                        i32OrderNo = 500;
                        lblErrMsg.Text = "Invalid Product.";
                        break;
                }

                // i32OrderNo is still 0 when the switch is reached, so only the switch's own codes
                // can stop the record here.
                if ((i32OrderNo == 500) || (i32OrderNo == 501))
                    return i32OrderNo;

                lstrSettlementType = strArrOrder[24].Trim();

                // For these derivative orders only "0" and "2" continue. "1", "3" and "4" return
                // 897, 896 and 898, and any other text returns 899.
                switch (lstrSettlementType)
                {
                    case "1":
                        i32OrderNo = 897;
                        lblErrMsg.Text = "Settlement Type not allowed for derivatives.";
                        break;
                    case "3":
                        i32OrderNo = 896;
                        lblErrMsg.Text = "Settlement Type not allowed for derivatives.";
                        break;
                    case "4":
                        i32OrderNo = 898;
                        lblErrMsg.Text = "Settlement Type not allowed for derivatives.";
                        break;
                    case "0":
                        break;
                    case "2":
                        break;
                    default:
                        i32OrderNo = 899;
                        lblErrMsg.Text = "Invalid Settlement Type.";
                        break;
                }

                // Any of these codes stops the record at this point.
                if ((i32OrderNo == 896) || (i32OrderNo == 897) || (i32OrderNo == 898) || (i32OrderNo == 899))
                    return i32OrderNo;

                //Contract Validation
                string lstrExpiryDate = Strings.Mid(strExpiryDate, 1, 2) + " " + Strings.Mid(strExpiryDate, 4, 3) + " " + Strings.Mid(strExpiryDate, 8, 4);

                // The expiry field is cut at fixed 1-based positions: day from characters 1–2,
                // month name from 4–6 and year from 8–11, joined with spaces. The characters at
                // positions 3 and 7 are dropped whatever they are. The result is parsed with the
                // current culture, and failure returns 513.
                if (DateTime.TryParse(lstrExpiryDate, out dt) == false)
                {
                    i32OrderNo = 513;
                    lblErrMsg.Text = "Invalid Contract Descriptor";
                    return i32OrderNo;

                }

                // The expiry is rewritten as two-digit day and month with the year, separated by
                // "/". This form is compared as text with EXPIRY_DATE in the contract query and
                // parsed again for the maturity and GTD checks. For example, day 5 of month 3
                // becomes "05/03/" followed by the year.
                strExpiryDate = (Convert.ToDateTime(lstrExpiryDate).Day).ToString("00") + "/" + (Convert.ToDateTime(lstrExpiryDate).Month).ToString("00") + "/" + Convert.ToDateTime(lstrExpiryDate).Year;
                // coll_OPTIONS is indexed by the trimmed instrument name; true selects the option
                // rules and the option form of the contract query.
                if (clsBALCommon.gobjclsVariable.coll_OPTIONS[instrumentname.Trim()] == true)  //Option
                {
                    // An option needs a non-zero strike, which is then fixed to two decimals so
                    // the unquoted SQL comparison sees, for example, "1500" as "1500.00".
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(lstrStrikePrice) == 0)
                    {
                        i32OrderNo = 513;
                        lblErrMsg.Text = "Invalid Contract Descriptor";
                        return i32OrderNo;

                    }
                    lstrStrikePrice = clsBALCommon.gobjclsFunction.ConvertToDouble(lstrStrikePrice).ToString("f2");

                    // CE or PE is demanded only when CheckRequiredInstrument reports an index
                    // option and not an index future. Other option instruments pass this check
                    // with any option type.
                    if ((clsBALCommon.gobjclsFunction.CheckRequiredInstrument(instrumentname.Trim(), clsConstantsEnums.Instruments.IN_INDEX_FUTURE) == false) &&
                        (clsBALCommon.gobjclsFunction.CheckRequiredInstrument(instrumentname.Trim(), clsConstantsEnums.Instruments.IN_INDEX_OPTION)) &&
                        (lstrOption != "CE") && (lstrOption != "PE"))
                    {
                        i32OrderNo = 513;
                        lblErrMsg.Text = "Invalid Contract Descriptor";
                        return i32OrderNo;

                    }
                }
                else
                {
                    // Non-option contracts must carry strike "-1" and option type "XX" (any case).
                    // Both are then blanked, and neither appears in the non-option query.
                    if (lstrStrikePrice != "-1")
                    {
                        i32OrderNo = 513;
                        lblErrMsg.Text = "Invalid Contract Descriptor";
                        return i32OrderNo;

                    }
                    else
                        lstrStrikePrice = string.Empty;

                    if (lstrOption.ToUpper() != "XX")
                    {
                        i32OrderNo = 513;
                        lblErrMsg.Text = "Invalid Contract Descriptor";
                        return i32OrderNo;
                    }
                    else
                        lstrOption = string.Empty;
                }

                SQL = string.Empty;
                // Single quotes in the symbol, instrument and option type are doubled before being
                // joined into the SQL text. The strike price goes in unquoted, as the two-decimal
                // number built above.
                if (clsBALCommon.gobjclsVariable.coll_OPTIONS[instrumentname.Trim()])
                {
                    SQL = "select SEM_SMST_SECURITY_ID,SYMBOL,SERIES,EXPIRY_DATE,MKT_LOT,SEM_EXCH_SECURITY_ID,SEM_ISSUED_CAPITAL from Security_Exch_map" +
                        " where   SEM_EXM_EXCH_ID    = '" + lstrExchCode + "'" +
                        " and  SYMBOL             ='" + lstrSymbol.ToUpper().Replace("'", "''") + "'" +
                        " and  INSTRUMENT_NAME    ='" + instrumentname.ToUpper().Replace("'", "''") + "'" +
                        " and  EXPIRY_DATE        ='" + strExpiryDate + "'" +
                        " and  STRIKE_PRICE = " + lstrStrikePrice + "" +
                        " and  OPTION_TYPE        ='" + lstrOption.Replace("'", "''") + "'" +
                        " and  SEM_DERIVATIVE_FLG = 'X' ";
                }
                else
                {
                    SQL = "select SEM_SMST_SECURITY_ID,SYMBOL,SERIES,EXPIRY_DATE,MKT_LOT,SEM_EXCH_SECURITY_ID,SEM_ISSUED_CAPITAL from Security_Exch_map" +
                        " where   SEM_EXM_EXCH_ID    = '" + lstrExchCode + "'" +
                        " and  SYMBOL             ='" + lstrSymbol.ToUpper().Replace("'", "''") + "'" +
                        " and  INSTRUMENT_NAME    ='" + instrumentname.ToUpper().Replace("'", "''") + "'" +
                        " and  EXPIRY_DATE        ='" + strExpiryDate + "'" +
                        " and  SEM_DERIVATIVE_FLG = 'X' ";
                }
                // Only the first returned row is used. Its market lot becomes the divisor for the
                // quantity, disclosed-quantity and minimum-fill lot checks. No row returns 513.
                DS = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(SQL);
                if ((DS != null) && (DS.Rows.Count > 0))
                {
                    if (DS.Rows[0]["SEM_SMST_SECURITY_ID"] != null)
                    {
                        lstrSecCode = DS.Rows[0]["SEM_SMST_SECURITY_ID"].ToString();
                    }
                    else
                    {
                        lstrSecCode = string.Empty;
                    }
                    if(DS.Rows[0]["MKT_LOT"] != null)
                    {
                        lstrBoardLot = DS.Rows[0]["MKT_LOT"].ToString();
                    }
                    else
                    {
                        lstrBoardLot = "1";
                    }

                    DS = null;
                }
                else
                {
                    i32OrderNo = 513;
                    lblErrMsg.Text = "Invalid Contract Descriptor";
                    DS = null;
                    return i32OrderNo;
                }

                // Tested after the contract lookup, so a record with both a bad contract and a bad
                // book type reports 513, not 18004.
                if (strMktType == string.Empty)
                {
                    i32OrderNo = 18004;
                    lblErrMsg.Text = "Invalid Booktype";
                    DS = null;
                    return i32OrderNo;
                }
                SQL = string.Empty;
                // The MCX row for this book type must have status "1". Its BTM_EMM_MKT_TYPE
                // becomes the order's MktType. A missing row or any other status returns 514.
                SQL = "Select distinct BTM_EMM_EXM_EXCH_ID, BTM_EMM_MKT_TYPE, BTM_STATUS " +
                " from CMD_MCX_BOOK_MASTER " +
                " WHERE BTM_EMM_EXM_EXCH_ID = 'MCX' " +
                " AND BTM_BOOK_TYPE ='" + strMktType + "'";
                DS = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(SQL);
                if ((DS != null) && (DS.Rows.Count > 0))
                {
                    if (DS.Rows[0]["BTM_STATUS"].ToString() != "1")
                    {
                        i32OrderNo = 514;
                        lblErrMsg.Text = "Order entry in normal market not allowed";
                        DS = null;
                        return i32OrderNo;
                    }
                    else
                    {
                        Markettype = DS.Rows[0]["BTM_EMM_MKT_TYPE"].ToString();
                    }
                }
                else
                {
                    i32OrderNo = 514;
                    lblErrMsg.Text = "Order entry in normal market not allowed";
                    DS = null;
                    return i32OrderNo;
                }
                DS = null;

                //contract maturity
                if (DateAndTime.DateDiff(DateInterval.Day, DateTime.Now, Convert.ToDateTime(strExpiryDate), FirstDayOfWeek.Sunday, FirstWeekOfYear.System) < 0)
                {
                    // Reached when the DateDiff day count from now to expiry is negative, meaning
                    // expiry is before today. A contract expiring today gives 0 and continues.
                    i32OrderNo = 526;
                    lblErrMsg.Text = "Contract maturity date expired";
                    return i32OrderNo;
                }

                // Only emptiness is tested here, so non-numeric text such as "MKT" gets past this
                // check.
                if (orderPrice == string.Empty)
                {
                    i32OrderNo = 1593;
                    lblErrMsg.Text = "Order price mandatory ";
                    return i32OrderNo;
                }

                if (orderqty == 0)
                {
                    i32OrderNo = 1615;
                    lblErrMsg.Text = "Order quantity mandatory";
                    return i32OrderNo;
                }

                // fltVol is scratch space. The raw quantity text must parse as a double, in
                // addition to the converted value being non-zero.
                if (Double.TryParse(strArrOrder[17].Trim(), out fltVol) == false)
                {
                    i32OrderNo = 1616;
                    lblErrMsg.Text = "Invalid volume format for this Contract type";
                    return i32OrderNo;
                }
                // Any "." in the quantity's string form marks a fraction. For example, 2.5 prints
                // as "2.5" and returns 1616, while 10 passes.
                if (Strings.InStr(orderqty.ToString(), ".", CompareMethod.Text) > 0)
                {
                    i32OrderNo = 1616;
                    lblErrMsg.Text = "Invalid volume format for this Contract type";
                    return i32OrderNo;
                }
                if (orderqty < 0)
                {
                    i32OrderNo = 1616;
                    lblErrMsg.Text = "Invalid volume format for this Contract type";
                    return i32OrderNo;
                }

                // With a market lot of 10, quantity 25 leaves remainder 5 and returns 529, while
                // 30 passes.
                if ((orderqty % clsBALCommon.gobjclsFunction.ConvertToDouble(lstrBoardLot)) != 0)
                {
                    i32OrderNo = 529;
                    lblErrMsg.Text = "Quantity not multiple of regular lot";
                    return i32OrderNo;
                }

                if (discqty < 0)
                {
                    i32OrderNo = 18007;
                    lblErrMsg.Text = "Invalid Disclosed Quantity";
                    return i32OrderNo;
                }

                // All-or-none orders may not disclose any quantity.
                if ((strAONFlag == "1") && (discqty > 0))
                {
                    i32OrderNo = 18007;
                    lblErrMsg.Text = "Invalid Disclosed Quantity";
                    return i32OrderNo;
                }

                // The disclosed-quantity lot and size checks run only when field 18 has text. With
                // lot 10 and quantity 30, a disclosed quantity of 15 returns 531, and 40 returns
                // 5074.
                if ((strArrOrder[18].Trim() != string.Empty) &&
                    ((discqty % clsBALCommon.gobjclsFunction.ConvertToDouble(lstrBoardLot)) != 0))
                {
                    i32OrderNo = 531;
                    lblErrMsg.Text = "DQ not multiple of regular lot";
                    return i32OrderNo;
                }

                if ((strArrOrder[18].Trim() != string.Empty) &&
                    (discqty > orderqty))
                {
                    i32OrderNo = 5074;
                    lblErrMsg.Text = "DQ greater than order qty";
                    return i32OrderNo;
                }

                // Immediate-or-cancel and all-or-none orders both forbid a positive disclosed
                // quantity.
                if ((strIOCFlag == "1") || (strAONFlag == "1"))
                {
                    if (discqty > 0)
                    {
                        i32OrderNo = 18001;
                        lblErrMsg.Text = "Disclosed Quantity entry not allowed";
                        return i32OrderNo;
                    }
                }

                // Immediate-or-cancel cannot be combined with the ST book type, minimum fill or
                // all-or-none; any such combination returns 18001 here.
                if ((strMktType == "ST") || (strMFLAG == "1") || (strAONFlag == "1"))
                {
                    if (strIOCFlag == "1")
                    {
                        i32OrderNo = 18001;
                        lblErrMsg.Text = "Immediate OR Cancel entry not allowed";
                        return i32OrderNo;
                    }
                }

                // For ST with minimum fill, field 14 must be present, parseable and non-zero, no
                // larger than the quantity, no larger than a positive disclosed quantity, and a
                // lot multiple. For example, with quantity 100, disclosed 50 and lot 10, a minimum
                // fill of 60 returns 536. For ST without minimum fill, any text in field 14
                // returns 18019.
                if (strMktType == "ST")
                {
                    if (strMFLAG == "1")
                    {
                        if (strArrOrder[14].Trim() == string.Empty)
                        {
                            i32OrderNo = 535;
                            lblErrMsg.Text = "MF condition not valid";
                            return i32OrderNo;
                        }

                        if (Double.TryParse(strArrOrder[14].Trim(), out fltVol) == false)
                        {
                            i32OrderNo = 533;
                            lblErrMsg.Text = "MF condition not valid";
                            return i32OrderNo;
                        }

                        if (ldblMinFillQty == 0)
                        {
                            i32OrderNo = 533;
                            lblErrMsg.Text = "MF condition not valid";
                            return i32OrderNo;
                        }

                        if (ldblMinFillQty > orderqty)
                        {
                            i32OrderNo = 1594;
                            lblErrMsg.Text = "MF qty greater than order qty";
                            return i32OrderNo;
                        }

                        if ((discqty > 0) && (ldblMinFillQty > discqty))
                        {
                            i32OrderNo = 536;
                            lblErrMsg.Text = "MF greater than DQ";
                            return i32OrderNo;
                        }

                        if ((ldblMinFillQty % clsBALCommon.gobjclsFunction.ConvertToDouble(lstrBoardLot)) != 0)
                        {
                            i32OrderNo = 16322;
                            lblErrMsg.Text = "MF qty not multiple of regular lot";
                            return i32OrderNo;
                        }

                    }
                    else if (strArrOrder[14].Trim() != string.Empty)
                    {
                        i32OrderNo = 18019;
                        lblErrMsg.Text = "Minimum Fill quantity not allowed";
                        return i32OrderNo;
                    }
                }
                else if (strMktType == "RL")
                {
                    // The RL book type rejects all-or-none with 534, minimum fill with 18003, and
                    // any minimum-fill text with 18019.
                    if (strAONFlag == "1")
                    {
                        i32OrderNo = 534;
                        lblErrMsg.Text = "AON condition not valid";
                        return i32OrderNo;
                    }
                    if ((strMFLAG == "1") || (strAONFlag == "1"))
                    {
                        i32OrderNo = 18003;
                        lblErrMsg.Text = "Minimum Fill OR All or None entry not allowed";
                        return i32OrderNo;
                    }
                    if (strArrOrder[14].Trim() != string.Empty)
                    {
                        i32OrderNo = 18019;
                        lblErrMsg.Text = "Minimum Fill quantity not allowed";
                        return i32OrderNo;
                    }
                }
                else if (strMktType == "SL")
                {
                    // For SL only all-or-none is rejected here; minimum fill is not checked for
                    // this book type.
                    if (strAONFlag == "1")
                    {
                        i32OrderNo = 534;
                        lblErrMsg.Text = "AON condition not valid";
                        return i32OrderNo;
                    }
                }

                if (strMktType == "SL")
                {
                    // The trigger text must parse. A buy limit must be at least the trigger and a
                    // sell limit at most the trigger. For example, buy 100 with trigger 105
                    // returns 538, and sell 100 with trigger 95 returns 539.
                    if ((strArrOrder[16].Trim() == string.Empty) || (Double.TryParse(strArrOrder[16].Trim(), out fltVol) == false))
                    {
                        i32OrderNo = 18008;
                        lblErrMsg.Text = "Invalid Trigger Price";
                        return i32OrderNo;
                    }

                    if (orderPrice != "MKT")
                    {
                        if (strBuySell == "B")
                        {
                            if (clsBALCommon.gobjclsFunction.ConvertToDouble(orderPrice) < clsBALCommon.gobjclsFunction.ConvertToDouble(strTrgprice))
                            {
                                i32OrderNo = 538;
                                lblErrMsg.Text = "Limit price less than Trg price";
                                return i32OrderNo;
                            }
                        }
                        else
                        {
                            if (clsBALCommon.gobjclsFunction.ConvertToDouble(strTrgprice) < clsBALCommon.gobjclsFunction.ConvertToDouble(orderPrice))
                            {
                                i32OrderNo = 539;
                                lblErrMsg.Text = "Limit price greater than Trg price";
                                return i32OrderNo;
                            }
                        }
                    }
                }

                if (strGTDFlag != "1")
                    lstrGTDDate = string.Empty;
                // A blank participant is allowed except for FI. A given participant must exist for
                // MCX and be neither status "S" nor delete flag "Y", or 543 is returned. An
                // unknown participant fails only for FI; for other client types it is cleared and
                // then defaulted.
                if (lstrPartipantID == string.Empty)
                {
                    if (lstrClienttype == "FI")
                    {
                        i32OrderNo = 542;
                        lblErrMsg.Text = "Invalid participant";
                        return i32OrderNo;
                    }
                }
                else
                {
                    SQL = "Select PM_PARTICIPANT_ID,PM_STATUS,PM_DELETE_FLG from CMD_PARTICIPANT_MASTER " +
                     "where PM_PARTICIPANT_ID = '" + lstrPartipantID.Replace("'", "''") + "'" +
                     " and PM_EXM_EXCH_ID = '" + lstrExchCode + "'";
                    DS = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(SQL);
                    if ((DS != null) && (DS.Rows.Count > 0))
                    {
                        if ((DS.Rows[0]["PM_STATUS"].ToString() == "S") || (DS.Rows[0]["PM_DELETE_FLG"].ToString() == "Y"))
                        {
                            i32OrderNo = 543;
                            lblErrMsg.Text = "Participant not active";
                            return i32OrderNo;
                        }
                    }
                    else
                    {
                        if (lstrClienttype == "FI")
                        {
                            i32OrderNo = 542;
                            lblErrMsg.Text = "Invalid participant";
                            return i32OrderNo;
                        }
                        else
                            lstrPartipantID = string.Empty;
                    }
                    DS = null;
                }

                // A blank participant falls back to the Settlor of an ExchUserDetail entry chosen
                // by exchange code. Since the code is fixed to MCX, entry 12 is used.
                if (lstrPartipantID == string.Empty)
                {
                    if (lstrExchCode == "MCX")
                    {
                        lstrPartipantID = clsVariables.ExchUserDetail[12].Settlor.ToString();
                    }
                    else if (lstrExchCode == "NCDEX")
                    {
                        lstrPartipantID = clsVariables.ExchUserDetail[13].Settlor.ToString();
                    }
                }

                // A trigger of "0" parses at the earlier check but is rejected here, because a
                // stop-loss order needs a non-zero trigger.
                if ((strMktType == "SL") && (clsBALCommon.gobjclsFunction.ConvertToDouble(strTrgprice) == 0))
                {
                    i32OrderNo = 1314;
                    lblErrMsg.Text = "Trg price mandatory";
                    return i32OrderNo;
                }

                // GT days needs field 12 present and a whole number (BookType is only scratch). A
                // value of 1 returns 1570, and the range check allows 1 to 7, so the usable counts
                // are 2 to 7.
                if (strGTDaysFlag == "1")
                {
                    if (strArrOrder[12].Trim() == string.Empty)
                    {
                        i32OrderNo = 1572;
                        lblErrMsg.Text = "GTD details not specified";
                        return i32OrderNo;
                    }
                    if (Int32.TryParse(strArrOrder[12].Trim(), out BookType) == false)
                    {
                        i32OrderNo = 1315;
                        lblErrMsg.Text = "Max. GTDays not valid";
                        return i32OrderNo;
                    }
                    if (li32GoodTillDays == 1)
                    {
                        i32OrderNo = 1570;
                        lblErrMsg.Text = "GTD duration cannot be a day";
                        return i32OrderNo;
                    }
                    if ((li32GoodTillDays < 1) || (li32GoodTillDays > 7))
                    {
                        i32OrderNo = 1315;
                        lblErrMsg.Text = "Max. GTDays not valid";
                        return i32OrderNo;
                    }
                }

                if (strGTDFlag == "1")
                {
                    // GTD checks run in order: present and parseable (1572), exact format (1757),
                    // not before today (1450), and not after the contract expiry (1687).
                    if ((lstrGTDDate == string.Empty) || (DateTime.TryParse(lstrGTDDate, out dt) == false))
                    {
                        i32OrderNo = 1572;
                        lblErrMsg.Text = "GTD details not specified";
                        return i32OrderNo;
                    }
                    if (Convert.ToDateTime(lstrGTDDate).Month < 1)
                    {
                        if (Convert.ToDateTime(lstrGTDDate).Month > 12)
                        {
                            i32OrderNo = 1669;
                            lblErrMsg.Text = "GTDate month is inadmissible";
                            return i32OrderNo;
                        }
                    }

                    // The date must be given as day, month name and year.
                    if (DateTime.TryParseExact(lstrGTDDate, @"dd MMM yyyy", CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AllowWhiteSpaces, out dt) == false)
                    {
                        i32OrderNo = 1757;
                        lblErrMsg.Text = "GTDate in invalid format";
                        return i32OrderNo;
                    }

                    if (DateAndTime.DateDiff(DateInterval.Day, DateTime.Now, Convert.ToDateTime(lstrGTDDate), FirstDayOfWeek.Sunday, FirstWeekOfYear.System) < 0)
                    {
                        i32OrderNo = 1450;
                        lblErrMsg.Text = "GTDate less than System date";
                        return i32OrderNo;
                    }

                    // DateDiff from the GTD date to the expiry is negative only when GTD is later
                    // than expiry; a GTD equal to the expiry date passes.
                    if (DateAndTime.DateDiff(DateInterval.Day, Convert.ToDateTime(lstrGTDDate), Convert.ToDateTime(strExpiryDate), FirstDayOfWeek.Sunday, FirstWeekOfYear.System) < 0)
                    {
                        i32OrderNo = 1687;
                        lblErrMsg.Text = "GTD exceeds expiry date";
                        return i32OrderNo;
                    }
                }

                // Only the three types produced from field 20 are accepted; an unmapped code left
                // the type empty and fails here with 1654.
                if ((lstrClienttype != "CLI") && (lstrClienttype != "PRO") &&
                    (lstrClienttype != "FI"))
                {
                    i32OrderNo = 1654;
                    lblErrMsg.Text = "Invalid Pro / Cli";
                    return i32OrderNo;
                }

                if (strBuySell == string.Empty)
                {
                    i32OrderNo = 18005;
                    lblErrMsg.Text = "Invalid Buy/Sell";
                    return i32OrderNo;
                }

                if ((strBuySell != "B") && (strBuySell != "S"))
                {
                    i32OrderNo = 18009;
                    lblErrMsg.Text = "Invalid Buy/Sell";
                    return i32OrderNo;
                }

                // The instruction must be one of the five codes that set a time-condition flag.
                if ((lstrInstruction != "1") && (lstrInstruction != "2") && (lstrInstruction != "3") &&
                    (lstrInstruction != "4") && (lstrInstruction != "5"))
                {
                    i32OrderNo = 18006;
                    lblErrMsg.Text = "Invalid Instruction";
                    return i32OrderNo;
                }

                // Open/close must be exactly "O" or "C", case-sensitive. That guarantees the
                // single character that Convert.ToChar needs when the order is filled.
                if ((lstrOpenClose != "O") && (lstrOpenClose != "C"))
                {
                    i32OrderNo = 18010;
                    lblErrMsg.Text = "Invalid Open Close";
                    return i32OrderNo;
                }

                // Blank terms mean neither minimum fill nor all-or-none; only "1" and "2" are
                // accepted otherwise.
                if (lstrTerms != string.Empty)
                {
                    if ((lstrTerms != "1") && (lstrTerms != "2"))
                    {
                        i32OrderNo = 1573;
                        lblErrMsg.Text = "Invalid Terms";
                        return i32OrderNo;
                    }
                }

                if ((ls32MITForTrigger != 0) && (ls32MITForTrigger != 1))
                {
                    i32OrderNo = 18008;
                    lblErrMsg.Text = "Invalid MIT Type";
                    return i32OrderNo;
                }

                if ((strIOCFlag == "1") && (discqty > 0))
                {
                    i32OrderNo = 18010;
                    lblErrMsg.Text = "Invalid combination";
                    return i32OrderNo;
                }

                if ((strAONFlag == "1") && (discqty > 0))
                {
                    i32OrderNo = 18010;
                    lblErrMsg.Text = "Invalid combination";
                    return i32OrderNo;
                }

                // All-or-none cannot be combined with a positive minimum-fill quantity.
                if ((strAONFlag == "1") && (ldblMinFillQty > 0))
                {
                    i32OrderNo = 18010;
                    lblErrMsg.Text = "Invalid combination";
                    return i32OrderNo;
                }

                // RL and ST orders must not carry a positive trigger price; this check is not made
                // for the SL and AL book types.
                if ((strMktType == "RL") || (strMktType == "ST"))
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(strTrgprice) > 0)
                    {
                        i32OrderNo = 18010;
                        lblErrMsg.Text = "Invalid combination";
                        return i32OrderNo;
                    }
                }

                if ((strMktType == "ST") || (strMFLAG == "1") || (strAONFlag == "1"))
                {
                    if (strIOCFlag == "1")
                    {
                        i32OrderNo = 18002;
                        lblErrMsg.Text = "Immediate OR Cancel entry not allowed";
                        return i32OrderNo;
                    }
                }

                // Every non-PRO client id must exist in CLIENT_MASTER, with quotes doubled;
                // otherwise 18002 is returned.
                if ((lstrClienttype != "PRO") && (lstrClienttype != "WHS"))
                {
                    SQL = "SELECT CM_ENTITY_ID FROM CLIENT_MASTER " +
                      "WHERE CM_ENTITY_ID = '" + lstrClientID.Replace("'", "''") + "'";
                    DS = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(SQL);
                    if ((DS == null) || (DS.Rows.Count <= 0))
                    {
                        i32OrderNo = 18002;
                        lblErrMsg.Text = "Invalid Account Number";
                        return i32OrderNo;
                    }
                }

                lenmTranscode = clsConstantsEnums.EnumInternalTranscode.REGULAR_ORDER_TRANSCODE;

                // For non-PRO clients the account code comes from GetAccCode on the client id. PRO
                // orders use the Settlor of ExchUserDetail entry 0.
                if ((lstrClienttype != "PRO") && (lstrClienttype != "OWN"))
                {
                    szAccCode = clsBALCommon.gobjclsValidation.GetAccCode(lstrClientID);
                }
                else if (lstrClienttype == "PRO")
                {
                    szAccCode = clsVariables.ExchUserDetail[0].Settlor.ToString();
                }
                else if (lstrClienttype == "OWN")
                {
                    szAccCode = clsVariables.ExchUserDetail[4].Settlor.ToString();
                }

                // FI settles through its participant. PRO uses ExchUserDetail entry 12. CLI uses
                // the participant, which by now already holds the MCX default when it was blank.
                if (lstrClienttype == "FI")
                {
                    lstrSettor = lstrPartipantID;
                }
                else if (lstrClienttype == "PRO")
                {
                    lstrSettor = clsVariables.ExchUserDetail[12].Settlor.ToString();
                }
                else if (lstrClienttype == "CLI")
                {
                    if (lstrPartipantID == string.Empty)
                    {
                        if (lstrExchCode == "MCX")
                        {
                            lstrSettor = clsVariables.ExchUserDetail[12].Settlor.ToString();
                        }
                        else if (lstrExchCode == "NCDEX")
                        {
                            lstrSettor = clsVariables.ExchUserDetail[13].Settlor.ToString();
                        }
                    }
                    else
                    {
                        lstrSettor = lstrPartipantID;
                    }
                }
                else if (lstrClienttype == "OWN")
                {
                    lstrSettor = clsVariables.ExchUserDetail[4].Settlor.ToString();
                }
                else if (lstrClienttype == "WHS")
                {
                    lstrSettor = clsVariables.ExchUserDetail[4].Settlor.ToString();
                }

                lstrEntityID = clsBALCommon.gobjclsLogin.EntityId;

                // Blank remarks are stored as ";" and a blank settlor as "0", so neither field is
                // written empty.
                if (lstrRemarks == string.Empty)
                {
                    lstrRemarks = ";";
                }

                if (lstrSettor == string.Empty)
                {
                    lstrSettor = "0";
                }

                string lstrErrMsg;
                // Also returns the settlement-type error code through its out parameter, which
                // overwrites any code set earlier.
                if (!ValidateSettlementType(lstrSettlementType, lstrClientID, strBuySellIndicator, lstrProductOri, instrumentname, lstrExchCode, out i32OrderNo, out lstrErrMsg))
                {
                    lblErrMsg.Text = lstrErrMsg;
                    return i32OrderNo;
                }
                // Takes the full product name, not the letter; a false result returns 16451.
                if (!ValidateProduct(lstrProductOri, instrumentname, strBuySellIndicator, lstrExchCode, lstrSettlementType))
                {
                    i32OrderNo = 16451;
                    lblErrMsg.Text = "This product is not available for this cilent.";
                    return i32OrderNo;
                }

                lstrStopLossFlag = "0";
                lstrCBrokerCode = "0";
                SQL = string.Empty;
                // The next serial number is the highest ORDO_SERIAL_NO in CMD_ORDERS_OFFLINE plus
                // one, or 1 when nothing is returned. For example, a maximum of 41 gives 42. This
                // query uses CommonDatabaseQuery, while every other query in this method uses
                // CommonDatabaseQueryMasters.
                SQL = "select max(ORDO_SERIAL_NO) as lnserialno1 from CMD_ORDERS_OFFLINE";
                DS = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(SQL);

                if ((DS == null) || (DS.Rows.Count == 0))
                {
                    Bookingid = 1;
                }
                else if (DS.Rows[0]["lnserialno1"] == null)
                {
                    Bookingid = 1;
                }
                else
                {
                    Bookingid = clsBALCommon.gobjclsFunction.ConvertToInt(DS.Rows[0]["lnserialno1"].ToString()) + 1;
                }
                DS = null;

                // The quote flag marks a positive disclosed quantity, and the stop-loss flag marks
                // the SL book type; both are stored as "1" or "0".
                if (discqty > 0)
                    lstrQuoteFlag = "1";
                else
                    lstrQuoteFlag = "0";

                if (strMktType == "SL")
                    lstrStopLossFlag = "1";
                else
                    lstrStopLossFlag = "0";

                // Every property is reassigned on the form's shared mobjOrder before
                // InsertIntoCmdUploadOrders is called at the end, so values from an earlier record
                // are replaced.
                mobjOrder.OrderNo = 0;
                mobjOrder.SerialNo = (short)Bookingid;
                mobjOrder.SecurityID = lstrSecCode;
                mobjOrder.MktType = Markettype;
                mobjOrder.BookType = strMktType;
                mobjOrder.Exchange = lstrExchCode;
                mobjOrder.EntityID = lstrEntityID;
                mobjOrder.ExchOrderNo = 0;
                mobjOrder.ClientID = lstrClientID;
                // strBuySell is "B" or "S" by this point, so the conversion always has exactly one
                // character.
                mobjOrder.BuySellIndicator = Convert.ToChar(strBuySell);
                mobjOrder.Transcode = (int)lenmTranscode;
                mobjOrder.OrdStatus = 'O';
                mobjOrder.OrderEntryDate = DateTime.Now.ToString();
                mobjOrder.OrderTime = DateTime.Now.ToString("T");
                mobjOrder.QtyOriginalInDoubleUploadOrders = orderqty;
                mobjOrder.QtyRemInDoubleUploadOrd = orderqty;
                mobjOrder.DiscQtyInDoubleUploadOrd = discqty;
                mobjOrder.DiscQtyRem = 0;
                mobjOrder.QtyFillTodayUploadOrd = orderqty;
                mobjOrder.OrdPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(orderPrice);
                mobjOrder.TrgPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(strTrgprice);
                mobjOrder.DQFlg = lstrQuoteFlag;
                mobjOrder.GTCFlg = strGTCFlag;
                mobjOrder.DayFlg = strDayFlag;
                mobjOrder.IOCFlg = strIOCFlag;
                mobjOrder.MFFlg = strMFLAG;
                mobjOrder.MKTFlg = string.Empty;
                mobjOrder.StopLossFlg = lstrStopLossFlag;
                mobjOrder.AonFlagUploadOrd = clsBALCommon.gobjclsFunction.ConvertToInt(strAONFlag);
                mobjOrder.GoodTillDays = (short)li32GoodTillDays;
                mobjOrder.GoodTillDt = lstrGTDDate;
                mobjOrder.AccCode = szAccCode;
                // Convert.ToInt32 throws on non-numeric login text; the exception lands in the
                // catch block and the record returns 1.
                mobjOrder.UserId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                mobjOrder.MinFillQtyInDoubleUploadOrd = ldblMinFillQty;
                mobjOrder.SettlemnetDays = 7;
                mobjOrder.CompetitorPeriod = 0;
                mobjOrder.SolicitorPeriod = 0;
                mobjOrder.ProCli = lstrClienttype;
                mobjOrder.ParticipantType = "A";
                mobjOrder.ParticipantCode = "898";
                mobjOrder.CBrokerCode = lstrCBrokerCode;
                mobjOrder.CustID = "1442";
                mobjOrder.Settler = lstrSettor;
                mobjOrder.Remarks = lstrRemarks;
                mobjOrder.SourceFlg = clsBALCommon.gobjclsLogin.UserType;
                mobjOrder.ProdID = Convert.ToChar(lstrProduct);
                mobjOrder.Origin = "N";
                // Only settlement types 0 or 2 reach this point, so the conversion to Int16
                // cannot fail.
                mobjOrder.SettType = Convert.ToInt16(lstrSettlementType);
                mobjOrder.OrdType = "1L";
                mobjOrder.OC = Convert.ToChar(lstrOpenClose);
                // Field 2 was checked only for being non-empty. Text longer than one character
                // makes Convert.ToChar throw, and the record returns 1.
                mobjOrder.UV = Convert.ToChar(lstrUserCtrlType);
                mobjOrder.LegNoUploadOrd = '1';
                mobjOrder.SpreadPriceDiffUploadOrd = 0;
                mobjOrder.GiveUpFlg = "P";
                mobjOrder.SecurityID2 = string.Empty;
                // Stored as "0" or "1", the only values the MIT check lets through.
                mobjOrder.MITFlg = Convert.ToString(ls32MITForTrigger);
                mobjOrder.InsertIntoCmdUploadOrders();
            }
            catch (Exception ex)
            {
                // Every exception, including database errors and conversion failures, is logged
                // under UPLOADORDERS with high criticality. The record then returns 1 with a
                // generic message.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FUNCTIONLOGS, "UPLOADORDERS", "MCXCMDInsert", ex, string.Empty, clsConstantsEnums.EnumCriticality.HI, clsConstantsEnums.EnumRespOutputColor.BLACK);
                lblErrMsg.Text = "File exception occured";
                i32OrderNo = 1;
            }
            // Reached both after a successful insert and after the catch block.
            return i32OrderNo;
        }
    }
}
