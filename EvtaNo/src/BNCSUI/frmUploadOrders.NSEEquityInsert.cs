/*
 * Validates one uploaded equity order record and, if every rule passes, writes it as an offline
 * order through mobjOrder. NSEEQInsert reads the record's string fields by position and decodes
 * the book type, side, instruction, terms, client type and product codes into flag strings. It
 * then checks the settlement type, the exchange and the dealer's privilege, and looks up the
 * security and the participant in the master tables. After that it applies the quantity,
 * disclosed-quantity, min fill, trigger-price, good-till and e-margin rules. The first rule that
 * fails puts a message in lblErrMsg and returns its numeric code, so nothing is inserted; an
 * exception is logged and returns 1. Only a record that passes every rule gets the next serial
 * number, fills mobjOrder and reaches InsertIntoEquityUploadOrders.
 */
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Microsoft.VisualBasic;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using RKLib.ExportData;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;

using EvtaNo.BNCSUI;


namespace EvtaNo.BNCSUI
{
    public partial class frmUploadOrders : Form
    {

		#region "function to insert record into normal orders table"
        /// <summary>
        /// strArrOrder is read by position: 1 book type, 2 buy/sell, 3 symbol or ISIN, 4 series, 5
        /// instruction, 6 good-till days or date, 7 terms, 8 min fill quantity, 9 price, 10 trigger
        /// price, 11 quantity, 12 disclosed quantity, 13 participant, 14 Pro/Cli, 15 client id, 16
        /// remarks, 17 product, 18 e-margin date, 19 settlement type, 20 exchange, 21 search type.
        /// Index 0 is not read.
        /// </summary>
        private int NSEEQInsert(string[] strArrOrder)
        {

            #region "variable declaration"

            string lstrExchange = string.Empty;
            string lstrInstrument = string.Empty;
            string lstrBuySell = string.Empty;
            string lstrBuySellDesc = "BUY";
            double lintQty = 0;
            double lintDisclQty = 0;
            string lstrSlug = string.Empty;


            string lstrRec = string.Empty;
            string lstrSecurityID = string.Empty;

            string lstrSymbolForDerivative = string.Empty;
            string lstrOptTypeforDerivative = string.Empty;
            string lstrDate = string.Empty;
            string lstrPrice = string.Empty;
            string lstrBookType = string.Empty;

            string lstrMaturityDateForDerivative = string.Empty;


            // Starts as an empty table rather than null. A search type other than "1" or "2" runs
            // no query, so it still reaches the row-count test with zero rows and is rejected with
            // 513.
            System.Data.DataTable ldttbl = new System.Data.DataTable();
            string lstrSql = string.Empty;
            string lstrSearchType = "1";
            string lstrSymbol = string.Empty;
            string lstrSeries = string.Empty;
            string lstrInstType = string.Empty;
            string lstrDQflg = string.Empty;
            string lstrIOCflg = string.Empty;
            string lstrAONflg = string.Empty;
            string LstrUserTypelog = string.Empty;
            double lintIssuedCapital = 0;
            string lstrEntityType = string.Empty;
            string lstrEntityID = string.Empty;
            string lstrMktLot = string.Empty;
            string lstrMktType = string.Empty;
            string lstrTerms = string.Empty;
            clsConstantsEnums.EnumInternalTranscode lenmInternalTranscode;
            // Used first as the out target of the good-till-days TryParse, then overwritten with
            // the computed serial number before it goes into mobjOrder.
            int lintSerialNo = 0;
            // Holds the integer value of field 8. Below it is compared with quantities, tested
            // against the market lot and stored as MinFillQtyInDoubleUploadOrd.
            double dblPrice = 0;
            double dblDQ = 0;
            string strCurrentOrders = string.Empty;
            string strDayFlag = string.Empty;
            string strGTCFlag = string.Empty;
            string strGTDtFlag = string.Empty;
            string stfMKTFlag = string.Empty;
            string strSL = string.Empty;
            string strAONFlag = string.Empty;
            string strVIPFlg = "N";

            string strGTCDate = string.Empty;
            string strParticipantCode = string.Empty;
            int intGTDTime = 0;
            double dblMinFillQty = 0;
            string strAccCode = string.Empty;
            string strPhyOrders = string.Empty;

            string strProCli = string.Empty;
            string strClientId = string.Empty;
            string strErrMsg = string.Empty;
            string strComments = string.Empty;
            string strBuyBackFlag = string.Empty;
            string lstrSettlementType = "1";
            string strEMarginDate = string.Empty;
            string strProduct = "MARGIN";
            char strProdId = 'M';
            // Stays 0 unless a rule or ValidateSettlementType assigns it. Every early return hands
            // back whatever code was just set.
            int lintReturnValue = 0;
            #endregion
            try
            {
                // Cleared first so a message left by a previously processed record cannot sit
                // beside this record's result.
                lblErrMsg.Text = string.Empty;
                lstrExchange = "NSE";

                #region "record length validation"
                // Index 21 is the highest field read, so 22 entries are needed. A shorter record
                // would otherwise throw on an index and come back from the catch as 1 instead of
                // 548.
                if (strArrOrder.Length < 22)
                {
                    lintReturnValue = 548;
                    lblErrMsg.Text = "Invalid data record ";
                    return lintReturnValue;
                }

                #endregion

                #region "buy sell validations"
                // Only a blank side field is rejected here. A non-blank unknown code leaves
                // lstrBuySell empty and is rejected later with 18005.
                if (strArrOrder[2] == string.Empty)
                {
                    lintReturnValue = 548;
                    lblErrMsg.Text = "Invalid data record ";
                    return lintReturnValue;
                }

                #endregion

                #region "book type validation"

                // Interaction.IIf evaluates every branch and returns an object that holds one of
                // the string constants. "1" gives RL, "2" ST, "3" SL and "4" AL. Any other code
                // yields the empty string, no case matches, and lstrBookType stays empty, so none
                // of the book-specific checks below apply to it.
                switch (Interaction.IIf(object.Equals(strArrOrder[1].Trim(), "1"), "RL", Interaction.IIf(object.Equals(strArrOrder[1].Trim(), "2"), "ST", Interaction.IIf(object.Equals(strArrOrder[1].Trim(), "3"), "SL", Interaction.IIf(object.Equals(strArrOrder[1].Trim(), "4"), "AL", string.Empty)))))
                {
                    case "RL":
                        {
                            lstrBookType = "RL";
                            break;
                        }
                    case "ST":
                        {
                            lstrBookType = "ST";
                            break;
                        }

                    case "SL":
                        {
                            lstrBookType = "SL";
                            break;
                        }

                    case "AL":
                        {
                            lstrBookType = "AL";
                            break;
                        }
                }

                #endregion

                #region "Buy Sell"
                // An unknown side code leaves lstrBuySell empty while lstrBuySellDesc keeps its
                // default "BUY". Until the 18005 check, the settlement-type rules therefore treat
                // that record as a buy.
                switch (Interaction.IIf(object.Equals(strArrOrder[2].Trim(), "1"), "B", Interaction.IIf(object.Equals(strArrOrder[2].Trim(), "2"), "S", string.Empty)))
                {
                    case "B":
                        {
                            lstrBuySell = "B";
                            lstrBuySellDesc = "BUY";
                            break;
                        }
                    case "S":
                        {
                            lstrBuySell = "S";
                            lstrBuySellDesc = "SELL";
                            break;
                        }
                }

                #endregion


                lstrInstType = strArrOrder[3].Trim();
                lstrSeries = strArrOrder[4].Trim();
                // All five instruction flags start at "0", so codes 1 to 5 each raise exactly one
                // flag. Any other code raises none and is rejected with 18006 further down.
                strDayFlag = "0";
                strGTCFlag = "0";
                stfMKTFlag = "0";
                strGTDtFlag = "0";
                strAONFlag = "0";
                lstrSlug = strArrOrder[5].Trim();
                switch (lstrSlug)
                {
                    case "1":
                        {
                            strDayFlag = "1";
                            break;
                        }
                    case "2":
                        {
                            strGTCFlag = "1";
                            break;
                        }
                    case "3":
                        {
                            stfMKTFlag = "1";
                            break;
                        }
                    case "4":
                        {
                            strGTDtFlag = "1";
                            break;
                        }
                    case "5":
                        {
                            strAONFlag = "1";
                            break;
                        }
                }

                // Field 6 is converted once here. Its meaning depends on the instruction, as the
                // good-till handling just below and the GTDt branch after the product switch show.
                intGTDTime = clsBALCommon.gobjclsFunction.ConvertToInt(strArrOrder[6].ToString());

                #region "sanity check on GTD"
                // Field 6 means different things by instruction. For instructions 2 and 3 it stays
                // in intGTDTime and no date is kept. For every other instruction its integer value
                // is moved into strGTCDate and intGTDTime is reset to 0. So the later day-count
                // checks see 0 unless the instruction is 2 or 3.
                if (stfMKTFlag == "1" || strGTCFlag == "1")
                {
                    strGTCDate = string.Empty;
                }
                else
                {

                    strGTCDate = intGTDTime.ToString();
                    intGTDTime = 0;
                }
                #endregion


                // Field 7 drives two flags. "1" sets lstrDQflg, which later becomes MFFlg and
                // triggers the min fill checks. "2" sets lstrAONflg. Other values set neither flag
                // and are only rejected at the 1573 check near the end.
                lstrIOCflg = strArrOrder[7].Trim();
                lstrDQflg = "0";
                lstrAONflg = "0";
                switch (lstrIOCflg)
                {
                    case "1":
                        {
                            lstrDQflg = "1";
                            break;
                        }
                    case "2":
                        {
                            lstrAONflg = "1";
                            break;
                        }
                }

                #region "Pro/Cli"

                // Codes 1 to 4 map to PRO, CLI, FI and WHS. Any other code leaves strProCli empty,
                // which the 18009 check rejects after the participant lookup.
                switch (Interaction.IIf(object.Equals(strArrOrder[14].Trim(), "1"), "PRO", Interaction.IIf(object.Equals(strArrOrder[14].Trim(), "2"), "CLI", Interaction.IIf(object.Equals(strArrOrder[14].Trim(), "3"), "FI", Interaction.IIf(object.Equals(strArrOrder[14].Trim(), "4"), "WHS", string.Empty)))))
                {
                    case "PRO":
                        {
                            strProCli = "PRO";
                            break;
                        }
                    case "CLI":
                        {
                            strProCli = "CLI";
                            break;
                        }
                    case "FI":
                        {
                            strProCli = "FI";
                            break;
                        }
                    case "WHS":
                        {
                            strProCli = "WHS";
                            break;
                        }
                }

                #endregion

                strClientId = strArrOrder[15].Trim();
                strComments = strArrOrder[16].Trim();
                // The 24-character limit is measured after trimming, so padding spaces do not
                // count.
                if (strComments.Length >24)
                {
                    lintReturnValue = 5111;
                    lblErrMsg.Text = "Remarks cannot be greater than 24 characters.";
                    return lintReturnValue; ;
                }

                // This is the min fill quantity from field 8, not the order price. The order price
                // is field 9 below.
                dblPrice = clsBALCommon.gobjclsFunction.ConvertToInt(strArrOrder[8].ToString());

                #region "order price"
                // Kept as untrimmed text so the literal "MKT" can be recognised later for the
                // market flag and the trigger comparison. An empty value is rejected with 1593.
                lstrPrice = strArrOrder[9].ToString();
                #endregion

                #region "TP"
                lstrTerms = strArrOrder[10].ToString();
                #endregion

                lintQty = clsBALCommon.gobjclsFunction.ConvertToDouble(strArrOrder[11]);
                lintDisclQty = clsBALCommon.gobjclsFunction.ConvertToDouble(strArrOrder[12]);
                strParticipantCode = strArrOrder[13].ToString();

                #region "Product"
                lstrRec = strArrOrder[17].Trim();
                // Product codes are matched case-sensitively. For example "m" falls to the default
                // case and returns 500, while a blank field returns 501.
                switch (lstrRec)
                {
                    case "M":
                        strProdId = 'M';
                        strProduct = "MARGIN";
                        break;
                    case "I":
                        strProdId = 'I';
                        strProduct = "INTRADAY";
                        break;
                    case "E":
                        strProdId = 'E';
                        strProduct = "E-MARGIN";
                        break;
                    case "C":
                        strProdId = 'C';
                        strProduct = "CASH";
                        break;
                    case "S":
                        strProdId = 'S';
                        strProduct = "PLEDGE-SELL";
                        break;
                    case "T":
                        strProdId = 'T';
                        strProduct = "ENCASH";
                        break;
                    case "":
                        lintReturnValue = 501;
                        lblErrMsg.Text = "Product cannot be blank.";
                        break;
                    default:
                        lintReturnValue = 500;
                        lblErrMsg.Text = "Invalid Product.";
                        break;
                }

                // Only the product switch can have set a code at this point, so these two values
                // are the only ones to test.
                if (lintReturnValue == 500 || lintReturnValue == 501)
                {
                    return lintReturnValue;
                }
                #endregion


                #region "E_MARGIN_DATE"

                // Field 18 is read only for the E product. For every other product strEMarginDate
                // stays empty and the e-margin date checks further down are skipped.
                if (strProdId == 'E')
                {
                    strEMarginDate = strArrOrder[18].Trim();
                    if ("S".Equals(lstrBuySell) && string.IsNullOrEmpty(strEMarginDate))
                    {
                        lintReturnValue = 512;
                        lblErrMsg.Text = "Invalid EMargin date for sell product.";
                        return lintReturnValue;

                    }
                    else if (lstrBuySell == "B" && string.IsNullOrEmpty(strEMarginDate))
                    {
                        // A buy with no date gets today's date in the same "dd MMM yyyy" invariant
                        // format that the 17511 check parses. Its day difference from now is 0, so
                        // it also passes the 14502 check.
                        strEMarginDate = DateTime.Now.ToString("dd MMM yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    }
                }
                // Instruction 4 requires the CASH product. It then replaces the integer text
                // stored in strGTCDate with the raw trimmed field 6, so the date text survives for
                // the GTDt date checks.
                if (strGTDtFlag == "1")
                {
                    if (!"CASH".Equals(strProduct))
                    {
                        lintReturnValue = 517;
                        lblErrMsg.Text = "Product should be cash for instruction GTDt.";
                        return lintReturnValue;
                    }

                    strGTCDate = strArrOrder[6].Trim();
                }

                #endregion

                #region "settlement type"
                // Codes 0, 1 and 3 are accepted for either side. Codes 2 and 4 are accepted only
                // for sells. Anything else returns 899. Because only these digits get past this
                // point, the later Convert.ToInt16 of this value cannot fail.
                lstrSettlementType = strArrOrder[19].Trim();
                switch (lstrSettlementType)
                {
                    case "2":
                        if ("BUY".Equals(lstrBuySellDesc))
                        {
                            lintReturnValue = 897;
                            lblErrMsg.Text = "Settlement Type not allowed to buy.";
                        }
                        break;
                    case "4":
                        if ("BUY".Equals(lstrBuySellDesc))
                        {
                            lintReturnValue = 898;
                            lblErrMsg.Text = "Settlement Type not allowed to buy.";
                        }
                        break;
                    case "0":
                        break;
                    case "1":
                        break;
                    case "3":
                        break;
                    default:
                        lintReturnValue = 899;
                        lblErrMsg.Text = "Invalid Settlement Type.";
                        break;
                }

                if (lintReturnValue == 897 || lintReturnValue == 898 || lintReturnValue == 899)
                {
                    return lintReturnValue;
                }
                #endregion

                #region "exchange"
                // Field 20 is compared case-insensitively and normalised to upper case, so "nse"
                // is stored as "NSE". This replaces the "NSE" assigned at the start of the try
                // block.
                lstrExchange = strArrOrder[20].Trim();
                if ("NSE".Equals(lstrExchange.ToUpper()))
                {
                    lstrExchange = "NSE";
                }
                else if ("BSE".Equals(lstrExchange.ToUpper()))
                {
                    lstrExchange = "BSE";
                }
                else
                {
                    lintReturnValue = 100000;
                    lblErrMsg.Text = "Invalid Exchange.";
                    return lintReturnValue;
                }

                // && binds tighter than ||, so an order is refused when it is NSE and the dealer
                // lacks the NSE flag, or when it is BSE and the dealer lacks the BSE flag.
                if (("NSE".Equals(lstrExchange.ToUpper())) && !(clsVariables.gblnNSE) || ("BSE".Equals(lstrExchange.ToUpper())) && !(clsVariables.gblnBSE))
                {
                    lintReturnValue = 11211;
                    lblErrMsg.Text = "Dealer does not have privilege for Exchange.";
                    return lintReturnValue;
                }

                #endregion





                #region "security master"
                lstrSearchType = strArrOrder[21].Trim();
                if ("1".Equals(lstrSearchType))
                {
                    lstrSql = string.Empty;
                    // Search type "1" matches the SYMBOL column against field 3 in upper case,
                    // with single quotes doubled so the value stays inside the SQL literal. The
                    // series filter is added only for NSE, so a BSE lookup matches on symbol
                    // alone.
                    lstrSql = "select SEM_SMST_SECURITY_ID, SEM_EXM_EXCH_ID,SYMBOL, SERIES, MKT_LOT, SEM_EXCH_SECURITY_ID, SEM_ISSUED_CAPITAL, SEM_TICK_SIZE from Security_Exch_map where SEM_EXM_EXCH_ID = '" + lstrExchange + "' and SYMBOL ='" + lstrInstType.ToUpper().Replace("'", "''") + "' and";
                    if ("NSE".Equals(lstrExchange))
                    {
                        lstrSql = lstrSql + " SERIES ='" + lstrSeries.Replace("'", "''") + "' and";
                    }
                    lstrSql = lstrSql + " SEM_DERIVATIVE_FLG = 'N'";
                    ldttbl = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lstrSql);
                }
                else if ("2".Equals(lstrSearchType))
                {
                    lstrSql = string.Empty;
                    // Search type "2" runs the same query but matches field 3 against the ISIN
                    // column instead of SYMBOL.
                    lstrSql = "select SEM_SMST_SECURITY_ID, SEM_EXM_EXCH_ID,SYMBOL, SERIES, MKT_LOT, SEM_EXCH_SECURITY_ID, SEM_ISSUED_CAPITAL, SEM_TICK_SIZE from Security_Exch_map where SEM_EXM_EXCH_ID    = '" + lstrExchange + "' and  ISIN ='" + lstrInstType.ToUpper().Replace("'", "''") + "' and";
                    if ("NSE".Equals(lstrExchange))
                    {
                        lstrSql = lstrSql + " SERIES ='" + lstrSeries.Replace("'", "''") + "' and";
                    }
                    lstrSql = lstrSql + " SEM_DERIVATIVE_FLG = 'N'";

                    ldttbl = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lstrSql);
                }

                // Only the first matching row is used. The security id, issued capital and market
                // lot taken from it feed the lot, capital and disclosed-quantity rules below.
                if ((((ldttbl != null)) && ((ldttbl.Rows.Count > 0))))
                {

                    if ((ldttbl.Rows[0]["SEM_SMST_SECURITY_ID"].ToString() == null))
                    {
                        lstrSecurityID = string.Empty;
                    }
                    else
                    {
                        lstrSecurityID = ldttbl.Rows[0]["SEM_SMST_SECURITY_ID"].ToString();
                    }

                    if ((ldttbl.Rows[0]["SEM_EXM_EXCH_ID"].ToString() == null))
                    {
                        lstrEntityID = string.Empty;
                    }
                    else
                    {
                        lstrEntityID = ldttbl.Rows[0]["SEM_EXM_EXCH_ID"].ToString();
                    }

                    if ((ldttbl.Rows[0]["SEM_ISSUED_CAPITAL"].ToString() == null))
                    {
                        lintIssuedCapital = 0;
                    }
                    else
                    {
                        lintIssuedCapital = clsBALCommon.gobjclsFunction.ConvertToDouble(ldttbl.Rows[0]["SEM_ISSUED_CAPITAL"].ToString());
                    }
                    if ((ldttbl.Rows[0]["MKT_LOT"].ToString() == null))
                    {
                        lstrMktLot = "1";
                    }
                    else
                    {
                        lstrMktLot = ldttbl.Rows[0]["MKT_LOT"].ToString();
                    }
                }
                else
                {
                    lintReturnValue = 513;
                    lblErrMsg.Text = "Invalid symbol & series";
                    ldttbl = null;
                    return lintReturnValue;
                }
                #endregion



                lstrSql = string.Empty;
                // The market type comes from the book type master for the decoded book type. When
                // no row is found, lstrMktType stays empty and is stored that way, with no
                // rejection.
                lstrSql = "Select distinct BTM_EMM_EXM_EXCH_ID, BTM_EMM_MKT_TYPE, BTM_STATUS  from EQUITY_BOOK_TYPE_MASTER " + " WHERE BTM_EMM_EXM_EXCH_ID = 'NSE' " + " AND BTM_BOOK_TYPE ='" + lstrBookType + "'";
                ldttbl = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrSql);
                if ((ldttbl) != null && ldttbl.Rows.Count > 0)
                {
                    lstrMktType = ldttbl.Rows[0]["BTM_EMM_MKT_TYPE"].ToString();
                }

                ldttbl = null;

                #region "All field input validation" 

                if (lstrPrice == string.Empty)
                {
                    lintReturnValue = 1593;
                    lblErrMsg.Text = "Order price mandatory ";
                    return lintReturnValue;
                }


                if (lintQty == 0)
                {
                    lintReturnValue = 1615;
                    lblErrMsg.Text = "Order quantity mandatory";
                    return lintReturnValue;

                }

                // dblDQ serves only as a TryParse target here. The check rejects field 11 text
                // that does not parse as a double, even though ConvertToDouble has already
                // produced lintQty.
                if (!double.TryParse(strArrOrder[11].Trim(), out dblDQ))
                {
                    lintReturnValue = 1616;
                    lblErrMsg.Text = "Invalid quantity format";
                    return lintReturnValue;
                }

                // A fractional quantity such as 10.5 prints with a point and returns 1616. Whole
                // values print without one, so only integral quantities pass.
                if (Strings.InStr(lintQty.ToString(), ".", CompareMethod.Text) > 0)
                {
                    lintReturnValue = 1616;
                    lblErrMsg.Text = "Invalid quantity format";
                    return lintReturnValue;
                }

                if (lintQty < 0)
                {
                    lintReturnValue = 1616;
                    lblErrMsg.Text = "Invalid quantity format";
                    return lintReturnValue;
                }


                #region "quantity cannot be non multiple of market lot"

                // The quantity must be a whole number of market lots. For example, 150 with a lot
                // of 100 leaves 50 and returns 529, while 200 passes. A lot of 1 accepts any
                // integer.
                if ((lintQty % clsBALCommon.gobjclsFunction.ConvertToDouble(lstrMktLot)) != 0)
                {
                    lintReturnValue = 529;
                    lblErrMsg.Text = "Quantity not multiple of regular lot";
                    return lintReturnValue;
                }
                #endregion

                #region "order quantity cannot be greater then issued capital"
                if (lintQty > lintIssuedCapital)
                {
                    lintReturnValue = 544;
                    lblErrMsg.Text = "Order qty exceeds issued capital";
                    return lintReturnValue;
                }

                // A blank or zero disclosed quantity is treated as disclosing the full quantity.
                // The equality test further down then turns it into 0.
                if (string.IsNullOrEmpty(strArrOrder[12].Trim()) || (clsBALCommon.gobjclsFunction.ConvertToInt(strArrOrder[12].Trim()) == 0))
                {
                    lintDisclQty = lintQty;
                }

                #endregion


                #region "Disclosed quantity validation"

                // The disclosed quantity must be at least a tenth of the order quantity whenever
                // field 12 is filled. For example, quantity 1000 with disclosed quantity 50 is
                // under 100 and returns 18007, while 100 passes.
                dblMinFillQty = (0.1 * lintQty);
                if (((strArrOrder[12].Trim() != string.Empty)) && lintDisclQty < dblMinFillQty)
                {
                    lintReturnValue = 18007;
                    lblErrMsg.Text = "Invalid Disclosed Quantity";
                    return lintReturnValue;
                }

                if ((lintDisclQty < 0))
                {
                    lintReturnValue = 18007;
                    lblErrMsg.Text = "Invalid Disclosed Quantity";
                    return lintReturnValue;
                }

                if (((strArrOrder[12].Trim() != string.Empty)) && !double.TryParse(strArrOrder[12].Trim(), out dblDQ))
                {
                    lintReturnValue = 18007;
                    lblErrMsg.Text = "Invalid Disclosed Quantity";
                    return lintReturnValue;
                }
                #region "all or none validation with DQ"
                // With field 7 set to "2", a disclosed quantity that shows only part of the order
                // returns 18007.
                if ((lstrAONflg == "1") && (lintDisclQty > 0) && (lintDisclQty < lintQty))
                {
                    lintReturnValue = 18007;
                    lblErrMsg.Text = "Invalid Disclosed Quantity";
                    return lintReturnValue;
                }
                #endregion


                // The lot-multiple test applies only when field 12 was supplied. A defaulted
                // disclosed quantity equals the order quantity and is already a lot multiple.
                if (strArrOrder[12].Trim() != string.Empty && ((lintDisclQty % clsBALCommon.gobjclsFunction.ConvertToDouble(lstrMktLot)) != 0))
                {
                    lintReturnValue = 531;
                    lblErrMsg.Text = "DQ not multiple of regular lot";
                    return lintReturnValue;
                }


                if (strArrOrder[12].Trim() != string.Empty)
                {
                    if (lintDisclQty > lintQty)
                    {
                        lintReturnValue = 5054;
                        lblErrMsg.Text = "DQ greater than order qty";
                        return lintReturnValue;
                    }
                }

                // A disclosed quantity equal to the order quantity is stored as 0. For example,
                // blank field 12 gives DQ = qty, which becomes 0. Every later "lintDisclQty > 0"
                // test therefore means a genuinely partial disclosure.
                if ((lintDisclQty == lintQty))
                {
                    lintDisclQty = 0;
                }

                // Stop-loss orders may not carry a partial disclosed quantity, and neither may RL
                // orders with field 7 set to "2"; both return 18001.
                if (lstrBookType == "SL")
                {
                    if ((lintDisclQty > 0))
                    {

                        lintReturnValue = 18001;
                        lblErrMsg.Text = "Disclosed Quantity entry not allowed";
                        return lintReturnValue;
                    }
                }

                if ((lstrBookType == "RL"))
                {
                    if ((lstrAONflg == "1") && (lintDisclQty > 0))
                    {

                        lintReturnValue = 18001;
                        lblErrMsg.Text = "Disclosed Quantity entry not allowed";
                        return lintReturnValue;
                    }
                }
                #endregion

                #endregion

                #region "GTD validation" 
                // GTC orders need field 6 to hold 2 to 7 days. For example "abc" fails TryParse
                // and "9" is out of range, both returning 1315. "0" returns 1572, "1" returns
                // 1570, and "5" passes and is later stored as GoodTillDays.
                if ((strGTCFlag == "1"))
                {
                    if (int.TryParse(strArrOrder[6].Trim(), out lintSerialNo) == false)
                    {
                        lintReturnValue = 1315;
                        lblErrMsg.Text = "Max. GTDays not valid";
                        return lintReturnValue;
                    }
                    if ((intGTDTime == 0))
                    {
                        lintReturnValue = 1572;
                        lblErrMsg.Text = "GTD details not specified";
                        return lintReturnValue;
                    }

                    if ((intGTDTime == 1))
                    {
                        lintReturnValue = 1570;
                        lblErrMsg.Text = "GTD duration cannot be a day";
                        return lintReturnValue;
                    }

                    if (intGTDTime < 1 || intGTDTime > 7)
                    {
                        lintReturnValue = 1315;
                        lblErrMsg.Text = "Max. GTDays not valid";
                        return lintReturnValue;
                    }

                }

                // Only set for the E product. The date must match "dd MMM yyyy" exactly, and it
                // may not fall before today.
                if (!string.IsNullOrEmpty(strEMarginDate))
                {
                    if(DateTime.TryParseExact(strEMarginDate, "dd MMM yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AllowWhiteSpaces, out DateTime resultEmarginDate) == false)
                    {
                        lintReturnValue = 17511;
                        lblErrMsg.Text = "EMargin Date in invalid format.";
                        return lintReturnValue;
                    }
                    // DateDiff with "d" counts day boundaries from the given date to now. Today
                    // gives 0 and is allowed, while yesterday gives 1 and returns 14502.
                    if ((DateAndTime.DateDiff("d", Convert.ToDateTime(strEMarginDate), System.DateTime.Now, FirstDayOfWeek.Sunday, FirstWeekOfYear.System) > 0))
                    {
                        lintReturnValue = 14502;
                        lblErrMsg.Text = "EMargin Date less than System date.";
                        return lintReturnValue;
                    }
                }
                if ((strGTDtFlag == "1"))
                {
                    // The non-short-circuit | evaluates both tests. An empty string simply fails
                    // TryParse too, so either way the result is 1572.
                    if ((strGTCDate == string.Empty) | ((DateTime.TryParse(strGTCDate, out DateTime resultGTCDate) == false)))
                    {
                        lintReturnValue = 1572;
                        lblErrMsg.Text = "GTD details not specified";
                        return lintReturnValue;
                    }

                    // The loose parse above accepts many layouts, but this exact parse requires
                    // "dd MMM yyyy". A date the loose parse accepts in another layout therefore
                    // returns 1751.
                    if (DateTime.TryParseExact(strGTCDate, "dd MMM yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AllowWhiteSpaces, out resultGTCDate) == false)
                    {
                        lintReturnValue = 1751;
                        lblErrMsg.Text = "GTDate in invalid format.";
                        return lintReturnValue;
                    }


                    // Same day-boundary rule as the e-margin date: today is allowed and any
                    // earlier day returns 1450.
                    if ((DateAndTime.DateDiff("d", Convert.ToDateTime(strGTCDate), DateTime.Now, FirstDayOfWeek.Sunday, FirstWeekOfYear.System) > 0))
                    {
                        lintReturnValue = 1450;
                        lblErrMsg.Text = "GTDate less than System date.";
                        return lintReturnValue;
                    }
                }

                #endregion

                #region "Book type validations"
                // SL orders need a trigger price in field 10. A nonzero trigger value must also
                // parse as a double, or the order returns 18008.
                if ((lstrBookType == "SL"))
                {
                    if ((strArrOrder[10].Trim() == string.Empty))
                    {
                        lintReturnValue = 1314;
                        lblErrMsg.Text = "Trg price mandatory";
                        return lintReturnValue;
                    }
                    if ((clsBALCommon.gobjclsFunction.ConvertToDouble(lstrTerms) != 0 && !double.TryParse(strArrOrder[10].Trim(), out dblDQ)))
                    {
                        lintReturnValue = 18008;
                        lblErrMsg.Text = "Invalid Trigger Price";
                        return lintReturnValue;
                    }

                    // Unless the price is "MKT", a buy's limit may not be below its trigger and a
                    // sell's limit may not be above it. For example, buy limit 100 with trigger
                    // 101 returns 538, and sell limit 101 with trigger 100 returns 539.
                    if (((lstrPrice != "MKT")))
                    {
                        if ((lstrBuySell == "B"))
                        {
                            if ((clsBALCommon.gobjclsFunction.ConvertToDouble(lstrPrice) < clsBALCommon.gobjclsFunction.ConvertToDouble(lstrTerms)))
                            {
                                lintReturnValue = 538;
                                lblErrMsg.Text = "Limit price less than Trg price";
                                return lintReturnValue;
                            }
                        }
                        else if (clsBALCommon.gobjclsFunction.ConvertToDouble(lstrTerms) < clsBALCommon.gobjclsFunction.ConvertToDouble(lstrPrice))
                        {
                            lintReturnValue = 539;
                            lblErrMsg.Text = "Limit price greater than Trg price";
                            return lintReturnValue;
                        }
                    }
                }



                #endregion

                #region "entity type validation"
                // An FI order requires a participant code. For other client types a blank code
                // falls through to the exchange default below.
                if (string.Equals(strParticipantCode, string.Empty))
                {
                    if (("FI".Equals(strProCli)))
                    {
                        lintReturnValue = 542;
                        lblErrMsg.Text = "Invalid participant";
                        return lintReturnValue;
                    }
                }
                else
                {
                    // The participant must exist for this exchange and be neither suspended
                    // (status "S") nor deleted (flag "Y"). The code is quote-doubled like the
                    // security lookup.
                    lstrSql = "Select PM_PARTICIPANT_ID,PM_STATUS,PM_DELETE_FLG from PARTICIPANT_MASTER where PM_PARTICIPANT_ID = '" + strParticipantCode.Replace("'", "''") + "' and PM_EXM_EXCH_ID = '" + lstrExchange + "'";
                    ldttbl = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lstrSql);
                    if ((((ldttbl != null)) && ((ldttbl.Rows.Count > 0))))
                    {
                        if ((ldttbl.Rows[0]["PM_STATUS"].ToString() == "S") || ldttbl.Rows[0]["PM_DELETE_FLG"].ToString() == "Y")
                        {
                            lintReturnValue = 543;
                            lblErrMsg.Text = "Participant not active";
                            return lintReturnValue;
                        }

                    }
                    else
                    {
                        if (("FI".Equals(strProCli)))
                        {
                            lintReturnValue = 542;
                            lblErrMsg.Text = "Invalid participant";
                            return lintReturnValue;
                        }
                        // For non-FI orders an unknown participant is dropped, so the exchange
                        // default below applies instead.
                        strParticipantCode = string.Empty;
                    }
                    ldttbl = null;
                }

                // By this point lstrExchange is always NSE or BSE. The default participant is the
                // settlor of ExchUserDetail entry 0 for NSE or entry 4 for BSE.
                if (string.Equals(strParticipantCode, string.Empty))
                {
                    if (lstrExchange == "NSE")
                    {
                        strParticipantCode = clsVariables.ExchUserDetail[0].Settlor.ToString();
                    }
                    else if (lstrExchange == "BSE")
                    {
                        strParticipantCode = clsVariables.ExchUserDetail[4].Settlor.ToString();
                    }
                }


                if (!(string.Equals(strProCli, "CLI")) && (!(string.Equals(strProCli, "PRO")) && !(string.Equals(strProCli, "WHS")) && (!(string.Equals(strProCli, "FI")))))
                {
                    lintReturnValue = 18009;
                    lblErrMsg.Text = "Invalid Pro / Cli";
                    return lintReturnValue;
                }

                if ((lstrBuySell == string.Empty))
                {
                    lintReturnValue = 18005;
                    lblErrMsg.Text = "Invalid Buy/Sell";
                    return lintReturnValue;
                }


                if ((lstrBuySell != "B") && (lstrBuySell != "S"))
                {
                    lintReturnValue = 18009;
                    lblErrMsg.Text = "Invalid Buy/Sell";
                    return lintReturnValue;
                }



                // Reached only now, so an invalid instruction has already passed through the
                // earlier rules with all five of its flags left at "0".
                if ((lstrSlug != "1") && (lstrSlug != "2") && (lstrSlug != "3") && (lstrSlug != "4") && (lstrSlug != "5"))
                {
                    lintReturnValue = 18006;
                    lblErrMsg.Text = "Invalid Instruction";
                    return lintReturnValue;
                }


                // Instruction 5 cannot be combined with a partial disclosed quantity.
                if ((strAONFlag == "1") && (lintDisclQty > 0))
                {
                    lintReturnValue = 18010;
                    lblErrMsg.Text = "Invalid combination of instruction and disclosed quantity.";
                    return lintReturnValue;
                }
                if ((lstrAONflg == "1") && (lintDisclQty > 0))
                {
                    lintReturnValue = 18011;
                    lblErrMsg.Text = "Invalid combination all or none and disclosed quantity.";
                    return lintReturnValue;
                }
                // With field 7 set to "2", any positive field 8 value returns 18012.
                if ((lstrAONflg == "1") && (dblPrice > 0))
                {
                    lintReturnValue = 18012;
                    lblErrMsg.Text = "Invalid combination of all or none and min fill quantity.";
                    return lintReturnValue;
                }
                // Regular and ST books may not carry a positive trigger price. Only SL orders use
                // field 10.
                if (((lstrBookType == "RL") || (lstrBookType == "ST")))
                {
                    if ((clsBALCommon.gobjclsFunction.ConvertToDouble(lstrTerms) > 0))
                    {
                        lintReturnValue = 18013;
                        lblErrMsg.Text = "Invalid combination of book type and trigger price.";
                        return lintReturnValue;
                    }
                }
                #endregion



                #region "book type and slug validations"

                // Instruction 5 is refused in the ST book and whenever field 7 is "1" or "2".
                if (((lstrBookType == "ST") || (lstrDQflg == "1") || (lstrAONflg == "1")))
                {
                    if ((strAONFlag == "1"))
                    {
                        lintReturnValue = 18002;
                        lblErrMsg.Text = "Immediate OR Cancel entry not allowed";
                        return lintReturnValue;
                    }
                }


                // ST orders with field 7 set to "1" must give a min fill in field 8. It must be
                // numeric and nonzero, no larger than the quantity or a partial disclosed
                // quantity, and a whole number of lots.
                if ((lstrBookType == "ST"))
                {
                    if ((lstrDQflg == "1"))
                    {
                        if ((strArrOrder[8].Trim() == string.Empty))
                        {
                            lintReturnValue = 535;
                            lblErrMsg.Text = "MF quantity required";
                            return lintReturnValue;

                        }

                        if ((double.TryParse(strArrOrder[11].Trim(), out dblDQ) == false))
                        {
                            lintReturnValue = 1580;
                            lblErrMsg.Text = "MF quantity invalid ";
                            return lintReturnValue;
                        }

                        if (Strings.InStr(lintQty.ToString(), ".", CompareMethod.Text) > 0)
                        {
                            lintReturnValue = 1580;
                            lblErrMsg.Text = "MF quantity invalid ";
                            return lintReturnValue;
                        }

                        if (double.TryParse(strArrOrder[8].Trim(), out dblDQ) == false)
                        {
                            lintReturnValue = 533;
                            lblErrMsg.Text = "MF condition not valid";
                            return lintReturnValue;
                        }

                        if ((dblPrice == 0))
                        {
                            lintReturnValue = 533;
                            lblErrMsg.Text = "MF condition not valid";
                            return lintReturnValue;
                        }


                        // For example, a min fill of 600 on a quantity of 500 returns 1594. A min
                        // fill of 300 with a disclosed quantity of 200 returns 533.
                        if ((dblPrice > lintQty))
                        {
                            lintReturnValue = 1594;
                            lblErrMsg.Text = "MF qty greater than order qty";
                            return lintReturnValue;
                        }

                        if (lintDisclQty > 0)
                        {
                            if (dblPrice > lintDisclQty)
                            {
                                lintReturnValue = 533;
                                lblErrMsg.Text = "MF greater than DQ";
                                return lintReturnValue;
                            }
                        }

                        // For example, a lot of 100 with a min fill of 150 leaves 50 and returns
                        // 16322.
                        if ((dblPrice % (clsBALCommon.gobjclsFunction.ConvertToDouble(lstrMktLot))) != 0)
                        {
                            lintReturnValue = 16322;
                            lblErrMsg.Text = "MF qty not multiple of regular lot";
                            return lintReturnValue;
                        }

                    }
                }

                else if ((lstrBookType == "RL"))
                {
                    // In the RL book, field 7 value "2" returns 534, value "1" returns 18003, and
                    // any text at all in field 8 returns 1581.
                    if ((lstrAONflg == "1"))
                    {
                        lintReturnValue = 534;
                        lblErrMsg.Text = "AON condition not valid";
                        return lintReturnValue;
                    }

                    if ((lstrDQflg == "1") || (lstrAONflg == "1"))
                    {
                        lintReturnValue = 18003;
                        lblErrMsg.Text = "Minimum Fill OR All or None entry not allowed";
                        return lintReturnValue;
                    }

                    if ((strArrOrder[8].Trim() != string.Empty))
                    {
                        lintReturnValue = 1581;
                        lblErrMsg.Text = "MF invalid";
                        return lintReturnValue;
                    }
                }

                else if (lstrBookType == "SL")
                {
                    if (lstrAONflg == "1")
                    {
                        lintReturnValue = 534;
                        lblErrMsg.Text = "AON condition not valid";
                        return lintReturnValue;
                    }
                }


                #endregion

                if (((strClientId.Trim() == string.Empty)))
                {
                    lintReturnValue = 16450;
                    lblErrMsg.Text = "Client ID is mandatory";
                    return lintReturnValue;
                }


                #region "Validate settlement type"
                // Because lintReturnValue is an out argument, this call always assigns it. When
                // the call succeeds, the value it leaves is what the method returns after the
                // insert.
                if (!ValidateSettlementType(lstrSettlementType, strClientId, lstrBuySellDesc, strProduct, "EQUITY", lstrExchange, out lintReturnValue, out string strError))
                {
                    lblErrMsg.Text = strError;
                    return lintReturnValue;
                }

                #endregion

                #region "product validation"
                if (!ValidateProduct(strProduct, "EQUITY", lstrBuySellDesc, lstrExchange, lstrSettlementType))
                {
                    lintReturnValue = 16451;
                    lblErrMsg.Text = "This product is not available for this cilent.";
                    return lintReturnValue;

                }
                #endregion

                #region "book type validations"

                // The AL book rejects partial disclosed quantities and positive min fill values,
                // both with 19012.
                if ((lstrBookType == "AL") && (lintDisclQty > 0))
                {
                    lintReturnValue = 19012;
                    lblErrMsg.Text = "DQ orders not allowed in ALBM";
                    return lintReturnValue;
                }

                if ((lstrBookType == "AL"))
                {
                    if ((dblPrice > 0))
                    {
                        lintReturnValue = 19012;
                        lblErrMsg.Text = "MF orders not allowed in ALBM";
                        return lintReturnValue;
                    }
                }

                // Only here is a field 7 value other than blank, "1" or "2" rejected. Before this
                // point such a value simply raised neither flag.
                if ((lstrIOCflg != string.Empty))
                {
                    if ((lstrIOCflg != "1") && lstrIOCflg != "2")
                    {
                        lintReturnValue = 1573;
                        lblErrMsg.Text = "Invalid Terms";
                        return lintReturnValue;
                    }
                }


                // WHS client orders are rejected outside the RL book.
                if ((lstrBookType != "RL") && "WHS".Equals(strProCli))
                {
                    lintReturnValue = 1653;
                    lblErrMsg.Text = "WHS orders not allowed in mkts other than RL";
                    return lintReturnValue;
                }

                // In the AL book field 7 must be blank, so even a valid "1" or "2" returns 19011.
                if ((lstrBookType == "AL") && (lstrIOCflg != string.Empty))
                {
                    lintReturnValue = 19011;
                    lblErrMsg.Text = "Special terms not allowed in ALBM";
                    return lintReturnValue;
                }

                #endregion


                #region "insert record into Uploading_Orders table Function"

                lenmInternalTranscode = clsConstantsEnums.EnumInternalTranscode.SECURITY_INSERTED;

                // Only PRO, CLI, FI and WHS can reach this point. CLI, FI and WHS orders take the
                // account code from GetAccCode for the client id, and PRO orders take the settlor
                // of ExchUserDetail entry 0.
                if (!("PRO".Equals(strProCli)) && !("OWN".Equals(strProCli)))
                {
                    strAccCode = clsBALCommon.gobjclsValidation.GetAccCode(strClientId);
                }

                else if ("PRO".Equals(strProCli))
                {
                    strAccCode = clsVariables.ExchUserDetail[0].Settlor.ToString();
                }
                else if ("OWN".Equals(strProCli))
                {
                    strAccCode = clsVariables.ExchUserDetail[4].Settlor.ToString();
                }


                // Chooses the settler stored on the order. FI and CLI use the participant code,
                // which the defaulting above has already filled. PRO uses the entry 0 settlor and
                // WHS the entry 4 settlor.
                if ("FI".Equals(strProCli))
                {
                    strPhyOrders = strParticipantCode;
                }
                else if ("PRO".Equals(strProCli))
                {
                    strPhyOrders = clsVariables.ExchUserDetail[0].Settlor.ToString();
                }
                else if ((string.Equals(strProCli, "CLI")))
                {
                    if ((strParticipantCode == string.Empty))
                    {
                        if (lstrExchange == "NSE")
                        {
                            strPhyOrders = clsVariables.ExchUserDetail[0].Settlor.ToString();
                        }
                        else if (lstrExchange == "BSE")
                        {
                            strPhyOrders = clsVariables.ExchUserDetail[4].Settlor.ToString();
                        }
                    }
                    else
                    {
                        strPhyOrders = strParticipantCode;
                    }
                }

                else if ("OWN".Equals(strProCli))
                {
                    strPhyOrders = clsVariables.ExchUserDetail[4].Settlor.ToString();
                }
                else if ("WHS".Equals(strProCli))
                {
                    strPhyOrders = clsVariables.ExchUserDetail[4].Settlor.ToString();
                }

                lstrEntityType = clsBALCommon.gobjclsLogin.EntityId;

                // Blank remarks are stored as ";" and a blank settler as "0", so neither column
                // receives an empty string.
                if (strComments == string.Empty)
                {
                    strComments = ";";
                }

                if (string.Equals(strPhyOrders, string.Empty))
                {
                    strPhyOrders = "0";
                }

                strSL = "0";
                strBuyBackFlag = "N";
                strVIPFlg = "0";

                #region "record serial no."

                lstrSql = string.Empty;
                // The next serial number is one more than the largest already in
                // equity_ORDERS_OFFLINE. For example, a maximum of 41 gives 42, and an empty
                // result gives 1.
                lstrSql = "select max(ORDO_SERIAL_NO) as lnserialno1 from " + "equity_ORDERS_OFFLINE";
                ldttbl = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrSql);

                if (ldttbl == null || ldttbl.Rows.Count == 0)
                {
                    lintSerialNo = 1;
                }
                else if (ldttbl.Rows[0]["lnserialno1"] == null)
                {
                    lintSerialNo = 1;

                }
                else
                {
                    lintSerialNo = clsBALCommon.gobjclsFunction.ConvertToInt(ldttbl.Rows[0]["lnserialno1"].ToString()) + 1;
                }
                #endregion

                ldttbl = null;


                // DQFlg is "1" only for a partial disclosure, because a full disclosure was
                // already reduced to 0 above.
                if (lintDisclQty > 0)
                {
                    strCurrentOrders = "1";
                }

                else
                {
                    strCurrentOrders = "0";
                }


                // The market flag is recomputed from the price text, replacing the value from
                // instruction 3. That instruction only changed how field 6 was kept.
                if (lstrPrice == "MKT")
                {
                    stfMKTFlag = "1";
                }
                else
                {
                    stfMKTFlag = "0";
                }

                if (lstrBookType == "SL")
                {
                    strSL = "1";
                }
                else
                {
                    strSL = "0";
                }

                mobjOrder.OrderNo = 0;

                // Convert.ToInt16 throws for serial numbers above 32767. The exception lands in
                // the catch block and the method returns 1 without inserting.
                mobjOrder.SerialNo = Convert.ToInt16(lintSerialNo);
                mobjOrder.SecurityID = lstrSecurityID;
                mobjOrder.MktType = lstrMktType;
                mobjOrder.BookType = lstrBookType;
                mobjOrder.Exchange = lstrExchange;
                mobjOrder.EntityID = lstrEntityType;
                mobjOrder.ExchOrderNo = 0;
                mobjOrder.ClientID = strClientId;
                mobjOrder.BuySellIndicator = Convert.ToChar(lstrBuySell);
                mobjOrder.Transcode = (int)lenmInternalTranscode;
                mobjOrder.OrdStatus = 'O';
                mobjOrder.OrderEntryDate = System.DateTime.Now.ToString();
                mobjOrder.OrderTime = DateTime.Now.ToString("T");
                // Original quantity, remaining quantity and fill-today quantity are all set to the
                // full order quantity, while the remaining disclosed quantity starts at 0.
                mobjOrder.QtyOriginalInDoubleUploadOrders = lintQty;
                mobjOrder.QtyRemInDoubleUploadOrd = lintQty;
                mobjOrder.DiscQtyInDoubleUploadOrd = lintDisclQty;
                mobjOrder.DiscQtyRem = 0;
                mobjOrder.QtyFillTodayUploadOrd = lintQty;
                mobjOrder.OrdPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(lstrPrice);
                mobjOrder.TrgPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(lstrTerms);
                mobjOrder.DQFlg = strCurrentOrders;
                // GTC and GTDt both set GTCFlg to "1". For example, instruction 2 with field 6 "5"
                // gives GoodTillDays 5 and an empty GoodTillDt, while instruction 4 gives
                // GoodTillDays 0 and the raw date text.
                mobjOrder.GTCFlg = strGTCFlag;

                if (strGTDtFlag == "1")
                {
                    mobjOrder.GTCFlg = strGTDtFlag;
                }
                mobjOrder.DayFlg = strDayFlag;
                // IOCFlg comes from instruction 5, MFFlg from field 7 value "1", and
                // AonFlagUploadOrd from field 7 value "2".
                mobjOrder.IOCFlg = strAONFlag;
                mobjOrder.MFFlg = lstrDQflg;
                mobjOrder.MKTFlg = stfMKTFlag;
                mobjOrder.StopLossFlg = strSL;
                mobjOrder.AonFlagUploadOrd = clsBALCommon.gobjclsFunction.ConvertToInt(lstrAONflg);
                // Nonzero only for instructions 2 and 3, because every other instruction moved
                // field 6 into strGTCDate and reset the days to 0.
                mobjOrder.GoodTillDays = Convert.ToInt16(intGTDTime);
                // For instructions 1 and 5 this holds the integer text of field 6, and for
                // instruction 4 the validated date text.
                mobjOrder.GoodTillDt = strGTCDate;
                mobjOrder.AuctionNo = 0;
                mobjOrder.AccCode = strAccCode;
                // LoginID must be numeric text. Otherwise Convert.ToInt32 throws and the record
                // returns 1 from the catch block.
                mobjOrder.UserId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                mobjOrder.MinFillQtyInDoubleUploadOrd = dblPrice;
                mobjOrder.SettlemnetDays = 7;
                mobjOrder.CompetitorPeriod = 0;
                mobjOrder.SolicitorPeriod = 0;

                mobjOrder.ProCli = strProCli;
                mobjOrder.ParticipantType = "A";
                mobjOrder.ParticipantCode = "898";
                mobjOrder.CBrokerCode = strVIPFlg;
                mobjOrder.CustID = strParticipantCode;
                mobjOrder.Settler = strPhyOrders;
                mobjOrder.Remarks = strComments;
                mobjOrder.BseNoticeNum = "0";
                mobjOrder.BseDelvFlag = "0";
                mobjOrder.ExchClientID = string.Empty;
                mobjOrder.SourceFlg = clsBALCommon.gobjclsLogin.UserType;
                mobjOrder.BuyBackFlg = Convert.ToString(strBuyBackFlag);
                mobjOrder.CarryFwdFlg = "N";
                mobjOrder.ProdID = strProdId;
                if (!string.IsNullOrEmpty(strEMarginDate))
                {
                    // The e-margin date is stored as an eight-digit year-month-day number, so a
                    // later date always gives a larger value. It is written only for E product
                    // orders.
                    mobjOrder.BasketOrdNo = Convert.ToDouble(Convert.ToDateTime(strEMarginDate).Date.ToString("yyyyMMdd"));
                }
                mobjOrder.Origin = "N";
                mobjOrder.Mprot = 0;
                mobjOrder.PortFolioFlag = 'N';
                mobjOrder.SettType = Convert.ToInt16(lstrSettlementType);
                mobjOrder.PortFolioFlagRev = ' ';
                mobjOrder.MktCAP = 0;
                mobjOrder.TransactionValue = 0;
                mobjOrder.Ltp = 0;

                // The only write in the method, done after every rule has passed. A failure inside
                // it is logged by the catch block and returns 1.
                mobjOrder.InsertIntoEquityUploadOrders();
                #endregion
            }
            catch (Exception ex)
            {
                // The exception is logged as an order-upload error. lblErrMsg gets a generic
                // message, because the failing rule or call is not identified to the user.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ENTITY_VALIDATION, "UPLOADORDERS", "NSEEQInsert", ex, string.Empty, clsConstantsEnums.EnumCriticality.Error, clsConstantsEnums.EnumRespOutputColor.BRIGHT_RED, string.Empty, clsConstantsEnums.EnumRequestType.ORDER_UPLOAD);
                lblErrMsg.Text = "File exception occured";
                lintReturnValue = 1;
            }
            // Reached after the catch block or after a successful insert. In the latter case the
            // value is the one left by ValidateSettlementType.
            return lintReturnValue;
        }
		#endregion
		
	}
	
	}
