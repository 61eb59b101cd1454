/*
 * Stores one after-market order as a flat set of typed fields with plain get/set properties, and
 * hands the order's lookup keys or a caller's date range to a data interface that returns the
 * results as a DataSet. FetchAmoOrderDetails reads the AmoRefId, Channel and Symbol fields at the
 * moment it is called, so callers set those three properties first. ViewAmoOrdDtls reads no
 * instance fields and works from its two arguments alone. Neither method keeps state between calls
 * beyond the last data interface object it built.
 */
using System;
using System.Data;
using System.Windows;
using System.Windows.Forms;

namespace RaldeVia.MiraVex
{
    /// <summary>
    /// Holds the fields of one after-market order and fetches such orders through clsDataInterface;
    /// it is marked Serializable so instances can be copied or stored whole.
    /// </summary>
    [Serializable]
    public class clsAMO
    {
        clsSecurity objSecurity;
        /// <summary>
        /// Holds the data interface built by the most recent fetch; each fetch method overwrites it
        /// before use, so its value between calls never affects a later result.
        /// </summary>
        clsDataInterface objDIAMO;

        /// <summary>
        /// The reference and quantity fields below are double although they hold whole numbers;
        /// keep the type when passing them on, since FetchAMORecords takes _AmoRefId as it stands.
        /// </summary>
        private double _AmoRefId;
        /// <summary>
        /// Cancel date and time are kept as separate free-form strings; nothing here checks or
        /// combines their format.
        /// </summary>
        private string _CancelDate;
        private string _CancelTime;
        private string _Channel;
        /// <summary>
        /// Client and user identifiers are int while the reference identifiers are double, so
        /// converting between them needs an explicit cast in one direction.
        /// </summary>
        private int _ClientIdint;
        private double _DiscQtyInDouble;
        private string _EntityId;
        private string _ErrCode;
        private string _ErrMessage;
        private string _ExpiryDate;
        /// <summary>
        /// ExpiryDate and ExpiryDateInt are two independent fields; setting one through its
        /// property does not update the other, so callers keep them consistent themselves.
        /// </summary>
        private int _ExpiryDateInt;
        private string _Instrument;
        /// <summary>
        /// Inst and OrderStatus are char fields that default to '\0' until assigned.
        /// </summary>
        private char _Inst;
        private double _InternalRefId;
        private string _JavaProcess;
        private double _MarketPrice;
        private string _MessageType;
        private string _OptionType;
        private double _OrderPrice;
        /// <summary>
        /// OrderQty is int while DiscQtyInDouble, QtyFillToday and TotalQtyRem are double;
        /// arithmetic mixing them promotes the int to double, e.g. 100 minus 40.0 gives 60.0.
        /// </summary>
        private int _OrderQty;
        private char _OrderStatus;
        /// <summary>
        /// OrderStatus1 is held apart from the char OrderStatus, and neither property reads or
        /// writes the other.
        /// </summary>
        private double _OrderStatus1;
        private string _OrderTime;
        private double _OrderValidity;
        private double _PrevClosePrice;
        private double _PrevSettPrice;
        private string _ProCli;
        private double _QtyFillToday;
        private double _StrikePrice;
        private double _TotalQtyRem;
        private double _TradeValue;
        private double _TransactionValue;
        private int _UserIdint;
        private string _Symbol;

        /// <summary>
        /// Every property below is a direct pass-through to its backing field with no validation,
        /// conversion or change notification, so any value, including null strings or negative
        /// numbers, is stored as given.
        /// </summary>
        public double AmoRefId
        {
            get
            {
                return _AmoRefId;
            }
            set
            {
                _AmoRefId = value;
            }
        }

        public string CancelDate
        {
            get
            {
                return _CancelDate;
            }
            set
            {
                _CancelDate = value;
            }
        }

        public string CancelTime
        {
            get
            {
                return _CancelTime;
            }
            set
            {
                _CancelTime = value;
            }
        }

        public string Channel
        {
            get
            {
                return _Channel;
            }
            set
            {
                _Channel = value;
            }
        }

        public int ClientIdint
        {
            get
            {
                return _ClientIdint;
            }
            set
            {
                _ClientIdint = value;
            }
        }

        public double DiscQtyInDouble
        {
            get
            {
                return _DiscQtyInDouble;
            }
            set
            {
                _DiscQtyInDouble = value;
            }
        }

        public string EntityId
        {
            get
            {
                return _EntityId;
            }
            set
            {
                _EntityId = value;
            }
        }

        public string ErrCode
        {
            get
            {
                return _ErrCode;
            }
            set
            {
                _ErrCode = value;
            }
        }

        public string ErrMessage
        {
            get
            {
                return _ErrMessage;
            }
            set
            {
                _ErrMessage = value;
            }
        }

        public string ExpiryDate
        {
            get
            {
                return _ExpiryDate;
            }
            set
            {
                _ExpiryDate = value;
            }
        }

        public int ExpiryDateInt
        {
            get
            {
                return _ExpiryDateInt;
            }
            set
            {
                _ExpiryDateInt = value;
            }
        }

        public string Instrument
        {
            get
            {
                return _Instrument;
            }
            set
            {
                _Instrument = value;
            }
        }

        public char Inst
        {
            get
            {
                return _Inst;
            }
            set
            {
                _Inst = value;
            }
        }

        public double InternalRefId
        {
            get
            {
                return _InternalRefId;
            }
            set
            {
                _InternalRefId = value;
            }
        }

        public string JavaProcess
        {
            get
            {
                return _JavaProcess;
            }
            set
            {
                _JavaProcess = value;
            }
        }

        public double MarketPrice
        {
            get
            {
                return _MarketPrice;
            }
            set
            {
                _MarketPrice = value;
            }
        }

        public string MessageType
        {
            get
            {
                return _MessageType;
            }
            set
            {
                _MessageType = value;
            }
        }

        public string OptionType
        {
            get
            {
                return _OptionType;
            }
            set
            {
                _OptionType = value;
            }
        }

        public double OrderPrice
        {
            get
            {
                return _OrderPrice;
            }
            set
            {
                _OrderPrice = value;
            }
        }

        public int OrderQty
        {
            get
            {
                return _OrderQty;
            }
            set
            {
                _OrderQty = value;
            }
        }

        public char OrderStatus
        {
            get
            {
                return _OrderStatus;
            }
            set
            {
                _OrderStatus = value;
            }
        }

        public double OrderStatus1
        {
            get
            {
                return _OrderStatus1;
            }
            set
            {
                _OrderStatus1 = value;
            }
        }

        public string OrderTime
        {
            get
            {
                return _OrderTime;
            }
            set
            {
                _OrderTime = value;
            }
        }

        public double OrderValidity
        {
            get
            {
                return _OrderValidity;
            }
            set
            {
                _OrderValidity = value;
            }
        }

        public double PrevClosePrice
        {
            get
            {
                return _PrevClosePrice;
            }
            set
            {
                _PrevClosePrice = value;
            }
        }

        public double PrevSettPrice
        {
            get
            {
                return _PrevSettPrice;
            }
            set
            {
                _PrevSettPrice = value;
            }
        }

        public string ProCli
        {
            get
            {
                return _ProCli;
            }
            set
            {
                _ProCli = value;
            }
        }

        public double QtyFillToday
        {
            get
            {
                return _QtyFillToday;
            }
            set
            {
                _QtyFillToday = value;
            }
        }

        public double StrikePrice
        {
            get
            {
                return _StrikePrice;
            }
            set
            {
                _StrikePrice = value;
            }
        }

        public double TotalQtyRem
        {
            get
            {
                return _TotalQtyRem;
            }
            set
            {
                _TotalQtyRem = value;
            }
        }

        public double TradeValue
        {
            get
            {
                return _TradeValue;
            }
            set
            {
                _TradeValue = value;
            }
        }

        public double TransactionValue
        {
            get
            {
                return _TransactionValue;
            }
            set
            {
                _TransactionValue = value;
            }
        }

        public int UserIdint
        {
            get
            {
                return _UserIdint;
            }
            set
            {
                _UserIdint = value;
            }
        }

        public string Symbol
        {
            get
            {
                return _Symbol;
            }
            set
            {
                _Symbol = value;
            }
        }

        /// <summary>
        /// Fetching AMO Order Details
        /// using AmoRefId, Channel and Symbol
        /// </summary>
        /// <returns>All AMO Order Details</returns>
        public DataSet FetchAmoOrderDetails()
        {
            DataSet dstemp;
            // A new data interface is created on every call and replaces the previous one in
            // objDIAMO, so nothing from an earlier fetch is reused.
            objDIAMO = new clsDataInterface();
            // The three fields are read here, not when they were set, so a property changed after
            // an earlier fetch changes the next query; if they were never set, 0 and two null
            // strings are passed.
            dstemp = objDIAMO.FetchAMORecords(_AmoRefId, _Channel, _Symbol);
            // The DataSet is returned exactly as the data interface produced it, with no null
            // check or copying, so a null result reaches the caller unchanged.
            return dstemp;
        }

        /// <summary>
        /// All Amo Records are displayed between given date range
        /// </summary>
        public DataSet ViewAmoOrdDtls(DateTime dtpFrom , DateTime dtpTo)
        {
            DataSet dstemp;
            // As in FetchAmoOrderDetails, each call builds its own data interface instead of
            // sharing one.
            objDIAMO = new clsDataInterface();
            // The two dates pass through unchecked and in the order given; this method does not
            // swap or validate them, and any range rule is left to ViewAmoOrdDtls in the data
            // interface.
            dstemp = objDIAMO.ViewAmoOrdDtls(dtpFrom,dtpTo);
            // As in FetchAmoOrderDetails, the result is handed back without inspection, and no
            // field of this order is read or changed apart from objDIAMO.
            return dstemp;
        }
    }
}
