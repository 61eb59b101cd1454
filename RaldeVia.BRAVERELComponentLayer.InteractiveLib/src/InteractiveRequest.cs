using System;
using System.Runtime.InteropServices;
using System.Net;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
	/// <summary>
	/// Older, shorter layout of the order response. It ends at ClientSettlemenType and has a 4-byte
	/// reserved gap before BasketOrderNo, so it cannot be used to read an OE_RESPONSE buffer.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential, Pack=4)]
	public struct OE_RESPONSE_OLD
	{
		public INT_RESP_HEADER IntRespHeader;//	Struct Default
		public short ExchTcode;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=12)]
		public char[] SecurityId;//(C)Maps to OE_REQUEST
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=12)]
		public char[] EntityId;//(C)Maps to OE_REQUEST
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=12)]
		public char[] clientid;  //Client ID(C)Maps to OE_REQUEST
		/// <summary>
		/// In this layout this one-byte slot carries the order status rather than the pro/client
		/// value.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=1)]
		public char[] ProCLi;     //Now mapped to OrdStatus OE_RESPONSE rest follow Client
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=12)]
		public char[] ParticipantCode;//(C)Maps to OE_REQUEST
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=5)]
		public char[] CBrokerCode;//(C)Maps to OE_REQUEST    

		public double   OrderNum;//Maps to OE_REQUEST
		public short    SerialNum;//Maps to OE_REQUEST
		public char     CoverUncoverFlg;//Maps to OE_REQUEST
		public char     OpenCloseFlg;//Maps to OE_REQUEST

		[MarshalAs(UnmanagedType.ByValArray, SizeConst=12)]
		public char[] Acccode;//(C)Maps to OE_REQUEST
		
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=2)]
		public char[] BookType;//(C)Maps to OE_REQUEST
		
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=1)]
		public char[] BuyOrSell;//(C)Maps to OE_REQUEST

		public int    DiscQty;//Maps to OE_REQUEST
		public int    DiscQtyRemaining;//Maps to OE_REQUEST
		public int    TotalQtyRemaining;//Maps to OE_REQUEST
		public int    TotalQty;//Maps to OE_REQUEST
		public int    QtyFilledToday;//Maps to OE_REQUEST
		public int    MinFillQty;//Maps to OE_REQUEST
		public double   Price;//Maps to OE_REQUEST
		public double   TriggerPrice;//Maps to OE_REQUEST
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=10)]
		public char[] GoodTillDate;//(C)Maps to OE_REQUEST
		
		public char    MFFlag;//Maps to OE_REQUEST
		public char    AONFlag;//Maps to OE_REQUEST
		public char    IOCFlag;//Maps to OE_REQUEST
		public char    GTCFlag;//Maps to OE_REQUEST
		public char    DayFlag;//Maps to OE_REQUEST
		public char    StopLossFlag;//Maps to OE_REQUEST
		public char    MITFlag;//Maps to OE_REQUEST
		//    OrdStatus Map is mapped to proCli

		[MarshalAs(UnmanagedType.ByValArray, SizeConst=5)]
		public char[] MarketType;//(C)Maps to OE_REQUEST
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=24)]
		public char[] Remarks;//(C)Maps to OE_REQUEST
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=12)]
		public char[] Settlor;//Maps to OE_REQUEST

		public char    DQFlag;//Maps to OE_REQUEST
		public char    MKTFlag;//Maps to OE_REQUEST

		public short   GoodTillDays;//Maps to OE_REQUEST

		[MarshalAs(UnmanagedType.ByValArray, SizeConst=1)]
		public char[] ParticipantType;//(C)Maps to OE_REQUEST
		
		public char    SourceFlag;//Maps to OE_REQUEST
		public char    GiveUpFlag;//Maps to OE_REQUEST
		public char    BuyBackFlag;//Maps to OE_REQUEST
		public char    D2C1Flag;//Maps to OE_REQUEST
		public char    RetailFIFlag;//Maps to OE_REQUEST

		public double   InternalRefID;//Maps to OE_REQUEST
		/// <summary>
		/// Padding that keeps BasketOrderNo at its wire offset. It must stay 4 bytes.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
		public char[] Reserved;//(C)
		public double   BasketOrderNo;//Maps to OE_REQUEST
		public char    OrderCheck;//Maps to OE_REQUEST
		public char    ProductID;//Maps to OE_REQUEST
		public char    OrderSessionType;//Maps to OE_REQUEST
		public char    SecSeriesInd;//Maps to OE_REQUEST
		public int    AuctionNum;//Maps to OE_REQUEST
		public char			HandleInst;//Maps to OE_REQUEST
		public short			MktProtectPer;//Maps to OE_REQUEST
		public short	CAClientType;//Maps to OE_REQUEST
		public short ClientSettlemenType;//Maps to OE_REQUEST
		
		/// <summary>
		/// Same rules as OE_RESPONSE.Twiddle: it works in place, returns a copy, runs once per
		/// message, and does nothing when the global setting is off.
		/// </summary>
		public OE_RESPONSE_OLD Twiddle()
		{
			if(!ConstantVariables.InteractiveTwiddle)
				return this;
			
			// Because this runs inside an instance method of the struct, the header field is
			// converted in place within this struct.
			IntRespHeader.Twiddle();
			ExchTcode = IPAddress.NetworkToHostOrder(ExchTcode);
			OrderNum = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OrderNum)));
			SerialNum = IPAddress.NetworkToHostOrder(SerialNum);
			DiscQty = IPAddress.NetworkToHostOrder(DiscQty);
			DiscQtyRemaining = IPAddress.NetworkToHostOrder(DiscQtyRemaining);
			TotalQtyRemaining = IPAddress.NetworkToHostOrder(TotalQtyRemaining);
			TotalQty = IPAddress.NetworkToHostOrder(TotalQty);
			QtyFilledToday = IPAddress.NetworkToHostOrder(QtyFilledToday);
			MinFillQty = IPAddress.NetworkToHostOrder(MinFillQty);
			Price = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Price)));
			TriggerPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TriggerPrice)));
			GoodTillDays = IPAddress.NetworkToHostOrder(GoodTillDays);
			InternalRefID = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(InternalRefID)));
			BasketOrderNo = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(BasketOrderNo)));
			AuctionNum = IPAddress.NetworkToHostOrder(AuctionNum);
			MktProtectPer = IPAddress.NetworkToHostOrder(MktProtectPer);
			CAClientType = IPAddress.NetworkToHostOrder(CAClientType);
			ClientSettlemenType = IPAddress.NetworkToHostOrder(ClientSettlemenType);
			return this;
		}
	}

//---------------------------------------------------------------------------------------------------

	[Serializable()]
	[StructLayout(LayoutKind.Sequential, Pack=4)]
	public struct SUB_OE_RESPONSE_SPREAD
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=12)]
		public char[] SecurityId;//(C)
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=1)]
		public char[] BuyOrSell;  //Buy Or Sell(C)
		
		public int   DiscQty;//
		public int   DiscQtyRemaining;//
		public int   TotalQtyRemaining;//
		public int   TotalQty;//
		public int   QtyFilledToday;//
		public int   MinFillQty;//
		/// <summary>
		/// Price values are carried as actual amounts, not scaled integers, so no division is
		/// applied after the byte swap.
		/// </summary>
		public double   Price;  //Actual Value not in paise
		public double   TriggerPrice;  //Actual Value not in paise

		[MarshalAs(UnmanagedType.ByValArray, SizeConst=5)]
		public char[] MarketType;//(C)
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=2)]
		public char[] BookType;//(C)
		
		/// <summary>
		/// Single-byte flags need no conversion and are left out of Twiddle.
		/// </summary>
		public char    MKTFlag;//
		public char    MFFlag;//
		public char    AONFlag;//
		public char    IOCFlag;//
		public char    GTCFlag;//
		public char    DayFlag;//
		public char    MITFlag;//
		public char    StopLossFlag;//
		public char    OpenCloseFlg;//
		public char    CoverUncoverFlg;//
		public char    GiveUpFlag;//
		/// <summary>
		/// Converts only this leg's quantities and prices. It is called per element by the parent
		/// so that each leg is swapped exactly once.
		/// </summary>
		public SUB_OE_RESPONSE_SPREAD Twiddle()
		{
			if(!ConstantVariables.InteractiveTwiddle)
				return this;
			DiscQty = IPAddress.NetworkToHostOrder(DiscQty);
			DiscQtyRemaining = IPAddress.NetworkToHostOrder(DiscQtyRemaining);
			TotalQtyRemaining = IPAddress.NetworkToHostOrder(TotalQtyRemaining);
			TotalQty = IPAddress.NetworkToHostOrder(TotalQty);
			QtyFilledToday = IPAddress.NetworkToHostOrder(QtyFilledToday);
			MinFillQty = IPAddress.NetworkToHostOrder(MinFillQty);
			Price = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Price)));
			TriggerPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TriggerPrice)));
			return this;
		}
	}

	/// <summary>
	/// Two-leg spread order response. The header comes first, then order-level fields, then both
	/// legs inline, then the trailing text fields.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential, Pack=4)]
	public struct OE_RESPONSE_SPREAD_2L
	{
		public INT_RESP_HEADER IntRespHeader;//  struct default

		public short ExchTcode; //Opcode for the Exchange request

		public short OrderType; //Order Type

		[MarshalAs(UnmanagedType.ByValArray, SizeConst=12)]
		public char[] EntityId;//(C)
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=12)]
		public char[] clientid; //(C)
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=1)]
		public char[] ProCLi;     //Pro Client Flag (C)
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=12)]
		public char[] ParticipantCode;//(C)
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=5)]
		public char[] CBrokerCode;//(C)

		public double    OrderNum; // Order number
		public short  SerialNum; // Serial number of the Leg-1 Spread order
		public short  SerialNum2; // Serial number of the Leg-2 Spread order

		[MarshalAs(UnmanagedType.ByValArray, SizeConst=12)]
		public char[] Acccode;//(C)	Account Code
		
		public double    PriceDiff;//Price Difference for Spread Order
		
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=10)]
		public char[] GoodTillDate;//(C)		Good Till Date

		[MarshalAs(UnmanagedType.ByValArray, SizeConst=24)]
		public char[] Remarks;//!-0(CHAR);  	Remarks to an Order

		[MarshalAs(UnmanagedType.ByValArray, SizeConst=12)]
		public char[] Settlor;//(C)

		/// <summary>
		/// Unlike OE_RESPONSE, the DQ flag here is a two-byte number and so is byte-swapped.
		/// </summary>
		public short   DQFlag;	//DQ Flag
		public short   GoodTillDays;//Good Till Days

		[MarshalAs(UnmanagedType.ByValArray, SizeConst=1)]
		public char[] ParticipantType;//(C)
		public char   SourceFlag;	//Source Flag
		
		public double    InternalRefID;//Internal Reference ID
		public char   HandleInst; //Handle Instruction
		/// <summary>
		/// Exactly two legs on the wire. After marshalling, the array holds two elements; a struct
		/// built by hand must be given a non-null array before Twiddle is called, or the loop
		/// throws.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=2)]
		public SUB_OE_RESPONSE_SPREAD[] Spread_leg;
		public char D2C1Flag;
		public char ProductID;
		public char OrderSessionType;
		public short   ClientSettlemenType;//Client Settlement Type 
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=10)]
		public char[] SubChannel; //(C)
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=30)]
		public char[] UserIpAddr; //(C)
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=20)]
		public char[] ExtReferenceNo; //(C)
		public char FEProvider; //No Meaning
		public int HandShakingNo;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=20)]
		public char[] Reserved; //(C)
		public OE_RESPONSE_SPREAD_2L Twiddle()
		{
			if(!ConstantVariables.InteractiveTwiddle)
				return this;
			
			IntRespHeader.Twiddle();
			ExchTcode = IPAddress.NetworkToHostOrder(ExchTcode);
			OrderType = IPAddress.NetworkToHostOrder(OrderType);
			OrderNum = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OrderNum)));
			SerialNum = IPAddress.NetworkToHostOrder(SerialNum);
			SerialNum2 = IPAddress.NetworkToHostOrder(SerialNum2);	
			PriceDiff = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(PriceDiff)));
			DQFlag = IPAddress.NetworkToHostOrder(DQFlag);
			GoodTillDays = IPAddress.NetworkToHostOrder(GoodTillDays);
			InternalRefID = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(InternalRefID)));

			// Calling Twiddle on an array element converts that element in place, because array
			// elements are variables; the returned copy is not needed. Copying an element into a
			// local first would leave the array unconverted.
			for(int i=0; i <= Spread_leg.Length-1;i++)
			{
				Spread_leg[i].Twiddle();
			}			

			// The fields after the leg array are converted after the legs. The order does not
			// matter for correctness, but every numeric field must appear exactly once.
			ClientSettlemenType = IPAddress.NetworkToHostOrder(ClientSettlemenType);
			HandShakingNo = IPAddress.NetworkToHostOrder(HandShakingNo);
			return this;
		}
	}

	/// <summary>
	/// Spread order book record with two legs of SUB_ORDER_SPREAD_2L_3L. GoodTillDate and the times
	/// are four-byte integers here, not text as in the response structs.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential, Pack=4)]
	public struct ORDER_SPREAD_2L
	{
		public INT_RESP_HEADER IntRespHeader;  //   Struct default

		[MarshalAs(UnmanagedType.ByValArray, SizeConst=1)]
		public char[] ParticipantType;//(C)	Counter Party Identifier or Participant Type
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=5)]
		public char[] CBrokerCode;//(C)	Clearing Broker Code 

		public double    OrderNum;// Maps to OE_REQUEST
		
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=12)]
		public char[] Acccode;//(C)	Account Code

		public int  GoodTillDate; //Maps to OE_REQUEST
		public int  EntryTime;//entry Time Maps to OE_REQUEST
		public int  LastModifiedTime;//	last modified Maps to OE_REQUEST

		[MarshalAs(UnmanagedType.ByValArray, SizeConst=12)]
		public char[] Settlor;//(C)	LONG Settlor for client A/C

		[MarshalAs(UnmanagedType.ByValArray, SizeConst=25)]
		public char[] Remarks;//!-0(CHAR);  Remarks Maps to OE_REQUEST

		/// <summary>
		/// ProCLi is a two-byte number in this layout, so it is swapped, unlike the one-byte text
		/// form used in the response structs.
		/// </summary>
		public short ProCLi; //Maps to OE_REQUEST
		public short SettlementDays; //T+2 settlement sequence number Maps to OE_REQUEST

		public short ReasonCode;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst=12)]
		public char[] EntityId;//(C)	Maps to OE_REQUEST
	

		public double    ExchOrderNum; //NSE order No Maps to OE_REQUEST
		public short   OrdSerialNo; //Order Serial Number For Leg 1
		public short   OrdSerialNo2;//Order Serial Number For Leg 2
		
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=12)]
		public char[] ClientId; //(C)	Client ID Maps to OE_REQUEST

		public char   SourceFlag;//	Source Flag
		public char   HandleInst;//	Handle Instruction
		
		public double    PriceDiff;//Price Difference for Spread Order
		public double    InternalRefID;//Maps to OE_REQUEST

		//1:LEG1,2:LEG2  
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=2)]
		public SUB_ORDER_SPREAD_2L_3L[] Spread_leg;

		public char ProductID; //Maps to OE_REQUEST
		public char OrderSessionType;//Maps to OE_REQUEST

		/// <summary>
		/// Wide text order number copied as is, with no byte swap.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=25)]
		public char[] BseExchOrderNum;
		
		public short   ClientSettlemenType;//Client Settlement Type

		[MarshalAs(UnmanagedType.ByValArray, SizeConst=10)]
		public char[] SubChannel;//(C)	Sub Chanel
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=30)]
		public char[] UserIpAddr;//(C)	User IP Address
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=20)]
		public char[] ExtReferenceNo;//(C)	External Reference Number field
		public char FEProvider; //No meaning
		public int HandShakingNo; //Hand Shaking Number
		public char D2C1Flag;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=19)]
		public char[] Reserved;

		/// <summary>
		/// Converts once in place and returns a copy. If the global setting is off, nothing
		/// changes. Spread_leg must be non-null.
		/// </summary>
		public ORDER_SPREAD_2L Twiddle()
		{
			if(!ConstantVariables.InteractiveTwiddle)
				return this;
			
			IntRespHeader.Twiddle();

			OrderNum = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OrderNum)));
			GoodTillDate = IPAddress.NetworkToHostOrder(GoodTillDate);
			EntryTime = IPAddress.NetworkToHostOrder(EntryTime);
			LastModifiedTime = IPAddress.NetworkToHostOrder(LastModifiedTime);			
			ProCLi = IPAddress.NetworkToHostOrder(ProCLi);
			SettlementDays = IPAddress.NetworkToHostOrder(SettlementDays);
			ReasonCode = IPAddress.NetworkToHostOrder(ReasonCode);

			ExchOrderNum = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(ExchOrderNum)));
			OrdSerialNo = IPAddress.NetworkToHostOrder(OrdSerialNo);
			OrdSerialNo2 = IPAddress.NetworkToHostOrder(OrdSerialNo2);	
			PriceDiff = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(PriceDiff)));
            InternalRefID = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(InternalRefID)));

			// Each leg is converted in place through its array slot, as in OE_RESPONSE_SPREAD_2L.
			for(int i=0; i <= Spread_leg.Length-1;i++)
			{
				Spread_leg[i].Twiddle();
			}		
			ClientSettlemenType = IPAddress.NetworkToHostOrder(ClientSettlemenType);
			HandShakingNo = IPAddress.NetworkToHostOrder(HandShakingNo);
			return this;
		}
	
	
	}

	/// <summary>
	/// Leg record embedded in ORDER_SPREAD_2L. Without an explicit attribute, a C# struct is still
	/// laid out sequentially, but with default packing, so member alignment can differ from the
	/// 4-byte packing of its parent.
	/// </summary>
	public struct SUB_ORDER_SPREAD_2L_3L
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=12)]
		public char[] SecurityId;//(C)

		/// <summary>
		/// BookType and BuyOrSell are two-byte numbers in this leg record, unlike the text forms in
		/// SUB_OE_RESPONSE_SPREAD, so they are swapped.
		/// </summary>
		public short   BookType;
		public short   BuyOrSell;//   BuyOrSell

		public int    DiscQty;//Maps to OE_REQUEST
		public int    DiscQtyRemaining;//Maps to OE_REQUEST
		public int    TotalQtyRemaining;//Maps to OE_REQUEST
		public int    TotalQty;//Maps to OE_REQUEST
		public int    QtyFilledToday;//Maps to OE_REQUEST
		public int    MinFillQty;//Maps to OE_REQUEST
		public double   Price;//Maps to OE_REQUEST
		public double   TriggerPrice;//Maps to OE_REQUEST
		public ORDER_TERMS OrderTerms;

		public char   CoverUncoverFlg;//Maps to OE_REQUEST
		public char   OpenCloseFlg;//Maps to OE_REQUEST

		public char GiveUpFlag;	//Maps to OE_REQUEST


		/// <summary>
		/// Converts the leg's numeric fields in place. The same rules apply: run once per message,
		/// and do nothing when the global setting is off.
		/// </summary>
		public SUB_ORDER_SPREAD_2L_3L Twiddle()	
        {
			if(!ConstantVariables.InteractiveTwiddle)
				return this;

			BookType = IPAddress.NetworkToHostOrder(BookType);
			BuyOrSell = IPAddress.NetworkToHostOrder(BuyOrSell);
			DiscQty = IPAddress.NetworkToHostOrder(DiscQty);
			DiscQtyRemaining = IPAddress.NetworkToHostOrder(DiscQtyRemaining);
			TotalQtyRemaining = IPAddress.NetworkToHostOrder(TotalQtyRemaining);
			TotalQty = IPAddress.NetworkToHostOrder(TotalQty);
			QtyFilledToday = IPAddress.NetworkToHostOrder(QtyFilledToday);
			MinFillQty = IPAddress.NetworkToHostOrder(MinFillQty);
			Price = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Price)));
			TriggerPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TriggerPrice)));
			return this;
		}
	}		
}
