/*
 * Holds database and message helpers for the order blotter. They build a display contract name
 * from the security master, serialize a VWAP update request to bytes, and read sliced-order rows
 * from ORDER_SLICING with optional price filters. They also insert, update and delete
 * order-instruction and order rows, and resolve settlement codes, settlors and client type from
 * CLIENT_MASTER. Most methods build SQL by string concatenation and pass it to the shared static
 * helpers on clsBALCommon, using the ...Slice variants for ORDER_SLICING. Many methods catch every
 * exception, log it through LogInformation and return a default (null, false, 0 or 1), so callers
 * must check those values rather than expect an exception. GetContract, the GetSlicedOrder
 * overloads and InsertintoOIParam have no catch and let errors propagate.
 */
using System;
using System.Data;
using System.Globalization;

namespace RaldeVia.MiraVex
{
    /// <summary>
    /// Orders Windows
    /// </summary>
    public partial class clsOrderBlotter
    {
        /// <summary>
        /// Builds a contract label from the first SECURITY_EXCH_MAP row matching the cleaned
        /// security id by joining SYMBOL, EXPIRY_DATE, STRIKE_PRICE and OPTION_TYPE with no
        /// separator. A zero or negative strike and the option type "XX" are left out. A null table
        /// or an empty result gives an empty string. Errors from the query helper are not caught
        /// here.
        /// </summary>
        public string GetContract(char[] secId)
        {
            DataTable tbl;
            string strSymbol = string.Empty;
            int intCounter;
            string strSecurityID = "";

            // Uppercasing comes first so that lowercase letters also pass the A-Z range test in
            // the loop below.
            secId = clsBALCommon.gobjclsFunction.getString(secId).ToUpper().ToCharArray();
            // Keeps only uppercase letters (codes 65-90), digits (48-57), '-' and '&'. Spaces,
            // padding characters and punctuation are dropped, so "ab 12-x" becomes "AB12-X".
            for (intCounter = 0; intCounter < secId.Length; intCounter++)
            {
                if (secId[intCounter] >= 65 && secId[intCounter] <= 90)
                {
                    strSecurityID = strSecurityID + secId[intCounter];
                }
                else if (secId[intCounter] >= 48 && secId[intCounter] <= 57)
                {
                    strSecurityID = strSecurityID + secId[intCounter];
                }
                else if (secId[intCounter] == '-' || secId[intCounter] == '&')
                {
                    strSecurityID = strSecurityID + secId[intCounter];
                }
            }

            string lsSQuery = "select SYMBOL,EXPIRY_DATE,STRIKE_PRICE,OPTION_TYPE from SECURITY_EXCH_MAP where SEM_SMST_SECURITY_ID = '" + strSecurityID.ToString()+"'";
            tbl = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lsSQuery);
            string strExpiryDate = "";
            string strStrike = "";
            string strOption = "";
            // A null table takes the else branch. A non-null table with no rows also leaves
            // strSymbol empty, because it was initialised that way.
            if (tbl != null)
            {
                if (tbl.Rows.Count > 0)
                {
                    // Only row 0 is used, even if the id maps to several rows.
                    string strSymbole = tbl.Rows[0]["SYMBOL"].ToString();
                    // A DBNull column turns into an empty string through ToString, so a missing
                    // expiry adds nothing to the label.
                    strExpiryDate = tbl.Rows[0]["EXPIRY_DATE"].ToString() == null ? "" : tbl.Rows[0]["EXPIRY_DATE"].ToString();
                    // Only a strike text of exactly "0" is blanked here. A text such as "0.00"
                    // stays as it is.
                    strStrike = (tbl.Rows[0]["STRIKE_PRICE"].ToString() == null) || (tbl.Rows[0]["STRIKE_PRICE"].ToString() == "0") ? "" : tbl.Rows[0]["STRIKE_PRICE"].ToString();

                    // A strike that converts to a negative number is also dropped from the label.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(strStrike) < 0)
                    {
                        strStrike = string.Empty;
                    }
                    strOption = tbl.Rows[0]["OPTION_TYPE"].ToString() == null ? "" : tbl.Rows[0]["OPTION_TYPE"].ToString();
                    // "XX" is treated as no option type and is left out of the label.
                    if (strOption == "XX")
                    { 
                        strOption = string.Empty;
                    }

                    // For example, symbol "ABC", an empty expiry, strike "150" and option "PE"
                    // give "ABC150PE".
                    strSymbol = strSymbole + strExpiryDate + strStrike + strOption;
                    
                }
            }
            else
            { 
                strSymbol = "";
            }

            return strSymbol;

        }

        /// <summary>
        /// Function To Send VWAP Update Request to Broadcast. This Function will handle
        /// Interactive Modular Structure INT_VWAP_UPDATE_REQ
        /// </summary>
        /// <param name="InternalOINumber"></param>
        /// <param name="SerialNumber"></param>
        /// <param name="segment"></param>
        /// <returns></returns>
        public byte[] SendVWAPReq(double InternalOINumber, Int16 SerialNumber, string segment)
        {
            // Fills the header and body of the request structure, calls Twiddle, and serializes
            // the result with RawSerialize. If any step throws, the exception is logged and null
            // is returned, so callers must check for null before sending.
            var objVWAPRequest = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_VWAP_UPDATE_REQ();

            byte[] requestBytes = null;
            try
            {
                //Initialize Txn Type
                objVWAPRequest.IntReqHeader.ExcgId = "NSE".PadRight(24).ToCharArray();
                objVWAPRequest.IntReqHeader.InternalTransCode = System.Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_VWAP_REQ);
                // MsgLength is the marshalled size of the whole request structure, header
                // included, so it follows any change to that struct's layout.
                objVWAPRequest.IntReqHeader.MsgLength = (Int16)System.Runtime.InteropServices.Marshal.SizeOf(objVWAPRequest);
                // Any segment other than exactly "E" is sent as "D", and that includes null and an
                // empty string.
                if (segment != "E")
                {
                    objVWAPRequest.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                }
                else if (segment == "E")
                {
                    objVWAPRequest.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                }
                // The sequence number is a fixed value and does not increase from one call to the
                // next.
                objVWAPRequest.IntReqHeader.SeqNo = 3333;
                // Convert.ToInt32 throws on a non-numeric login id. The catch below logs it and
                // the method returns null.
                objVWAPRequest.IntReqHeader.UserIdOrLogPktId = System.Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                objVWAPRequest.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                objVWAPRequest.intOINumber = InternalOINumber;
                // The Int16 serial number is widened to int through its string form. Every Int16
                // value parses.
                objVWAPRequest.oiSerialNumber = int.Parse(SerialNumber.ToString());

                // Twiddle runs after every field is set and before serialization, so the bytes
                // reflect the structure as Twiddle leaves it.
                objVWAPRequest.Twiddle();

                requestBytes = clsBALCommon.RawSerialize(objVWAPRequest);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrderBloter", "clsOrderBloter-SendVWAPReq",
                    ex, "", clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "",
                    clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return requestBytes;
        }

        /// <summary>
        /// To get Sliced Orders from ORDER_SLICING Table
        /// </summary>
        /// <param name="oiNumber"> OI Number</param>
        /// <returns>Datatable</returns>
        public DataTable GetSlicedOrder(double oiNumber, string orderType)
        {
            // Selects every slice row for one OI by exact OS_InternalRefId, with no OS_BULK_SLICE
            // filter. Exceptions from ExecuteReaderSlice reach the caller.
            string lsSQuery = string.Empty;

            // Both branches build identical SQL, so orderType does not change the rows returned.
            if (orderType == "BSP" || orderType == "SSP")
            {
                // The OI number is formatted with double.ToString under the current culture. For
                // example, 12345 becomes "12345".
                lsSQuery = "select OS_InternalRefId,OS_BUY_SELL_IND, OS_EXCH_ID, OS_CLIENT_ID,   OS_INSTRUMENT_NAME, OS_SEM_SMST_SECURITY_ID, OS_SYMBOL,  OS_EXPIRY_DATE, OS_STRIKE_PRICE, OS_OPTION_TYPE, OS_QTY_ORIGINAL,  OS_ORDER_PRICE, OS_ORDER_LIMIT_PRICE, OS_ORDER_TIME, OS_SLICE_TYPE,OS_SERIAL_NO from order_slicing  WHERE OS_InternalRefId =" + oiNumber.ToString();
            }
            else
            {
                lsSQuery = "select OS_InternalRefId,OS_BUY_SELL_IND, OS_EXCH_ID, OS_CLIENT_ID,   OS_INSTRUMENT_NAME, OS_SEM_SMST_SECURITY_ID, OS_SYMBOL,  OS_EXPIRY_DATE, OS_STRIKE_PRICE, OS_OPTION_TYPE, OS_QTY_ORIGINAL,  OS_ORDER_PRICE, OS_ORDER_LIMIT_PRICE, OS_ORDER_TIME, OS_SLICE_TYPE,OS_SERIAL_NO from order_slicing  WHERE OS_InternalRefId =" + oiNumber.ToString();
            }

            return clsBALCommon.gobjSqlLiteDB.ExecuteReaderSlice(lsSQuery);
        }

        /// <summary>
        /// To get Sliced Orders from ORDER_SLICING Table
        /// </summary>
        /// <param name="lsWhereClause">Where Clause</param>
        /// <returns>Datatable</returns>
        public DataTable GetSlicedOrder(string lsWhereClause, string orderType)
        {
            // lsWhereClause is placed straight after the column name, so it must begin with an
            // operator, such as "= 101" or "IN (101,102)". Only rows with OS_BULK_SLICE='N' are
            // returned.
            string lsSQuery = string.Empty;

            // Both branches build the same query, so orderType has no effect in this overload.
            if (orderType == "BSP" || orderType == "SSP")
            {
                lsSQuery = "select OS_InternalRefId,OS_BUY_SELL_IND, OS_EXCH_ID, OS_CLIENT_ID,   OS_INSTRUMENT_NAME, OS_SEM_SMST_SECURITY_ID, OS_SYMBOL,  OS_EXPIRY_DATE, OS_STRIKE_PRICE, OS_OPTION_TYPE, OS_QTY_ORIGINAL,  OS_ORDER_PRICE, OS_ORDER_LIMIT_PRICE, OS_ORDER_TIME, OS_SLICE_TYPE,OS_SERIAL_NO from order_slicing  WHERE OS_InternalRefId " + lsWhereClause + " and  OS_BULK_SLICE='N'";
            }
            else
            {
                lsSQuery = "select OS_InternalRefId,OS_BUY_SELL_IND, OS_EXCH_ID, OS_CLIENT_ID,   OS_INSTRUMENT_NAME, OS_SEM_SMST_SECURITY_ID, OS_SYMBOL,  OS_EXPIRY_DATE, OS_STRIKE_PRICE, OS_OPTION_TYPE, OS_QTY_ORIGINAL,  OS_ORDER_PRICE, OS_ORDER_LIMIT_PRICE, OS_ORDER_TIME, OS_SLICE_TYPE,OS_SERIAL_NO from order_slicing  WHERE OS_InternalRefId " + lsWhereClause + " and  OS_BULK_SLICE='N'";
            }

            return clsBALCommon.gobjSqlLiteDB.ExecuteReaderSlice(lsSQuery);
        }

        /// <summary>
        /// To get Sliced Orders from ORDER_SLICING Table
        /// </summary>
        /// <param name="oiNumber"> OI Number</param>
        /// <returns>Datatable</returns>
        public DataTable GetSlicedOrder(double oiNumber, string orderType, string lsPrice, string lsSide)
        {
            // Same base query as the single-OI overload. For order types other than BSP and SSP,
            // it can also narrow the result by limit price against lsPrice, depending on side.
            string lsSQuery = string.Empty;

            // BSP and SSP orders never get the price filter, whatever lsPrice and lsSide hold.
            if (orderType == "BSP" || orderType == "SSP")
            {
                lsSQuery = "select OS_InternalRefId,OS_BUY_SELL_IND, OS_EXCH_ID, OS_CLIENT_ID,   OS_INSTRUMENT_NAME, OS_SEM_SMST_SECURITY_ID, OS_SYMBOL,  OS_EXPIRY_DATE, OS_STRIKE_PRICE, OS_OPTION_TYPE, OS_QTY_ORIGINAL,  OS_ORDER_PRICE, OS_ORDER_LIMIT_PRICE, OS_ORDER_TIME, OS_SLICE_TYPE,OS_SERIAL_NO from order_slicing  WHERE OS_InternalRefId =" + oiNumber.ToString();
            }
            else
            {
                lsSQuery = "select OS_InternalRefId,OS_BUY_SELL_IND, OS_EXCH_ID, OS_CLIENT_ID,   OS_INSTRUMENT_NAME, OS_SEM_SMST_SECURITY_ID, OS_SYMBOL,  OS_EXPIRY_DATE, OS_STRIKE_PRICE, OS_OPTION_TYPE, OS_QTY_ORIGINAL,  OS_ORDER_PRICE, OS_ORDER_LIMIT_PRICE, OS_ORDER_TIME, OS_SLICE_TYPE,OS_SERIAL_NO from order_slicing  WHERE OS_InternalRefId =" + oiNumber.ToString();
                if (!string.IsNullOrEmpty(lsPrice) && (Convert.ToDouble(lsPrice) != 0))
                {
                    // Side "1" keeps slices whose limit price is above lsPrice, and side "2" keeps
                    // those below it. Any other side adds no condition. Both cases exclude rows
                    // whose OS_ORDER_PRICE is 'MKT'.
                    if (lsSide == "1")
                    {
                        // Passing the price through double normalises its text. For example,
                        // lsPrice "101.50" with side "1" appends "OS_ORDER_LIMIT_PRICE > 101.5".
                        lsSQuery = lsSQuery + " and OS_ORDER_PRICE <> 'MKT' and OS_ORDER_LIMIT_PRICE  > " + Convert.ToDouble(lsPrice).ToString();
                    }
                    else if (lsSide == "2")
                    {
                        lsSQuery = lsSQuery + " and OS_ORDER_PRICE <> 'MKT' and OS_ORDER_LIMIT_PRICE  < " + Convert.ToDouble(lsPrice).ToString();
                    }
                }
            }

            return clsBALCommon.gobjSqlLiteDB.ExecuteReaderSlice(lsSQuery);
        }

        /// <summary>
        /// To get Sliced Orders from ORDER_SLICING Table
        /// </summary>
        /// <param name="lsWhereClause">Where Clause</param>
        /// <returns>Datatable</returns>
        public DataTable GetSlicedOrder(string lsWhereClause, string orderType, string lsPrice, string lsSide)
        {
            // Combines the where-clause prefix and the OS_BULK_SLICE='N' condition with the same
            // side-based price filter as the single-OI overload.
            string lsSQuery = string.Empty;

            // BSP and SSP orders skip the price filter, as in the other overloads.
            if (orderType == "BSP" || orderType == "SSP")
            {
                lsSQuery = "select OS_InternalRefId,OS_BUY_SELL_IND, OS_EXCH_ID, OS_CLIENT_ID,   OS_INSTRUMENT_NAME, OS_SEM_SMST_SECURITY_ID, OS_SYMBOL,  OS_EXPIRY_DATE, OS_STRIKE_PRICE, OS_OPTION_TYPE, OS_QTY_ORIGINAL,  OS_ORDER_PRICE, OS_ORDER_LIMIT_PRICE, OS_ORDER_TIME, OS_SLICE_TYPE,OS_SERIAL_NO from order_slicing  WHERE OS_InternalRefId " + lsWhereClause + " and  OS_BULK_SLICE='N'";
            }
            else
            {
                lsSQuery = "select OS_InternalRefId,OS_BUY_SELL_IND, OS_EXCH_ID, OS_CLIENT_ID,   OS_INSTRUMENT_NAME, OS_SEM_SMST_SECURITY_ID, OS_SYMBOL,  OS_EXPIRY_DATE, OS_STRIKE_PRICE, OS_OPTION_TYPE, OS_QTY_ORIGINAL,  OS_ORDER_PRICE, OS_ORDER_LIMIT_PRICE, OS_ORDER_TIME, OS_SLICE_TYPE,OS_SERIAL_NO from order_slicing  WHERE OS_InternalRefId " + lsWhereClause + " and  OS_BULK_SLICE='N'";
                // As above, side "1" means limit price above lsPrice, side "2" means below, and
                // the filter applies only for a non-empty, non-zero price. An unparsable price
                // throws to the caller.
                if (!string.IsNullOrEmpty(lsPrice) && (Convert.ToDouble(lsPrice) != 0))
                {
                    if (lsSide == "1")
                    {
                        lsSQuery = lsSQuery + " and OS_ORDER_PRICE <> 'MKT' and OS_ORDER_LIMIT_PRICE  > " + Convert.ToDouble(lsPrice).ToString();
                    }
                    else if (lsSide == "2")
                    {
                        lsSQuery = lsSQuery + " and OS_ORDER_PRICE <> 'MKT' and OS_ORDER_LIMIT_PRICE  < " + Convert.ToDouble(lsPrice).ToString();
                    }
                }
            }
          
            return clsBALCommon.gobjSqlLiteDB.ExecuteReaderSlice(lsSQuery);
        }

        /// <summary>
        /// To fetch details from Order table in DB_Orders using Order Number And Serial number
        /// </summary>
        /// <param name="orderNumber">Order Number</param>
        /// <param name="serialNumber">Serial Number</param>
        /// <returns></returns>
        public DataTable GetOrderDetails(double orderNumber, int serialNumber)
        {
            // Stays null if the query throws. Callers cannot tell that case apart from a failed
            // lookup except through the log.
            DataTable dtResult = null;
            string strOrderQuery = string.Empty;

            try
            {
                // The order number and serial number together pick the row, and every ORDERS
                // column is returned.
                strOrderQuery = "SELECT * FROM ORDERS where ord_order_no=" + orderNumber.ToString() + " and ord_serial_no=" + serialNumber.ToString();
                dtResult = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strOrderQuery);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "GetOrderDetails",
                    string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red,
                    string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);

            }

            return dtResult;
        }

        /// <summary>
        /// Checks whether the totalQuantity is equal to the sum of sliced quantities for give OI number
        /// </summary>
        /// <param name="internalOrderNumber">Order Number</param>
        /// <param name="quantity">Total Quantity</param>
        /// <returns>true if sliced otherwise false</returns>
        public bool IsOIFullySlicedStatus(double internalOrderNumber, double quantity)
        {
            // Returns true when the slices recorded for the OI add up to at least the requested
            // quantity. Returns false otherwise, or when an error occurs.
            object objSlicedQuantity;
            int intSumSlicedQty = 0;
            bool blnIsFullySliced = false;
            // SUM gives NULL when the OI has no slices.
            string lsSQuery = "SELECT SUM(OS_QTY_ORIGINAL) AS TOT_SLICED_QTY FROM ORDER_SLICING WHERE OS_InternalRefId = " + internalOrderNumber.ToString();
            try
            {
                objSlicedQuantity = clsBALCommon.gobjSqlLiteDB.ExecuteScalarSlice(lsSQuery);
                if (objSlicedQuantity != null)
                {
                    // A null sum, a DBNull value or text with a fraction such as "150.5" fails int
                    // parsing, so intSumSlicedQty stays 0 and the OI counts as not sliced at all.
                    int.TryParse(objSlicedQuantity.ToString(), out intSumSlicedQty);
                }
                // For example, quantity 500 with slices of 200 and 300 leaves 0, which returns
                // true. Quantity 500 with one slice of 200 leaves 300, which returns false.
                // Over-slicing leaves a negative value and also returns true.
                quantity = quantity - intSumSlicedQty;
                if (quantity <= 0)
                {
                    blnIsFullySliced = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "IsOIFullySlicedStatus-single",
                    string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red,
                            string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

            return blnIsFullySliced;
        }

        /// <summary>
        /// Insert OI to ORDER_INSTRUCTION table in DB_Order
        /// </summary>
        /// <param name="param">Enumerable list of parameters</param>
        public void InsertintoOIParam(ref Object[] param)
        {
            // Each listed column has a parameter of the same name with an @ prefix. The param
            // array is passed by ref together with the key "mstrInsertOI", so its values must be
            // those the helper binds to these parameters. Nothing is caught here, so insert
            // failures reach the caller.
            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrInsertOI", "insert into ORDER_INSTRUCTION ( OIB_INT_ORDINSTRUCT_ID , OIB_SL_NO , OIB_CLORD_ID , OIB_ORIGCLORD_ID " +
                " , OIB_USER_ID , OIB_DEALER_ID , OIB_CLIENT_ID , OIB_TRANSCODE , OIB_STATUS , OIB_EXCHANGE_ID , OIB_SECURITY_ID , OIB_SYMBOL , OIB_INSTRUMENT , OIB_EXPDATE , OIB_OPTION_TYPE , OIB_STRIKE_PRICE " +
                ", OIB_PRODUCT , OIB_SIDE , OIB_QUANTITY , OIB_PREV_EXEC_QTY , OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY , OIB_ORDER_TYPE , OIB_PRICE , OIB_CURRENCY , OIB_TIMEINFORCE , OIB_DEALING_INSTRUCTION , OIB_ERROR_CODE " +
                ", OIB_ORDER_RECEIPT_TIME , OIB_INT_TRANSACTTIME , OIB_TRANSACTTIME , OIB_VWAP_TYPE , OIB_VWAP_START_DATE , OIB_VWAPST , OIB_VWAPET , OIB_SEQNO , OIB_dBseVWAvgPrice , OIB_dNseVWAvgPrice " +
                ", OIB_dAllVWAvgPrice , OIB_NSEBASE_VOL , OIB_BSEBASE_VOL , OIB_CARRY_FORWARD , OIB_D2 , OIB_TOT_EXEC_QTY , OIB_AVG_PRICE , OIB_SOURCE_FLAG , OIB_SALESTRADER_ID , OIB_DSALESTRADER_ID " +
                ", OIB_DISC_QTY , OIB_SETTLOR , OIB_EXECUTION_TIME , OIB_AUTO_FORWARD , OIB_NSEBASE_AVG_PRICE , OIB_BSEBASE_AVG_PRICE , OIB_TRIGGER_PRICE " +
                " , OIB_SERIES_ID , OIB_NSE_STOP_VOL , OIB_BSE_STOP_VOL , OIB_SPREAD_IND , OIB_SECURITY_ID1 , OIB_EXPDATE1 , OIB_COMB_EXPDATE , OIB_TOT_EXEC_QTY1 , OIB_AVG_PRICE1 " +
                ", OIB_AVG_PRICE2 , OIB_FIX_ALGO_FLG ) values (  @OIB_INT_ORDINSTRUCT_ID ,  @OIB_SL_NO ,  @OIB_CLORD_ID ,  @OIB_ORIGCLORD_ID " +
                ",  @OIB_USER_ID ,  @OIB_DEALER_ID ,  @OIB_CLIENT_ID ,  @OIB_TRANSCODE ,  @OIB_STATUS ,  @OIB_EXCHANGE_ID ,  @OIB_SECURITY_ID ,  @OIB_SYMBOL ,  @OIB_INSTRUMENT ,  @OIB_EXPDATE ,  @OIB_OPTION_TYPE ,  @OIB_STRIKE_PRICE " +
                ",  @OIB_PRODUCT ,  @OIB_SIDE ,  @OIB_QUANTITY ,  @OIB_PREV_EXEC_QTY ,  @OIB_NSE_OUT_QTY ,  @OIB_BSE_OUT_QTY ,  @OIB_ORDER_TYPE ,  @OIB_PRICE ,  @OIB_CURRENCY ,  @OIB_TIMEINFORCE ,  @OIB_DEALING_INSTRUCTION " +
                ",  @OIB_ERROR_CODE " +
                ",  @OIB_ORDER_RECEIPT_TIME ,  @OIB_INT_TRANSACTTIME ,  @OIB_TRANSACTTIME ,  @OIB_VWAP_TYPE ,  @OIB_VWAP_START_DATE ,  @OIB_VWAPST ,  @OIB_VWAPET ,  @OIB_SEQNO ,  @OIB_dBseVWAvgPrice ,  @OIB_dNseVWAvgPrice " +
                ",  @OIB_dAllVWAvgPrice ,  @OIB_NSEBASE_VOL ,  @OIB_BSEBASE_VOL ,  @OIB_CARRY_FORWARD ,  @OIB_D2 ,  @OIB_TOT_EXEC_QTY ,  @OIB_AVG_PRICE ,  @OIB_SOURCE_FLAG ,  @OIB_SALESTRADER_ID " +
                ",  @OIB_DSALESTRADER_ID " +
                ",  @OIB_DISC_QTY " +
                ",  @OIB_SETTLOR " +
                ",  @OIB_EXECUTION_TIME ,  @OIB_AUTO_FORWARD ,  @OIB_NSEBASE_AVG_PRICE ,  @OIB_BSEBASE_AVG_PRICE ,  @OIB_TRIGGER_PRICE  " +
                ",  @OIB_SERIES_ID ,  @OIB_NSE_STOP_VOL ,  @OIB_BSE_STOP_VOL ,  @OIB_SPREAD_IND ,  @OIB_SECURITY_ID1 ,  @OIB_EXPDATE1 ,  @OIB_COMB_EXPDATE ,  @OIB_TOT_EXEC_QTY1 ,  @OIB_AVG_PRICE1 " +
                ",  @OIB_AVG_PRICE2 ,  @OIB_FIX_ALGO_FLG ) ", ref param);
        }

        /// <summary>
        /// Delete Orders & Trades are present for OI which is deleted in Order Blotter
        /// </summary>
        /// <param name="ldOIB_INT_ORDINSTRUCT_ID">OI Number</param>
        public void DeleteOIOrdersTrades(double ldOIB_INT_ORDINSTRUCT_ID, string lsOIB_INSTRUMENT)
        {
            // Removes the OI's rows from the main order table and then from its pending table. Any
            // error is logged and swallowed.
            string lsSqlQuery = string.Empty;
            try
            {
                // Instrument "E" or "EQUITY" targets ORDERS and Pending_ORDERS. Any other value,
                // null included, targets the DRV tables.
                if (lsOIB_INSTRUMENT == "E" || lsOIB_INSTRUMENT == "EQUITY")
                {
                    lsSqlQuery = "delete from ORDERS where ord_internalrefid = " + ldOIB_INT_ORDINSTRUCT_ID.ToString();
                    // If this first delete throws, the pending delete below is skipped and only
                    // the log records it.
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(lsSqlQuery);

                    lsSqlQuery = "delete from Pending_ORDERS where ord_internalrefid = " + ldOIB_INT_ORDINSTRUCT_ID.ToString();
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(lsSqlQuery);
                }
                else
                {
                    lsSqlQuery = "delete from DRV_ORDERS where ord_internalrefid = " + ldOIB_INT_ORDINSTRUCT_ID.ToString();
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(lsSqlQuery);

                    lsSqlQuery = "delete from Pending_DRV_ORDERS where ord_internalrefid = " + ldOIB_INT_ORDINSTRUCT_ID.ToString();
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(lsSqlQuery);
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "DeleteOIOrdersTrades",
                    string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red,
                    string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        /// <summary>
        /// To get Settlement Type in Integer format as required by Batch
        /// </summary>
        /// <param name="settlementType">Settlement Type String</param>
        /// <returns>Int16 Value of Settlement Type</returns>
        public Int16 GetSettType(string settlementType)
        {
            Int16 leFlag;
            // The match is case-sensitive. Unknown values, lowercase variants and null all fall to
            // the default code 0.
            switch (settlementType)
            {
                case "NROPIS":
                    leFlag = 1;
                    break;
                case "NRONPIS":
                    leFlag = 2;
                    break;
                case "NREPIS":
                    leFlag = 3;
                    break;
                case "NRENPIS":
                    leFlag = 4;
                    break;
                default:
                    leFlag = 0;
                    break;
            }
            return leFlag;
        }

        /// <summary>
        /// Get Settlor and Pro Client for Equity from Client Master
        /// </summary>
        /// <param name="clientID">Client ID</param>
        /// <param name="exchange">Exchange ID</param>
        /// <param name="instrument">Instrument</param>
        /// <param name="settler">Settler</param>
        /// <param name="proCli">Pro Client</param>
        /// <returns>True if settler and Procli is present in Client Master</returns>
        public bool GetSettlorProCli(string clientID, string exchange, string instrument
            , out string settler, out string proCli)
        {
            // Returns true only when a client row exists and the exchange is BSE or NSE. The
            // outputs stay empty when no client row is found. An unknown exchange also falls
            // through to the final false return.
            bool blSettlerRet = false;
            settler = string.Empty;
            proCli = string.Empty;

            try
            {
                // GetCustList returns null after an error, and the check below treats that the
                // same as an unknown client.
                DataTable dtCustList = GetCustList(clientID);

                if (dtCustList == null || dtCustList.Rows.Count == 0)
                {
                    return blSettlerRet;
                }

                // Only an instrument of exactly "EQUITY" uses the _Eq_ custodian columns. Every
                // other instrument value uses the _Drv_ columns.
                if (instrument == "EQUITY")
                {
                    if (exchange == "BSE")
                    {
                        // An empty custodian, including one from a DBNull column, falls back to
                        // the Settlor of an ExchUserDetail entry. The index differs by branch: 4
                        // for BSE equity, 0 for NSE equity, 5 for BSE derivatives and 1 for NSE
                        // derivatives.
                        if (dtCustList.Rows[0]["BSE_Eq_Custodian_Id"].ToString().Equals(string.Empty))
                        {
                            settler = clsVariables.ExchUserDetail[4].Settlor.ToString();
                        }
                        else
                        {
                            settler = dtCustList.Rows[0]["BSE_Eq_Custodian_Id"].ToString();
                        }

                        // proCli becomes "FI" only for client type "FI", and "CLI" for any other
                        // non-empty type. It stays empty when the type is empty, yet the method
                        // still returns true.
                        if (dtCustList.Rows[0]["CM_CLIENT_TYPE"].ToString() != string.Empty)
                        {
                            if (dtCustList.Rows[0]["CM_CLIENT_TYPE"].ToString() == "FI")
                            {
                                proCli = "FI";
                            }
                            else
                            {
                                proCli = "CLI";
                            }
                        }

                        blSettlerRet = true;
                        return blSettlerRet;
                    }
                    else if (exchange == "NSE")
                    {
                        // Same rule as the BSE equity branch, but with the NSE equity custodian
                        // column and ExchUserDetail index 0.
                        if (dtCustList.Rows[0]["NSE_Eq_Custodian_Id"].ToString().Equals(string.Empty))
                        {
                            settler = clsVariables.ExchUserDetail[0].Settlor.ToString();
                        }
                        else
                        {
                            settler = dtCustList.Rows[0]["NSE_Eq_Custodian_Id"].ToString();
                        }

                        if (dtCustList.Rows[0]["CM_CLIENT_TYPE"].ToString() != string.Empty)
                        {
                            if (dtCustList.Rows[0]["CM_CLIENT_TYPE"].ToString() == "FI")
                            {
                                proCli = "FI";
                            }
                            else
                            {
                                proCli = "CLI";
                            }
                        }

                        blSettlerRet = true;
                        return blSettlerRet;
                    }
                }
                else
                {
                    if (exchange == "BSE")
                    {
                        // Derivatives on BSE use the BSE_Drv custodian column and fall back to
                        // ExchUserDetail index 5.
                        if (dtCustList.Rows[0]["BSE_Drv_Custodian_Id"].ToString().Equals(string.Empty))
                        {
                            settler = clsVariables.ExchUserDetail[5].Settlor.ToString();
                        }
                        else
                        {
                            settler = dtCustList.Rows[0]["BSE_Drv_Custodian_Id"].ToString();
                        }

                        if (dtCustList.Rows[0]["CM_CLIENT_TYPE"].ToString() != string.Empty)
                        {
                            if (dtCustList.Rows[0]["CM_CLIENT_TYPE"].ToString() == "FI")
                            {
                                proCli = "FI";
                            }
                            else
                            {
                                proCli = "CLI";
                            }
                        }

                        blSettlerRet = true;
                        return blSettlerRet;
                    }
                    else if (exchange == "NSE")
                    {
                        // Derivatives on NSE use the NSE_Drv custodian column and fall back to
                        // ExchUserDetail index 1.
                        if (dtCustList.Rows[0]["NSE_Drv_Custodian_Id"].ToString().Equals(string.Empty))
                        {
                            settler = clsVariables.ExchUserDetail[1].Settlor.ToString();
                        }
                        else
                        {
                            settler = dtCustList.Rows[0]["NSE_Drv_Custodian_Id"].ToString();
                        }

                        if (dtCustList.Rows[0]["CM_CLIENT_TYPE"].ToString() != string.Empty)
                        {
                            if (dtCustList.Rows[0]["CM_CLIENT_TYPE"].ToString() == "FI")
                            {
                                proCli = "FI";
                            }
                            else
                            {
                                proCli = "CLI";
                            }
                        }

                        blSettlerRet = true;
                        return blSettlerRet;
                    }
                }
            }

            catch (Exception e)
            {
                clsBALCommon.gobjclsFunction.LogInformation
                    (clsConstantsEnums.EnumLogFOR.LOGTWS, string.Empty, "Get_Settlor_ProCli", e, string.Empty
                    , clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red
                    , string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

            // Reached when the exchange is neither BSE nor NSE, or after an exception. Outputs
            // assigned before the exception keep their values.
            return blSettlerRet;
        }

        public DataTable GetCustList(string clientID)
        {
            // Returns null when the query throws. The caller GetSettlorProCli treats null like an
            // empty result.
            DataTable dtSettlers = null;
            try
            {
                // A null client id becomes empty, and each single quote is doubled inside the
                // literal. For example, A'B is sent as 'A''B'.
                string lsSqlString = "select BSE_Eq_Custodian_Id, BSE_Drv_Custodian_Id, NSE_Eq_Custodian_Id, NSE_drv_Custodian_Id, CM_CLIENT_TYPE from CLIENT_MASTER where CM_ENTITY_ID ='" + (clientID ?? string.Empty).Replace("'", "''") + "'";
                dtSettlers = clsBALCommon.gobjSqlLiteDB.ExecuteReader(lsSqlString);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS,
                   "GetOrderDetails", "GetCustList", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red,
                   string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return dtSettlers;
        }

        /// <summary>
        /// Get Quantity as per Lot Size for D2
        /// </summary>
        /// <param name="securityID">Security ID</param>
        /// <param name="instrument">Instrument</param>
        /// <param name="orderQuantity">Quantity</param>
        /// <returns>Required Quantity</returns>
        public long GetQuantityLot(string securityID, string instrument, long orderQuantity)
        {
            // The default of 1 is what comes back when the lookup itself throws, because the
            // assignments below never run.
            long ltMarketLot = 1;
            try
            {
                // Equity quantities are returned unchanged. Other instruments are rounded down to
                // a whole number of market lots.
                if (instrument == "EQUITY")
                {
                    ltMarketLot = orderQuantity;
                }
                else
                {
                    string sqlQuery = "Select MKT_LOT from SECURITY_EXCH_MAP where sem_smst_security_id ='" + (securityID ?? string.Empty).Replace("'", "''") + "'";

                    object objMktLot = clsBALCommon.gobjSqlLiteDB.ExecuteScalarMasters("", sqlQuery);
                    // A missing or DBNull lot size keeps the value 1, so every quantity divides
                    // evenly and comes back unchanged.
                    if (objMktLot != null && !Convert.IsDBNull(objMktLot))
                    {
                        ltMarketLot = Convert.ToInt64(objMktLot);
                    }
                    // For example, lot 50 with quantity 200 gives 200. Lot 50 with quantity 175
                    // gives (175/50)*50 = 150, because integer division truncates.
                    if (orderQuantity % ltMarketLot == 0)
                    {
                        ltMarketLot = orderQuantity;
                    }
                    else
                    {
                        // A lot size of 0 from the master throws DivideByZeroException at the
                        // modulo above. The catch then returns 0, since ltMarketLot already holds
                        // that value.
                        ltMarketLot = ((orderQuantity / ltMarketLot) * ltMarketLot);
                    }
                }
            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, string.Empty, " GetQuantityLot", objException, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red,
                                    DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return ltMarketLot;
        }

        public void UpdateVwapData(double oiNumber, string exchange, double volume, double price)
        {
            string sqlQuery = string.Empty;
            try
            {
                // Assigning OIB_STATUS to itself keeps the SET clause valid even when no price
                // columns are appended. In that case the update changes nothing.
                sqlQuery = "Update ORDER_INSTRUCTION set OIB_STATUS = OIB_STATUS ";
                // "NSE" writes the NSE base columns, and any other exchange writes the BSE
                // columns. A zero price or zero volume skips the write entirely.
                if (exchange == "NSE")
                {
                    if (price != 0 && volume != 0)
                    {
                        sqlQuery = sqlQuery + ", OIB_NSEBASE_AVG_PRICE = " + price.ToString() + " , OIB_NSEBASE_VOL = " + volume.ToString();
                    }
                }
                else
                {
                    if (price != 0 && volume != 0)
                    {
                        sqlQuery = sqlQuery + ", OIB_BSEBASE_AVG_PRICE = " + price.ToString() + " , OIB_BSEBASE_VOL = " + volume.ToString();
                    }
                }
                // For example, OI 9001 on NSE with volume 1000 and price 250.5 produces "...
                // OIB_NSEBASE_AVG_PRICE = 250.5 , OIB_NSEBASE_VOL = 1000 where
                // OIB_INT_ORDINSTRUCT_ID =9001".
                sqlQuery = sqlQuery + " where OIB_INT_ORDINSTRUCT_ID =" + oiNumber.ToString();
                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sqlQuery);

            }
            catch (Exception e)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.LOGTWS
                    , "clsOrderBlotter"
                    , "UpdateVwapData"
                    , e
                    , string.Empty
                    , clsConstantsEnums.EnumCriticality.Information
                    , clsConstantsEnums.EnumRespOutputColor.Red
                    , "Logging"
                    , clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        public void DeleteD1OrdersForD2Reassign(string OINumber, string Instrument)
        {
            try
            {
                string sqlQuery;
                string sqlQuery1;

                double ldOINumber;
                // Returns without deleting anything unless OINumber parses as an invariant-culture
                // number. After that, the original text rather than the parsed value goes into the
                // SQL.
                if (!double.TryParse(OINumber, NumberStyles.Float, CultureInfo.InvariantCulture, out ldOINumber))
                {
                    return;
                }

                // Only exactly "EQUITY" selects the equity tables here, whereas
                // DeleteOIOrdersTrades also accepts "E".
                if (Instrument == "EQUITY")
                {
                    sqlQuery = "Delete from ORDERS where ORD_INTERNALREFID = " + OINumber;
                    sqlQuery1 = "Delete from PENDING_ORDERS where ORD_INTERNALREFID = " + OINumber;
                }
                else
                {
                    sqlQuery = "Delete from DRV_ORDERS where ORD_INTERNALREFID = " + OINumber;
                    sqlQuery1 = "Delete from PENDING_DRV_ORDERS where ORD_INTERNALREFID = " + OINumber;
                }

                // The main table is cleared before the pending table. If the first delete throws,
                // the second never runs.
                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sqlQuery);
                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sqlQuery1);

            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, string.Empty, " DeleteD1OrdersForD2Reassign", objException, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red,
                                    DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }
        public Int32 GetMaxSliceSerialNumber()
        {
            // Returns 0 when ORDER_SLICING is empty, because MAX then yields NULL. It also returns
            // 0 after a logged error, and callers cannot tell the two cases apart.
            Int32 result=0;
            try
            {
                string lsSqlString = "Select max(OS_SERIAL_NO) from ORDER_SLICING ";
                object obj = clsBALCommon.gobjSqlLiteDB.ExecuteScalarSlice(lsSqlString);
                if (obj != null && !Convert.IsDBNull(obj))
                {
                    result = Convert.ToInt32(obj);
                }
            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, string.Empty, " GetMaxSliceSerialNumber", objException, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red,
                                    DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return result;
        }

        /// <summary>
        /// Runs an insert query against the ORDER_SLICING database
        /// </summary>
        /// <param name="query">Insert query</param>
        public void InsertSlice(string query)
        {
            // The query text runs exactly as given. Failures are logged and swallowed, so callers
            // cannot tell whether the insert happened.
            try
            {
                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuerySlice(query);
            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, string.Empty, " InsertSlice", objException, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red,
                                    DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        public bool IsSlicedOIPresent()
        {
            // Reports whether ORDER_SLICING holds at least one row. It returns false both for an
            // empty table and after a logged error.
            bool IsSlicedPresent = false;
            try
            {
                string sqlString = "Select count(*) from ORDER_SLICING";
                object obj = clsBALCommon.gobjSqlLiteDB.ExecuteScalarSlice(sqlString);
                if (obj != null && !Convert.IsDBNull(obj) && Convert.ToInt32(obj) > 0)
                {
                    IsSlicedPresent = true;
                }
            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, string.Empty, " IsSlicedOIPresent", objException, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red,
                                    DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return IsSlicedPresent;
        }

        /// <summary>
        ///  To fetch distinct OI from Order Slicing
        /// </summary>
        /// <returns></returns>
        public DataTable GetOIListFromSlicing()
        {
            // Null after a logged error. Otherwise the table holds one row per OI that has at
            // least one slice.
            DataTable dtReader = null;

            try
            {
                string strSQuery = "SELECT DISTINCT OS_InternalRefId FROM ORDER_SLICING";

                dtReader = clsBALCommon.gobjSqlLiteDB.ExecuteReaderSlice(strSQuery);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, string.Empty, " GetOIListFromSlicing", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red,
                                    DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

            return dtReader;
        }

    }
}
