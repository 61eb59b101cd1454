/*
 * Defines fixed-layout request and response records for an interactive trading link, where each
 * record's field order and array sizes fix its binary form when marshalled. Each record has a
 * Twiddle method. When the shared ConstantVariables.InteractiveTwiddle flag is true, Twiddle
 * reverses the byte order of the record's multi-byte numeric fields, calls Twiddle on its embedded
 * header and on each element of any nested record array, and returns the record. Character fields
 * are never reordered. When the flag is false, every Twiddle returns the record untouched, so one
 * flag governs the whole tree of nested records.
 */
using System;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// Sequential layout places fields in declaration order, and Pack = 4 means no field is aligned
    /// past a 4-byte boundary, so the doubles may sit on 4-byte rather than 8-byte offsets. Moving,
    /// adding or resizing any field shifts every later byte of the record. The second number in
    /// each trailing comment is a running byte total after that field, counting one byte per char.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct OE_REQUEST_SPREAD_2L
    {
        /// <summary>
        /// The embedded header is laid out first. Its byte order is handled by its own Twiddle,
        /// which this record's Twiddle calls before touching any other field.
        /// </summary>
        public INT_REQUEST_HEADER IntReqHeader;
        public Int16 ExchTcode;						    //  2      820	Exchtcode
        public Int16 OrderType;						    //  2      840	1=New 2=Modify 3=Cancel
        /// <summary>
        /// ByValArray fields are marshalled inline as a fixed block of SizeConst elements, so the
        /// width of the slot on the wire does not follow the array's runtime length.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] EntityId;					        //  12      852	Entity Id
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;					        //  12      864	Client id
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProCLi;						    //  1      865	Proprietary or client 2 bytes
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ParticipantCode;				    //  12      877	Participant Code
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public char[] CBrokerCode;					    //  7      884	CounterBroker code 
        /// <summary>
        /// Doubles here carry order numbers and reference ids as well as prices. Twiddle swaps all
        /// eight bytes of each through its 64-bit pattern.
        /// </summary>
        public double OrderNum;						    //  8      892	Exchord
        public Int16 SerialNum;						    //  2      894	Session Sl No
        public Int16 SerialNum2;					    //  2      896	Exch Order Serial No
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Acccode;						    //  12      908	Account Code
        public double PriceDiff;					    //  8      916	Long Leg - Short Leg
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] GoodTillDate;					    //  10      926	Gtd date 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public char[] Remarks;						    //  24      950	Comment 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Settlor;						    //  12      962	Settlor
        public Int16 DQFlag;						    //  2      964	Disclosed Quantity Flag
        public Int16 GoodTillDays;					    //  2       966	Good Till days
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ParticipantType;				    //  1      967	Client Category  
        /// <summary>
        /// This is a plain char, not a one-element array. Twiddle leaves it alone, as it does the
        /// char arrays.
        /// </summary>
        public char SourceFlag;						    //  1      968	Order source flag (EBA or EBAO)     
        public double InternalRefId;				    //  8      976	BO Reference Id                      
        public char HandleInst;						    //  1      977	Handle Inst	AON/IOC
        /// <summary>
        /// Two leg records are held inline. Twiddle walks this array by its Length, so it must be
        /// non-null before Twiddle runs whenever the flag is on.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public SUB_OE_REQUEST_SPREAD[] Spread_leg;	    //  24*2   1025	Spread Sub Structure
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] D2C1Flag;						    //  1      1026	D2C1 Flag (D,2/C,1)
        public char ProductId;						    //  1       1027	Indicator (I for Intraday)
        public char OrderSessionType;			        //  1    1028	Session (R for Regular)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] UserInfoProg;					    //  11    1039	Progressive fields
        /// <summary>
        /// This field is two bytes wide, so Twiddle reorders it along with the other Int16 fields.
        /// </summary>
        public Int16 ClientSettlemenType;               //   2   1041  Change from char[1] to Int16
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] SubChannel;				        //  10    1051    Sub Channel Type
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] UserIpAddr;					    //  30    1081    UserIp Address
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] ExtReferenceNo;			        //  20    1101    External Reference No
        public char FEProvider;					        //  1    1102    Front End Provider Id
        public Int32 HandShakingNo;						//  4    1106    Hand Shaking No
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] Reserved;                 		// Reserved     1126
        
        /// <summary>
        /// Reverses the byte order of the header, every numeric field and both legs, changing the
        /// variable it is called on and returning a copy. The copy shares the same char and leg
        /// arrays, because arrays are references. A second call restores the original bytes, so a
        /// record must not be passed through twice on its way out.
        /// </summary>
        public OE_REQUEST_SPREAD_2L Twiddle()
        {
            // The global flag is read on every call. When it is false, nothing is touched,
            // including the header and the legs.
            if (ConstantVariables.InteractiveTwiddle == false)
                return this;
            // The header's Twiddle return value is not used, so the header depends on that call
            // changing the field itself.
            IntReqHeader.Twiddle();
            // HostToNetworkOrder reverses the bytes on a little-endian host and returns the value
            // unchanged on a big-endian one. For example, an OrderType of 1 (0x0001) becomes 256
            // (0x0100) on little-endian hardware.
            ExchTcode = IPAddress.HostToNetworkOrder(ExchTcode);
            OrderType = IPAddress.HostToNetworkOrder(OrderType);
            // There is no double overload, so the value is reinterpreted as its Int64 bit pattern,
            // swapped, and reinterpreted back. For example, 1.0 (0x3FF0000000000000) comes out as
            // the pattern 0x000000000000F03F. That result is a tiny number that only has meaning
            // as wire bytes, not as arithmetic.
            OrderNum = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(OrderNum)));
            SerialNum = IPAddress.HostToNetworkOrder(SerialNum);
            SerialNum2 = IPAddress.HostToNetworkOrder(SerialNum2);
            PriceDiff = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(PriceDiff)));
            DQFlag = IPAddress.HostToNetworkOrder(DQFlag);
            GoodTillDays = IPAddress.HostToNetworkOrder(GoodTillDays);
            InternalRefId = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(InternalRefId)));
            // Each leg's Twiddle result is discarded, so the legs depend on that method changing
            // the array element itself.
            for (int i = 0; i < Spread_leg.Length; i++)
                Spread_leg[i].Twiddle();
            ClientSettlemenType = IPAddress.HostToNetworkOrder(ClientSettlemenType);
            HandShakingNo = IPAddress.HostToNetworkOrder(HandShakingNo);
            // Returning this gives a copy taken after the swap. When Twiddle is called on a
            // writable variable, that variable already holds the same values, so callers may
            // either assign the result or keep using the variable.
            return this;
        }
    }

    /// <summary>
    /// This is the trade request. It shares the header and packing rules of the spread request, but
    /// carries no nested arrays.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct T_REQUEST
    {
        public INT_REQUEST_HEADER IntReqHeader;
        public Int32 EXCH_TRADE_NO;					//  4       814	: Trade No
        public Int16 Serial_No;						//  2       816	: Trade serial No e.g. 1, 2 3
        /// <summary>
        /// One-char flag arrays like this one are never reordered. Only the Int16, Int32 and double
        /// fields of this record change in Twiddle.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] BUY_SELL_IND;					//  1       817	: B=Buy S=Sell

        //	IF YOU ADD ANY FIELDs HERE ALSO ADD IN GLOBAL ARRAY T_TAG_TABle
        public Int16 TRANS_CODE;					//  2   819     :1=New 2=Modify 3=Cancel
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Security_Id;					//  12  831	: Security Code     e.g. RELIANCE
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] MKT_TYPE;						//  5   836	: MKT Type EQ
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] BOOK_TYPE;					//  2   838	: BOOK TYPE BOOKTYPE
        public Int32 TRADE_QTY;						//  4   842	: Trade Qty   e.g 100
        public Int32 TRADE_QTY_REMAINING;			//  4   846	: Trade Qty remaining    e.g 100
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Settler;						//  12  858	: Settler
        public double TRADE_PRICE;					//  8   866	: Trade price e.g 300
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] OLD_CLIENT_ID;				//  12  878	: CLIENT ID field for Three-Red Box File

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Client_Id;					//  12  890	: Client ID
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Entity_Id;					//	12	902	:IntEntity ID  	Not used
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] COUNTER_BROKER_CODE;			//	5	907	: Counter Broker Code
        public double EXCH_ORDER_NO;				//  8	915	: Exch Order number
        public Int16 ORD_SERIAL_NO;					//	2   917	: Serial number for the order
        public double ORD_ORDER_NO;					//  8	925	: Order No	?? Document says it is not used
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] SourceFlag;					//	1	926	: Allows source flag (EBA / EBAO)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] CoverUncoverFlg;				//  1   927	: CoverUnCovered Flag
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] OpenCloseFlg;					//	1	928	: Open Close Flag     default is O=Open
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] GiveUpFlg;					//  1   929	: Give Up Flag
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] BuyBackFlag;					//	1	930	: By Back Flag
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] D2C1Flag;						//	1	931	: D2C1 Flag
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] RetailFIFlag;					//  1   932	: Retail FI
        public double InternalRefID;				//  8	940	: Internal Reference ID
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProductID;					//  1   941	: Product ID
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] OrderSessionType;		        //  1   942	: Session Pre Open
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] SecSeriesInd;					//	1	943	: Security Series (3 -> Trade of the Day)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] HandleInst;                   //  Handle instruction
        public Int16 ClientSettlemenType;           // Changed from char[]  to Int16 

        /// <summary>
        /// Follows the same pattern as the spread request: header first, then every Int16, Int32
        /// and double field. Each field is swapped independently, so the order of the statements
        /// does not change the result.
        /// </summary>
        public T_REQUEST Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle == false)
                return this;
            IntReqHeader.Twiddle();
            EXCH_TRADE_NO = IPAddress.HostToNetworkOrder(EXCH_TRADE_NO);
            Serial_No = IPAddress.HostToNetworkOrder(Serial_No);
            TRANS_CODE = IPAddress.HostToNetworkOrder(TRANS_CODE);
            TRADE_QTY = IPAddress.HostToNetworkOrder(TRADE_QTY);
            TRADE_QTY_REMAINING = IPAddress.HostToNetworkOrder(TRADE_QTY_REMAINING);
            // For example, a price of 300.0 has the pattern 0x4072C00000000000 and is sent as
            // 0x0000000000C07240 on little-endian hardware.
            TRADE_PRICE = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(TRADE_PRICE)));
            EXCH_ORDER_NO = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(EXCH_ORDER_NO)));
            ORD_SERIAL_NO = IPAddress.HostToNetworkOrder(ORD_SERIAL_NO);
            ORD_ORDER_NO = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(ORD_ORDER_NO)));
            InternalRefID = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(InternalRefID)));
            ClientSettlemenType = IPAddress.HostToNetworkOrder(ClientSettlemenType);
            return this;
        }
    }

    /// <summary>
    /// This position transfer request holds many of the trade request's fields, but in a different
    /// order. Serial_No sits after ORD_ORDER_NO, and there are from and to product ids. The two
    /// layouts are therefore not interchangeable even where the field names match.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct POSITION_TRANSFER_REQUEST
    {
        public INT_REQUEST_HEADER IntReqHeader;

        public Int32 EXCH_TRADE_NO;					//  4       814	: Trade No
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] BUY_SELL_IND;					//  1       815	: B=Buy S=Sell
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Security_Id;					//  12  827	: Security Code     e.g. RELIANCE
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] MKT_TYPE;						//  5   832	: MKT Type EQ
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] BOOK_TYPE;					//  2   834	: BOOK TYPE BOOKTYPE
        public Int32 TRADE_QTY;						//  4   838	: Trade Qty   e.g 100
        public Int32 TRADE_QTY_REMAINING;			//  4   842	: Trade Qty remaining    e.g 100
        public double TRADE_PRICE;					//  8   850	: Trade price e.g 300
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Client_Id;					//  12  862	: Client ID
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Entity_Id;					//  12  874	:IntEntity ID  	Not used
        public double EXCH_ORDER_NO;				//  8	882	: Exch Order number
        public Int16 ORD_SERIAL_NO;					//	2   884	: Serial number for the order
        public double ORD_ORDER_NO;					//  8	892	: Order No	?? Document says it is not used
        public Int16 Serial_No;						//  2		894	: Trade serial No e.g. 1, 2 3

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] SourceFlag;					//	1	895	: Allows source flag (EBA / EBAO)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] D2C1Flag;						//	1	896	: D2C1 Flag
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] RetailFIFlag;					//  1   897	: Retail FI
        public double InternalRefID;				//  8	905	: Internal Reference ID
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] FromProductID;				//  1        906
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ToProductID;					//  1        907
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] OrderSessionType;		        //  1   908	: Session Pre Open
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] SecSeriesInd;					//	1	909	: Security Series (3 -> Trade of the Day)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] HandleInst;                   // Handle instruction
        /// <summary>
        /// Settlement type is the last field, and it is included in Twiddle.
        /// </summary>
        public Int16 SettleMent_Type;
        /// <summary>
        /// Reorders the header and each numeric field: three Int32 or Int16 trade counters, the
        /// serials, the settlement type and four doubles. The char arrays keep their bytes.
        /// </summary>
        public POSITION_TRANSFER_REQUEST Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle == false)
                return this;
            IntReqHeader.Twiddle();
            EXCH_TRADE_NO = IPAddress.HostToNetworkOrder(EXCH_TRADE_NO);
            TRADE_QTY = IPAddress.HostToNetworkOrder(TRADE_QTY);
            TRADE_QTY_REMAINING = IPAddress.HostToNetworkOrder(TRADE_QTY_REMAINING);
            TRADE_PRICE = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(TRADE_PRICE)));
            EXCH_ORDER_NO = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(EXCH_ORDER_NO)));
            ORD_SERIAL_NO = IPAddress.HostToNetworkOrder(ORD_SERIAL_NO);
            ORD_ORDER_NO = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(ORD_ORDER_NO)));
            InternalRefID = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(InternalRefID)));
            Serial_No = IPAddress.HostToNetworkOrder(Serial_No);
            SettleMent_Type = IPAddress.HostToNetworkOrder(SettleMent_Type);
            return this;
        }
    }

    /// <summary>
    /// This response counterpart starts with a response header rather than a request header. Its
    /// running totals count from the end of that header, and it ends with a fixed error text block.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct POSITION_TRANSFER_RESPONSE
    {
        public INT_RESP_HEADER IntRespHeader;
        public Int32 EXCH_TRADE_NO;					//  4       14	: Trade No
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] BUY_SELL_IND;					//  1       15	: B=Buy S=Sell
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Security_Id;					//  12  27	: Security Code     e.g. RELIANCE
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] MKT_TYPE;						//  5   32	: MKT Type EQ
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] BOOK_TYPE;					//  2   34	: BOOK TYPE BOOKTYPE
        public Int32 TRADE_QTY;						//  4  38		: Trade Qty   e.g 100
        public Int32 TRADE_QTY_REMAINING;			//  4   42	: Trade Qty remaining    e.g 100
        public double TRADE_PRICE;					//  8   50	: Trade price e.g 300
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Client_Id;					//  12  62	: Client ID
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Entity_Id;					//  12  74	:IntEntity ID  	Not used
        public double EXCH_ORDER_NO;				//  8	 82	: Exch Order number
        public Int16 ORD_SERIAL_NO;					//	2 84	: Serial number for the order
        public double ORD_ORDER_NO;					//  8 92	: Order No	?? Document says it is not used
        public Int16 Serial_No;						//  2		94	: Trade serial No e.g. 1, 2 3
        public double InternalRefID;				//  8	102	: Internal Reference ID
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] FromProductID;				// 1 103
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ToProductID;					// 1 104
        public Int16 SettleMent_Type;				// 2 106
        /// <summary>
        /// The error message is a fixed block of 150 chars that Twiddle leaves untouched.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 150)]
        public char[] ErrorMessage;					// 150 256						//Error Message

        /// <summary>
        /// Uses NetworkToHostOrder, which performs the same byte reversal as HostToNetworkOrder, so
        /// this turns a received record into host order. Applying it to a record that is already in
        /// host order would scramble its numbers.
        /// </summary>
        public POSITION_TRANSFER_RESPONSE Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle == false)
                return this;
            IntRespHeader.Twiddle();
            // For example, a trade number received as bytes 00 00 00 07 reads as 7 after this line
            // on little-endian hardware.
            EXCH_TRADE_NO = IPAddress.NetworkToHostOrder(EXCH_TRADE_NO);
            TRADE_QTY = IPAddress.NetworkToHostOrder(TRADE_QTY);
            TRADE_QTY_REMAINING = IPAddress.NetworkToHostOrder(TRADE_QTY_REMAINING);
            TRADE_PRICE = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TRADE_PRICE)));
            EXCH_ORDER_NO = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(EXCH_ORDER_NO)));
            ORD_SERIAL_NO = IPAddress.NetworkToHostOrder(ORD_SERIAL_NO);
            ORD_ORDER_NO = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(ORD_ORDER_NO)));
            InternalRefID = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(InternalRefID)));
            Serial_No = IPAddress.NetworkToHostOrder(Serial_No);
            SettleMent_Type = IPAddress.NetworkToHostOrder(SettleMent_Type);
            return this;
        }
    }

    /// <summary>
    /// Batch request for last traded prices: a count, documented as 1 to 20, followed by a fixed
    /// block of 20 security entries. The whole block is always marshalled, whatever the count says.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct MULTI_SEC_LTP_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        public Int16 	NoOfRecords		;					//  2			820		:No.Of Records 1-20
        [MarshalAs(UnmanagedType.ByValArray, SizeConst =20)]
        public SUB_SEC_DETAIL_REQUEST[] SecRequestInfo;		//  24 * 20		:500	 - EQ Request Info

        public MULTI_SEC_LTP_REQ Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle == false)
                return this;
            IntReqHeader.Twiddle();
            // After this line NoOfRecords holds its wire form, so any code reading it as a count
            // must do so before Twiddle. For example, a count of 5 becomes 1280 on little-endian
            // hardware.
            NoOfRecords = IPAddress.HostToNetworkOrder(NoOfRecords);
            // The loop runs over every slot by array length, not by NoOfRecords, so unused slots
            // are visited too. For this entry type the visit changes nothing. The array must be
            // non-null when the flag is on.
            for (int i = 0; i < SecRequestInfo.Length; i++)
                SecRequestInfo[i].Twiddle();
            return this;
        }
    }

    /// <summary>
    /// One security entry: a 12-char id and a 5-char market type, with no numeric fields at all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct SUB_SEC_DETAIL_REQUEST
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[]	SecurityId		;					//  12				:12 Char Security
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[]	MktType			;					//  5				:5	Char MktType

        /// <summary>
        /// Both branches return the value unchanged because there is nothing multi-byte to reorder.
        /// The method lets the parent loop call Twiddle on each entry the same way as for the other
        /// nested records.
        /// </summary>
        public SUB_SEC_DETAIL_REQUEST Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle == false)
                return this;
            return this;
        }
    }

    /// <summary>
    /// Next trade date request: a header plus a 40-char template name, so Twiddle touches only the
    /// header.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct QUICK_SIP_NEXT_TRADE_DATE_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public char[] TemplateName;					//  40      814	:Template ID

        public QUICK_SIP_NEXT_TRADE_DATE_REQ Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle == false)
                return this;
            IntReqHeader.Twiddle();
            return this;
        }
    }

    /// <summary>
    /// The response holds a single Int32 next trading date after the response header.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct QUICK_SIP_NEXT_TRADE_DATE_RESP
    {
        public INT_RESP_HEADER IntReqHeader;
        public Int32 NextTradeDt;					//  4      150	:Next trading Date

        public QUICK_SIP_NEXT_TRADE_DATE_RESP Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle == false)
                return this;
            IntReqHeader.Twiddle();
            // HostToNetworkOrder performs the same reversal as NetworkToHostOrder, so this also
            // decodes a received value. For example, 0x01020304 becomes 0x04030201 on
            // little-endian hardware.
            NextTradeDt = IPAddress.HostToNetworkOrder(NextTradeDt);
            return this;		}
    }

    /// <summary>
    /// Batch price response: a count plus 20 price entries, each carrying one double that Twiddle
    /// reorders.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct MULTI_SEC_LTP_RESP	
    {
       public INT_RESP_HEADER	IntRespHeader;
       public Int16 	NoOfRecords		;					//  2			16		:No.Of Records 1-20
       [MarshalAs(UnmanagedType.ByValArray, SizeConst=20)]
       public SUB_SEC_DETAIL_RESPONSE[] SecResponseInfo;		//  32 * 20		:80	 - EQ Response Info

       public MULTI_SEC_LTP_RESP Twiddle()
       {
           if (ConstantVariables.InteractiveTwiddle == false)
               return this;
           IntRespHeader.Twiddle();
           // For a record that came off the wire, NoOfRecords is a usable count only after this
           // line has run.
           NoOfRecords = IPAddress.HostToNetworkOrder(NoOfRecords);
           // All 20 entries are swapped, including slots beyond NoOfRecords. The array must be
           // non-null when the flag is on.
           for (int i = 0; i < SecResponseInfo.Length; i++)
               SecResponseInfo[i].Twiddle();
           return this;
       }
    }

    /// <summary>
    /// Each entry is 17 chars of id and market type followed by a double. With Pack = 4, the double
    /// is aligned to the next 4-byte boundary, so padding sits between the chars and the price.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4),Serializable]
    public struct SUB_SEC_DETAIL_RESPONSE
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[]	SecurityId		;					//  12				:12 Char Security
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[]	MktType			;					//  5				:5	Char MktType
        public double 	LastTradedPrice	;					//  8				:8	Ltp	Latest Traded Pricing

        public SUB_SEC_DETAIL_RESPONSE Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle == false)
                return this;
            // For example, a price of 300.0 has the pattern 0x4072C00000000000 and becomes
            // 0x0000000000C07240 after the swap on little-endian hardware.
            LastTradedPrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(LastTradedPrice)));
            return this;
        }
    }

    /// <summary>
    /// The logon request is almost entirely char blocks, including both password fields and a
    /// 256-char session key. Twiddle reorders only the header and usertype.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct LOGON_REQ {
        public INT_REQUEST_HEADER IntReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=30)]
        public char[] UserId;           //  30	816    :User-Id
        public Int16 usertype;          //  2	818    : User type
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=36)]
        public char[] exchid;         //  36      854     : Exchange Id
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=6)]
        public char[] Segment;            //  6	860	   : Segment Id
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=16)]
        public char[] Pwd;              //  16	876     : Password
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=10)]
        public char[] version_no;         //  10      886     : Application Version Number
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=16)]
        public char[] encryp_pwd;       //  16	902     :Encrypted password
        /// <summary>
        /// The nested timestamp record, 12 bytes per its trailing comment, is placed inline between
        /// the encrypted password and the session key.
        /// </summary>
        public INT_TIMESTAMP gen_ftp_timestamp ; //  12	914	:Time-stamp when Id is generated in FTP-IntIntInt
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=256)]
        public char[] sessionKey;        //  256	1170    : Session Key generated by Java portal

        public LOGON_REQ Twiddle() 
        {
            if (ConstantVariables.InteractiveTwiddle == false)
                return this;
            IntReqHeader.Twiddle();
            // For example, a usertype of 2 (0x0002) becomes 0x0200 on little-endian hardware.
            usertype = IPAddress.HostToNetworkOrder(usertype);
            return this;
        }
    }

    /// <summary>
    /// Market watch update request: a header plus three char blocks, so Twiddle reaches only the
    /// header.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct INT_MKT_WATCH_UPD_REQ 
    {
        public INT_REQUEST_HEADER IntReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=30)]
        public char[] SecurityId;       //  30	816    :Security Id
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
        public char[] exchid;         //  4	820    :Exchange id
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=5)]
        public char[] MktType;          //  5	825    :Market Types


        public INT_MKT_WATCH_UPD_REQ Twiddle() 
        {
            if (ConstantVariables.InteractiveTwiddle == false)
                return this;
            IntReqHeader.Twiddle();
            return this;
        }
    }

    /// <summary>
    /// Spread market watch request: two 30-char security ids and a 4-char exchange id. Twiddle
    /// reaches only the header.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct INT_MKT_WATCH_SPREAD_UPD_REQ 
    {
        public INT_REQUEST_HEADER IntReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=30)]
        public char[] SecurityId1;      //  30	878    :Security Id 1
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=30)]
        public char[] SecurityId2;      //  30	908    :Security Id 2
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
        public char[] exchid;           //  4       912     :Exchange Id

        public INT_MKT_WATCH_SPREAD_UPD_REQ Twiddle() 
        {
            if (ConstantVariables.InteractiveTwiddle == false)
                return this;
            IntReqHeader.Twiddle();
            return this;
        }
    }

    /// <summary>
    /// Snapshot request with the same fields and sizes as the market watch update request. Twiddle
    /// touches only the header.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct INT_SNAP_REQ 
    {
        public INT_REQUEST_HEADER IntReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=30)]
        public char[] SecurityId;       //  30	816    :Security Id
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
        public char[] exchid;         //  4	820
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=5)]
        public char[] MktType;          //  5	825

        public INT_SNAP_REQ Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle == false)
                return this;
            IntReqHeader.Twiddle();
            return this;
        }
    }

    /// <summary>
    /// Portfolio security request: a header plus a 12-char security id. Twiddle reorders only the
    /// header.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct PORTFOLIO_SECURITY_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=12)]
        public char[] SecurityId;       //  12    :Security Id

        public PORTFOLIO_SECURITY_REQ Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle == false)
                return this;
            IntReqHeader.Twiddle();
            return this;
        }
    }
}
