/*
 * Reads and writes rows in the order_slicing table and counts ORDER_INSTRUCTION rows by status,
 * all through clsBALCommon.gobjSqlLiteDB. Every clsOrderBlotter method catches its own exceptions
 * and logs them through LogInformation, so callers get null, an empty table or 0 instead of an
 * exception. Two comparers sort clsOrderEntry lists by Symbol or by ClientID. The abstract
 * clsOrders class holds the order fields shared by clsTWAP, clsVWAP and clsPOV. clsPOV checks its
 * own fields, reporting each problem through the InvalidDataSent event, and packs itself into an
 * AT_ORD_ENTRY structure that is serialized to bytes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;

namespace RaldeVia.MiraVex
{
    #region Order Blotter Business Layer

    public partial class clsOrderBlotter
    {
        /// <summary>
        /// Message text that GetAcceptCount, its three sibling count methods and GetSliceCount pass
        /// to LogInformation when their query throws.
        /// </summary>
        private const string NO_DATA_FOUND = "Data Not Found";

        /// <summary>
        /// Deletes every order_slicing row whose OS_InternalRefId equals the given number, so all
        /// slices of that reference go in one statement. Errors are only logged, so the caller
        /// cannot tell whether the delete ran.
        /// </summary>
        public void DeleteOISlice(double oinumber)
        {
            try
            {
                string myQuery = "Delete  FROM ORDER_SLICING WHERE OS_InternalRefId = " + oinumber.ToString() + "";
                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuerySlice(myQuery);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS,
                String.Empty, " DeleteOISlice", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical,
                clsConstantsEnums.EnumRespOutputColor.Red, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }
        /// <summary>
        /// Returns the PT slices marked for direct send that are due, meaning OS_ORDER_TIME_SEC is
        /// at or before the given time. For example, with time 34200 a row stored at 34000 is
        /// returned and one at 34500 is not. Returns null if the query throws.
        /// </summary>
        public DataTable GetPTDirectSendSlice(long time)
        {
            DataTable myDataTable = null;
            try
            {
                string myQuery = "select * from order_slicing where  OS_ORDER_TIME_SEC <= " + time.ToString() + " and OS_DIRECT_SEND ='True' and OS_SLICE_TYPE = 'PT' ";

                myDataTable = clsBALCommon.gobjSqlLiteDB.ExecuteReaderSlice(myQuery);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS,
               String.Empty, " GetPTDirectSendSlice", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical,
               clsConstantsEnums.EnumRespOutputColor.Red, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return myDataTable;
        }

        /// <summary>
        /// Same due-time and direct-send filter as GetPTDirectSendSlice, but for slice type VT.
        /// Returns null on failure.
        /// </summary>
        public DataTable GetVTDirectSendSlice(long time)
        {
            DataTable myDataTable = null;
            try
            {
                string myQuery = "select * from order_slicing where  OS_ORDER_TIME_SEC <= " + time.ToString() + " and OS_DIRECT_SEND ='True' and OS_SLICE_TYPE = 'VT' ";

                myDataTable = clsBALCommon.gobjSqlLiteDB.ExecuteReaderSlice(myQuery);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS,
               String.Empty, " GetVTDirectSendSlice", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical,
               clsConstantsEnums.EnumRespOutputColor.Red, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return myDataTable;
        }
        /// <summary>
        /// Runs any scalar query through ExecuteScalarSlice and returns its value as an int. A null
        /// or DBNull result and any exception all give 0, so a caller cannot tell an empty count
        /// from a failed query.
        /// </summary>
        public int GetDataCount(string query)
        {
            object myDataObject = null;
            int count = 0;
            try
            {
                myDataObject = clsBALCommon.gobjSqlLiteDB.ExecuteScalarSlice(query);
                // Convert.ToInt32 throws on DBNull, so this guard keeps an empty result at 0
                // instead of sending it to the catch block. A 64-bit count such as 42L converts to
                // 42, and a value above int.MaxValue throws OverflowException, which is logged and
                // leaves 0.
                if (myDataObject != null && !Convert.IsDBNull(myDataObject))
                {
                    count = Convert.ToInt32(myDataObject);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS,
              String.Empty, " GetVTDirectSendSlice", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical,
              clsConstantsEnums.EnumRespOutputColor.Red, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.EXCEPTION);

            }

            return count;
        }

        /// <summary>
        /// Runs caller-built SQL through the same ExecuteReaderSlice call that the slice lookups
        /// use. Returns null when the query throws.
        /// </summary>
        public DataTable GetSliceData( string query)
        {
            DataTable myDataTable = null;
            try
            {
                myDataTable = clsBALCommon.gobjSqlLiteDB.ExecuteReaderSlice(query);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS,
                String.Empty, " GetData", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical,
                clsConstantsEnums.EnumRespOutputColor.Red, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return myDataTable;
        }
        /// <summary>
        /// Runs caller-built non-query SQL through ExecuteNonQuerySlice. A failure is only logged,
        /// so the caller gets no signal.
        /// </summary>
        public void UpdateSliceData( string query)
        {
            
            try
            {
                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuerySlice(query);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS,
                String.Empty, " UpdateSliceData", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical,
                clsConstantsEnums.EnumRespOutputColor.Red, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
           
        }
        /// <summary>
        /// Copies the current NSE and BSE volumes into the base-volume columns for one serial
        /// number. After this, the base and current values match until UpdateSlicingVolume writes
        /// new current values.
        /// </summary>
        public void UpdateSlicingBaseVolume(int serialno)
        {
            try
            {
                string myQuery = "Update ORDER_SLICING set OS_NSE_BASE_VOL = OS_NSE_CURRENT_VOL ,  OS_BSE_BASE_VOL = OS_BSE_CURRENT_VOL where OS_SERIAL_NO = " + serialno.ToString() + "";
                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuerySlice(myQuery);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS,
                String.Empty, " UpdateSlicingBaseVolume", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical,
                clsConstantsEnums.EnumRespOutputColor.Red, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }
        /// <summary>
        /// Writes both current volumes and sets OS_VT_POPUP_APPEAR to 'Y' in one statement, so
        /// every volume update also raises that flag. For example, (1500, 300, 7) sets the row with
        /// serial 7 to NSE 1500 and BSE 300.
        /// </summary>
        public void UpdateSlicingVolume(double nseVolume, double bseVolume, int serialNumber)
        {
            try
            {
                string myQuery = "Update ORDER_SLICING set OS_NSE_CURRENT_VOL = " + nseVolume.ToString() + " ,  OS_BSE_CURRENT_VOL = " + bseVolume.ToString() + " , OS_VT_POPUP_APPEAR = 'Y' where OS_SERIAL_NO = " + serialNumber.ToString() + "";
                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuerySlice(myQuery);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS,
              String.Empty, " UpdateSlicingVolume", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical,
              clsConstantsEnums.EnumRespOutputColor.Red, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        /// <summary>
        /// Stores the display time and its seconds value for one row. OS_ORDER_TIME_SEC is the
        /// column that GetPTDirectSendSlice and GetVTDirectSendSlice compare against, so changing
        /// timeinSec changes when those methods return the row.
        /// </summary>
        public void UpdateSlicingTime(string time, long timeinSec, int serialNumber)
        {
            try
            {
                // A null time is stored as an empty string, and each single quote is doubled so it
                // stays inside the SQL string literal.
                string myQuery = "Update ORDER_SLICING set OS_ORDER_TIME = '" + (time ?? string.Empty).Replace("'", "''") + "' ,OS_ORDER_TIME_SEC=" + timeinSec.ToString() + " where OS_SERIAL_NO = " + serialNumber.ToString() + "";
                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuerySlice(myQuery);
            }

            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS,
               String.Empty, " UpdateSlicingTime", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical,
               clsConstantsEnums.EnumRespOutputColor.Red, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }
        /// <summary>
        /// Counts Assigned instructions whose OIB_SOURCE_FLAG is not '1', as a one-row, one-column
        /// table. For user type 'H', rows with dealer id 0 or -1 are also left out. On failure the
        /// empty table created here is returned instead of null, so a caller reading Rows[0] must
        /// check the row count first.
        /// </summary>
        public DataTable GetAcceptCount()
        {
            DataTable dtAcceptCount = new DataTable();
            string strAcceptCountQuery = string.Empty;
            string strAcceptCommon = "select count(*) from ORDER_INSTRUCTION where OIB_SOURCE_FLAG <> '1'";

            // For any other user type the dealer filter is skipped, and assigned rows for every
            // dealer id are counted.
            if (clsBALCommon.gobjclsLogin.UserType == 'H')
            {
                strAcceptCountQuery = strAcceptCommon + " and OIB_STATUS='Assigned' and OIB_DEALER_ID not in (0, -1) ";
            }
            else
            {
                strAcceptCountQuery = strAcceptCommon + " and OIB_STATUS='Assigned'";
            }

            try
            {
                dtAcceptCount = clsBALCommon.gobjSqlLiteDB.ExecuteReader("", strAcceptCountQuery);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrderBlotter-GetAcceptCount", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, NO_DATA_FOUND, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

            return dtAcceptCount;
        }

        /// <summary>
        /// Counts AmendReq instructions with the same OIB_SOURCE_FLAG filter as GetAcceptCount, but
        /// with no user-type branch. Returns an empty table if the query throws.
        /// </summary>
        public DataTable GetModReqCount()
        {
            DataTable dtModReqCount = new DataTable();
            string strModResCount = string.Empty;
            strModResCount =  "select count(*) from ORDER_INSTRUCTION where OIB_SOURCE_FLAG <> '1'" +
                    " and OIB_STATUS='AmendReq'";

            try
            {
                dtModReqCount = clsBALCommon.gobjSqlLiteDB.ExecuteReader("", strModResCount);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrderBlotter-GetAcceptCount", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, NO_DATA_FOUND, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

            return dtModReqCount;
        }

        /// <summary>
        /// Counts CancelReq instructions, using the same source-flag filter and the same
        /// empty-table result on failure as GetModReqCount.
        /// </summary>
        public DataTable GetCanReqCount()
        {
            DataTable dtCanReqCount = new DataTable();
            string strCanReqCount = string.Empty;
            strCanReqCount = "select count(*) from ORDER_INSTRUCTION where OIB_SOURCE_FLAG <> '1'" +
                       " and OIB_STATUS='CancelReq'";

            try
            {
                dtCanReqCount = clsBALCommon.gobjSqlLiteDB.ExecuteReader("", strCanReqCount);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrderBlotter-GetAcceptCount", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, NO_DATA_FOUND, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

            return dtCanReqCount;
        }

        /// <summary>
        /// Counts ReassignReq instructions, using the same source-flag filter and the same
        /// empty-table result on failure as the other count methods.
        /// </summary>
        public DataTable GetReassignReqCount()
        {
            DataTable dtReassignReq = new DataTable();
            string strReassignReq = string.Empty;
            strReassignReq = "select count(*) from ORDER_INSTRUCTION where OIB_SOURCE_FLAG <> '1'" +
                     " and OIB_STATUS='ReassignReq'";

            try
            {
                dtReassignReq = clsBALCommon.gobjSqlLiteDB.ExecuteReader("", strReassignReq);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrderBlotter-GetAcceptCount", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, NO_DATA_FOUND, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

            return dtReassignReq;
        }





        /// <summary>
        /// Get Slice Count
        /// </summary>
        public DataTable GetSliceCount(double ldOINo)
        {           

            // Counts only the slices with OS_BULK_SLICE = 'N' for one internal reference, returned
            // as a single-cell table. Bulk slices are left out of the count. An empty table is
            // returned on failure.
            DataTable dtSliceCount = new DataTable();
            string strSliceCountQuery = "Select count(1) from order_slicing  where OS_InternalRefId = " + ldOINo.ToString() + " and OS_BULK_SLICE='N'";

            try
            {
                dtSliceCount = clsBALCommon.gobjSqlLiteDB.ExecuteReaderSlice(strSliceCountQuery);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrderBlotter-GetSliceCount", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, NO_DATA_FOUND, clsConstantsEnums.EnumRequestType.EXCEPTION);

            }

            return dtSliceCount;
        }

        /// <summary>
        /// To check is the order is sliced
        /// </summary>
        /// <returns></returns>
        public DataTable IsSliced()
        {
            // Returns every row of order_slicing with no filter, so the caller decides which order
            // counts as sliced. Returns null if the query throws.
            DataTable dtSliceData = null;
            string strSliceQuery = string.Empty;
            try
            {
                strSliceQuery = "select * from order_slicing ";

                dtSliceData = clsBALCommon.gobjSqlLiteDB.ExecuteReaderSlice(strSliceQuery);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "IsSliced", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return dtSliceData;
        }

        /// <summary>
        /// Get Data Result For Bulk OI
        /// </summary>
        public static Dictionary<Double, BlotterCollections> blotterCollection = new Dictionary<Double, BlotterCollections>();

        /// <summary>
        /// Runs caller-built SQL through ExecuteReader, not the slice variant. Returns null when
        /// the query throws.
        /// </summary>
        public DataTable GetResultBulkOI(string query)
        {            
            DataTable dtResultData = null;
            try
            {
                dtResultData = clsBALCommon.gobjSqlLiteDB.ExecuteReader(query);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "GetResultBulkOI", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return dtResultData;
        }





        /// <summary>
        /// Get data of decimal places from the client master
        /// </summary>
        /// <returns></returns>
        public DataTable GetDecPoints(string clientId)
        {
            // Returns the cRoundTrimFlg, iDecimalPoints and cm_entity_id columns from
            // client_master for the given client id. Returns null if the query throws.
            DataTable dtResult = null;
            try
            {
                string strGetDecimalPoints = string.Empty;
                // A null client id becomes an empty string, and single quotes are doubled so the
                // id stays one SQL literal.
                strGetDecimalPoints = "select cRoundTrimFlg,iDecimalPoints,cm_entity_id from client_master where cm_entity_id ='" + (clientId ?? string.Empty).Replace("'", "''") + "'";
                dtResult = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strGetDecimalPoints);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "GetDecPoints", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return dtResult;
        }
    }

    /// <summary>
    /// Orders entries by Symbol using String.CompareTo, which is culture-sensitive. When either
    /// entry is null, the method returns 1 without comparing.
    /// </summary>
    public class SymbolComparer : IComparer<clsOrderEntry>
    {
        public int Compare(clsOrderEntry obj1, clsOrderEntry obj2)
        {
            int result = 1;

            if (obj1 != null && obj2 != null)
            {
                result = obj1.Symbol.CompareTo(obj2.Symbol);
            }

            return result;
        }
    }

    /// <summary>
    /// Orders entries by ClientID using its CompareTo. As in SymbolComparer, a null entry on either
    /// side gives 1.
    /// </summary>
    public class ClientComparer : IComparer<clsOrderEntry>
    {
        public int Compare(clsOrderEntry obj1, clsOrderEntry obj2)
        {
            int result = 1;

            if (obj1 != null && obj2 != null)
            {
                result = obj1.ClientID.CompareTo(obj2.ClientID);
            }

            return result;
        }
    }

    /// <summary>
    /// Holds the order fields shared by clsTWAP, clsVWAP and clsPOV, with no logic of its own.
    /// clsPOV.SendOrderRequest reads these properties to fill the outgoing structure.
    /// </summary>
    public abstract class clsOrders
    {
        /// <summary>
        /// Starting values: the char flags are 'A' and IDSource is '3'. Symbol, Dealer, Settler,
        /// IntSecId and Series start empty, the other strings start null, the numbers start at 0
        /// and the DateTimes start at default(DateTime).
        /// </summary>
        private string _strSymbol = string.Empty;
        private int _intSide;
        private int _intExchange;
        private int _intTargetExchange;
        private char _charAutoManual = 'A';
        private char _charIDSource = '3';
        private char _charMaxRefIndicator = 'A';
        private char _charModMktorCanFlag = 'A';
        private char _charModRefPriceIndicator = 'A';
        private char _charOrdType = 'A';
        private char _charOrdStatus = 'A';
        private char _charRefPriceIndicator = 'A';
        private double _dblLimitPrice;
        private int _intQuantity;
        private DateTime _dtStartTime;
        private DateTime _dtEndTime;
        private string _strExchange;
        private string _strTargetExchange;
        private string _strInstrumentType;
        private string _strOrderType;
        private int _intInstrumentType;
        private int _intOrderType;
        private double _dblTriggerPrice;
        private int _intDiscQtyPercentage;
        private int _intExecQty;
        private int _intMaxQtyorPer;
        private int _intModInterval;
        private int _intNoOfModIterations;
        private int _intNoOfOrdersRem;
        private int _intNumberOfOrders;
        private int _intOrderEntryTime;
        private int _intOrdInterval;
        private int _intPerVolParticipation;
        private Int16 _int16OrdSerialNum;
        /// <summary>
        /// Starts null, unlike Dealer and the other string fields. It must be set before
        /// clsPOV.SendOrderRequest calls PadRight on it.
        /// </summary>
        private string _strAccount;
        private string _strDealer = string.Empty;
        private string _strSettler = string.Empty;
        private string _strIntSecId = string.Empty;
        private string _strSeries = string.Empty;
        private double _dblIntOINum;
        private double _dblModRefPriceBMark;
        private double _dblRefPriceBMark;

        /// <summary>
        /// clsPOV.SendOrderRequest turns 1 into 'B' and any other value, including 0, into 'S'.
        /// </summary>
        public int Side
        {
            get { return _intSide; }
            set { _intSide = value; }
        }

        public int Exchange
        {
            get { return _intExchange; }
            set { _intExchange = value; }
        }

        public int TargetExchange
        {
            get { return _intTargetExchange; }
            set { _intTargetExchange = value; }
        }

        public string Symbol
        {
            get { return _strSymbol; }
            set { _strSymbol = value; }
        }

        public double LimitPrice
        {
            get { return _dblLimitPrice; }
            set { _dblLimitPrice = value; }
        }

        public int Quantity
        {
            get { return _intQuantity; }
            set { _intQuantity = value; }
        }

        public DateTime StartTime
        {
            get { return _dtStartTime; }
            set { _dtStartTime = value; }
        }

        public DateTime EndTime
        {
            get { return _dtEndTime; }
            set { _dtEndTime = value; }
        }

        public string ExchangeName
        {
            get { return _strExchange; }
            set { _strExchange = value; }
        }

        /// <summary>
        /// Starts null and must be set before clsPOV.SendOrderRequest, which pads it to 24
        /// characters for the header.
        /// </summary>
        public string TargetExchangeName
        {
            get { return _strTargetExchange; }
            set { _strTargetExchange = value; }
        }

        public int InstrumentType
        {
            get { return _intInstrumentType; }
            set { _intInstrumentType = value; }
        }

        public int OrderType
        {
            get { return _intOrderType; }
            set { _intOrderType = value; }
        }

        public string InstrumentTypeName
        {
            get { return _strInstrumentType; }
            set { _strInstrumentType = value; }
        }

        public string OrderTypeName
        {
            get { return _strOrderType; }
            set { _strOrderType = value; }
        }

        public char AutoManual
        {
            get { return _charAutoManual; }
            set { _charAutoManual = value; }
        }

        public char IDSource
        {
            get { return _charIDSource; }
            set { _charIDSource = value; }
        }

        public char MaxRefIndicator
        {
            get { return _charMaxRefIndicator; }
            set { _charMaxRefIndicator = value; }
        }
        public char ModMktorCanFlag
        {
            get { return _charModMktorCanFlag; }
            set { _charModMktorCanFlag = value; }
        }
        public char ModRefPriceIndicator
        {
            get { return _charModRefPriceIndicator; }
            set { _charModRefPriceIndicator = value; }
        }
        public char OrdStatus
        {
            get { return _charOrdStatus; }
            set { _charOrdStatus = value; }
        }
        public char OrdType
        {
            get { return _charOrdType; }
            set { _charOrdType = value; }
        }
        public char RefPriceIndicator
        {
            get { return _charRefPriceIndicator; }
            set { _charRefPriceIndicator = value; }
        }
        public int DiscQtyPercentage
        {
            get { return _intDiscQtyPercentage; }
            set { _intDiscQtyPercentage = value; }
        }
        public int ExecQty
        {
            get { return _intExecQty; }
            set { _intExecQty = value; }
        }
        public int MaxQtyorPer
        {
            get { return _intMaxQtyorPer; }
            set { _intMaxQtyorPer = value; }
        }
        public int ModInterval
        {
            get { return _intModInterval; }
            set { _intModInterval = value; }
        }
        public int NoOfModIterations
        {
            get { return _intNoOfModIterations; }
            set { _intNoOfModIterations = value; }
        }
        public int NoOfOrdersRem
        {
            get { return _intNoOfOrdersRem; }
            set { _intNoOfOrdersRem = value; }
        }
        public int NumberOfOrders
        {
            get { return _intNumberOfOrders; }
            set { _intNumberOfOrders = value; }
        }
        public int OrderEntryTime
        {
            get { return _intOrderEntryTime; }
            set { _intOrderEntryTime = value; }
        }
        public int OrdInterval
        {
            get { return _intOrdInterval; }
            set { _intOrdInterval = value; }
        }
        public int PerVolParticipation
        {
            get { return _intPerVolParticipation; }
            set { _intPerVolParticipation = value; }
        }
        public Int16 OrderSerialNumber
        {
            get { return _int16OrdSerialNum; }
            set { _int16OrdSerialNum = value; }
        }
        public string Account
        {
            get { return _strAccount; }
            set { _strAccount = value; }
        }
        public string Dealer
        {
            get { return _strDealer; }
            set { _strDealer = value; }
        }

        public string Settler
        {
            get { return _strSettler; }
            set { _strSettler = value; }
        }
        public string IntSecId
        {
            get { return _strIntSecId; }
            set { _strIntSecId = value; }
        }
        public string Series
        {
            get { return _strSeries; }
            set { _strSeries = value; }
        }

        public double IntOINum
        {
            get { return _dblIntOINum; }
            set { _dblIntOINum = value; }
        }

        public double ModRefPriceBMark
        {
            get { return _dblModRefPriceBMark; }
            set { _dblModRefPriceBMark = value; }
        }

        public double RefPriceBMark
        {
            get { return _dblRefPriceBMark; }
            set { _dblRefPriceBMark = value; }
        }

        public double TriggerPrice
        {
            get { return _dblTriggerPrice; }
            set { _dblTriggerPrice = value; }
        }
    }

    /// <summary>
    /// Adds a slice interval, a sub-slice interval, a reference price type, aggressiveness,
    /// randomness, a maximum order quantity and a maximum share of market volume to the shared
    /// fields in clsOrders.
    /// </summary>
    public class clsTWAP : clsOrders, IOrders
    {
        private int _intSliceinterval;
        private int _intSubSliceinterval;
        private int _intRefPriceType;
        private int _intAgressiveness;
        private double _dblMaxOrdQty;
        private double _dblMaxPercOfMktVolume;
        private int _intRandomness;

        public int Sliceinterval
        {
            get { return _intSliceinterval; }
            set { _intSliceinterval = value; }
        }

        public int SubSliceInterval
        {
            get { return _intSubSliceinterval; }
            set { _intSubSliceinterval = value; }
        }

        public int RefPriceType
        {
            get { return _intRefPriceType; }
            set { _intRefPriceType = value; }
        }

        public int Agressiveness
        {
            get { return _intAgressiveness; }
            set { _intAgressiveness = value; }
        }

        public int Randomness
        {
            get { return _intRandomness; }
            set { _intRandomness = value; }
        }

        public double MaxOrdQty
        {
            get { return _dblMaxOrdQty; }
            set { _dblMaxOrdQty = value; }
        }

        public double MaxPercOfMktVolume
        {
            get { return _dblMaxPercOfMktVolume; }
            set { _dblMaxPercOfMktVolume = value; }
        }

        public bool Validate()
        {
            return false;
        }

        public byte[] SendOrderRequest()
        {
            return null;
        }

    }

    /// <summary>
    /// Adds no fields of its own, so every order value it holds comes from clsOrders.
    /// </summary>
    public class clsVWAP : clsOrders, IOrders
    {
        public bool Validate()
        {
            return false;
        }

        public byte[] SendOrderRequest()
        {
            return null;
        }
    }

    /// <summary>
    /// Adds slice sizing and timing settings to clsOrders. It implements IOrders by checking its
    /// fields through Validate and packing them into a byte array in SendOrderRequest.
    /// </summary>
    public class clsPOV : clsOrders, IOrders
    {
        #region Event

        /// <summary>
        /// Carries the message and an EnumOrderValidation category such as Security or Price, so a
        /// listener can tell which input was rejected.
        /// </summary>
        public delegate void InvalidData(String pstrMessage, clsConstantsEnums.EnumOrderValidation penumOrdVal);
        public event InvalidData InvalidDataSent;
        #endregion

        #region Attribute

        private int _intSliceinterval;
        private double _dblMaxSliceQty;
        private int _intAutoMonitoringInterval;
        private double _dblExcludeBulkTradeQty;
        private int _intRandomness;
        private int _intAgressiveness;
        private int _intMaxNoOfOrderModifications;
        private double _dblTargetVolPercentage;

        #endregion



        #region Property
        public int Sliceinterval
        {
            get { return _intSliceinterval; }
            set { _intSliceinterval = value; }
        }

        public double MaxSliceQty
        {
            get { return _dblMaxSliceQty; }
            set { _dblMaxSliceQty = value; }
        }

        /// <summary>
        /// Stored in _intAutoMonitoringInterval. SendOrderRequest does not copy it into the
        /// structure.
        /// </summary>
        public int AgressiveRecalInterval
        {
            get { return _intAutoMonitoringInterval; }
            set { _intAutoMonitoringInterval = value; }
        }

        public int Agressiveness
        {
            get { return _intAgressiveness; }
            set { _intAgressiveness = value; }
        }

        public int Randomness
        {
            get { return _intRandomness; }
            set { _intRandomness = value; }
        }

        public double ExcludeBulkTradeQty
        {
            get { return _dblExcludeBulkTradeQty; }
            set { _dblExcludeBulkTradeQty = value; }
        }

        public double TargetVolPercentage
        {
            get { return _dblTargetVolPercentage; }
            set { _dblTargetVolPercentage = value; }
        }
        // Fix no of modification for POV order type
        public int MaxNoOfOrderModifications
        {
            get { return _intMaxNoOfOrderModifications; }
            set { _intMaxNoOfOrderModifications = value; }
        }

        #endregion

        /// <summary>
        /// Runs all three checks without stopping at the first failure and raises InvalidDataSent
        /// for each one that fails. For example, an empty Symbol and an empty IntSecId raise two
        /// events and return false. SendOrderRequest does not call this method itself.
        /// </summary>
        public bool Validate()
        {

            bool flag = true;

            // A null Symbol is not equal to string.Empty, so it passes this check.
            if (Symbol == string.Empty)
            {
                InvalidDataSent("Security Symbol is Empty", clsConstantsEnums.EnumOrderValidation.Security);
                flag = false;
            }

            if (IntSecId == string.Empty)
            {
                InvalidDataSent("Invalid Security Symbol.", clsConstantsEnums.EnumOrderValidation.Security);
                flag = false;
            }

            // The price check applies only when OrdType, as a string, equals the id returned by
            // GetAttributeId for "LMT" in ORDER_TYPE. Other order types can have a zero
            // LimitPrice, and a non-zero price of any sign passes.
            if (OrdType.ToString() == clsBALCommon.gobjclsFunction.GetAttributeId("LMT", "ORDER_TYPE") && LimitPrice == 0)
            {
                InvalidDataSent("Please enter Price.", clsConstantsEnums.EnumOrderValidation.Price);
                flag = false;
            }

            return flag;
        }

        /// <summary>
        /// Copies the order into an AT_ORD_ENTRY structure and returns the bytes produced by
        /// clsBALCommon.RawSerialize. Nothing in this method catches exceptions, so a conversion
        /// failure reaches the caller.
        /// </summary>
        public byte[] SendOrderRequest()
        {
            RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.AT_ORD_ENTRY structOrdEntry = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.AT_ORD_ENTRY();
            // SeqNo and InternalTransCode are set to the same values on every request.
            structOrdEntry.IntReqHeader.SeqNo = 1000;
            structOrdEntry.IntReqHeader.InternalTransCode = 3345;
            // Convert.ToInt32 throws FormatException for a non-numeric LoginID, and that exception
            // propagates out of this method.
            structOrdEntry.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
            // The one-char user type becomes a one-element char array.
            structOrdEntry.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
            // PadRight fills with spaces up to 24 characters, and a longer name keeps its full
            // length.
            structOrdEntry.IntReqHeader.ExcgId = TargetExchangeName.PadRight(24).ToCharArray();
            structOrdEntry.IntReqHeader.Segment = clsBALCommon.gobjclsVariable.LoginSegment.ToCharArray();
            // Only Side == 1 maps to 'B', and every other value maps to 'S'.
            structOrdEntry.cSide = Side == 1 ? 'B' : 'S';
            structOrdEntry.cAutoManFlag = AutoManual;
            structOrdEntry.cIDSource = IDSource;
            structOrdEntry.cMaxRefIndicator = MaxRefIndicator;
            structOrdEntry.cModMktorCanFlag = ModMktorCanFlag;
            structOrdEntry.cModRefPriceIndicator = ModRefPriceIndicator;
            structOrdEntry.cOrdStatus = OrdStatus;
            structOrdEntry.cOrdType = OrdType;
            structOrdEntry.cRefPriceIndicator = RefPriceIndicator;
            // Set to 10 on every call, whatever DiscQtyPercentage holds.
            structOrdEntry.dDiscQtyPercentage = 10;
            // GetUnixDate converts EndTime, and the result is cast to int. StartTime gets the same
            // treatment further down.
            structOrdEntry.dEndTime = (int)(clsBALCommon.gobjclsFunction.GetUnixDate(EndTime));
            structOrdEntry.dExecQty = ExecQty;
            // The double is cast to int, which truncates toward zero, so 12.7 becomes 12. The base
            // MaxQtyorPer property is not used here.
            structOrdEntry.dMaxQtyorPer = (int)MaxSliceQty;
            structOrdEntry.dModInterval = ModInterval;
            structOrdEntry.dNoOfModIterations = NoOfModIterations;
            structOrdEntry.dNoOfOrdersRem = NoOfOrdersRem;
            structOrdEntry.dOrderEntryTime = OrderEntryTime;
            structOrdEntry.dOrdInterval = OrdInterval;
            structOrdEntry.dOrdQty = Quantity;
            structOrdEntry.dPerVolParticipation = PerVolParticipation;
            structOrdEntry.dStartTime = (int)(clsBALCommon.gobjclsFunction.GetUnixDate(StartTime));
            structOrdEntry.fIntOINum = IntOINum;
            structOrdEntry.fLmtPrice = LimitPrice;
            structOrdEntry.fModRefPriceBMark = ModRefPriceBMark;
            structOrdEntry.fRefPriceBMark = RefPriceBMark;
            structOrdEntry.fTriggerPrice = TriggerPrice;
            structOrdEntry.sOISerialNum = OrderSerialNumber;
            // Divides the window between the converted start and end times by OrdInterval and
            // rounds up. For example, a start of 1000, an end of 1900 and an interval of 300 give
            // 900 / 300 = 3 orders, while an interval of 250 gives 3.6, which rounds up to 4.
            structOrdEntry.dNumberOfOrders = (int)(Math.Ceiling((structOrdEntry.dEndTime - (double)structOrdEntry.dStartTime) / OrdInterval));
            // Each text field is padded with spaces to its width (13, 3 or 21 characters); a
            // longer value keeps its full length. Account must be non-null here.
            structOrdEntry.stAccount = Account.PadRight(13).ToCharArray();
            structOrdEntry.stDealerId = Dealer.PadRight(13).ToCharArray();
            structOrdEntry.stIntSecId = IntSecId.PadRight(13).ToCharArray();
            structOrdEntry.strSettler = Settler.PadRight(13).ToCharArray();
            structOrdEntry.stSeries = Series.PadRight(3).ToCharArray();
            structOrdEntry.stSymbol = Symbol.PadRight(21).ToCharArray();
            // Marshal.SizeOf returns the marshaled size of the structure's type, which does not
            // depend on the field values, and it is stored as a short.
            structOrdEntry.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(structOrdEntry);
            // Twiddle runs on the local structure after every field, including MsgLength, is set,
            // so RawSerialize works on the result of that call.
            structOrdEntry.Twiddle();
            return clsBALCommon.RawSerialize(structOrdEntry);
        }

    }
    #endregion
}
