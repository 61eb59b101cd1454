/*
 * Reads a comma-separated order file and writes each row into upload order tables through the
 * shared mobjOrder object, choosing an equity, CDX or other (Drv) path for each row. Before it
 * reads any row, it finds the next free number for six tables: one above the current maximum, or 1
 * when a table is empty or a query returns nothing. Each row is split into fields and copied into
 * mobjOrder's properties along with fixed values. The row is then inserted twice, first under an
 * offline serial and then under the reference number of the matching log table, and both counters
 * advance. Equity rows flagged "P" also get a second order on the opposite side, and any exception
 * ends the whole upload, is logged and is not rethrown.
 */
using System;
using System.Windows.Forms;
using System.IO;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.MiraVex;
using System.Data;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;


namespace EvtaNo.BNCSUI
{
    public partial class frmUploadOrders : System.Windows.Forms.Form
    {
        /// <summary>
        /// Everything runs in one synchronous call: the database lookups, the file reading and
        /// every insert. lstrPath must name an existing file. Rows already passed to the insert
        /// methods are not undone here if a later row fails.
        /// </summary>
        private void UploadOrder(string lstrPath)
        {
            string lstrFile1 = string.Empty;
            // Holds the current row's fields after splitting. Indexes 0 to 46 are read, skipping
            // 3, 33 and 45, so every row needs at least 47 comma-separated fields or an
            // IndexOutOfRangeException ends the upload at that row.
            string[] Line;
            string lstrSecurityID = string.Empty;
            string lstrSecurityID2 = string.Empty;
            string lstrInstrument = string.Empty;
            string lstrMktType = string.Empty;
            string lstrBookType = string.Empty;
            string lstrExchange = string.Empty;
            string lstrClientID = string.Empty;
            string lstrBuySellIndicator = string.Empty;
            double ldblQtyOriginal = 0;
            double ldblDiscQty = 0;
            double ldblOrdprice = 0;
            double ldblTrgPrice = 0;
            // These order flags are parsed as integers and later written back to mobjOrder in
            // string form through Convert.ToString.
            int llngDQFlag = 0;
            int llngGTCFlag = 0;
            int llngDayFlag = 0;
            int llngIOCFlag = 0;
            int llngMKTFlag = 0;
            int llngMFFlag = 0;
            int llngMFLossFlag = 0;
            int llngAON = 0;
            // Read as a double but cast to short when assigned to GoodTillDays, so any fraction is
            // dropped; for example, 3.9 becomes 3.
            double lblnGoodTillDays = 0;
            string lstrGoodTillDate = string.Empty;
            double ldblMinFillQty = 0;
            string lstrProcCli = string.Empty;
            string lstrOC = string.Empty;
            string lstrUV = string.Empty;
            string lstrCustID = string.Empty;
            string lstrSettler = string.Empty;
            string lstrRemarks = string.Empty;
            string lstrBuyBackFlag = string.Empty;
            string lstrCarryFwdFlag = string.Empty;
            string lstrProdID = string.Empty;
            string lstrOrigin = string.Empty;
            string lstrSeries = string.Empty;
            double ldblmprot = 0;
            string lstrPortFolioFlag = string.Empty;
            double ldblLTP = 0;
            double ldblMktCAP = 0;
            double ldblTransactionValue = 0;
            int llngSettType = 0;
            string lstrOrdType = string.Empty;
            // Next reference numbers for EQUITY_FLOPPY_ORDERS, FLOPPY_ORDERS_LOG and
            // CDX_FLOPPY_ORDERS_LOG, each one above that table's current maximum FO_REFERENCE_NO.
            int llngSerialNoEqu = 0;
            int llngSerialNoDrv = 0;
            int llngSerialNoCdx = 0;            
            // Next ORDO_SERIAL_NO values for equity_ORDERS_OFFLINE, ORDERS_OFFLINE and
            // CDX_ORDERS_OFFLINE, in that order. All six counters are set once before the loop and
            // then advanced in memory only, so no table is queried again per row.
            int llngSerialNo1 = 0;            
            int llngSerialNo2 = 0;            
            int llngSerialNo3 = 0;                              
            DataTable objDataTable1;
            string Lstrsql = string.Empty;
            try
            {
                // FileMode.Open requires an existing file. A missing path throws here, before any
                // serial lookup, and the catch at the end logs it.
                FileStream fstream = new FileStream(lstrPath, FileMode.Open);
                StreamReader objStreamreader = new StreamReader(fstream);

                // The full-table select only tests whether equity_ORDERS_OFFLINE has any rows. The
                // max query runs only for a non-empty table; otherwise numbering starts at 1.
                Lstrsql = "select * from equity_ORDERS_OFFLINE";
                objDataTable1 = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(Lstrsql);
                if (objDataTable1.Rows.Count != 0)
                {
                    Lstrsql = "select max(ORDO_SERIAL_NO) as lnserialno1 from equity_ORDERS_OFFLINE";
                    DataTable lobjDataTable1 = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(Lstrsql);
                    // Convert.ToInt32 parses the maximum's text and 1 is added, so a current
                    // maximum of 41 makes 42 the first serial of this upload.
                    llngSerialNo1 = Convert.ToInt32(lobjDataTable1.Rows[0]["lnserialno1"].ToString());
                    llngSerialNo1 = llngSerialNo1 + 1;
                }
                else
                {
                    llngSerialNo1 = 1;
                }

                // Same next-serial rule for ORDERS_OFFLINE, with ConvertToInt in place of
                // Convert.ToInt32. A null result or an empty table at either query falls back to
                // 1.
                Lstrsql = "select * from ORDERS_OFFLINE";
                objDataTable1 = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(Lstrsql);
                if (objDataTable1 != null)
                {
                    if (objDataTable1.Rows.Count > 0)
                    {
                        Lstrsql = "select max(ORDO_SERIAL_NO) as lnserialno1 from ORDERS_OFFLINE";
                        objDataTable1 = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(Lstrsql);
                        if (objDataTable1 != null)
                        {
                            if (objDataTable1.Rows.Count > 0)
                            {
                                // For example, a maximum ORDO_SERIAL_NO of 120 gives llngSerialNo2
                                // = 121 for the first non-CDX, non-equity row.
                                llngSerialNo2 = clsBALCommon.gobjclsFunction.ConvertToInt(objDataTable1.Rows[0]["lnserialno1"].ToString());
                                llngSerialNo2 = llngSerialNo2 + 1;
                            }
                            else
                            {
                                llngSerialNo2 = 1;
                            }
                        }
                        else
                        {
                            llngSerialNo2 = 1;
                        }
                    }
                    else
                    {
                        llngSerialNo2 = 1;
                    }

                    
                }
                else
                {
                    llngSerialNo2 = 1;
                }

                // Next serial for CDX_ORDERS_OFFLINE, using the same nested null and row-count
                // checks; each of the four fallbacks sets 1.
                Lstrsql = "select * from CDX_ORDERS_OFFLINE";
                objDataTable1 = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(Lstrsql);
                if (objDataTable1 != null)
                {
                    if (objDataTable1.Rows.Count > 0)
                    {
                        Lstrsql = "select max(ORDO_SERIAL_NO) as lnserialno1 from CDX_ORDERS_OFFLINE";
                        objDataTable1 = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(Lstrsql);
                        if (objDataTable1 != null)
                        {
                            if (objDataTable1.Rows.Count > 0)
                            {
                                llngSerialNo3 = clsBALCommon.gobjclsFunction.ConvertToInt(objDataTable1.Rows[0]["lnserialno1"].ToString());
                                llngSerialNo3 = llngSerialNo3 + 1;
                            }
                            else
                            {
                                llngSerialNo3 = 1;
                            }
                        }
                        else
                        {
                            llngSerialNo3 = 1;
                        }
                    }
                    else
                    {
                        llngSerialNo3 = 1;
                    }
                    
                }
                else
                {
                    llngSerialNo3 = 1;
                }

                // Next FO_REFERENCE_NO for EQUITY_FLOPPY_ORDERS. This counter is written into
                // SerialNo just before InsertEquUploadOrders.
                Lstrsql = "select * from EQUITY_FLOPPY_ORDERS";
                objDataTable1 = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(Lstrsql);
                if (objDataTable1.Rows.Count != 0)
                {
                    Lstrsql = "select max(FO_REFERENCE_NO) as lnserialno1 from EQUITY_FLOPPY_ORDERS";
                    DataTable lobjDataTable1 = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(Lstrsql);
                    llngSerialNoEqu = Convert.ToInt32(lobjDataTable1.Rows[0]["lnserialno1"].ToString());
                    llngSerialNoEqu = llngSerialNoEqu + 1;
                }
                else
                {
                    llngSerialNoEqu = 1;
                }

                // Next FO_REFERENCE_NO for FLOPPY_ORDERS_LOG. It is used before
                // InsertDrvUploadOrders on the path for rows that are neither equity nor segment
                // "F".
                Lstrsql = "select * from FLOPPY_ORDERS_LOG";
                objDataTable1 = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(Lstrsql);
                if (objDataTable1 != null)
                {
                    if (objDataTable1.Rows.Count > 0)
                    {
                        Lstrsql = "select max(FO_REFERENCE_NO) as lnserialno1 from FLOPPY_ORDERS_LOG";
                        objDataTable1 = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(Lstrsql);
                        if (objDataTable1 != null)
                        {
                            if (objDataTable1.Rows.Count > 0)
                            {
                                llngSerialNoDrv = clsBALCommon.gobjclsFunction.ConvertToInt(objDataTable1.Rows[0]["lnserialno1"].ToString());
                                llngSerialNoDrv = llngSerialNoDrv + 1;
                            }
                            else
                            {
                                llngSerialNoDrv = 1;
                            }
                        }
                        else
                        {
                            llngSerialNoDrv = 1;
                        }
                    }
                    else
                    {
                        llngSerialNoDrv = 1;
                    }

                    
                }
                else
                {
                    llngSerialNoDrv = 1;
                }

                // Next FO_REFERENCE_NO for CDX_FLOPPY_ORDERS_LOG, used before
                // InsertCdxUploadOrders.
                Lstrsql = "select * from CDX_FLOPPY_ORDERS_LOG";
                objDataTable1 = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(Lstrsql);
                if (objDataTable1 != null)
                {
                    if (objDataTable1.Rows.Count > 0)
                    {
                        Lstrsql = "select max(FO_REFERENCE_NO) as lnserialno1 from CDX_FLOPPY_ORDERS_LOG";
                        objDataTable1 = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(Lstrsql);
                        if (objDataTable1 != null)
                        {
                            if (objDataTable1.Rows.Count > 0)
                            {
                                llngSerialNoCdx = clsBALCommon.gobjclsFunction.ConvertToInt(objDataTable1.Rows[0]["lnserialno1"].ToString());
                                llngSerialNoCdx = llngSerialNoCdx + 1;
                            }
                            else
                            {
                                llngSerialNoCdx = 1;
                            }
                        }
                        else
                        {
                            llngSerialNoCdx = 1;
                        }
                        
                    }
                    else
                    {
                        llngSerialNoCdx = 1;
                    }

                }
                else
                {
                    llngSerialNoCdx = 1;
                }


                // Reads and discards the first line so it is never parsed as an order. The empty
                // block means the call is made only to advance the reader.
                if (objStreamreader.ReadLine() != null) { };
                // EndOfStream is checked before each read. A blank line inside the file splits
                // into one empty field, so Line[1] throws and the catch ends the whole upload at
                // that row.
                while (!objStreamreader.EndOfStream)
                {
                    lstrFile1 = objStreamreader.ReadLine();
                    

                    // Every double quote becomes a space, and the text is then split on commas.
                    // Quotes do not group values, so a comma inside a quoted value splits it and
                    // shifts every later index. The spaces left by the quotes are why most fields
                    // are trimmed: "ABC","X" becomes " ABC " and " X ", which trim to ABC and X.
                    Line = lstrFile1.Replace('\"', ' ').Split(Convert.ToChar(","));

                    lstrSecurityID = Line[0].Trim();
                    lstrSecurityID2 = Line[1].Trim();
                    lstrInstrument = Line[2].Trim();
                    // Columns 4 to 6 (expiry date, strike and option type) are used only on the
                    // non-equity paths.
                    string StrExpDt = Line[4].Trim();
                    double StrStrikePrice = clsBALCommon.gobjclsFunction.ConvertToDouble(Line[5]);
                    // Unlike its neighbours, this field is not trimmed. A quoted value keeps the
                    // spaces that replaced its quotes when it is copied into OptType.
                    string StrOptionType = Line[6];
                    lstrMktType = Line[7].Trim();
                    lstrBookType = Line[8].Trim();
                    lstrExchange = Line[9].Trim();
                    lstrClientID = Line[10].Trim();
                    // The side stays text here and becomes a char only when assigned.
                    // Convert.ToChar(string) throws unless the text is exactly one character, so
                    // an empty or longer buy/sell field ends the upload at this row.
                    lstrBuySellIndicator = Line[11].Trim();
                    ldblQtyOriginal = clsBALCommon.gobjclsFunction.ConvertToDouble(Line[12]);
                    ldblDiscQty = clsBALCommon.gobjclsFunction.ConvertToDouble(Line[13]);
                    ldblOrdprice = clsBALCommon.gobjclsFunction.ConvertToDouble(Line[14]);
                    ldblTrgPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(Line[15]);
                    llngDQFlag = clsBALCommon.gobjclsFunction.ConvertToInt(Line[16]);
                    llngGTCFlag = clsBALCommon.gobjclsFunction.ConvertToInt(Line[17]);
                    llngDayFlag = clsBALCommon.gobjclsFunction.ConvertToInt(Line[18]);
                    llngIOCFlag = clsBALCommon.gobjclsFunction.ConvertToInt(Line[19]);
                    llngMFFlag = clsBALCommon.gobjclsFunction.ConvertToInt(Line[20]);
                    llngMKTFlag = clsBALCommon.gobjclsFunction.ConvertToInt(Line[21]);
                    llngMFLossFlag = clsBALCommon.gobjclsFunction.ConvertToInt(Line[22]);
                    llngAON = clsBALCommon.gobjclsFunction.ConvertToInt(Line[23]);
                    lblnGoodTillDays = clsBALCommon.gobjclsFunction.ConvertToDouble(Line[24]);
                    lstrGoodTillDate = Line[25].Trim();
                    ldblMinFillQty = clsBALCommon.gobjclsFunction.ConvertToDouble(Line[26]);
                    lstrProcCli = Line[27].Trim();
                    lstrOC = Line[28].Trim();
                    lstrUV = Line[29].Trim();
                    // Columns are not read in order. Column 38 feeds the account code (AccCode),
                    // 34 the settler, and 30 to 32 the remarks and the buy-back and carry-forward
                    // flags.
                    lstrCustID = Line[38].Trim();
                    lstrSettler = Line[34].Trim();
                    lstrRemarks = Line[30].Trim();
                    lstrBuyBackFlag = Line[31].Trim();
                    lstrCarryFwdFlag = Line[32].Trim();
                    lstrProdID = Line[35].Trim();
                    lstrOrigin = Line[36].Trim();
                    lstrSeries = Line[37].Trim();
                    ldblmprot = clsBALCommon.gobjclsFunction.ConvertToDouble(Line[39]);
                    // Must be a single character, because the equity path passes it through
                    // Convert.ToChar. The value "P" also triggers the reversed order.
                    lstrPortFolioFlag = Line[40].Trim();
                    ldblLTP = clsBALCommon.gobjclsFunction.ConvertToDouble(Line[41]);
                    ldblMktCAP = clsBALCommon.gobjclsFunction.ConvertToDouble(Line[42]);
                    ldblTransactionValue = clsBALCommon.gobjclsFunction.ConvertToDouble(Line[43]);
                    llngSettType = clsBALCommon.gobjclsFunction.ConvertToInt(Line[44]);
                    // Column 46 chooses the non-equity sub-path. "BSP" and "SSP" take the branch
                    // with its own transcode and keep the file's order type; any other value is
                    // sent as order type "1L". The comparison is case-sensitive on the trimmed
                    // text.
                    lstrOrdType = Line[46].Trim();    

                    // This is an exact, case-sensitive match after trimming, so "equity" or
                    // "Equity" falls through to the segment lookup instead.
                    if (lstrInstrument.Trim() == "EQUITY")
                    {
                        // mobjOrder is a single object reused for every row. Each branch
                        // overwrites only the properties it sets, so a property a branch leaves
                        // alone keeps the value from the previous row.
                        mobjOrder.Instrument = "EQUITY";
                        mobjOrder.OrderNo = 0;
                        // The offline serial is set first; after the first insert, SerialNo is
                        // switched to the reference counter for the second insert. In the default
                        // unchecked context, a counter above 32767 wraps to a negative short when
                        // cast.
                        mobjOrder.SerialNo = (short)llngSerialNo1;
                        mobjOrder.SecurityID = lstrSecurityID;
                        mobjOrder.MktType = lstrMktType;
                        mobjOrder.BookType = lstrBookType;
                        mobjOrder.Exchange = lstrExchange;
                        // The first equity leg uses the file's client ID as EntityID. The reversed
                        // leg and every non-equity row use clsVariables.gstrEntityID instead.
                        mobjOrder.EntityID = lstrClientID;
                        mobjOrder.ExchOrderNo = 0;
                        mobjOrder.ClientID = lstrClientID;
                        mobjOrder.BuySellIndicator = Convert.ToChar(lstrBuySellIndicator);
                        // Equity orders take the library constant for internal orders as the
                        // transcode, whereas the other paths set numeric literals.
                        mobjOrder.Transcode = RaldeVia.MiraVex.clsConstantsEnums.CONST_ORDER_INTERNAL;
                        mobjOrder.OrdStatus = 'O';
                        // DateTime.Today has a time of midnight, so this entry date carries
                        // midnight in the current culture's format. The non-equity paths use
                        // DateTime.Now, which keeps the actual time.
                        mobjOrder.OrderEntryDate = System.DateTime.Today.ToString();
                        mobjOrder.OrderTime = System.DateTime.Now.ToString("T");
                        // On every path, the remaining quantity and today's filled quantity both
                        // start equal to the original quantity, and the remaining disclosed
                        // quantity starts at 0.
                        mobjOrder.QtyOriginalInDoubleUploadOrders = ldblQtyOriginal;
                        mobjOrder.QtyRemInDoubleUploadOrd = ldblQtyOriginal;
                        mobjOrder.DiscQtyInDoubleUploadOrd = ldblDiscQty;
                        mobjOrder.DiscQtyRem = 0;
                        mobjOrder.QtyFillTodayUploadOrd = ldblQtyOriginal;
                        mobjOrder.OrdPrice = ldblOrdprice;
                        mobjOrder.TrgPrice = ldblTrgPrice;
                        mobjOrder.DQFlg = Convert.ToString(llngDQFlag);
                        mobjOrder.GTCFlg = Convert.ToString(llngGTCFlag);
                        mobjOrder.DayFlg = Convert.ToString(llngDayFlag);
                        mobjOrder.IOCFlg = Convert.ToString(llngIOCFlag);
                        mobjOrder.MFFlg = Convert.ToString(llngMFFlag);
                        mobjOrder.MKTFlg = Convert.ToString(llngMKTFlag);
                        mobjOrder.StopLossFlg = Convert.ToString(llngMFLossFlag);
                        mobjOrder.AonFlagUploadOrd = llngAON;
                        mobjOrder.GoodTillDays = (short)lblnGoodTillDays;
                        mobjOrder.GoodTillDt = lstrGoodTillDate;
                        mobjOrder.AuctionNo = 0;
                        mobjOrder.AccCode = lstrCustID;
                        // LoginID is converted with Convert.ToInt32 for each row. If it holds text
                        // that is not an integer, this throws and stops the upload.
                        mobjOrder.UserId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                        mobjOrder.MinFillQtyInDoubleUploadOrd = ldblMinFillQty;
                        mobjOrder.SettlemnetDays = 7;

                        mobjOrder.CompetitorPeriod = 0;
                        mobjOrder.SolicitorPeriod = 0;
                        mobjOrder.ProCli = lstrProcCli;
                        // Participant type, participant code and CustID are fixed literals on
                        // every path. The customer value from the file goes to AccCode, not to
                        // CustID.
                        mobjOrder.ParticipantType = "A";
                        mobjOrder.ParticipantCode = "898";
                        mobjOrder.CBrokerCode = string.Empty;
                        mobjOrder.CustID = "1442";
                        mobjOrder.Settler = lstrSettler;
                        mobjOrder.Remarks = lstrRemarks;
                        mobjOrder.BseNoticeNum = "0";
                        mobjOrder.BseDelvFlag = "0";
                        mobjOrder.ExchClientID = string.Empty;
                        mobjOrder.SourceFlg = 'T';
                        mobjOrder.BuyBackFlg = lstrBuyBackFlag;
                        mobjOrder.CarryFwdFlg = lstrCarryFwdFlag;
                        // ProdID (column 35) and PortFolioFlag (column 40) also go through
                        // Convert.ToChar, so each must be exactly one character on this path.
                        mobjOrder.ProdID = Convert.ToChar(lstrProdID);
                        mobjOrder.Origin = "N";
                        mobjOrder.Series = lstrSeries;
                        mobjOrder.Mprot = ldblmprot;
                        mobjOrder.PortFolioFlag = Convert.ToChar(lstrPortFolioFlag);
                        mobjOrder.SettType = (short)llngSettType;
                        mobjOrder.PortFolioFlagRev = 'N';
                        mobjOrder.MktCAP = ldblMktCAP;
                        mobjOrder.TransactionValue = ldblTransactionValue;
                        mobjOrder.Ltp = ldblLTP;
                        // This only fills an empty ErrMsg. A message already present on the reused
                        // mobjOrder is left as it is.
                        if (mobjOrder.ErrMsg == string.Empty)
                        {
                            mobjOrder.ErrMsg = "File uploaded successfully";
                        }

                        // First of the two inserts per row, made while SerialNo holds the
                        // equity_ORDERS_OFFLINE counter. The order of the two steps matters
                        // because SerialNo changes between them.
                        mobjOrder.InsertIntoEquityUploadOrders();

                        // Only SerialNo changes before the second insert, so both inserts carry
                        // the same order data under different numbers; for example, offline serial
                        // 42 and reference number 310.
                        mobjOrder.SerialNo = (short)llngSerialNoEqu;
                        mobjOrder.InsertEquUploadOrders();

                        
                        // equtycount counts first-leg equity rows only; it is not a local, so its
                        // total outlives this call. The reversed leg below does not add to it.
                        llngSerialNo1++;
                        equtycount = equtycount + 1;
                        llngSerialNoEqu++;
                        // A portfolio flag of exactly "P" (case-sensitive) adds a second equity
                        // order for the same row on the opposite side.
                        if (lstrPortFolioFlag == "P")
                        {
                            // The flip compares upper-cased text, so "b" becomes "S". Any value
                            // other than B or S passes through unchanged, and the reversed leg
                            // then keeps the original side.
                            if (lstrBuySellIndicator.ToUpper() == "B")
                            {
                                lstrBuySellIndicator = "S";
                            }
                            else if (lstrBuySellIndicator.ToUpper() == "S")
                            {
                                lstrBuySellIndicator = "B";
                            }
                            mobjOrder.OrderNo = 0;
                            // llngSerialNo1 has already advanced, so the reversed leg gets the
                            // next serial. If the first leg used 42, this leg uses 43 and the
                            // counter ends at 44.
                            mobjOrder.SerialNo = (short)llngSerialNo1;
                            mobjOrder.SecurityID = lstrSecurityID;
                            mobjOrder.MktType = lstrMktType;
                            mobjOrder.BookType = lstrBookType;
                            mobjOrder.Exchange = lstrExchange ;
                            mobjOrder.EntityID = clsVariables.gstrEntityID;
                            mobjOrder.ExchOrderNo = 0;
                            mobjOrder.ClientID = lstrClientID;
                            mobjOrder.BuySellIndicator = Convert.ToChar(lstrBuySellIndicator);
                            mobjOrder.Transcode = RaldeVia.MiraVex.clsConstantsEnums.CONST_ORDER_INTERNAL;
                            mobjOrder.OrdStatus = 'O';
                            mobjOrder.OrderEntryDate = System.DateTime.Today.ToString();
                            mobjOrder.OrderTime = System.DateTime.Now.ToString("T");
                            mobjOrder.QtyOriginalInDoubleUploadOrders = ldblQtyOriginal;
                            mobjOrder.QtyRemInDoubleUploadOrd = ldblQtyOriginal;
                            mobjOrder.DiscQtyInDoubleUploadOrd = ldblDiscQty;
                            mobjOrder.DiscQtyRem = 0;
                            mobjOrder.QtyFillTodayUploadOrd = ldblQtyOriginal;
                            mobjOrder.OrdPrice = ldblOrdprice;
                            mobjOrder.TrgPrice = ldblTrgPrice;
                            mobjOrder.DQFlg = Convert.ToString(llngDQFlag);
                            mobjOrder.GTCFlg = Convert.ToString(llngGTCFlag);
                            mobjOrder.DayFlg = Convert.ToString(llngDayFlag);
                            mobjOrder.IOCFlg = Convert.ToString(llngIOCFlag);
                            // The reversed leg always sends MFFlg "0", whereas the first leg sends
                            // the file's flag.
                            mobjOrder.MFFlg = "0";
                            mobjOrder.MKTFlg = Convert.ToString(llngMKTFlag);
                            mobjOrder.StopLossFlg = Convert.ToString(llngMFLossFlag);
                            mobjOrder.AonFlagUploadOrd = llngAON;
                            mobjOrder.GoodTillDays = (short)lblnGoodTillDays;
                            mobjOrder.GoodTillDt = lstrGoodTillDate;
                            mobjOrder.AuctionNo = 0;
                            mobjOrder.AccCode = lstrCustID;
                            mobjOrder.UserId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                            mobjOrder.MinFillQtyInDoubleUploadOrd = ldblMinFillQty;
                            mobjOrder.SettlemnetDays = 7;

                            mobjOrder.CompetitorPeriod = 0;
                            mobjOrder.SolicitorPeriod = 0;
                            mobjOrder.ProCli = lstrProcCli;
                            mobjOrder.ParticipantType = "A";
                            mobjOrder.ParticipantCode = "898";
                            mobjOrder.CBrokerCode = string.Empty;
                            mobjOrder.CustID = "1442";
                            mobjOrder.Settler = lstrSettler;
                            mobjOrder.Remarks = lstrRemarks;
                            mobjOrder.BseNoticeNum = "0";
                            mobjOrder.BseDelvFlag = "0";
                            mobjOrder.ExchClientID = string.Empty;
                            mobjOrder.SourceFlg = 'T';
                            mobjOrder.BuyBackFlg = lstrBuyBackFlag;
                            mobjOrder.CarryFwdFlg = lstrCarryFwdFlag;
                            mobjOrder.ProdID = Convert.ToChar(lstrProdID);
                            mobjOrder.Origin = "N";
                            mobjOrder.Series = lstrSeries;
                            mobjOrder.Mprot = ldblmprot;
                            mobjOrder.PortFolioFlag = Convert.ToChar(lstrPortFolioFlag);
                            mobjOrder.SettType = (short)llngSettType;
                            // 'R' here versus 'N' on the first leg marks the reversed leg's
                            // records. Its other differences are the side, EntityID, MFFlg and the
                            // serial numbers.
                            mobjOrder.PortFolioFlagRev = 'R';
                            mobjOrder.MktCAP = ldblMktCAP;
                            mobjOrder.TransactionValue = ldblTransactionValue;
                            mobjOrder.Ltp = ldblLTP;
                            if (mobjOrder.ErrMsg == string.Empty)
                            {
                                mobjOrder.ErrMsg = "File uploaded successfully";
                            }

                            mobjOrder.InsertIntoEquityUploadOrders();

                            mobjOrder.SerialNo = (short)llngSerialNoEqu;
                            mobjOrder.InsertEquUploadOrders();

                            // Both counters advance again but equtycount does not, so a "P" row
                            // uses two numbers from each counter yet counts once.
                            llngSerialNo1++;
                            llngSerialNoEqu++;
                        }

                    }
                    else
                    {
                        // GetSegment maps the upper-cased instrument name to a segment code. "F"
                        // sends the row to the CDX tables; any other code goes to the
                        // ORDERS_OFFLINE and FLOPPY_ORDERS_LOG pair.
                        if (clsBALCommon.gobjclsVariable.GetSegment[lstrInstrument.Trim().ToUpper()] == "F")
                        {
                            // Rows whose order type is neither "BSP" nor "SSP" are sent with the
                            // file's OC and UV characters, order type "1L" and an empty
                            // SecurityID2.
                            if ((lstrOrdType != "BSP") && (lstrOrdType != "SSP"))
                            {
                                mobjOrder.OrderNo = 0;
                                // CDX rows draw their numbers from llngSerialNo3 and
                                // llngSerialNoCdx, which are independent of the equity and Drv
                                // counters.
                                mobjOrder.SerialNo = (short)llngSerialNo3;
                                mobjOrder.SecurityID = lstrSecurityID;
                                mobjOrder.MktType = lstrMktType;
                                mobjOrder.BookType = lstrBookType;
                                mobjOrder.Exchange = lstrExchange;
                                mobjOrder.EntityID = clsVariables.gstrEntityID;
                                mobjOrder.ExchOrderNo = 0;
                                mobjOrder.ClientID = lstrClientID;
                                mobjOrder.BuySellIndicator = Convert.ToChar(lstrBuySellIndicator);
                                // Transcode literal for this branch; the BSP/SSP branch below uses
                                // a different literal.
                                mobjOrder.Transcode = (-5010);
                                mobjOrder.OrdStatus = 'O';
                                mobjOrder.OrderEntryDate = System.DateTime.Now.ToString();
                                mobjOrder.OrderTime = System.DateTime.Now.ToString("T");
                                mobjOrder.QtyOriginalInDoubleUploadOrders = ldblQtyOriginal;
                                mobjOrder.QtyRemInDoubleUploadOrd = ldblQtyOriginal;
                                mobjOrder.DiscQtyInDoubleUploadOrd = ldblDiscQty;
                                mobjOrder.DiscQtyRem = 0;
                                mobjOrder.QtyFillTodayUploadOrd = ldblQtyOriginal;
                                mobjOrder.OrdPrice = ldblOrdprice;
                                mobjOrder.TrgPrice = ldblTrgPrice;
                                mobjOrder.DQFlg = Convert.ToString(llngDQFlag);
                                mobjOrder.GTCFlg = Convert.ToString(llngGTCFlag);
                                mobjOrder.DayFlg = Convert.ToString(llngDayFlag);
                                mobjOrder.IOCFlg = Convert.ToString(llngIOCFlag);
                                mobjOrder.MFFlg = "0";
                                mobjOrder.MKTFlg = Convert.ToString(llngMKTFlag);
                                mobjOrder.StopLossFlg = Convert.ToString(llngMFLossFlag);
                                mobjOrder.AonFlagUploadOrd = llngAON;
                                mobjOrder.GoodTillDays = (short)lblnGoodTillDays;
                                mobjOrder.GoodTillDt = lstrGoodTillDate;
                                mobjOrder.AccCode = lstrCustID;
                                mobjOrder.UserId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                                mobjOrder.MinFillQtyInDoubleUploadOrd = ldblMinFillQty;
                                mobjOrder.SettlemnetDays = 7;
                                mobjOrder.CompetitorPeriod = 0;
                                mobjOrder.SolicitorPeriod = 0;
                                mobjOrder.ProCli = lstrProcCli;
                                mobjOrder.ParticipantType = "A";
                                mobjOrder.ParticipantCode = "898";
                                mobjOrder.CBrokerCode = string.Empty;
                                mobjOrder.CustID = "1442";
                                mobjOrder.Settler = lstrSettler;
                                mobjOrder.Remarks = lstrRemarks;
                                mobjOrder.SourceFlg = 'T';
                                mobjOrder.ProdID = Convert.ToChar(lstrProdID);
                                mobjOrder.Origin = lstrOrigin;
                                mobjOrder.SettType = (short)llngSettType;
                                mobjOrder.OrdType = "1L";
                                // OC and UV come from columns 28 and 29 and must each be a single
                                // character for Convert.ToChar.
                                mobjOrder.OC = Convert.ToChar(lstrOC);
                                mobjOrder.UV = Convert.ToChar(lstrUV);
                                // Every non-equity path sends a single leg, with leg number '1'
                                // and a spread price difference of zero.
                                mobjOrder.LegNoUploadOrd = '1';
                                mobjOrder.SpreadPriceDiffUploadOrd = 0;
                                mobjOrder.GiveUpFlg = "P";
                                mobjOrder.SecurityID2 = string.Empty;
                                mobjOrder.MITFlg = "0";
                                // Contract details from columns 4 to 6 are copied through as read;
                                // the strike has already been converted to double.
                                mobjOrder.ExpDt = StrExpDt;
                                mobjOrder.Instrument = lstrInstrument;
                                mobjOrder.StrikePrice = StrStrikePrice;
                                mobjOrder.OptType = StrOptionType;
                                if (mobjOrder.ErrMsg == string.Empty)
                                {
                                    mobjOrder.ErrMsg = "File uploaded successfully";
                                }

                                // Same two-insert sequence as the equity path: first under the
                                // CDX_ORDERS_OFFLINE serial, then under the CDX_FLOPPY_ORDERS_LOG
                                // reference number.
                                mobjOrder.InsertIntoCdxUploadOrders();

                                mobjOrder.SerialNo = (short)llngSerialNoCdx;
                                mobjOrder.InsertCdxUploadOrders();

                                // cdxcount totals the rows from both CDX branches.
                                llngSerialNo3 = llngSerialNo3 + 1;
                                cdxcount = cdxcount + 1;
                                llngSerialNoCdx = llngSerialNoCdx + 1;
                            }
                            else
                            {
                                // BSP/SSP rows on the CDX path set the same fields as the branch
                                // above except for these: a different transcode, the order type
                                // from the file, fixed OC "O" and UV "V", MKTFlg "0" and
                                // SecurityID2 from column 1.
                                mobjOrder.OrderNo = 0;
                                mobjOrder.SerialNo = (short)llngSerialNo3;
                                mobjOrder.SecurityID = lstrSecurityID;
                                mobjOrder.MktType = lstrMktType;
                                mobjOrder.BookType = lstrBookType;
                                mobjOrder.Exchange = lstrExchange;
                                mobjOrder.EntityID = clsVariables.gstrEntityID;
                                mobjOrder.ExchOrderNo = 0;
                                mobjOrder.ClientID = lstrClientID;
                                mobjOrder.BuySellIndicator = Convert.ToChar(lstrBuySellIndicator);
                                mobjOrder.Transcode = (-4407);
                                mobjOrder.OrdStatus = 'O';
                                mobjOrder.OrderEntryDate = System.DateTime.Now.ToString();
                                mobjOrder.OrderTime = System.DateTime.Now.ToString("T");
                                mobjOrder.QtyOriginalInDoubleUploadOrders = ldblQtyOriginal;
                                mobjOrder.QtyRemInDoubleUploadOrd = ldblQtyOriginal;
                                mobjOrder.DiscQtyInDoubleUploadOrd = ldblDiscQty;
                                mobjOrder.DiscQtyRem = 0;
                                mobjOrder.QtyFillTodayUploadOrd = ldblQtyOriginal;
                                mobjOrder.OrdPrice = ldblOrdprice;
                                mobjOrder.TrgPrice = ldblTrgPrice;
                                mobjOrder.DQFlg = Convert.ToString(llngDQFlag);
                                mobjOrder.GTCFlg = Convert.ToString(llngGTCFlag);
                                mobjOrder.DayFlg = Convert.ToString(llngDayFlag);
                                mobjOrder.IOCFlg = Convert.ToString(llngIOCFlag);
                                mobjOrder.MFFlg = "0";
                                mobjOrder.MKTFlg = "0";
                                mobjOrder.StopLossFlg = Convert.ToString(llngMFLossFlag);
                                mobjOrder.AonFlagUploadOrd = llngAON;
                                mobjOrder.GoodTillDays = (short)lblnGoodTillDays;
                                mobjOrder.GoodTillDt = lstrGoodTillDate;

                                mobjOrder.AccCode = lstrCustID;
                                mobjOrder.UserId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                                mobjOrder.MinFillQtyInDoubleUploadOrd = ldblMinFillQty;
                                mobjOrder.SettlemnetDays = 7;
                                mobjOrder.CompetitorPeriod = 0;
                                mobjOrder.SolicitorPeriod = 0;
                                mobjOrder.ProCli = lstrProcCli;
                                mobjOrder.ParticipantType = "A";
                                mobjOrder.ParticipantCode = "898";
                                mobjOrder.CBrokerCode = string.Empty;
                                mobjOrder.CustID = "1442";
                                mobjOrder.Settler = lstrSettler;
                                mobjOrder.Remarks = lstrRemarks;
                                mobjOrder.SourceFlg = 'T';
                                mobjOrder.ProdID = Convert.ToChar(lstrProdID);
                                mobjOrder.Origin = lstrOrigin;
                                mobjOrder.SettType = (short)llngSettType;
                                mobjOrder.OrdType = lstrOrdType;
                                // Each call converts a one-character literal, so these never
                                // throw, unlike the file-based OC and UV on the other branch.
                                mobjOrder.OC = Convert.ToChar("O");
                                mobjOrder.UV = Convert.ToChar("V");
                                mobjOrder.LegNoUploadOrd = '1';
                                mobjOrder.SpreadPriceDiffUploadOrd = 0;
                                mobjOrder.GiveUpFlg = "P";
                                // Only this branch and its Drv counterpart send the second
                                // security ID from column 1.
                                mobjOrder.SecurityID2 = lstrSecurityID2;
                                mobjOrder.MITFlg = "0";
                                mobjOrder.ExpDt = StrExpDt;
                                mobjOrder.Instrument = lstrInstrument;
                                mobjOrder.StrikePrice = StrStrikePrice;
                                mobjOrder.OptType = StrOptionType;
                                if (mobjOrder.ErrMsg == string.Empty)
                                {
                                    mobjOrder.ErrMsg = "File uploaded successfully";
                                }

                                mobjOrder.InsertIntoCdxUploadOrders();

                                mobjOrder.SerialNo = (short)llngSerialNoCdx;
                                mobjOrder.InsertCdxUploadOrders();

                                llngSerialNo3 = llngSerialNo3 + 1;
                                cdxcount = cdxcount + 1;
                                llngSerialNoCdx = llngSerialNoCdx + 1;
                            }
                        }
                        else if ((lstrOrdType != "BSP") && (lstrOrdType != "SSP"))
                            {
                                mobjOrder.OrderNo = 0;
                                mobjOrder.SerialNo = (short)llngSerialNo2;
                                mobjOrder.SecurityID = lstrSecurityID;
                                mobjOrder.MktType = lstrMktType;
                                mobjOrder.BookType = lstrBookType;
                                mobjOrder.Exchange = lstrExchange;
                                mobjOrder.EntityID = clsVariables.gstrEntityID;
                                mobjOrder.ExchOrderNo =0;
                                mobjOrder.ClientID = lstrClientID;
                                mobjOrder.BuySellIndicator = Convert.ToChar(lstrBuySellIndicator);
                                mobjOrder.Transcode = (-5010);
                                mobjOrder.OrdStatus = 'O';
                                mobjOrder.OrderEntryDate = System.DateTime.Now.ToString();
                                mobjOrder.OrderTime = System.DateTime.Now.ToString("T");
                                mobjOrder.QtyOriginalInDoubleUploadOrders = ldblQtyOriginal;
                                mobjOrder.QtyRemInDoubleUploadOrd = ldblQtyOriginal;
                                mobjOrder.DiscQtyInDoubleUploadOrd = ldblDiscQty;
                                mobjOrder.DiscQtyRem = 0;
                                mobjOrder.QtyFillTodayUploadOrd = ldblQtyOriginal;
                                mobjOrder.OrdPrice = ldblOrdprice;
                                mobjOrder.TrgPrice = ldblTrgPrice;
                                mobjOrder.DQFlg = Convert.ToString(llngDQFlag);
                                mobjOrder.GTCFlg = Convert.ToString(llngGTCFlag);
                                mobjOrder.DayFlg = Convert.ToString(llngDayFlag);
                                mobjOrder.IOCFlg =Convert.ToString(llngIOCFlag);
                                mobjOrder.MFFlg = "0";
                                mobjOrder.MKTFlg = Convert.ToString(llngMKTFlag);
                                mobjOrder.StopLossFlg = Convert.ToString(llngMFLossFlag);
                                mobjOrder.AonFlagUploadOrd = llngAON;
                                mobjOrder.GoodTillDays = (short)lblnGoodTillDays;
                                mobjOrder.GoodTillDt = lstrGoodTillDate;
                                mobjOrder.AccCode = lstrCustID;
                                mobjOrder.UserId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                                mobjOrder.MinFillQtyInDoubleUploadOrd = ldblMinFillQty;
                                mobjOrder.SettlemnetDays = 7;
                                mobjOrder.CompetitorPeriod = 0;
                                mobjOrder.SolicitorPeriod = 0;
                                mobjOrder.ProCli = lstrProcCli;
                                mobjOrder.ParticipantType = "A";
                                mobjOrder.ParticipantCode = "898";
                                mobjOrder.CBrokerCode = string.Empty;
                                mobjOrder.CustID = "1442";
                                mobjOrder.Settler = lstrSettler;
                                mobjOrder.Remarks = lstrRemarks;
                                mobjOrder.SourceFlg = 'T';
                                mobjOrder.ProdID = Convert.ToChar(lstrProdID);
                                mobjOrder.Origin = lstrOrigin;
                                mobjOrder.SettType = (short)llngSettType;
                                mobjOrder.OrdType = "1L";
                                mobjOrder.OC = Convert.ToChar(lstrOC);
                                mobjOrder.UV = Convert.ToChar(lstrUV);
                                mobjOrder.LegNoUploadOrd = '1';

                                mobjOrder.SpreadPriceDiffUploadOrd = 0;
                                mobjOrder.GiveUpFlg = "P";
                                mobjOrder.SecurityID2 = string.Empty;
                                mobjOrder.MITFlg = "0";
                                mobjOrder.ExpDt = StrExpDt;
                                mobjOrder.Instrument = lstrInstrument;
                                mobjOrder.StrikePrice = StrStrikePrice;
                                mobjOrder.OptType = StrOptionType;
                                if (mobjOrder.ErrMsg == string.Empty)
                                {
                                    mobjOrder.ErrMsg = "File uploaded successfully";
                                }

                                // The offline insert runs under llngSerialNo2 and the log insert
                                // under llngSerialNoDrv. This order must hold because SerialNo is
                                // replaced between the two calls.
                                mobjOrder.InsertIntoDrvUploadOrders();
                                mobjOrder.SerialNo = (short)llngSerialNoDrv;
                                mobjOrder.InsertDrvUploadOrders();


                                // drvcount counts the rows from both Drv branches.
                                llngSerialNo2 = llngSerialNo2 + 1;
                                drvcount = drvcount + 1;
                                llngSerialNoDrv = llngSerialNoDrv + 1;
                            }
                            else
                            {
                                
                                // BSP/SSP rows here match the CDX BSP/SSP branch field for field;
                                // only the serial counters and insert methods differ.
                                mobjOrder.OrderNo = 0;
                                mobjOrder.SerialNo = (short)llngSerialNo2;
                                mobjOrder.SecurityID = lstrSecurityID;
                                mobjOrder.MktType = lstrMktType;
                                mobjOrder.BookType = lstrBookType;
                                mobjOrder.Exchange = lstrExchange;
                                mobjOrder.EntityID = clsVariables.gstrEntityID;
                                mobjOrder.ExchOrderNo =0;
                                mobjOrder.ClientID = lstrClientID;
                                mobjOrder.BuySellIndicator = Convert.ToChar(lstrBuySellIndicator);
                                mobjOrder.Transcode = (-4407);
                                mobjOrder.OrdStatus = 'O';
                                mobjOrder.OrderEntryDate = System.DateTime.Now.ToString();
                                mobjOrder.OrderTime = System.DateTime.Now.ToString("T");
                                mobjOrder.QtyOriginalInDoubleUploadOrders = ldblQtyOriginal;
                                mobjOrder.QtyRemInDoubleUploadOrd = ldblQtyOriginal;
                                mobjOrder.DiscQtyInDoubleUploadOrd = ldblDiscQty;
                                mobjOrder.DiscQtyRem = 0;
                                mobjOrder.QtyFillTodayUploadOrd = ldblQtyOriginal;
                                mobjOrder.OrdPrice = ldblOrdprice;
                                mobjOrder.TrgPrice = ldblTrgPrice;
                                mobjOrder.DQFlg = Convert.ToString(llngDQFlag);
                                mobjOrder.GTCFlg = Convert.ToString(llngGTCFlag);
                                mobjOrder.DayFlg = Convert.ToString(llngDayFlag);
                                mobjOrder.IOCFlg =Convert.ToString(llngIOCFlag);
                                mobjOrder.MFFlg = "0";
                                mobjOrder.MKTFlg = "0";
                                mobjOrder.StopLossFlg = Convert.ToString(llngMFLossFlag);
                                mobjOrder.AonFlagUploadOrd =llngAON;
                                mobjOrder.GoodTillDays = (short)lblnGoodTillDays;
                                mobjOrder.GoodTillDt = lstrGoodTillDate;
                                mobjOrder.AccCode = lstrCustID;
                                mobjOrder.UserId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                                mobjOrder.MinFillQtyInDoubleUploadOrd = ldblMinFillQty;
                                mobjOrder.SettlemnetDays = 7;
                                mobjOrder.CompetitorPeriod = 0;
                                mobjOrder.SolicitorPeriod = 0;
                                mobjOrder.ProCli = lstrProcCli;
                                mobjOrder.ParticipantType = "A";
                                mobjOrder.ParticipantCode = "898";
                                mobjOrder.CBrokerCode = string.Empty;
                                mobjOrder.CustID = "1442";
                                mobjOrder.Settler = lstrSettler;
                                mobjOrder.Remarks = lstrRemarks;
                                mobjOrder.SourceFlg = 'T';
                                mobjOrder.ProdID = Convert.ToChar(lstrProdID);
                                mobjOrder.Origin = lstrOrigin;
                                mobjOrder.SettType = (short)llngSettType;
                                mobjOrder.OrdType = lstrOrdType;
                                mobjOrder.OC = Convert.ToChar("O");
                                mobjOrder.UV = Convert.ToChar("V");
                                mobjOrder.LegNoUploadOrd = '1';

                                mobjOrder.SpreadPriceDiffUploadOrd = 0;
                                mobjOrder.GiveUpFlg = "P";
                                mobjOrder.SecurityID2 = lstrSecurityID2;
                                mobjOrder.MITFlg = "0";
                                mobjOrder.ExpDt = StrExpDt;
                                mobjOrder.Instrument = lstrInstrument;
                                mobjOrder.StrikePrice = StrStrikePrice;
                                mobjOrder.OptType = StrOptionType;
                                if (mobjOrder.ErrMsg == string.Empty)
                                {
                                    mobjOrder.ErrMsg = "File uploaded successfully";
                                }

                                // Same two-step insert as the branch above: the offline serial
                                // first, then the log reference number.
                                mobjOrder.InsertIntoDrvUploadOrders();


                                mobjOrder.SerialNo = (short)llngSerialNoDrv;
                                mobjOrder.InsertDrvUploadOrders();

                                llngSerialNo2 = llngSerialNo2 + 1;
                                drvcount = drvcount + 1;
                                llngSerialNoDrv = llngSerialNoDrv + 1;
                                
                            }
                        
                    }
                }
                // Reached only when the loop ends normally. If an exception is thrown, control
                // jumps to the catch and these Close calls do not run.
                objStreamreader.Close();
                fstream.Close();
            }
            catch (Exception ex)
            {
                // Every failure lands here, from a missing file to a bad field in one row. It is
                // logged with critical and error levels and not rethrown, so the method returns
                // normally. equtycount, cdxcount and drvcount then reflect only the rows completed
                // before the failure.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Critical, "UploadOrder", "UploadOrder:lstrPath", ex, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Error, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.Exception);
            }
        }
    }
}
