/*
 * Holds the fields of one order as a mutable record: every private field is reached through a
 * public property whose getter returns it and whose setter stores the value unchanged. No member
 * validates, converts or relates one value to another, so properties can be set in any order. Any
 * range checks, defaults or consistency between fields must come from the code that fills or reads
 * the object.
 */
namespace RaldeVia.MiraVex
{
	//Class Name : clsBulkOrder
    //Description : clsBulkOrder is the Entities Class of Bulkorder class

    public class clsBulkOrder
    {
        /// <summary>
        /// Backing fields keep their type defaults until a setter runs: strings are null, numeric
        /// fields are 0 and char fields are the NUL character. A reader therefore cannot tell an
        /// unset value from one explicitly set to these defaults.
        /// </summary>
        private string _exchange;
        private string _symbol;
        private string _series;
        private string _buySell;
        /// <summary>
        /// OC and UV are single chars rather than strings, so each holds exactly one character. An
        /// unset value is only the default NUL character, never an empty string.
        /// </summary>
        private char _oc;
        private char _uv;
        private string _instrument;
        /// <summary>
        /// ExpDate is kept as text, as are OrdTime, GTDDate and GTDDays below. Nothing here parses
        /// them, so their format is whatever the caller stores and comparisons on them are string
        /// comparisons.
        /// </summary>
        private string _expDate;
        /// <summary>
        /// StrPrice, OrdPrice and TrgPrice are binary doubles, so decimal prices such as 0.05 are
        /// held only approximately. Code comparing or printing them should round rather than test
        /// for exact equality.
        /// </summary>
        private double _strPrice;
        private string _optType;
        /// <summary>
        /// OrdQuantity, MinFillQuantity and DiscQuantity are 32-bit ints with no bound enforced
        /// here, so zero or negative quantities are stored exactly as given.
        /// </summary>
        private int _ordQuantity;
        private double _ordPrice;
        private string _mktProt;
        private string _mktType;
        private string _bookType;
        private string _aon;
        private int _minFillQuantity;
        private double _trgPrice;
        private string _counterBroker;
        private string _ordTime;
        private string _gTDDate;
        private string _gTDDays;
        private int _discQuantity;
        private string _proClient;
        private string _clientId;
        private string _settler;
        private string _remarks;
        /// <summary>
        /// SerialNo is a short and holds -32768 to 32767. Assigning an int needs an explicit cast
        /// by the caller, and in an unchecked context a value such as 40000 wraps to a negative
        /// number.
        /// </summary>
        private short _serialNo;
        private string _legNo;
        private string _ordType;
        private string _securityId;
        private string _errMsg;
        /// <summary>
        /// ProductId is a single char, unlike the string-typed fields around it, so it cannot be
        /// left as an empty string.
        /// </summary>
        private char _productId;
        private string _ordSession;
        /// <summary>
        /// SettlementType is numeric rather than text, so callers must compare it against numbers,
        /// not strings.
        /// </summary>
        private short _settlementType;
        private string _drvFlag;

        /// <summary>
        /// Every property in this class follows this pattern: a direct read and write of one
        /// backing field with no side effects, so setting one property never changes another.
        /// </summary>
        public string Exchange
        {
            get
            {
                return _exchange;
            }
            set
            {
                _exchange = value;
            }
        }

        public string Symbol
        {
            get
            {
                return _symbol;
            }
            set
            {
                _symbol = value;
            }

        }

        public string Series
        {
            get
            {
                return _series;
            } 
            set
            {
                _series = value;
            }
        }

        public string BuySell
        {
            get
            {
                return _buySell;

            }
            set
            {
                _buySell = value;
            }
        }


        public char OC
        {
            get
            {
                return _oc;
            }
            set
            {
                _oc = value;
            }
        }

        public char UV
        {
            get
            {
                return _uv;
            }
            set
            {
                _uv = value;
            }
        }

        public string Instrument
        {
            get
            {
                return _instrument;
            }
            set
            {
                _instrument = value;
            }
        }

        public string ExpDate
        {
            get
            {
                return _expDate;
            }
            set
            {
                _expDate = value;
            }
        }

        public double StrPrice
        {
            get
            {
                return _strPrice;
            }
            set
            {
                _strPrice = value;
            }
        }

       public string OptType
        {
            get
            {
                return _optType;
            }
            set
            {
                _optType = value;
            }
        }

        public int OrdQuantity
        {
            get
            {
                return _ordQuantity;
            }
            set
            {
                _ordQuantity = value;
            }
        }

        public double OrdPrice
        {
            get
            {
                return _ordPrice;
            }
            set
            {
                _ordPrice = value;
            }
        }

        public string MktProt
        {
            get
            {
                return _mktProt;
            }
            set
            {
                _mktProt = value;
            }
        }

        public string MktType
       {
            get
            {
                return _mktType;
            }
            set
            {
                _mktType = value;
            }
        }

        public string BookType
        {
            get
            {
                return _bookType;
            }
            set
            {
                _bookType = value;
            }
        }

        public string AON
        {
            get
            {
                return _aon;
            }
            set
            {
                _aon = value;
            }
        }

        public int MinFillQuantity
        {
            get
            {
                return _minFillQuantity;
            }
            set
            {
                _minFillQuantity = value;
            }
       }

        public double TrgPrice
        {
            get
            {
                return _trgPrice;
            }
            set
            {
                _trgPrice = value;
            }
        }

        public string CounterBroker
        {
            get
            {
                return _counterBroker;
            }
            set
            {
                _counterBroker = value;
            }
        }

        public string OrdTime
        {
            get
            {
                return _ordTime;
            }
            set
            {
                _ordTime = value;
            }
        }

        public string GTDDate
        {
            get
            {
                return _gTDDate;
            }
            set
            {
                _gTDDate = value;
            }
        }

        public string GTDDays
        {
            get
            {
                return _gTDDays;
            }
            set
            {
                _gTDDays = value;
            }
        }

        public int DiscQuantity
        {
            get
            {
                return _discQuantity;
            }
            set
            {
                _discQuantity = value;
            }
        }

        public string ProClient
        {
            get
            {
                return _proClient;
            }
            set
            {
                _proClient = value;
            }
        }

        public string ClientId
        {
            get
            {
                return _clientId;
            }
            set
            {
                _clientId = value;
            }
        }

        public string Settler
        {
            get
            {
                return _settler;
            }
            set
            {
                _settler = value;
            }
        }

        public string Remarks
        {
            get
            {
                return _remarks;
            }
            set
            {
                _remarks = value;
            }
        }
        
        public short SerialNo
        {
            get
            {
                return _serialNo;
            }
            set
            {
                _serialNo = value;
            }
        }

        /// <summary>
        /// LegNo is a string while SerialNo is a short, so leg numbers compare as text: "10" orders
        /// before "2".
        /// </summary>
        public string LegNo
        {
            get
            {
                return _legNo;
            }
            set
            {
                _legNo = value;
            }
        }
    
        public string OrdType
        {
            get
            {
                return _ordType;
            }
            set
            {
                _ordType = value;
            }
        }

        public string SecurityId
        {
            get
            {
                return _securityId;
            }
            set
            {
                _securityId = value;
            }
        }
        /// <summary>
        /// ErrMsg is stored like any other field. Nothing in this class fills it, so it stays null
        /// until a caller assigns it.
        /// </summary>
        public string ErrMsg
        {
            get
            {
                return _errMsg;
            }
            set
            {
                _errMsg = value;
            }
        }

        public char ProductId
        {
            get
            {
                return _productId;
            }
            set
            {
                _productId = value;
            }
        }

        public string OrdSession
        {
            get
            {
                return _ordSession;
            }
            set
            {
                _ordSession = value;
            }
        }


        public short SettlementType
        {
            get
            {
                return _settlementType;
            }
            set
            {
                _settlementType = value;
            }
        }

        /// <summary>
        /// DrvFlag has no default of its own, so it reads as null when it has never been set.
        /// </summary>
        public string DrvFlag
        {
            get
            {
                return _drvFlag;
            }
            set
            {
                _drvFlag = value;
            }
        }
    }
}
