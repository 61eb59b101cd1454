/*
 * Validates one split order record for a derivative contract against master tables and order-type
 * rules, and on success writes it to the upload orders store through the form's shared order
 * object. NSECurrInsert reads the record by fixed positions and maps the codes to internal flags.
 * It then runs its checks in a fixed order and stops at the first failure, returning a numeric
 * code and putting the matching text in lblErrMsg. Master lookups go through the common query
 * helpers using SQL built from strings, and SqlLiteral doubles the single quotes in text taken
 * from the record. Callers read both the returned code and the label text, which the method clears
 * at the start.
 */
using System;
using System.IO;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using System.Data;
using System.Data.SqlClient;
using RKLib.ExportData;
using System.IO.Compression;

namespace EvtaNo.BNCSUI
{
    public partial class frmUploadOrders : Form
    {
        /// <summary>
        /// Reads strArrOrder by position: 1 open/close, 2 validity, 3 book type, 4 MIT type, 5
        /// buy/sell, 6 contract, 7 symbol, 8 expiry, 9 strike, 10 option type, 11 instruction, 12
        /// GT days or GTD date, 13 terms, 14 MF qty, 15 price, 16 trigger, 17 qty, 18 disclosed
        /// qty, 19 participant, 20 pro/cli, 21 client entity, 22 remarks, 23 product, 24 settlement
        /// type; index 0 is not read. Returns the first failing check's code, otherwise the value
        /// left in lInt once the record is inserted.
        /// </summary>
        private int NSECurrInsert(string[] strArrOrder)
        {
            //-----Checking for mandatory fields
            string lStrExchID = string.Empty;
            string lStrBuySell = string.Empty;
            string lStrContract = string.Empty;
            double lDblQuantity = 0;
            double lDblDisQuantity = 0;
            string lStrVoucherFlag = string.Empty;
            string lStrPrice = string.Empty;
            string lStrTriPrice = string.Empty;
            string lStrStrikePrice = string.Empty;
            string lStrSymbol = string.Empty;
            string lStrExpiryDate = string.Empty;
            // Holds the parsed expiry, used only to rebuild lStrExpiryDate in a fixed
            // day/month/year form.
            DateTime ldtExpiry = default(DateTime);
            string lStrAccCode = string.Empty;
            string lStrEntityID = string.Empty;
            string lStrLoginEntityID = string.Empty;
            string lStrExchOrdNo = string.Empty;
            DataTable ldtbTemp;
            string lStrQuery = string.Empty;
            int lInt = 0;
            int lIntSerialNo = 0;
            string lStrSecurityId = string.Empty;
            string lStrBookType = string.Empty;
            string lStrMktType = string.Empty;
            string lStrValidityCode = string.Empty;
            string lStrSecOrdID = string.Empty;
            // Stays "BUY" when field 5 is neither "1" nor "2"; in that case lStrBuySell stays
            // empty and is rejected later with 18005.
            string lStrOrdType = "BUY";
            string lStrLumpSumProvider = string.Empty;
            double lDblIssueCap = 0;
            string lStrLumpSumProvId = string.Empty;
            string lStrLmSubBroker = string.Empty;
            
            string lStrCompanionBrokerCode = string.Empty;
            int lIntSecordserial = 0;
            double lDblAmount = 0;

            // Lot size taken from the security master's MKT_LOT, used as the divisor in the
            // quantity, disclosed quantity and MF lot-multiple checks.
            string lStrLooksForSize = string.Empty;
            string lStrOptType = string.Empty;
            string lStrOpenClose = string.Empty;
            string lStrInstruction = string.Empty;
            string lStrDayFlag = string.Empty, lStrGTCFlag = string.Empty, lStrGTDFlag = string.Empty;
            string lStrGTDaysFlag = string.Empty;
            // Day count for good-till-days orders; it is zeroed for every other instruction, so it
            // reaches the order object only in that case.
            int lIntGTCDays = 0;
            string lStrIOCFlag = string.Empty, lStrMFFlag = string.Empty;
            double lDblMFQty = 0;
            string lStrGTCDate = string.Empty;
            string lStrMKTFlag = string.Empty;
            string lStrStopLossFlag = string.Empty;
            string lStrDQFlag = string.Empty;
            string lStrAONFlag = string.Empty;
            string lStrProCli = string.Empty;
            string lStrRemarks = string.Empty;
            string lStrSettlor = string.Empty;
            string lStrCPID = string.Empty;
            // This default is replaced by field 24 before it is first read.
            string lStrSettType = "1";
            string lStrProdValue = string.Empty;
            string lStrProd = "M";


            try
            {
                // Clearing the label first means a record that passes leaves no message from an
                // earlier failed record.
                lblErrMsg.Text = string.Empty;
                // The exchange ID is set once here and never reassigned, so every master query
                // uses it and the settlor default below always takes its first branch.
                lStrExchID = "NSE";
                lStrProd = "M";

                // Fewer than 24 fields fails with 548 before any positional read can run past the
                // end of the array.
                if (strArrOrder.Length < 24)
                {
                    lInt = 548;
                    lblErrMsg.Text = "Invalid data record ";
                    return lInt;
                }

                // A blank validity code is refused here because the value is later passed to
                // Convert.ToChar, which needs exactly one character.
                if (strArrOrder[2] == string.Empty)
                {
                    lInt = 548;
                    lblErrMsg.Text = "Invalid data record ";
                    return lInt;
                }

                //Criteria
                lStrOpenClose = strArrOrder[1].Trim();
                lStrValidityCode = strArrOrder[2].Trim();
                // Maps the book type code to its two-letter form; any other value leaves it empty,
                // which is rejected with 18004 only after the security lookup.
                switch (strArrOrder[3].Trim())
                {
                    case "1":
                        lStrBookType = "RL";
                        break;
                    case "2":
                        lStrBookType = "ST";
                        break;
                    case "3":
                        lStrBookType = "SL";
                        break;
                    case "4":
                        lStrBookType = "AL";
                        break;
                }


                // MIT type; only 0 or 1 passes the later check, which fails with 18008 otherwise.
                lIntSecordserial = clsBALCommon.gobjclsFunction.ConvertToInt(strArrOrder[4].ToString()); ;
                switch (strArrOrder[5].Trim())
                {
                    case "1":
                        lStrBuySell = "B";
                        lStrOrdType = "BUY";
                        break;
                    case "2":
                        lStrBuySell = "S";
                        lStrOrdType = "SELL";
                        break;
                }

                lStrContract = strArrOrder[6].Trim();
                lStrSymbol = strArrOrder[7].Trim();
                lStrExpiryDate = strArrOrder[8].Trim();
                lStrStrikePrice = strArrOrder[9].Trim();
                lStrOptType = strArrOrder[10].Trim();

                // Every validity flag starts at "0" so that the instruction switch below sets at
                // most one of them.
                lStrDayFlag = "0";
                lStrGTCFlag = "0";
                lStrGTDFlag = "0";
                lStrGTDaysFlag = "0";
                lStrIOCFlag = "0";

                lStrInstruction = strArrOrder[11].Trim();
                // Instruction "1" to "5" selects day, GTC, good-till-days, good-till-date or IOC;
                // any other value leaves all flags "0" and is rejected later with 18006.
                switch (lStrInstruction)
                {
                    case "1":
                        lStrDayFlag="1";
                        break;
                    case"2":
                        lStrGTCFlag = "1";
                        break;
                    case "3":
                        lStrGTDaysFlag = "1";
                        break;
                    case "4":
                        lStrGTDFlag = "1";
                        break;
                    case "5":
                        lStrIOCFlag="1";
                        break;
                }


                // Field 12 is a day count for good-till-days orders and a date text for
                // good-till-date orders, so how it is read depends on the instruction.
                lIntGTCDays = clsBALCommon.gobjclsFunction.ConvertToInt(strArrOrder[12].ToString());
              
                //GTD orders are not allowed in the stop-loss book type.
                if (lStrBookType=="SL" && lStrGTDFlag=="1")
                    {
                        lInt=1314;
                        lblErrMsg.Text="Gtdt orders not allowed in SL";
                        return lInt;
                    }

                
                // For good-till-days the count is kept and the date text cleared; otherwise the
                // count is zeroed. For example, instruction "3" with field 12 "5" keeps 5 days,
                // while instruction "1" with "5" gives 0 days. The date text set here is
                // overwritten from the raw field further down.
                if (lStrGTDaysFlag== "1")
                    {
                        lStrGTCDate=string.Empty;
                    }
                else
                    {
                        lStrGTCDate=lIntGTCDays.ToString();
                        lIntGTCDays=0;
                    }
                 

                // Terms "1" sets minimum fill and "2" sets all-or-none; blank sets neither, and
                // any other non-blank value fails later with 1573.
                lStrCPID = strArrOrder[13].Trim();
                lStrMFFlag = "0";
                lStrAONFlag = "0";
                switch (lStrCPID)
                {
                    case "1":
                        lStrMFFlag="1";
                        break;
                    case "2":
                        lStrAONFlag="1";
                        break;
                }
                // The MF quantity is parsed as an integer and then held as a double, so it can be
                // compared with the double quantities below.
                lDblMFQty= clsBALCommon.gobjclsFunction.ConvertToInt(strArrOrder[14].ToString());

                // Price and trigger stay as text so that the "MKT" token can be detected later;
                // they are converted to numbers only where they are compared or stored.
                lStrPrice = strArrOrder[15].ToString();
                lStrTriPrice = strArrOrder[16].ToString();
                lDblQuantity = clsBALCommon.gobjclsFunction.ConvertToDouble(strArrOrder[17]);
                lDblDisQuantity = clsBALCommon.gobjclsFunction.ConvertToDouble(strArrOrder[18]);
                
             
                lStrLumpSumProvId = strArrOrder[19].ToString();

                // Any code other than 1, 2 or 3 leaves lStrProCli empty, which fails the pro/cli
                // check with 1654.
                switch (strArrOrder[20].Trim())
                {
                    case "1":
                        lStrProCli = "PRO";
                        break;
                    case "2":
                        lStrProCli = "CLI";
                        break;
                    case "3":
                        lStrProCli = "FI";
                        break;
                }

                // The client entity is checked against the client masters and also used to look up
                // the account code.
                lStrEntityID = strArrOrder[21].Trim();

                // Remarks may be up to 24 characters: 24 passes and 25 fails with 5111.
                if ( strArrOrder.Length <= 22)
                {
                    lStrRemarks = "";
                }
                else
                {
                    lStrRemarks = strArrOrder[22].Trim();
                    if (lStrRemarks.Length > 24)
                    {
                        lInt = 5111;
                        lblErrMsg.Text = "Remarks cannot be greater than 24 characters.";
                        return lInt;
                    }
                }

                // The single product letter is kept for the order object, and the long name is
                // passed to ValidateSettlementType and ValidateProduct. A blank letter gives 501
                // and an unknown one gives 500.
                lStrProd = strArrOrder[23].Trim();
                switch (lStrProd)
                {
                    case"M":
                        lStrProdValue = "MARGIN";
                        break;
                    case "I":
                        lStrProdValue = "INTRADAY";
                        break;
                    case "E":
                        lStrProdValue = "E-MARGIN";
                        break;
                    case "C":
                        lStrProdValue = "CASH";
                        break;
                    case "S":
                        lStrProdValue = "PLEDGE-SELL";
                        break;
                    case "T":
                        lStrProdValue = "ENCASH";
                        break;
                    case "":
                        lInt = 501;
                        lblErrMsg.Text = "Product cannot be blank.";
                        break;
                    default:
                        lInt = 500;
                        lblErrMsg.Text = "Invalid Product.";
                        break;
          
                }

                // No earlier step leaves lInt non-zero without returning, so only the product
                // switch can produce 500 or 501 here.
                if(lInt==500 || lInt ==501)
                {
                    return lInt;
                }

                // Only "0" and "2" continue, and both leave lInt at 0; "1", "3" and "4" each have
                // their own rejection code, and anything else gives 899.
                lStrSettType = strArrOrder[24].Trim();
                switch (lStrSettType)
                {
                    case "1":
                        lInt=897;
                        lblErrMsg.Text = "Settlement Type not allowed for derivatives.";
                        break;
                    case "3":
                        lInt=896;
                        lblErrMsg.Text = "Settlement Type not allowed for derivatives.";
                        break;
                    case "4":
                        lInt=898;
                        lblErrMsg.Text = "Settlement Type not allowed for derivatives.";
                        break;
                    case "0":
                        break;
                    case "2":
                        break;
                    default:
                        lInt=899;
                        lblErrMsg.Text = "Invalid Settlement Type.";
                        break;
                }

                if (lInt == 896 || lInt == 897 || lInt == 898 || lInt == 899)
                {
                    return lInt;
                }

                //Check Contract Descriptor - Validation start

                try
                {
                    lblErrMsg.Text = string.Empty;
                    ldtExpiry = System.Convert.ToDateTime(lStrExpiryDate);
                }
                catch (System.InvalidCastException Ex)
                {
                    lInt = 513;
                    lblErrMsg.Text = "Invalid Contract Descriptor";
                    return lInt;
                }

                // Rebuilds the expiry with two-digit day and month and a four-digit year, for
                // example day 5 and month 3 become "05/03/" followed by the year. This is the form
                // compared with EXPIRY_DATE in the master query.
                lStrExpiryDate = ldtExpiry.Day.ToString("00") + "/" + ldtExpiry.Month.ToString("00") + "/" + ldtExpiry.Year.ToString();

                // coll_OPTIONS is keyed by contract name. Option contracts need a non-zero strike,
                // which is formatted to four decimals (250 becomes "250.0000"). Other contracts
                // need a strike of exactly "-1" and an option type of "XX" in any case; both are
                // then blanked.
                if (clsBALCommon.gobjclsVariable.coll_OPTIONS[lStrContract.Trim()])
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(lStrStrikePrice) == 0)
                    {
                        lInt = 513;
                        lblErrMsg.Text = "Invalid Contract Descriptor";
                        return lInt;
                    }
                    else
                    {
                        lStrStrikePrice = (clsBALCommon.gobjclsFunction.ConvertToDouble(lStrStrikePrice)).ToString("f4");
                    }
                }
                else
                {
                    if (lStrStrikePrice != "-1")
                    {
                        lInt = 513;
                        lblErrMsg.Text = "Invalid Contract Descriptor";
                        return lInt;
                    }
                    else
                    {
                        lStrStrikePrice = string.Empty;
                        if (lStrOptType.ToUpper() != "XX")
                        {
                            lInt = 513;
                            lblErrMsg.Text = "Invalid Contract Descriptor";
                            return lInt;
                        }
                        else
                        {
                            lStrOptType = string.Empty;
                        }
                    }
                }

                lStrSecurityId = string.Empty;

                // The option query also matches strike and option type, with the strike placed in
                // the SQL as a number without quotes. Both queries match only rows flagged 'F' in
                // SEM_DERIVATIVE_FLG.
                if (clsBALCommon.gobjclsVariable.coll_OPTIONS[lStrContract.Trim()])
                {
                    lStrQuery = "select SEM_SMST_SECURITY_ID,SYMBOL,SERIES,EXPIRY_DATE,MKT_LOT,SEM_EXCH_SECURITY_ID,SEM_ISSUED_CAPITAL from Security_Exch_map " +
                        "where   SEM_EXM_EXCH_ID    = '" + lStrExchID + "' " +
                        "and  SYMBOL             ='" + SqlLiteral(lStrSymbol.ToUpper()) + "' " +
                        "and  INSTRUMENT_NAME    ='" + SqlLiteral(lStrContract.ToUpper()) + "' " +
                        "and  EXPIRY_DATE        ='" + lStrExpiryDate + "' " +
                        "and  STRIKE_PRICE = " + lStrStrikePrice + " " +
                        "and  OPTION_TYPE        ='" + SqlLiteral(lStrOptType) + "' " +
                        "and  SEM_DERIVATIVE_FLG = 'F' ";
                }
                else
                {
                    lStrQuery = "select SEM_SMST_SECURITY_ID,SYMBOL,SERIES,EXPIRY_DATE,MKT_LOT,SEM_EXCH_SECURITY_ID,SEM_ISSUED_CAPITAL from Security_Exch_map " +
                        "where   SEM_EXM_EXCH_ID    = '" + lStrExchID + "' " +
                        "and  SYMBOL             ='" + SqlLiteral(lStrSymbol.ToUpper()) + "' " +
                        "and  INSTRUMENT_NAME    ='" + SqlLiteral(lStrContract.ToUpper()) + "' " +
                        "and  EXPIRY_DATE        ='" + lStrExpiryDate + "' " +
                        "and  SEM_DERIVATIVE_FLG = 'F' ";
                }

                ldtbTemp = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lStrQuery);
                // Only the first matching row is used; no row, or a null table, fails with 513.
                if (!(ldtbTemp == null) && ldtbTemp.Rows.Count > 0)
                {
                    // From the row the code takes the security ID, the series as the first market
                    // type, the lot size and the issued capital. The market type is replaced below
                    // by the value from the book type master.
                    if (ldtbTemp.Rows[0]["SEM_SMST_SECURITY_ID"].ToString()== null)
                    {
                        lStrSecurityId = string.Empty;
                    }
                    else
                    {
                        lStrSecurityId= ldtbTemp.Rows[0]["SEM_SMST_SECURITY_ID"].ToString();
                    }

                    if (ldtbTemp.Rows[0]["SERIES"].ToString()==null)
                    {
                        lStrMktType = string.Empty;
                    }
                    else
                    {
                        lStrMktType = ldtbTemp.Rows[0]["SERIES"].ToString();
                    }
                    if (ldtbTemp.Rows[0]["MKT_LOT"].ToString() == null)
                    {
                        lStrLooksForSize="1";
                    }
                    else
                    {
                        lStrLooksForSize= ldtbTemp.Rows[0]["MKT_LOT"].ToString();
                    }

                    if (ldtbTemp.Rows[0]["SEM_ISSUED_CAPITAL"].ToString() == null)
                    {
                        lDblIssueCap = 0;
                    }
                    else
                    {
                        lDblIssueCap = clsBALCommon.gobjclsFunction.ConvertToDouble(ldtbTemp.Rows[0]["SEM_ISSUED_CAPITAL"].ToString());
                    }
            
                    // Dropping the reference lets the same variable be reused for the next query.
                    ldtbTemp = null;
                }
                else
                {
                    lInt = 513;
                    lblErrMsg.Text = "Invalid Contract Descriptor";
                    ldtbTemp = null;
                    return lInt;
                }

                // An unmapped book type from field 3 is rejected here, after the security lookup
                // has already run.
                if (lStrBookType == string.Empty)
                {
                    lInt = 18004;
                    lblErrMsg.Text = "Invalid Booktype";
                    ldtbTemp = null;
                    return lInt;
                }

                lStrQuery = string.Empty;
                // The book type must exist for this exchange with status "1"; a missing row or any
                // other status fails with 514.
                lStrQuery = "Select distinct BTM_EMM_EXM_EXCH_ID, BTM_EMM_MKT_TYPE, BTM_STATUS  from CDX_BOOK_TYPE_MASTER " +
                    " WHERE BTM_EMM_EXM_EXCH_ID = 'NSE'  AND BTM_BOOK_TYPE ='" + lStrBookType + "'";
                ldtbTemp = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lStrQuery);

                if (ldtbTemp != null && ldtbTemp.Rows.Count > 0)
                {
                    if (ldtbTemp.Rows[0]["BTM_STATUS"].ToString() != "1")
                    {
                        lInt = 514;
                        lblErrMsg.Text = "Order entry in normal market not allowed";
                        ldtbTemp = null;
                        return lInt;
                    }
                    // The book type master's market type replaces the series taken from the
                    // security master.
                    lStrMktType = ldtbTemp.Rows[0]["BTM_EMM_MKT_TYPE"].ToString();
                }
                else
                {
                    lInt = 514;
                    lblErrMsg.Text = "Order entry in normal market not allowed";
                    ldtbTemp = null;
                    return lInt;
                }

                ldtbTemp = null;
                //Validation done for Expiry Date

                if (Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Day, DateTime.Now, System.Convert.ToDateTime(lStrExpiryDate), Microsoft.VisualBasic.FirstDayOfWeek.Sunday,
                        Microsoft.VisualBasic.FirstWeekOfYear.System) < 0)
                {
                    // Reached when DateDiff in days from now to the expiry is negative. DateDiff
                    // truncates the total days toward zero, so an expiry at midnight today seen
                    // mid-morning gives about -0.4 and becomes 0, which passes, while yesterday's
                    // expiry gives -1 and fails.
                    lInt = 526;
                    lblErrMsg.Text = "Contract maturity date expired";
                    return lInt;
                }

                //Checking For Mandatory Fields for Price
                if (lStrPrice == string.Empty)
                {
                    // Only an empty price text fails here; "MKT" counts as a price.
                    lInt = 1593;
                    lblErrMsg.Text = "Order price mandatory ";

                    return lInt;
                }

                //Checking For Mandatory field for quantity
                if (lDblQuantity == 0)
                {
                    // Zero is tested on the converted value, so blank input in field 17 fails here
                    // before the format checks below.
                    lInt = 1615;
                    lblErrMsg.Text = "Order quantity mandatory";
                    return lInt;
                }

                // The raw field must parse as a double; text that does not parse fails with 1616.
                double checkQty;
                if (!double.TryParse(strArrOrder[17].Trim(), out checkQty))
                {
                    lInt = 1616;
                    lblErrMsg.Text = "Invalid volume format for this Contract type";
                    return lInt;
                }

                // A decimal point in the number's string form means a fractional quantity: 12.5
                // fails with 1616, while 12 passes.
                if (Microsoft.VisualBasic.Strings.InStr(lDblQuantity.ToString(), ".", Microsoft.VisualBasic.CompareMethod.Text) > 0)
                {
                    lInt = 1616;
                    lblErrMsg.Text = "Invalid volume format for this Contract type";
                    return lInt;
                }

                if (lDblQuantity < 0)
                {
                    lInt = 1616;
                    lblErrMsg.Text = "Invalid volume format for this Contract type";
                    return lInt;
                }

                //Validation For Quantity
                if (lDblQuantity % clsBALCommon.gobjclsFunction.ConvertToDouble(lStrLooksForSize) != 0)
                {
                    // The quantity must be a whole number of lots. With a lot of 50, 125 % 50 = 25
                    // fails and 150 passes. A lot size that converts to 0 makes the remainder NaN,
                    // which is not equal to 0, so every quantity fails.
                    lInt = 529;
                    lblErrMsg.Text = "Quantity not multiple of regular lot";
                    return lInt;
                }

                //A blank or zero disclosed quantity defaults to the order quantity
                if (string.IsNullOrEmpty(strArrOrder[18].Trim()) || clsBALCommon.gobjclsFunction.ConvertToInt(strArrOrder[18].Trim()) == 0)
                {
                    // From here a blank or zero disclosed quantity equals the order quantity. The
                    // equality test below then turns it into 0, meaning no disclosure.
                    lDblDisQuantity = lDblQuantity;
                }

                #region Validation For DisQuantity

                // 10% QtyValidation done
                double lDbl10_Per_AgainstQty;
                // The floor is 10% of the order quantity: a quantity of 1000 gives 100.
                lDbl10_Per_AgainstQty = (0.1 * lDblQuantity);

                // Checked only when field 18 is not blank. With quantity 1000, a disclosed
                // quantity of 50 fails and 100 passes. A field of "0" was already raised to the
                // full quantity, so it passes.
                if (strArrOrder[18].Trim() /* added on 9 dec 2004 */ != string.Empty && lDblDisQuantity < lDbl10_Per_AgainstQty)
                {
                    lInt = 18007;
                    lblErrMsg.Text = "Invalid Disclosed Quantity";
                    return lInt;
                }

                if (lDblDisQuantity < 0)
                {
                    lInt = 18007;
                    lblErrMsg.Text = "Invalid Disclosed Quantity";
                    return lInt;
                }

                // All-or-none allows no partial disclosure. A disclosed quantity of 0 or the full
                // quantity passes; anything in between fails with 18007.
                if (lStrAONFlag == "1")
                {
                    if (lDblDisQuantity > 0 && lDblDisQuantity < lDblQuantity)
                    {
                        lInt = 18007;
                        lblErrMsg.Text = "Invalid Disclosed Quantity";
                        return lInt;
                    }
                }

                 
                // With a lot of 50, a disclosed quantity of 120 fails with 531 and 150 passes. A
                // blank field skips this check.
                if (strArrOrder[18].Trim()/* added on 9 dec 2004 */ != string.Empty && lDblDisQuantity % clsBALCommon.gobjclsFunction.ConvertToDouble(lStrLooksForSize) != 0)
                {
                    lInt = 531;
                    lblErrMsg.Text = "DQ not multiple of regular lot";
                    return lInt;
                }


                // Disclosing more than the order quantity fails with 5074, but only when field 18
                // was given.
                if (strArrOrder[18].Trim() /* added on 9 dec 2004 */ != string.Empty && lDblDisQuantity > lDblQuantity)
                {
                    lInt = 5074;
                    lblErrMsg.Text = "DQ greater than order qty";
                    return lInt;
                }

                // Full disclosure is stored as 0, so the DQ flag is "0" and the IOC and
                // all-or-none combination checks see no disclosure.
                if (lDblDisQuantity == lDblQuantity)
                {
                    lDblDisQuantity = 0;
                }
                #endregion Validation For DisQuantity			
                #region Validation For Order Types
                
                // IOC and all-or-none orders may carry no partial disclosed quantity.
                if (lStrIOCFlag == "1" || lStrAONFlag == "1")
                {
                    if (lDblDisQuantity > 0)
                    {
                        lInt = 18001;
                        lblErrMsg.Text = "Disclosed Quantity entry not allowed";
                        return lInt;
                    }
                }

                // IOC cannot be combined with the ST book, minimum fill or all-or-none.
                if (lStrBookType == "ST" || lStrMFFlag == "1" || lStrAONFlag == "1")
                {
                    if (lStrIOCFlag == "1")
                    {
                        lInt = 18001;
                        lblErrMsg.Text = "Immediate OR Cancel entry not allowed";
                        return lInt;
                    }
                }

                // ST is the only book type where minimum fill is allowed. Without the MF term,
                // field 14 must be blank.
                if (lStrBookType == "ST")
                {

                    if (lStrMFFlag == "1")
                    {
                        // With the MF term set, field 14 must be present, parse as a number and
                        // convert to a non-zero integer.
                        if (strArrOrder[14].Trim() == string.Empty)
                        {
                            lInt = 535;
                            lblErrMsg.Text = "MF condition not valid";
                            return lInt;
                        }

                        double checkDouble;
                        if ((!double.TryParse(strArrOrder[14].Trim(), out checkDouble)))
                        {
                            lInt = 533;
                            lblErrMsg.Text = "MF condition not valid";
                            return lInt;
                        }

                        if (lDblMFQty == 0)
                        {
                            lInt = 533;
                            lblErrMsg.Text = "MF condition not valid";
                            return lInt;
                        }

                        // The MF quantity must not exceed the order quantity or a partial
                        // disclosed quantity. With quantity 500, DQ 200 and MF 250, the check
                        // fails with 536.
                        if (lDblMFQty > lDblQuantity)
                        {
                            lInt = 1594;
                            lblErrMsg.Text = "MF qty greater than order qty";
                            return lInt;
                        }

                        if ((lDblDisQuantity > 0) && (lDblMFQty > lDblDisQuantity))
                        {
                            lInt = 536;
                            lblErrMsg.Text = "MF greater than DQ";
                            return lInt;
                        }

                        // The MF quantity must also be a whole number of lots: with a lot of 50,
                        // 150 passes and 120 fails with 16322.
                        if (lDblMFQty % clsBALCommon.gobjclsFunction.ConvertToDouble(lStrLooksForSize) != 0)
                        {
                            lInt = 16322;
                            lblErrMsg.Text = "MF qty not multiple of regular lot";
                            return lInt;
                        }
                    }
                    else
                    {
                        if (strArrOrder[14].Trim() != string.Empty)
                        {
                            lInt = 18019;
                            lblErrMsg.Text = "Minimum Fill quantity not allowed";
                            return lInt;
                        }
                    }
                }
                else if (lStrBookType == "RL")
                {
                    // The RL book refuses all-or-none, minimum fill and any MF quantity text, each
                    // with its own code.
                    if (lStrAONFlag == "1")
                    {
                        lInt = 534;
                        lblErrMsg.Text = "AON condition not valid";
                        return lInt;
                    }

                    if (lStrMFFlag == "1" || lStrAONFlag == "1")
                    {
                        lInt = 18003;
                        lblErrMsg.Text = "Minimum Fill OR All or None entry not allowed";
                        return lInt;
                    }
                    if (strArrOrder[14].Trim() != string.Empty)
                    {
                        lInt = 18019;
                        lblErrMsg.Text = "Minimum Fill quantity not allowed";
                        return lInt;
                    }
                }

                else if (lStrBookType == "SL")
                {
                    // The SL book refuses all-or-none; the AL book has no extra checks in this
                    // region.
                    if (lStrAONFlag == "1")
                    {
                        lInt = 534;
                        lblErrMsg.Text = "AON condition not valid";
                        return lInt;
                    }

                }

                if (lStrBookType == "SL")
                {
                    // Stop-loss orders need a trigger price that parses as a number; its zero
                    // value is checked later with 1314.
                    if (strArrOrder[16].Trim() == string.Empty)
                    {
                        lInt = 18008;
                        lblErrMsg.Text = "Invalid Trigger Price";
                        return lInt;
                    }
                    else
                    {
                        double ldouble;
                        if ((!double.TryParse(strArrOrder[16].Trim(), out ldouble)))
                        {
                            lInt = 18008;
                            lblErrMsg.Text = "Invalid Trigger Price";
                            return lInt;
                        }
                    }

                    // A market price skips this check. A buy needs limit ≥ trigger and a sell
                    // needs limit ≤ trigger: buy limit 100 with trigger 101 fails with 538, and
                    // sell limit 101 with trigger 100 fails with 539.
                    if (lStrPrice != "MKT")
                    {
                        if (lStrBuySell == "B")
                        {
                            if (clsBALCommon.gobjclsFunction.ConvertToDouble(lStrPrice) < clsBALCommon.gobjclsFunction.ConvertToDouble(lStrTriPrice))
                            {
                                lInt = 538;
                                lblErrMsg.Text = "Limit price less than Trg price";
                                return lInt;
                            }
                        }
                        else if (clsBALCommon.gobjclsFunction.ConvertToDouble(lStrTriPrice) < clsBALCommon.gobjclsFunction.ConvertToDouble(lStrPrice))
                        {
                            lInt = 539;
                            lblErrMsg.Text = "Limit price greater than Trg price";
                            return lInt;
                        }
                    }
                }

                #endregion Validation For Order Types

                #region Validation for Fields in NSE Mode

                // The good-till date text comes from the raw field 12 only for good-till-date
                // orders and is empty otherwise. This replaces the value set near the top.
                lStrGTCDate = lStrGTDFlag == "1" ? strArrOrder[12].Trim() : string.Empty;
                // With no participant given, only the FI category fails (542). A given participant
                // must exist for this exchange and be neither suspended ("S") nor deleted ("Y").
                if (lStrLumpSumProvId == string.Empty)
                {
                    if (lStrProCli == "FI")
                    {
                        lInt = 542;
                        lblErrMsg.Text = "Invalid participant";
                        return lInt;
                    }
                
                }
                else
                {
                    lStrQuery = "Select PM_PARTICIPANT_ID,PM_STATUS,PM_DELETE_FLG from PARTICIPANT_MASTER where PM_PARTICIPANT_ID = '" + SqlLiteral(lStrLumpSumProvId) + "' and PM_EXM_EXCH_ID = '" + lStrExchID + "'";
                    ldtbTemp = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lStrQuery);
                    if (ldtbTemp != null && ldtbTemp.Rows.Count > 0)
                    {
                        if ((ldtbTemp.Rows[0]["PM_STATUS"].ToString() == "S") || ldtbTemp.Rows[0]["PM_DELETE_FLG"].ToString() == "Y")
                        {
                            lInt = 543;
                            lblErrMsg.Text = "Participant not active";
                            return lInt;
                        }
                    }
                    else
                    {
                        // An unknown participant fails only for FI; for other categories it is
                        // cleared, so the default below applies.
                        if (lStrProCli == "FI")
                        {
                            lInt = 542;
                            lblErrMsg.Text = "Invalid participant";
                            return lInt;
                        }
                        else
                        {
                            lStrLumpSumProvId = string.Empty;
                        }
                    }
                    ldtbTemp = null;
                }

                // An empty participant falls back to the settlor from ExchUserDetail[1], because
                // the exchange ID here is always the one set at the top.
                if (lStrLumpSumProvId == string.Empty)
                {
                    if (lStrExchID == "NSE")
                    {
                        lStrLumpSumProvId = clsVariables.ExchUserDetail[1].Settlor.ToString();
                    }
                    else if (lStrExchID == "BSE")
                    {
                        lStrLumpSumProvId = clsVariables.ExchUserDetail[5].Settlor.ToString();
                    }
                }

                //Quantity can not be greater than issued capital

                if (lDblQuantity > lDblIssueCap)
                {
                    // The quantity may not exceed the issued capital from the security row. If
                    // that capital converts to 0, any positive quantity fails with 544.
                    lInt = 544;
                    lblErrMsg.Text = "Order qty exceeds issued capital";
                    return lInt;
                }

                //Stop Loss 
                if (lStrBookType == "SL")
                {
                    // A stop-loss trigger that converts to 0 fails here even though it parsed as a
                    // number above.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(lStrTriPrice) == 0)
                    {
                        lInt = 1314;
                        lblErrMsg.Text = "Trg price mandatory";
                        return lInt;
                    }
                }


                //Calling for Validity Date
                if (lStrGTDaysFlag=="1")
                {
                    // Good-till-days needs an integer count from 2 to 7. For example, blank gives
                    // 1572, "x" gives 1315, 1 gives 1570, and 0 or 8 give 1315.
                    if (strArrOrder[12].Trim() == string.Empty)
                    {
                        lInt = 1572;
                        lblErrMsg.Text = "GTD details not specified";
                        return lInt;
                    }

                    int checkInt;
                    if (!int.TryParse(strArrOrder[12].Trim(), out checkInt))
                    {
                        lInt = 1315;
                        lblErrMsg.Text = "Max. GTDays not valid";
                        return lInt;
                    }

                    if (lIntGTCDays == 1)
                    {
                        lInt = 1570;
                        lblErrMsg.Text = "GTD duration cannot be a day";
                        return lInt;

                    }

                    if (lIntGTCDays < 1 || lIntGTCDays > 7)
                    {
                        lInt = 1315;
                        lblErrMsg.Text = "Max. GTDays not valid";
                        return lInt;
                    }
                }

                if (lStrGTDFlag == "1")
                {
                    // A good-till-date order needs field 12 to be a date that DateTime.TryParse
                    // accepts.
                    if (lStrGTCDate == string.Empty || !DateTime.TryParse(lStrGTCDate, out DateTime checkDate))
                    {
                        lInt = 1572;
                        lblErrMsg.Text = "GTD details not specified";
                        return lInt;
                    }


                    if (System.Convert.ToDateTime(lStrGTCDate).Month < 1)
                    {
                        if (System.Convert.ToDateTime(lStrGTCDate).Month > 12)
                        {
                            lInt = 1669;
                            lblErrMsg.Text = "GTDate month is inadmissible";
                            return lInt;
                        }
                    }

                    DateTime dt;

                    // The date must also match "dd MMM yyyy" in the invariant culture: two-digit
                    // day, three-letter English month and four-digit year, with extra whitespace
                    // allowed.
                    if (!DateTime.TryParseExact(lStrGTCDate, "dd MMM yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AllowWhiteSpaces, out dt))
                    {
                        lInt = 1757;
                        lblErrMsg.Text = "GTDate in invalid format";
                        return lInt;
                    }

                    
                    // The date may not be before today, using the same truncated day count as the
                    // expiry check, so today passes.
                    if (Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Day,
                        DateTime.Now, System.Convert.ToDateTime(lStrGTCDate), Microsoft.VisualBasic.FirstDayOfWeek.Sunday,
                        Microsoft.VisualBasic.FirstWeekOfYear.System) < 0)
                    {
                        lInt = 1450;
                        lblErrMsg.Text = "GTDate less than System date";
                        return lInt;
                    }

                    // The good-till date may not fall after the contract's expiry; the same day as
                    // the expiry passes.
                    if (Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Day,
                        System.Convert.ToDateTime(lStrGTCDate), System.Convert.ToDateTime(lStrExpiryDate), Microsoft.VisualBasic.FirstDayOfWeek.Sunday,
                        Microsoft.VisualBasic.FirstWeekOfYear.System) < 0)
                    {
                        lInt = 1687;
                        lblErrMsg.Text = "GTD exceeds expiry date";
                        return lInt;
                    }
                }
                #endregion Validation For Other Fields

                #region Validation for OtherFields
                // Only CLI, PRO or FI pass, so every later branch sees one of these three values.
                if (lStrProCli != "CLI" && lStrProCli != "PRO" && lStrProCli != "FI")
                {
                    lInt = 1654;
                    lblErrMsg.Text = "Invalid Pro / Cli";
                    return lInt;
                }

                // Empty buy/sell fails with 18005; anything other than B or S fails with 18009.
                if (lStrBuySell == string.Empty)
                {
                    lInt = 18005;
                    lblErrMsg.Text = "Invalid Buy/Sell";
                    return lInt;
                }
                else if (lStrBuySell != "B" && lStrBuySell != "S")
                {
                    lInt = 18009;
                    lblErrMsg.Text = "Invalid Buy/Sell";
                    return lInt;
                }

                // Instructions outside "1" to "5" are rejected here, after the flag mapping above
                // left all flags at "0".
                if (lStrInstruction != "1" && lStrInstruction != "2" && lStrInstruction != "3" && lStrInstruction != "4" && lStrInstruction != "5")
                {
                    lInt = 18006;
                    lblErrMsg.Text = "Invalid Instruction";
                    return lInt;
                }

                // Open/close must be "O" or "C" exactly, since it later becomes a single character
                // on the order.
                if (lStrOpenClose != "O" && lStrOpenClose != "C")
                {
                    lInt = 18010;
                    lblErrMsg.Text = "Invalid Open Close";
                    return lInt;
                }


                // Blank terms are allowed; any other value must be "1" or "2".
                if (lStrCPID != string.Empty)
                {
                    if (lStrCPID != "1" && lStrCPID != "2")
                    {
                        lInt = 1573;
                        lblErrMsg.Text = "Invalid Terms";
                        return lInt;
                    }
                }

                if (lIntSecordserial != 0 && lIntSecordserial != 1)
                {
                    lInt = 18008;
                    lblErrMsg.Text = "Invalid MIT Type";
                    return lInt;
                }
                #endregion Validation For Other Fields

                #region Improper Combintation
            
                // These repeat the disclosed quantity and MF limits for IOC and all-or-none, using
                // the values as adjusted above.
                if (lStrIOCFlag == "1" && lDblDisQuantity > 0)
                {
                    lInt = 18010;
                    lblErrMsg.Text = "Invalid combination";
                    return lInt;
                }
                if (lStrAONFlag == "1" && lDblDisQuantity > 0)
                {
                    lInt = 18010;
                    lblErrMsg.Text = "Invalid combination";
                    return lInt;
                }
                if (lStrAONFlag == "1" && lDblMFQty > 0)
                {
                    lInt = 18010;
                    lblErrMsg.Text = "Invalid combination";
                    return lInt;


                }
                // RL and ST orders may not carry a positive trigger price.
                if (lStrBookType == "RL" || lStrBookType == "ST")
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(lStrTriPrice) > 0)
                    {
                        lInt = 18010;
                        lblErrMsg.Text = "Invalid combination";
                        return lInt;
                    }


                }

                if (lStrBookType == "ST" || lStrMFFlag == "1" || lStrAONFlag == "1")
                {
                    if (lStrIOCFlag == "1")
                    {
                        lInt = 18002;
                        lblErrMsg.Text = "Immediate OR Cancel entry not allowed";
                        return lInt;

                    }
                }
                #endregion Improper Combination

                // Any category other than PRO must name an entity found in CLIENT_MASTER, or else
                // in REMOTE_CLIENT_MASTER; when neither returns a row, the result is 18002.
                if (lStrProCli!="PRO" && lStrProCli!="WHS")
                {
                    lStrQuery = "SELECT CM_ENTITY_ID FROM CLIENT_MASTER WHERE CM_ENTITY_ID = '" + SqlLiteral(lStrEntityID) + "'";

                    ldtbTemp = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lStrQuery);
                        
                    if (ldtbTemp == null || ldtbTemp.Rows.Count <= 0)
                    {
                        lStrQuery = "SELECT CM_ENTITY_ID FROM REMOTE_CLIENT_MASTER WHERE CM_ENTITY_ID = '" + SqlLiteral(lStrEntityID) + "'";

                    
                        ldtbTemp = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lStrQuery);
                    
                        if (ldtbTemp == null || ldtbTemp.Rows.Count <= 0)
                        {
                            lInt = 18002;
                            lblErrMsg.Text = "Invalid Account Number";
                            return lInt;
                        }
                    }
                }

               
                // Non-PRO accounts come from GetAccCode for the entity; PRO uses the settlor of
                // ExchUserDetail[0].
                if (lStrProCli != "PRO" && lStrProCli != "OWN")
                {
                    lStrAccCode=clsBALCommon.gobjclsValidation.GetAccCode((lStrEntityID));
                }
                else if (lStrProCli == "PRO")
                {
                    lStrAccCode = clsVariables.ExchUserDetail[0].Settlor.ToString();
                }
                else if (lStrProCli == "OWN")
                {
                    lStrAccCode = clsVariables.ExchUserDetail[4].Settlor.ToString();
                }

                // FI takes the participant as settlor and PRO takes ExchUserDetail[0]. CLI takes
                // the participant ID when it is set, and the fixed exchange default otherwise.
                if (lStrProCli == "FI")
                {
                    lStrSettlor = lStrLumpSumProvId;
                }
                else if (lStrProCli == "PRO")
                {
                    lStrSettlor = clsVariables.ExchUserDetail[0].Settlor.ToString();
                }
                else if (lStrProCli == "CLI")
                {
                    if (lStrLumpSumProvId == string.Empty)
                    {
                        if (lStrExchID == "NSE")
                        {
                            lStrSettlor = clsVariables.ExchUserDetail[0].Settlor.ToString();
                        }
                        else if (lStrExchID == "BSE")
                        {
                            lStrSettlor = clsVariables.ExchUserDetail[4].Settlor.ToString();
                        }
                    }
                    else
                    {
                        lStrSettlor = lStrLumpSumProvId;
                    }
                }
                else if (lStrProCli == "OWN")
                {
                    lStrSettlor = clsVariables.ExchUserDetail[4].Settlor.ToString();
                }
                else if (lStrProCli == "WHS")
                {
                    lStrSettlor = clsVariables.ExchUserDetail[4].Settlor.ToString();
                }

                // The order records the logged-in entity as EntityID and the record's entity as
                // ClientID.
                lStrLoginEntityID = clsBALCommon.gobjclsLogin.EntityId;

                // An empty remark is stored as ";" and an empty settlor as "0".
                if (lStrRemarks == string.Empty)
                {
                    lStrRemarks = ";";
                }
                if (lStrSettlor == string.Empty)
                {
                    lStrSettlor = "0";
                }

                string lStrSPNMessage="";

                // ValidateSettlementType reports its code and message through out parameters. On
                // success, the lInt it leaves becomes the method's final return value.
                if (!ValidateSettlementType(lStrSettType, lStrEntityID, lStrOrdType, lStrProdValue, lStrContract, lStrExchID, out lInt, out lStrSPNMessage))
                {
                    lblErrMsg.Text = lStrSPNMessage;
                    return lInt;
                }

                //Product Grouping Checking....
                if (!ValidateProduct(lStrProdValue, lStrContract, lStrOrdType, lStrExchID, lStrSettType))
                {
                    // The product, contract, side, exchange and settlement combination failed the
                    // product grouping check.
                    lInt = 16451;
                    lblErrMsg.Text = "This product is not available.";
                    return lInt;
                } 

                lStrStopLossFlag = "0";
                lStrCompanionBrokerCode = "0";

                lStrQuery = string.Empty;
                // The serial number is one more than the current maximum in CDX_ORDERS_OFFLINE, so
                // a maximum of 41 gives 42. No rows, or a null table, starts at 1.
                lStrQuery = "select max(ORDO_SERIAL_NO) as lnserialno1 from CDX_ORDERS_OFFLINE";

                ldtbTemp = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lStrQuery);

                if (ldtbTemp == null || ldtbTemp.Rows.Count == 0)
                {
                    lIntSerialNo = 1;
                }
                else if (ldtbTemp.Rows[0]["lnserialno1"] == null)
                {
                    lIntSerialNo = 1;
                }
                else
                {
                    lIntSerialNo = clsBALCommon.gobjclsFunction.ConvertToInt(ldtbTemp.Rows[0]["lnserialno1"].ToString()) + 1;
                }
                ldtbTemp = null;

                // The DQ flag is "1" only for a partial disclosure, because full disclosure was
                // reduced to 0 above.
                if (lDblDisQuantity > 0)
                {
                    lStrDQFlag = "1";
                }
                else
                {
                    lStrDQFlag = "0";
                }

                // The price text "MKT" sets the market flag; OrdPrice below is the converted price
                // text.
                if (lStrPrice == "MKT")
                {
                    lStrMKTFlag = "1";
                }
                else
                {
                    lStrMKTFlag = "0";
                }

                if (lStrBookType == "SL")
                {
                    lStrStopLossFlag = "1";
                }
                else
                {
                    lStrStopLossFlag = "0";
                }

                // The new order starts with no order numbers and status 'O'. The remaining
                // quantity and today's filled quantity are both set to the full quantity, and the
                // remaining disclosed quantity to 0.
                mobjOrder.OrderNo = 0;
                mobjOrder.SerialNo = (short)lIntSerialNo;
                mobjOrder.SecurityID = lStrSecurityId;
                mobjOrder.MktType = lStrMktType;
                mobjOrder.BookType = lStrBookType;
                mobjOrder.Exchange = lStrExchID;
                mobjOrder.EntityID = lStrLoginEntityID;
                mobjOrder.ExchOrderNo = 0;
                mobjOrder.ClientID = lStrEntityID;
                // Convert.ToChar needs a single character, which the buy/sell check above ensures.
                mobjOrder.BuySellIndicator = Convert.ToChar(lStrBuySell);
                mobjOrder.Transcode = (int)clsConstantsEnums.EnumInternalTranscode.gstrinsertTran;
                mobjOrder.OrdStatus = 'O';
                mobjOrder.OrderEntryDate = DateTime.Now.ToString();
                mobjOrder.OrderTime = DateTime.Now.ToString("T");
                mobjOrder.QtyOriginalInDoubleUploadOrders = lDblQuantity;
                mobjOrder.QtyRemInDoubleUploadOrd = lDblQuantity;
                mobjOrder.DiscQtyInDoubleUploadOrd = lDblDisQuantity;
                mobjOrder.DiscQtyRem = 0;
                mobjOrder.QtyFillTodayUploadOrd = lDblQuantity;
                mobjOrder.OrdPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(lStrPrice);
                mobjOrder.TrgPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(lStrTriPrice);
                mobjOrder.DQFlg = lStrDQFlag;
                mobjOrder.GTCFlg = lStrGTCFlag;
                mobjOrder.DayFlg = lStrDayFlag;
                mobjOrder.IOCFlg = lStrIOCFlag;
                mobjOrder.MFFlg = lStrMFFlag;
                mobjOrder.MKTFlg = lStrMKTFlag;
                mobjOrder.StopLossFlg = lStrStopLossFlag;
                mobjOrder.AonFlagUploadOrd = clsBALCommon.gobjclsFunction.ConvertToInt(lStrAONFlag);
                // This is 0 unless the order is good-till-days, in which case it is from 2 to 7.
                mobjOrder.GoodTillDays = (short)lIntGTCDays;
                mobjOrder.GoodTillDt = lStrGTCDate;
                mobjOrder.AccCode = lStrAccCode;
                mobjOrder.UserId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                mobjOrder.MinFillQtyInDoubleUploadOrd = lDblMFQty;
                mobjOrder.SettlemnetDays = 7;
                mobjOrder.CompetitorPeriod = 0;
                mobjOrder.SolicitorPeriod = 0;
                mobjOrder.ProCli = lStrProCli;
                mobjOrder.ParticipantType = "A";
                mobjOrder.ParticipantCode = "898";
                mobjOrder.CBrokerCode = lStrCompanionBrokerCode;
                mobjOrder.CustID = "1442";
                mobjOrder.Settler = lStrSettlor;
                mobjOrder.Remarks = lStrRemarks;
                mobjOrder.SourceFlg = clsBALCommon.gobjclsLogin.UserType;
                mobjOrder.ProdID = Convert.ToChar(lStrProd);
                mobjOrder.Origin = "T";
                // The settlement type reaching here is "0" or "2", so Convert.ToInt16 gets a plain
                // digit.
                mobjOrder.SettType = Convert.ToInt16(lStrSettType);
                mobjOrder.OrdType = "1L";
                mobjOrder.OC = Convert.ToChar(lStrOpenClose);
                // The validity code must be one character here; an empty field was refused at the
                // start.
                mobjOrder.UV = Convert.ToChar(lStrValidityCode);
                mobjOrder.LegNoUploadOrd = '1';
                mobjOrder.SpreadPriceDiffUploadOrd = 0;
                mobjOrder.GiveUpFlg = "P";
                mobjOrder.SecurityID2 = string.Empty;
                mobjOrder.MITFlg = Convert.ToString(lIntSecordserial);

                // The insert uses every field set above; any exception it throws goes to the
                // handler below.
                mobjOrder.InsertIntoCdxUploadOrders();


            }       
            catch (Exception ex)
            {
                // Any exception, from a conversion, a query or the insert, is logged under this
                // method's name and turned into return code 1 with a generic label text.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FOR_EXCEPTION_LOGGER, "UPLOADORDERS",
                    "NSECurrInsert", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.EXTERNAL_EXCEPTION, clsConstantsEnums.EnumRespOutputColor.LOG_EXCEPTION,
                    string.Empty, clsConstantsEnums.EnumRequestType.UPLOADING);
                lblErrMsg.Text = "File exception occured";
                lInt = 1;
            }
            
      
            // The value returned here is the one left by the settlement validation, or 1 after an
            // exception.
            return lInt;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL string: a'b becomes
        /// a''b. Null is returned unchanged.
        /// </summary>
        private static string SqlLiteral(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
    }
}
