/*
 * Reads a comma-separated file of order instructions line by line and checks each row against the
 * security master, client and dealer records and the user's exchange privileges. Rows that pass
 * are sent on for routing. UploadOrderInstructions does the parsing and checks, gathering all
 * problems of a row into one message, then calls SendUploadedOrderInstructions, which fills a
 * clsOrderInstruction and hands its request to the MDI form. The two methods share
 * mblnOISendFailed: the sender clears it at the start of a call and sets it on an exception, and
 * the upload loop reads it straight after the call. Checked rows are written to a log file beside
 * the input with their outcome appended, and a message box reports the counts at the end.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using RaldeVia.MiraVex;
 
namespace EvtaNo.BNCSUI
{
    public partial class frmUploadOrders : Form
    {
        /// <summary>
        /// Outcome of the most recent SendUploadedOrderInstructions call. That method clears it
        /// before doing any work and sets it to true in its catch block. The upload loop must
        /// therefore read it right after each call, before the next row is sent, or it would see
        /// another row's result.
        /// </summary>
        private bool mblnOISendFailed;

        #region Methods

        /******************************************************
         *   Namme             :   UploadOrderInstructions
         *   Description       :   Use to Upload Order Instructions
         *   Parameters        :   File Name
         * ****************************************************/
        private void UploadOrderInstructions(string lstrfileName)
        {
            // The whole upload runs inside one try block. An exception from any row ends the loop
            // and is passed to LogInformation, so no summary message box appears and rows already
            // sent stay sent. Examples are a line with fewer than fifteen fields or a called
            // helper that throws.
            try
            {
                string lstrLine;
                string[] lstrArr;
                bool lblnValidate = true;
                // Set to false when a security cannot be found for the chosen exchange; the BSE
                // and NSE equity branches read it to skip the lot size lookup for an unknown id.
                bool lblnIsINSecurity = true;
                // Carry forward is kept as a single character because the file value is converted
                // with Convert.ToChar and later compared with '1' and '2'.
                char lcCarryForward = '0';
                string lstrErrormsg;
                string lstrSecurityID;
                string lstrSegment;
                string lstrExpiryDate;
                string lstrOptionType;
                string lstrClientID;
                string lstrExchangeId;
                string lstrDealerID;
                string lstrSecType;
                // Stays empty until a file name is given; it becomes the log path derived from the
                // input path.
                string lstrLogFile = string.Empty;
                string lstrLocInstrument;
                string lstrDealingInstruction;
                // Filled by ValidateSecurity through its ref argument; for derivative rows it is
                // the security id that is sent.
                string lstrSecurityIDldb;

                // Security id resolved from SECURITY_EXCH_MAP; equity rows send this value, and
                // derivative rows with security type 1 use it for the lot size lookup.
                string lstrSecID;

                // Two different codes are in play. lstrSecType is the segment code from the second
                // field: 1 is treated as equity, 2 to 5 as derivatives. lintSecType, from the
                // sixth field, decides how the security id in the first field is resolved.
                int lintSecType = 0;
                int lintBuySell;
                int lintOrderQty = 0;
                int lintVwapType = 0;
                int lintSuccess = 0;
                int lintFailure = 0;
                int lintOITyps;
                
                // Lot size returned by GetMktLot; 0 is treated as not found.
                long llngMktLot;
                double ldblPrice;
                double ldblStrikePrice;
                DataTable lobjSecurityDataTable = null;
                
                // An empty file name skips all processing and goes to the error messages at the
                // end. Any other name is opened directly, so a missing file throws from the
                // FileStream constructor and is handled by the outer catch.
                if (lstrfileName != string.Empty)
                {
                    FileStream lobjFileStrem = new FileStream(lstrfileName, FileMode.Open);
                    StreamReader lstrStreamReader = new StreamReader(lobjFileStrem);
                   

                    if (File.Exists(lstrfileName))
                    {
                        // The log path is the input path with its last three characters replaced
                        // by "log", so orders.csv becomes orders.log and orders.xlsx becomes
                        // orders.xlog. An existing log is deleted so that the append-mode writes
                        // below start from an empty file for this run.
                        lstrLogFile = lstrfileName.Substring(0, lstrfileName.Length - 3) + "log";
                        if (File.Exists(lstrLogFile))
                            File.Delete(lstrLogFile);
                    }
                    while (!lstrStreamReader.EndOfStream)
                    {
                        // Every per-row variable is reset at the top of the loop so that values,
                        // error text and flags from the previous row cannot carry into this one.
                        lblnValidate = true;
                        lblnIsINSecurity = true;
                        lcCarryForward = '0';
                        lstrErrormsg = string.Empty;
                        lstrSecurityID = string.Empty;
                        lstrSegment = string.Empty;
                        lstrExpiryDate = string.Empty;
                        lstrOptionType = string.Empty;
                        lstrClientID = string.Empty;
                        lstrExchangeId = string.Empty;
                        lstrDealerID = string.Empty;
                        lstrSecType = string.Empty;
                        lstrLocInstrument = string.Empty;
                        lstrDealingInstruction = string.Empty;
                        lstrSecurityIDldb = string.Empty;
                        lstrSecID = string.Empty;
                        lintSecType = 0;
                        lintBuySell = 0;
                        lintOrderQty = 0;
                        lintOITyps = 0;
                        llngMktLot = 0;
                        lintVwapType = 0;
                        ldblPrice = 0;
                        ldblStrikePrice = 0;
                        lobjSecurityDataTable = null;
                        
                        lstrLine = lstrStreamReader.ReadLine();
                        
                        // Fields are split on every comma with no quoting. A field such as the
                        // dealing instruction therefore cannot itself hold a comma without
                        // shifting all later fields one place to the right.
                        lstrArr = lstrLine.Split(Convert.ToChar(","));
                        
                        // A row whose first field reads SECURITY ID, in any letter case, is
                        // treated as a header and skipped entirely: it is neither logged nor
                        // counted.
                        if (lstrArr[0].Trim().ToUpper()!="SECURITY ID")
                        {
                            /*Split method is used to break the requird parameters of Order from comma seprated lines*/

                            lstrSecurityID = lstrArr[0].Trim();
                            // Field layout by position: 0 security id, 1 segment code, 2 expiry
                            // date, 3 strike price, 4 option type, 5 security type, 6 buy/sell
                            // side, 7 quantity, 8 price, 9 order instruction type, 10 dealing
                            // instruction, 11 client id, 12 VWAP type, 13 carry forward, 14
                            // exchange id, and an optional 15 dealer id. Fields 0 to 14 must be
                            // present; a missing one throws and stops the upload.
                            lstrSecType = lstrArr[1].Trim();
                            lstrExpiryDate = lstrArr[2].Trim();
                            // Dashes in the expiry date become slashes before the date is used in
                            // the futures and options lookups and in ValidateSecurity.
                            lstrExpiryDate = lstrExpiryDate.Replace("-", "/");
                            ldblStrikePrice = clsBALCommon.gobjclsFunction.ConvertToDouble(lstrArr[3]);
                            lstrOptionType = lstrArr[4].Trim();
                            lintSecType = clsBALCommon.gobjclsFunction.ConvertToInt(lstrArr[5]);
                            lintBuySell = clsBALCommon.gobjclsFunction.ConvertToInt(lstrArr[6]);
                            lintOrderQty = clsBALCommon.gobjclsFunction.ConvertToInt(lstrArr[7]);
                            ldblPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(lstrArr[8]);
                            lintOITyps = clsBALCommon.gobjclsFunction.ConvertToInt(lstrArr[9]);
                            lstrDealingInstruction = lstrArr[10].Trim();
                            lstrClientID = lstrArr[11].Trim();
                            lintVwapType = clsBALCommon.gobjclsFunction.ConvertToInt(lstrArr[12]);
                            // Convert.ToChar on a string needs exactly one character. The carry
                            // forward field must be a single character with no surrounding spaces;
                            // anything else throws and ends the upload in the outer catch.
                            lcCarryForward = Convert.ToChar(lstrArr[13]);
                            lstrExchangeId = lstrArr[14].Trim().ToUpper();
                            // The dealer column is optional. On a row with only fifteen fields the
                            // index throws, and the catch falls back to the logged-in user's id.
                            // In this case and in the blank case below, the id used is appended to
                            // lstrLine, so the log line shows which dealer the order went out
                            // under.
                            try
                            {
                                lstrDealerID = lstrArr[15].Trim();
                            }
                            catch
                            {
                                lstrDealerID = clsBALCommon.gobjclsVariable.LoginID;
                                lstrLine = lstrLine + "," + lstrDealerID;
                            }
                            if (lstrDealerID.Trim() == string.Empty)
                            {
                                lstrDealerID = clsBALCommon.gobjclsVariable.LoginID;
                                lstrLine = lstrLine + "," + lstrDealerID;
                            }
                            // Segment codes 2 to 8 map to the instrument names used in the master
                            // lookups and in the coll_FUTURES and coll_OPTIONS checks. Code 1
                            // leaves the name empty because equity rows do not use it. Codes 6 to
                            // 8 get a name here but are turned away by the segment check further
                            // down.
                            if (lstrSecType == "2")
                            {
                                lstrLocInstrument = "FUTIDX";
                            }
                            else if (lstrSecType == "3")
                            {
                                lstrLocInstrument = "FUTSTK";
                            }
                            else if (lstrSecType == "4")
                            {
                                lstrLocInstrument = "OPTIDX";
                            }
                            else if (lstrSecType == "5")
                            {
                                lstrLocInstrument = "OPTSTK";
                            }
                            else if (lstrSecType == "6")
                            {
                                lstrLocInstrument = "FUTETF";
                            }
                            else if (lstrSecType == "7")
                            {
                                lstrLocInstrument = "OPTETF";
                            }
                            else if (lstrSecType == "8")
                            {
                                lstrLocInstrument = "FUTIVX";
                            }

                            // Security type 1 means the first field must be resolved to
                            // SEM_SMST_SECURITY_ID before anything else. Equity uses an ISIN with
                            // series EQ. Futures use symbol, instrument name and expiry on NSE,
                            // and options add option type and strike. Single quotes in file values
                            // are doubled so they stay inside the SQL string literal.
                            if (lintSecType == 1)
                            {
                                if (lstrSecType == "1")
                                    lobjSecurityDataTable = clsBALCommon.gobjclsFunction.ExecuteReaderMasters("Select SEM_SMST_SECURITY_ID from SECURITY_EXCH_MAP where ISIN = '" + lstrSecurityID.Replace("'", "''") + "' and SERIES = 'EQ'");
                                else if (lstrSecType == "2" || lstrSecType == "3")
                                    lobjSecurityDataTable = clsBALCommon.gobjclsFunction.ExecuteReaderMasters("Select SEM_SMST_SECURITY_ID from SECURITY_EXCH_MAP where SYMBOL = '" + lstrSecurityID.Replace("'", "''") + "' and INSTRUMENT_NAME = '" + lstrLocInstrument + "' and EXPIRY_DATE = '" + lstrExpiryDate.Replace("'", "''") + "' and SEM_EXM_EXCH_ID = 'NSE'");
                                else if (lstrSecType == "4" || lstrSecType == "5")
                                    lobjSecurityDataTable = clsBALCommon.gobjclsFunction.ExecuteReaderMasters("Select SEM_SMST_SECURITY_ID from SECURITY_EXCH_MAP where SYMBOL = '" + lstrSecurityID.Replace("'", "''") + "' and INSTRUMENT_NAME = '" + lstrLocInstrument + "' and EXPIRY_DATE = '" + lstrExpiryDate.Replace("'", "''") + "' and OPTION_TYPE = '" + lstrOptionType.Replace("'", "''") + "' and STRIKE_PRICE = " + ldblStrikePrice.ToString() + " and SEM_EXM_EXCH_ID = 'NSE'");

                                // The first column of the first returned row is taken; a null
                                // table or no rows marks the row invalid.
                                if (lobjSecurityDataTable != null && lobjSecurityDataTable.Rows.Count != 0)
                                {
                                    lstrSecID = lobjSecurityDataTable.Rows[0][0].ToString().Trim();
                                }
                                else
                                {
                                    lblnValidate = false;
                                    lstrErrormsg += "Invalid Security ID";
                                }
                            }

                            // The segment code must be 1 to 5. If it is not, all remaining field
                            // checks are skipped, and the log line carries only the segment error
                            // plus any security id error found above.
                            if (lstrSecType.Trim() != "1" && lstrSecType.Trim() != "2" && lstrSecType.Trim() != "3" && lstrSecType.Trim() != "4" && lstrSecType.Trim() != "5")
                            {
                                lblnValidate = false;
                                lstrErrormsg += "Wrong Segment, ";
                            }
                            else
                            {
                                if (lintOrderQty > Int32.MaxValue)
                                {
                                    lblnValidate = false;
                                    lstrErrormsg += "Quantity cannot be greater than " + Int32.MaxValue + ", ";
                                }
                                // Each failed check sets lblnValidate to false and appends its
                                // text with a trailing comma instead of returning. The log line
                                // then lists every problem of the row at once, for example "Blank
                                // Client Id, Improper Vwap Type, ".
                                if (lstrExchangeId == string.Empty)
                                {
                                    lblnValidate = false;
                                    lstrErrormsg = lstrErrormsg + "Blank Exchange Id" + ", ";
                                }
                                // 255 characters is the upper bound accepted for the dealing
                                // instruction text.
                                if (lstrDealingInstruction.Length > 255)
                                {
                                    lblnValidate = false;
                                    lstrErrormsg = lstrErrormsg + "Dealing Instruction canot be greater than 255" + ", ";
                                }
                                if (lstrSecurityID == string.Empty)
                                {
                                    lblnValidate = false;
                                    lstrErrormsg = lstrErrormsg + "Blank Security ID" + ", ";
                                }
                                // Side 1 or 2 is accepted; the value is passed on unchanged as the
                                // order's Side.
                                switch (lintBuySell)
                                {
                                    case 1:
                                        break;
                                    case 2:
                                        break;
                                    default:
                                        lblnValidate = false;
                                        lstrErrormsg = lstrErrormsg + "Improper Buy Sell Side Option" + ", ";
                                        break;

                                }

                                // A quantity that converts to 0 is reported as blank.
                                if (lintOrderQty == 0)
                                {
                                    lblnValidate = false;
                                    lstrErrormsg = lstrErrormsg + "Blank Quantity" + ", ";
                                }
                                // Accepted order instruction types are 1, 2, 5 and 9; anything
                                // else fails the row.
                                switch (lintOITyps)
                                {
                                    case 1:
                                        break;
                                    case 9:
                                        break;
                                    case 2:
                                        break;
                                    case 5:
                                        break;
                                    default:
                                        lblnValidate = false;
                                        lstrErrormsg = lstrErrormsg + "Improper Order Instruction Type" + ", ";
                                        break;
                                }
                                // Type 5 rows must carry a non-zero price; the other accepted
                                // types may have price 0.
                                if (lintOITyps == 5 || lintOITyps == 3)
                                {
                                    if (ldblPrice == 0)
                                    {
                                        lblnValidate = false;
                                        lstrErrormsg = lstrErrormsg + "Price not proper" + ", ";
                                    }
                                }
                                
                                if (lstrClientID == string.Empty)
                                {
                                    lblnValidate = false;
                                    lstrErrormsg = lstrErrormsg + "Blank Client Id" + ", ";
                                }
                                // VWAP type must be 1 to 4; the sender passes it on as text.
                                switch (lintVwapType)
                                {
                                    case 1:
                                        break;
                                    case 2:
                                        break;
                                    case 3:
                                        break;
                                    case 4:
                                        break;
                                    default:
                                        lblnValidate = false;
                                        lstrErrormsg = lstrErrormsg + "Improper Vwap Type" + ", ";
                                        break;
                                }

                                // Carry forward '1' and '2' are the accepted characters; the
                                // sender maps them to Y and N.
                                switch (lcCarryForward)
                                {
                                    case '1':
                                        break;
                                    case '2':
                                        break;
                                    default:
                                        lblnValidate = false;
                                        lstrErrormsg = lstrErrormsg + "Improper Carry Forward Option" + ", ";
                                        break;
                                }


                                // The client must be accepted by ValidateClient; this check runs
                                // whatever the earlier checks found.
                                if (!clsBALCommon.gobjclsValidation.ValidateClient(lstrClientID))
                                {
                                    lblnValidate = false;
                                    lstrErrormsg = lstrErrormsg + "Client does not exist" + ", ";
                                }
                                // Dealer rules depend on the login type. Type 'H' users may place
                                // orders for another dealer as long as ValidateDealerId accepts
                                // that id, and their own id needs no lookup. Type 'T' users may
                                // use only their own id; any other id fails the row and is
                                // cleared. Other user types get no dealer check.
                                if (clsBALCommon.gobjclsLogin.UserType == 'H' && lstrDealerID.Trim() != string.Empty)
                                {
                                    if (lstrDealerID.Trim() != clsBALCommon.gobjclsLogin.UserId && !clsBALCommon.gobjclsValidation.ValidateDealerId(lstrDealerID))
                                    {
                                        lblnValidate = false;
                                        lstrErrormsg = lstrErrormsg + "Dealer id Not found" + ", ";
                                    }
                                }
                                else if (clsBALCommon.gobjclsLogin.UserType == 'T' && lstrDealerID.Trim() != string.Empty && lstrDealerID.Trim() != clsBALCommon.gobjclsLogin.UserId)
                                {
                                    lblnValidate = false;
                                    lstrErrormsg = lstrErrormsg + "Trader can not place order for other Dealer ID's, ";
                                    lstrDealerID = string.Empty;
                                }
                                
                                // Segment 1 is equity and is sent with segment "E". ALL, NSE and
                                // BSE are accepted exchange ids. The security type chooses how the
                                // id is checked: 1 through ValidateSecurity on the id resolved
                                // above, 2 and 3 by looking up the first field in
                                // sem_bloomberg_code on NSE or BSE.
                                if (lstrSecType.Trim() == "1")
                                {
                                    lstrSegment = "E";

                                    if (lstrExchangeId.ToUpper() != "ALL" && lstrExchangeId.ToUpper() != "NSE" && lstrExchangeId.ToUpper() != "BSE")
                                    {
                                        lblnValidate = false;
                                        lstrErrormsg = lstrErrormsg + "Invalid Exchange ID" + ", ";
                                    }
                                    // Equity accepts security types 1 to 3 only; other values fail
                                    // the row but the exchange branches below still run.
                                    switch (lintSecType)
                                    {
                                        case 1:
                                            break;
                                        case 2:
                                            break;
                                        case 3:
                                            break;
                                        default:
                                            lblnValidate = false;
                                            lstrErrormsg = lstrErrormsg + "Improper Security Type" + ", ";
                                            break;
                                    }

                                    // ALL needs trading privileges on both exchanges, and for
                                    // security type 1 the id must exist on both. Rows for ALL are
                                    // not checked against a lot size.
                                    if (lstrExchangeId == "ALL")
                                    {
                                        if (!clsVariables.gblnBSE)
                                        {
                                            lblnValidate = false;
                                            lstrErrormsg = lstrErrormsg + "No Privilege for Trading on BSE" + ", ";
                                        }
                                        
                                        if (!clsVariables.gblnNSE)
                                        {
                                            lblnValidate = false;
                                            lstrErrormsg = lstrErrormsg + "No Privilege for Trading on NSE" + ", ";
                                        }
                                        
                                        if (lintSecType == 1)
                                        {
                                            // lstrSecurityIDldb is passed by ref on both calls, so
                                            // the NSE call's value replaces the BSE one.
                                            if (!clsBALCommon.gobjclsFunction.ValidateSecurity(lstrSecID, "EQUITY", string.Empty, string.Empty, string.Empty, "BSE", ref lstrSecurityIDldb))
                                            {
                                                lblnValidate = false;
                                                lblnIsINSecurity = false;
                                                lstrErrormsg = lstrErrormsg + "Security Does not exist on BSE" + ", ";
                                            }
                                            if (!clsBALCommon.gobjclsFunction.ValidateSecurity(lstrSecID, "EQUITY", string.Empty, string.Empty, string.Empty, "NSE", ref lstrSecurityIDldb))
                                            {
                                                lblnValidate = false;
                                                lstrErrormsg = lstrErrormsg + "Security Does not exist on NSE" + ", ";
                                            }
                                        }
                                        else if (lintSecType == 2)
                                        {
                                            // Security type 2 resolves the first field by
                                            // sem_bloomberg_code on NSE and type 3 on BSE, filling
                                            // lstrSecID, the id that equity rows are sent with.
                                            lobjSecurityDataTable = clsBALCommon.gobjclsFunction.ExecuteReaderMasters("Select SEM_SMST_SECURITY_ID from SECURITY_EXCH_MAP where sem_bloomberg_code = '" + lstrSecurityID.Replace("'", "''") + "' and SEM_EXM_EXCH_ID = 'NSE'");

                                            if (lobjSecurityDataTable != null && lobjSecurityDataTable.Rows.Count != 0)
                                            {
                                                lstrSecID = lobjSecurityDataTable.Rows[0][0].ToString().Trim();
                                            }
                                            else
                                            {
                                                lblnValidate = false;
                                                lstrErrormsg += "Security Does not exist on NSE" + ", ";
                                            }
                                        }
                                        else if (lintSecType == 3)
                                        {
                                            lobjSecurityDataTable = clsBALCommon.gobjclsFunction.ExecuteReaderMasters("Select SEM_SMST_SECURITY_ID from SECURITY_EXCH_MAP where sem_bloomberg_code = '" + lstrSecurityID.Replace("'", "''") + "' and SEM_EXM_EXCH_ID = 'BSE'");

                                            if (lobjSecurityDataTable != null && lobjSecurityDataTable.Rows.Count != 0)
                                            {
                                                lstrSecID = lobjSecurityDataTable.Rows[0][0].ToString().Trim();
                                            }
                                            else
                                            {
                                                lblnValidate = false;
                                                lstrErrormsg += "Security Does not exist on BSE" + ", ";
                                            }
                                        }
                                    }
                                    else if (lstrExchangeId == "BSE")
                                    {
                                        // BSE needs the BSE privilege; the security checks follow
                                        // the same three security types as under ALL.
                                        if (!clsVariables.gblnBSE)
                                        {
                                            lblnValidate = false;
                                            lstrErrormsg = lstrErrormsg + "No Privilege for Trading on BSE" + ", ";
                                        }
                                        if (lintSecType == 1)
                                        {
                                            if (!clsBALCommon.gobjclsFunction.ValidateSecurity(lstrSecID, "EQUITY", string.Empty, string.Empty, string.Empty, "BSE", ref lstrSecurityIDldb))
                                            {
                                                lblnValidate = false;
                                                lblnIsINSecurity = false;
                                                lstrErrormsg += "Security Does not exist on BSE" + ", ";
                                            }
                                        }
                                        else if (lintSecType == 2)
                                        {
                                            // Security type 2 is looked up on NSE even in the BSE
                                            // branch, matching the ALL branch.
                                            lobjSecurityDataTable = clsBALCommon.gobjclsFunction.ExecuteReaderMasters("Select SEM_SMST_SECURITY_ID from SECURITY_EXCH_MAP where sem_bloomberg_code = '" + lstrSecurityID.Replace("'", "''") + "' and SEM_EXM_EXCH_ID = 'NSE'");
                                            if (lobjSecurityDataTable != null && lobjSecurityDataTable.Rows.Count != 0)
                                            {
                                                lstrSecID = lobjSecurityDataTable.Rows[0][0].ToString().Trim();
                                            }
                                            else
                                            {
                                                lblnValidate = false;
                                                lblnIsINSecurity = false;
                                                lstrErrormsg += "Security Does not exist on NSE" + ", ";
                                            }
                                        }
                                        else if (lintSecType == 3)
                                        {
                                            lobjSecurityDataTable = clsBALCommon.gobjclsFunction.ExecuteReaderMasters("Select SEM_SMST_SECURITY_ID from SECURITY_EXCH_MAP where sem_bloomberg_code = '" + lstrSecurityID.Replace("'", "''") + "' and SEM_EXM_EXCH_ID = 'BSE'");

                                            if (lobjSecurityDataTable != null && lobjSecurityDataTable.Rows.Count != 0)
                                            {
                                                lstrSecID = lobjSecurityDataTable.Rows[0][0].ToString().Trim();
                                            }
                                            else
                                            {
                                                lblnValidate = false;
                                                lblnIsINSecurity = false;
                                                lstrErrormsg += "Security Does not exist on BSE" + ", ";
                                            }
                                        }

                                        // The lot size check runs only when the security was
                                        // found. With a lot size of 50, a quantity of 150 passes
                                        // (150 % 50 = 0), while 120 fails with "Quantity not
                                        // proper" (remainder 20). A lot size of 0 is reported as
                                        // not found, and the else keeps the modulo from dividing
                                        // by zero.
                                        if (lblnIsINSecurity)
                                        {
                                            llngMktLot = clsBALCommon.gobjclsFunction.GetMktLot(lstrSecID, "NSE", "EQU");
                                            if (llngMktLot == 0)
                                            {
                                                lblnValidate = false;
                                                lstrErrormsg = lstrErrormsg + "Lot Size not found" + ", ";
                                            }
                                            else if (lintOrderQty % llngMktLot != 0)
                                            {
                                                lblnValidate = false;
                                                lstrErrormsg = lstrErrormsg + "Quantity not proper" + ", ";
                                            }
                                        }
                                    }
                                    else if (lstrExchangeId == "NSE")
                                    {
                                        // The NSE branch follows the BSE branch: privilege check,
                                        // lookup by security type, then the lot size check.
                                        if (!clsVariables.gblnNSE)
                                        {
                                            lblnValidate = false;
                                            lstrErrormsg = lstrErrormsg + "No Privilege for Trading on NSE" + ", ";
                                        }
                                        if (lintSecType == 1)
                                        {
                                            if (!clsBALCommon.gobjclsFunction.ValidateSecurity(lstrSecID, "EQUITY", string.Empty, string.Empty, string.Empty, "NSE", ref lstrSecurityIDldb))
                                            {
                                                lblnValidate = false;
                                                lblnIsINSecurity = false;
                                                lstrErrormsg = lstrErrormsg + "Security Does not exist on NSE" + ", ";
                                            }
                                        }
                                        else if (lintSecType == 2)
                                        {
                                            lobjSecurityDataTable = clsBALCommon.gobjclsFunction.ExecuteReaderMasters("Select SEM_SMST_SECURITY_ID from SECURITY_EXCH_MAP where sem_bloomberg_code = '" + lstrSecurityID.Replace("'", "''") + "' and SEM_EXM_EXCH_ID = 'NSE'");
                                            if (lobjSecurityDataTable != null && lobjSecurityDataTable.Rows.Count != 0)
                                            {
                                                lstrSecID = lobjSecurityDataTable.Rows[0][0].ToString().Trim();
                                            }
                                            else
                                            {
                                                lblnValidate = false;
                                                lblnIsINSecurity = false;
                                                lstrErrormsg += "Security Does not exist on NSE" + ", ";
                                            }
                                        }
                                        else if (lintSecType == 3)
                                        {
                                            lobjSecurityDataTable = clsBALCommon.gobjclsFunction.ExecuteReaderMasters("Select SEM_SMST_SECURITY_ID from SECURITY_EXCH_MAP where sem_bloomberg_code = '" + lstrSecurityID.Replace("'", "''") + "' and SEM_EXM_EXCH_ID = 'BSE'");
                                            if (lobjSecurityDataTable != null && lobjSecurityDataTable.Rows.Count != 0)
                                            {
                                                lstrSecID = lobjSecurityDataTable.Rows[0][0].ToString().Trim();
                                            }
                                            else
                                            {
                                                lblnValidate = false;
                                                lblnIsINSecurity = false;
                                                lstrErrormsg += "Security Does not exist on BSE" + ", ";
                                            }
                                        }

                                        // Same lot size rule as in the BSE branch, applied to the
                                        // id found above.
                                        if (lblnIsINSecurity)
                                        {
                                            llngMktLot = clsBALCommon.gobjclsFunction.GetMktLot(lstrSecID, "NSE", "EQU");
                                            if (llngMktLot == 0)
                                            {
                                                lblnValidate = false;
                                                lstrErrormsg = lstrErrormsg + "Lot Size not found" + ", ";
                                            }
                                            else if (lintOrderQty % llngMktLot != 0)
                                            {
                                                lblnValidate = false;
                                                lstrErrormsg = lstrErrormsg + "Quantity not proper" + ", ";
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Segments 2 to 5 are derivatives, sent with segment "D".
                                    // coll_OPTIONS and coll_FUTURES are indexed by the instrument
                                    // name chosen from the segment code.
                                    lstrSegment = "D";

                                    if (clsBALCommon.gobjclsVariable.coll_OPTIONS[lstrLocInstrument.Trim()] && ldblStrikePrice == 0)
                                    {
                                        lblnValidate = false;
                                        lstrErrormsg = lstrErrormsg + "Improper Strike price" + ", ";
                                    }

                                    // Derivative rows accept NSE as the exchange id, compared
                                    // without regard to letter case.
                                    if (lstrExchangeId.ToUpper() != "NSE")
                                    {
                                        lblnValidate = false;
                                        lstrErrormsg = lstrErrormsg + "Invalid Exchange ID" + ", ";
                                    }

                                    if (lstrExpiryDate == string.Empty)
                                    {
                                        lblnValidate = false;
                                        lstrErrormsg = lstrErrormsg + "Blank Expiry Date" + ", ";
                                    }

                                    // A blank option type forces strike 0. Instruments in
                                    // coll_FUTURES have their strike forced to 0 whatever the file
                                    // says. Any other instrument needs a non-zero strike.
                                    if (lstrOptionType == string.Empty)
                                        ldblStrikePrice = 0;

                                    if (clsBALCommon.gobjclsVariable.coll_FUTURES[lstrLocInstrument.Trim()])
                                    {
                                        ldblStrikePrice = 0;
                                    }
                                    else if (ldblStrikePrice == 0)
                                    {
                                        lblnValidate = false;
                                        lstrErrormsg = lstrErrormsg + "Improper Strike price" + ", ";
                                    }

                                    // Where CheckRequiredInstrument matches the instrument against
                                    // OPTSTK, the option type must be CE or PE in any letter case.
                                    if (clsBALCommon.gobjclsFunction.CheckRequiredInstrument(lstrLocInstrument.Trim(), clsConstantsEnums.Instruments.OPTSTK) && (lstrOptionType.ToUpper() != "CE" && lstrOptionType.ToUpper() != "PE"))
                                    {
                                        lblnValidate = false;
                                        lstrErrormsg = lstrErrormsg + "Improper Option Type" + ", ";
                                    }

                                    // Derivative rows need the NSE derivatives privilege.
                                    if (!clsVariables.gblnNSEDrv)
                                    {
                                        lblnValidate = false;
                                        lstrErrormsg = lstrErrormsg + "No Privilege for Trading on NSE Derivatives" + ", ";
                                    }

                                    // ValidateSecurity is given the raw first field with
                                    // instrument, expiry, option type and strike on NSE, and
                                    // receives lstrSecurityIDldb by ref; that value is what
                                    // derivative rows are sent with. The strike goes in as text
                                    // from Convert.ToString, so a forced 0 is passed as "0".
                                    if (clsBALCommon.gobjclsFunction.ValidateSecurity(lstrSecurityID, lstrLocInstrument, lstrExpiryDate, lstrOptionType, Convert.ToString(ldblStrikePrice), "NSE", ref lstrSecurityIDldb))
                                    {

                                        // The lot size id is the one resolved at the top of the
                                        // row when the security type is 1, otherwise the raw first
                                        // field. The multiple rule is the same as for equity; for
                                        // example, lot 25 with quantity 75 passes and 80 fails.
                                        llngMktLot = clsBALCommon.gobjclsFunction.GetMktLot(lintSecType == 1 ? lstrSecID : lstrSecurityID, "NSE", "DRV");
                                        if (llngMktLot == 0)
                                        {
                                            lblnValidate = false;
                                            lstrErrormsg = lstrErrormsg + "Lot Size not found" + ", ";
                                        }
                                        else if (lintOrderQty % llngMktLot != 0)
                                        {
                                            lblnValidate = false;
                                            lstrErrormsg = lstrErrormsg + "Quantity not proper" + ", ";
                                        }
                                    }
                                    else
                                    {
                                        lblnValidate = false;
                                        // When the contract is not found, the message depends on
                                        // whether the instrument is in the futures or the options
                                        // collection.
                                        if (clsBALCommon.gobjclsVariable.coll_FUTURES[lstrLocInstrument.Trim()])
                                            lstrErrormsg = lstrErrormsg + "Security does not exist on NSE" + ", ";
                                        else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[lstrLocInstrument.Trim()])
                                            lstrErrormsg = lstrErrormsg + "Security is not valid on NSE" + ", ";
                                    }

                                    // A custodian must exist for the client on NSE for this
                                    // instrument.
                                    if (clsBALCommon.gobjclsFunction.GetCustodianId("NSE", lstrLocInstrument, lstrClientID) == string.Empty)
                                    {
                                        lblnValidate = false;
                                        lstrErrormsg = lstrErrormsg + "NSEDRV Custodian not found for Client " + lstrClientID + ", ";
                                    }
                                    // Clients whose type is "NR" cannot place derivative
                                    // instructions.
                                    if (clsBALCommon.gobjclsValidation.GetClientType(lstrClientID) == "NR")
                                    {
                                        lblnValidate = false;
                                        lstrErrormsg = lstrErrormsg + "NRI clients can not place DRV OI's, ";
                                    }

                                }
                            }

                            // The log is reopened in append mode for each row, so lines build up
                            // in file order. A valid row is sent first, then logged with the send
                            // result read from mblnOISendFailed. An invalid row is logged with its
                            // gathered error text. lstrLine already includes any dealer id
                            // appended above.
                            StreamWriter lstrwtrUploadLog = new StreamWriter(lstrLogFile, append: true);
                            if (lblnValidate)
                            {
                                // Equity rows send the id read from the security master, and
                                // derivative rows send the id that ValidateSecurity filled in
                                // through its ref argument. SendUploadedOrderInstructions catches
                                // its own exceptions and flags the failure, so a failed send is
                                // logged and counted as a failure.
                                SendUploadedOrderInstructions(lstrSegment == "E" ? lstrSecID : lstrSecurityIDldb, lintBuySell, lintOrderQty, ldblPrice, lintOITyps, lstrDealingInstruction, lstrClientID, lintVwapType, lcCarryForward, lstrExchangeId, lstrSegment, lstrDealerID);
                                if (mblnOISendFailed)
                                {
                                    lstrwtrUploadLog.WriteLine(lstrLine + ",Upload Failed");
                                    lintFailure++;
                                }
                                else
                                {
                                    lstrwtrUploadLog.WriteLine(lstrLine + ",Upload Successfull");
                                    lintSuccess++;
                                }
                                // Closing after each row flushes the line before the next row
                                // reopens the file.
                                lstrwtrUploadLog.Close();
                            }
                            else
                            {
                               
                                // The error text keeps its trailing ", ", so the log line ends
                                // with a separator.
                                lstrwtrUploadLog.WriteLine(lstrLine + "," + lstrErrormsg);
                                lintFailure++;
                                lstrwtrUploadLog.Close();
                                lstrwtrUploadLog.Dispose();
                            }
                        }
                    }

                    // The reader is closed once the last line is read, then the counts are shown.
                    // Header rows are in neither count.
                    lstrStreamReader.Close();
                    lstrStreamReader.Dispose();
                    clsBALCommon.gobjclsFunction.MessageBoxShow(lintSuccess.ToString() + " OI's Uploaded." + Environment.NewLine + lintFailure.ToString() + " OI's could not be uploaded." + Environment.NewLine + "Please see file " + lstrLogFile + " for Upload Details", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // These two messages are shown when the file name is empty.
                    clsBALCommon.gobjclsFunction.MessageBoxShow("File does not exist", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    clsBALCommon.gobjclsFunction.MessageBoxShow("OI's could not be uploaded, due to incorrect file format", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                    
            }
            catch (Exception ex)
            {
                // Failures anywhere in the upload reach this catch, which logs the exception under
                // the UploadOrders name instead of showing it.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SERVICELEVEL, "UploadOrders", "UploadOrderInstructions", ex, "", clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.INFO);
            }

        }

        /******************************************************
         *   Namme             :   SendUploadedOrderInstructions
         *   Description       :   Use to Upload Order Instructions
         *   Parameters        :   SecurityID, BuySell, Quantity, Price,OrderType, DealingInstruction, ClientID, VwapType, CarryForward, ExchId(NSE/BSE)
         * ****************************************************/
        private void SendUploadedOrderInstructions(string lsSecurityIDldb, int liBuySell, int liQty, double ldPrice, int liOIType, string lsDealingInstruction, string lsClientID, int liVWAPType, char lcCarryForward, string lsExchId, String lsSegment,string lsDealerID)
        {
            try
            {
                
                    // Cleared first so that a true left by an earlier failed call cannot mark this
                    // send as failed.
                    mblnOISendFailed = false;
                    // OIs entered in the system by the trader
                    clsOrderInstruction lobjOrderInstruction = new clsOrderInstruction();
                    string lstrHandlingInstruction = "9";
                    string lstrOmsDealerId = string.Empty;

                    // A blank dealer falls back to the login id. The OMS entity id for the dealer
                    // goes into DealerId, or "-1" when GetOmsEntityId returns blank. The handling
                    // instruction is "9" when the order is for the logged-in user and "4" when it
                    // is placed for another dealer.
                    lsDealerID = lsDealerID == string.Empty ? clsBALCommon.gobjclsVariable.LoginID : lsDealerID;
                    lstrOmsDealerId = clsBALCommon.gobjclsValidation.GetOmsEntityId(lsDealerID);
                    lstrHandlingInstruction = lsDealerID == clsBALCommon.gobjclsVariable.LoginID ? "9" : "4";

                    //common for both equity and derivative
                    lobjOrderInstruction.Segment = lsSegment; // segment on which OI has to be sent
                    // ALL is routed with Exchange set to NSE, while OiExchange below keeps the
                    // file's value, so the request still carries ALL there.
                    if (lsExchId == "ALL")
                    {
                        lobjOrderInstruction.Exchange = "NSE";
                    }
                    else
                    {
                        lobjOrderInstruction.Exchange = lsExchId;
                    }
                    lobjOrderInstruction.Transcode = -1050;
                    lobjOrderInstruction.Product = clsConstantsEnums.ProductValues["MARGIN"];
                    lobjOrderInstruction.VwapType = liVWAPType.ToString();
                    // Validation lets only '1' and '2' reach this point, so one of the two
                    // branches sets CarryForward.
                    if (lcCarryForward == '1') // Carry Forward flag 
                    {
                        lobjOrderInstruction.CarryForward = "Y";
                    }
                    else if (lcCarryForward == '2')
                    {
                        lobjOrderInstruction.CarryForward = "N";
                    }
                    // For 'H' users the login id is parsed as an integer. A non-numeric id makes
                    // Int32.Parse throw, which the catch turns into a failed send. Other user
                    // types send 0.
                    lobjOrderInstruction.SalesTrader = (clsBALCommon.gobjclsLogin.UserType == 'H') ? Int32.Parse(clsBALCommon.gobjclsVariable.LoginID) : 0; // unique id of the user who is sending the oirequest to OMS
                    lobjOrderInstruction.OrderReceiptTime = 0; // time at which OI is received by the OMS.
                    lobjOrderInstruction.AutoForwardFlag = "N";
                    lobjOrderInstruction.OiExchange = lsExchId;
                    lobjOrderInstruction.TargetCompId = string.Empty;
                    lobjOrderInstruction.OnBehalf = string.Empty; //comp id of cm for upload
                    lobjOrderInstruction.MatrixTrader = string.Empty;
                    lobjOrderInstruction.FixDealer = string.Empty;
                    lobjOrderInstruction.DelegatedSalesTrader = 0;
                    // GetOmsEntityId returning blank is sent as "-1" rather than an empty dealer.
                    lobjOrderInstruction.DealerId = lstrOmsDealerId == string.Empty ? "-1" : lstrOmsDealerId; //should be user id for oms
                    lobjOrderInstruction.ClOrdId = string.Empty;
                    lobjOrderInstruction.OrgClOrdId = string.Empty;
                    lobjOrderInstruction.InternalOINumber = 0; // sent as 0 for all OI
                    lobjOrderInstruction.SerialNumber = 0; // sent as 0 for all OI
                    lobjOrderInstruction.AccountId = lsClientID; //Client Id                 

                    //required for both equity and derivatives
                    lobjOrderInstruction.SecurityId = lsSecurityIDldb; //SEM_SMST_SECURITY_ID  
                    // Side, VwapType and OrderType are sent as the text of the validated integers,
                    // e.g. side 2 becomes "2".
                    lobjOrderInstruction.Side = Convert.ToString(liBuySell); //1 - Buy 2- Sell
                    lobjOrderInstruction.TranscationTime = 0;
                    lobjOrderInstruction.GOrsTranscationTime = 0;
                    lobjOrderInstruction.OrderQuantity = liQty; //Integer Value Enter Valid Order Quantity
                    lobjOrderInstruction.OrderType = Convert.ToString(liOIType); //1: Market; 2: Limit; 3: Stop Loss Ltd;5: Stop Loss Mkt
                    lobjOrderInstruction.Price = ldPrice; //sent as 0 for market order 
                    lobjOrderInstruction.TimeInForce = "D"; //D = Day, I = IoC, F = FOK				
                    lobjOrderInstruction.DealingInstruction = lsDealingInstruction;
                    lobjOrderInstruction.HandleInstruction = lstrHandlingInstruction; //1: Agency Trade, 6: Automatic Order for Canceled, 9: Principal Trade
                    lobjOrderInstruction.ExecutionInstruction = string.Empty; //Execution Instruction used by CM
                    lobjOrderInstruction.Source = "4"; //4: Dealer ; 12: External System
                    lobjOrderInstruction.Currency = "INR"; //INR                
                    lobjOrderInstruction.ReAssignDealerId = string.Empty; //sent as Blank in the Dealer Desk
                    
                    lobjOrderInstruction.DisClosedQuantity = 0;
                    lobjOrderInstruction.SeriesId = string.Empty;
                    lobjOrderInstruction.Settlor = string.Empty;
                    lobjOrderInstruction.Symbol = string.Empty;
                    lobjOrderInstruction.TriggerPrice = 0;
                    lobjOrderInstruction.SecurityId1 = string.Empty;
                    lobjOrderInstruction.SpreadIndicator = 0;

                    //send order request to OMS
                    clsMain.gobjFrmMdi.SendDataToOrs(lobjOrderInstruction.SendOIRequest());
                
            }
            catch (Exception ex)
            {
                // Setting the flag here is how a failure reaches the caller, since the exception
                // is logged and not rethrown.
                mblnOISendFailed = true;
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SERVICELEVEL, "UploadOrders", "SendUploadedOrderInstructions", ex, "", clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.INFO);
            }
        }

        #endregion
    }
}
