using System;
using System.Runtime.InteropServices;
using System.Net;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
	/// <summary>
	/// Wire image of an order response. Fields are marshalled in declaration order with 4-byte
	/// packing, so adding, removing, reordering or resizing any field shifts every later offset.
	/// With the default ANSI character set each char and char array element takes one byte on the
	/// wire.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential, Pack=4)]
	public struct OE_RESPONSE
	{
		/// <summary>
		/// Nested header. Its own Twiddle converts it, so it must stay the first field for the
		/// offsets below to hold.
		/// </summary>
		public INT_RESP_HEADER IntRespHeader;//	struct default 
		public short ExchTcode;// 10200 Maps to OE_RESPONSE 

		/// <summary>
		/// Fixed-width text fields are copied byte for byte and never byte-swapped. SizeConst must
		/// match the wire width exactly.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=12)]
		public char[] SecurityId;//(C)
		
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=12)]
		public char[] EntityId;//	(C) Maps to OE_REQUEST 

		[MarshalAs(UnmanagedType.ByValArray, SizeConst=12)]
		public char[] clientid;// (C) Maps to OE_REQUEST 

		[MarshalAs(UnmanagedType.ByValArray, SizeConst=1)]
		public char[] ProCLi;// (C) Maps to OE_REQUEST 

		[MarshalAs(UnmanagedType.ByValArray, SizeConst=12)]
		public char[] ParticipantCode;// (C) Maps to OE_REQUEST 

		[MarshalAs(UnmanagedType.ByValArray, SizeConst=5)]
		public char[] CBrokerCode;// (C) Maps to OE_REQUEST 

		/// <summary>
		/// Numeric fields of two, four or eight bytes arrive in network order. Each one has to be
		/// listed in Twiddle or it is read with its bytes reversed.
		/// </summary>
		public double OrderNum;// Maps to OE_REQUEST 

		public short SerialNum;// Maps to OE_REQUEST 

		public char CoverUncoverFlg;// Maps to OE_REQUEST 

		public char OpenCloseFlg;// Maps to OE_REQUEST 

		[MarshalAs(UnmanagedType.ByValArray, SizeConst=12)]
		public char[] Acccode;// (C) Maps to OE_REQUEST 

		[MarshalAs(UnmanagedType.ByValArray, SizeConst=2)]
		public char[] BookType;// (C) Maps to OE_REQUEST 

		[MarshalAs(UnmanagedType.ByValArray, SizeConst=1)]
		public char[] BuyOrSell;// (C) Maps to OE_REQUEST 

		public int DiscQty;// Maps to OE_REQUEST 

		public int DiscQtyRemaining;// Maps to OE_REQUEST 

		public int TotalQtyRemaining;// Maps to OE_REQUEST 

		public int TotalQty;// Maps to OE_REQUEST 

		public int QtyFilledToday;// Maps to OE_REQUEST 

		public int MinFillQty;// Maps to OE_REQUEST 

		public double Price;// Maps to OE_REQUEST 

		public double TriggerPrice;// Maps to OE_REQUEST 

		[MarshalAs(UnmanagedType.ByValArray, SizeConst=10)]
		public char[] GoodTillDate;// (C) Maps to OE_REQUEST 

		public char MFFlag;// Maps to OE_REQUEST 

		public char AONFlag;// Maps to OE_REQUEST 

		public char IOCFlag;// Maps to OE_REQUEST 

		public char GTCFlag;// Maps to OE_REQUEST 

		public char DayFlag;// Maps to OE_REQUEST 

		public char StopLossFlag;// Maps to OE_REQUEST 

		public char MITFlag;// Maps to OE_REQUEST 

		[MarshalAs(UnmanagedType.ByValArray, SizeConst=5)]
		public char[] MarketType;// (C) Maps to OE_REQUEST 

		[MarshalAs(UnmanagedType.ByValArray, SizeConst=24)]
		public char[] Remarks;// !-0 min Maps to OE_REQUEST 

		[MarshalAs(UnmanagedType.ByValArray, SizeConst=12)]
		public char[] Settlor;// (C) Maps to OE_REQUEST 

		public char DQFlag;// Maps to OE_REQUEST 

		public char MKTFlag;// Maps to OE_REQUEST 

		public short GoodTillDays;// Maps to OE_REQUEST 

		[MarshalAs(UnmanagedType.ByValArray, SizeConst=1)]
		public char[] ParticipantType;// (C) Maps to OE_REQUEST 

		public char SourceFlag;// Maps to OE_REQUEST 

		public char GiveUpFlag;// Maps to OE_REQUEST 

		public char BuyBackFlag;// Maps to OE_REQUEST 

		public char D2C1Flag;// Maps to OE_REQUEST 

		public char RetailFIFlag;// Maps to OE_REQUEST 

		public double InternalRefID;// Maps to OE_REQUEST 
		
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=1)]
		public char[] BasketType;// Maps to OE_REQUEST 

		[MarshalAs(UnmanagedType.ByValArray, SizeConst=1)]
		public char[] SORIndicator;// Maps to OE_REQUEST 

		[MarshalAs(UnmanagedType.ByValArray, SizeConst=3)]
		public char[] SquareOffType;// Maps to OE_REQUEST 

		public double BasketOrderNo;// Maps to OE_REQUEST 

		public char OrderCheck;// Maps to OE_REQUEST 

		public char ProductID;// Maps to OE_REQUEST 

		public char OrderSessionType;// Maps to OE_REQUEST 

		public char SecSeriesInd;// Maps to OE_REQUEST 

		public int AuctionNum;// Maps to OE_REQUEST 
			
		public char HandleInst;// Maps to OE_REQUEST 

		public short MktProtectPer;// Maps to OE_REQUEST 

		public short CAClientType;// Maps to OE_REQUEST 

		public short ClientSettlemenType;// Maps to OE_REQUEST 

		public double	Leg2Price;// Maps to OE_REQUEST 

		public	double	TrailPrice;// Maps to OE_REQUEST 

		public	double	TrailAmt;// Maps to OE_REQUEST 

		public	double	BookProfit;// Maps to OE_REQUEST 

		public short ATOrderType;// Maps to OE_REQUEST 

		public	double	TrailingOrderRefID;// Maps to OE_REQUEST 

		public char TrlAtMktFlag;// Maps to OE_REQUEST 

		public int SORRefId;	// Maps to OE_REQUEST 

		[MarshalAs(UnmanagedType.ByValArray, SizeConst=10)]
		public char[] SubChannel;// (C) Maps to OE_REQUEST 

		[MarshalAs(UnmanagedType.ByValArray, SizeConst=30)]
		public char[] UserIpAddr;// (C) Maps to OE_REQUEST 

		[MarshalAs(UnmanagedType.ByValArray, SizeConst=20)]
		public char[] ExtReferenceNo;// (C) Maps to OE_REQUEST 

		public char FEProvider;// Maps to OE_REQUEST 

		public int HandShakingNo;// Maps to OE_REQUEST 

		/// <summary>
		/// This field and the next sit after all the request-mapped fields and are still converted
		/// in Twiddle.
		/// </summary>
		public double EMarginDate;

		public short EMarginNoOfDays;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst=18)]
		public char[] Reserved;// (C)

		/// <summary>
		/// Converts numeric fields in place and returns a copy of the converted struct. It is not
		/// idempotent: a second call reverses the bytes again and restores network order, so call
		/// it exactly once per received message.
		/// </summary>
		public OE_RESPONSE Twiddle()
		{
			// When the global setting is off, the struct is returned untouched and the values are
			// taken as already in host order.
			if(!ConstantVariables.InteractiveTwiddle)
				return this;
			
			IntRespHeader.Twiddle();
			ExchTcode = IPAddress.NetworkToHostOrder(ExchTcode);
			// Doubles are swapped by reinterpreting their bits as a 64-bit integer, reversing
			// that, and reinterpreting back. For example, 1.0 arrives on a little-endian host as
			// bits 0x000000000000F03F and becomes 0x3FF0000000000000.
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
			Leg2Price = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Leg2Price)));
			TrailPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TrailPrice)));
			TrailAmt = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TrailAmt)));
			BookProfit = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(BookProfit)));
			ATOrderType = IPAddress.NetworkToHostOrder(ATOrderType);
			TrailingOrderRefID = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TrailingOrderRefID)));
			SORRefId = IPAddress.NetworkToHostOrder(SORRefId);
			HandShakingNo = IPAddress.NetworkToHostOrder(HandShakingNo);			
			EMarginDate = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(EMarginDate)));
			EMarginNoOfDays = IPAddress.NetworkToHostOrder(EMarginNoOfDays);			
			return this;
		}
		
	}
}
