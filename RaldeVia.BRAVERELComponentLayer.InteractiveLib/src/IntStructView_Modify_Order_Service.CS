using System;
using System.Net;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SECURITY_DETAILS
	{
		public Int32 SeqNo;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
		public char[] exchid;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
		public char[] SecurityId;

		public Int32 Quantity;

		public double Value;

		public char Action;

		public char Filler1;

		public Int16 Filler2;

		public SECURITY_DETAILS Twiddle()
		{
			if (!ConstantVariables.InteractiveTwiddle)
			{
				return this;
			}
			SeqNo = IPAddress.HostToNetworkOrder(SeqNo);
			Quantity = IPAddress.HostToNetworkOrder(Quantity);
			Value = BitConverter.Int64BitsToDouble(
				IPAddress.HostToNetworkOrder(
				BitConverter.DoubleToInt64Bits(Value))
			);
			Filler2 = IPAddress.HostToNetworkOrder(Filler2);
			return this;
		}
	};

	[Serializable]
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct EQU_BASKET_SIP_REQ
	{
		public INT_REQUEST_HEADER IntReqHeader;

		public double BasketRefId;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
		public char[] BasketName;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
		public char[] ClientId;

		public char SIPType;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
		public char[] StartDate;

		public char Frequency;

		public char Status;

		public Int32 Period;

		public Int32 AccType;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
		public char[] FacilitatorCode;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public char[] ReservedField1;

		public double UpperCapLimit;

		public Int32 ReservedField2;

		public char ChangedRecord;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
		public char[] UserIPAddr;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
		public SECURITY_DETAILS[] SecDetails;

		public EQU_BASKET_SIP_REQ Twiddle()
		{
			if (!ConstantVariables.InteractiveTwiddle)
			{
				return this;
			}
			IntReqHeader.Twiddle();
			BasketRefId = BitConverter.Int64BitsToDouble(
				IPAddress.HostToNetworkOrder(
					BitConverter.DoubleToInt64Bits(BasketRefId))
			);
			Period = IPAddress.HostToNetworkOrder(Period);
			AccType = IPAddress.HostToNetworkOrder(AccType);
			UpperCapLimit = BitConverter.Int64BitsToDouble(
				IPAddress.HostToNetworkOrder(
				BitConverter.DoubleToInt64Bits(UpperCapLimit))
			);
			ReservedField2 = IPAddress.HostToNetworkOrder(ReservedField2);
			for (int i = 0; i < SecDetails.Length; i++)
			{
				SecDetails[i].Twiddle();
			}
			return this;
		}
	};

	[Serializable]
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct EQU_BASKET_SIP_PAUSE_CANCEL_REQ
	{
		public INT_REQUEST_HEADER IntReqHeader;

		public double BasketRefId;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
		public char[] ClientId;

		public char SIPStatus;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
		public char[] UserIPAddr;

		public EQU_BASKET_SIP_PAUSE_CANCEL_REQ Twiddle()
		{
			if (!ConstantVariables.InteractiveTwiddle)
			{
				return this;
			}
			IntReqHeader.Twiddle();
			BasketRefId = BitConverter.Int64BitsToDouble(
			   IPAddress.HostToNetworkOrder(
				   BitConverter.DoubleToInt64Bits(BasketRefId))
		   );
			return this;
		}
	};

	[Serializable]
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct VIEW_BASKET_SIP_REQ
	{
		public INT_REQUEST_HEADER IntReqHeader;

		public double BasketRefId;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
		public char[] ClientId;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
		public char[] ControllerId;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
		public char[] fromDate;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
		public char[] toDate;

		public char SIPStatus;

		public VIEW_BASKET_SIP_REQ Twiddle()
		{
			if (!ConstantVariables.InteractiveTwiddle)
			{
				return this;
			}
			IntReqHeader.Twiddle();
			BasketRefId = BitConverter.Int64BitsToDouble(
			   IPAddress.HostToNetworkOrder(
				   BitConverter.DoubleToInt64Bits(BasketRefId))
		   );
			return this;
		}
	};

	[Serializable]
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct VIEW_BASKET_SIP_HDR_RESP
	{
		public INT_RESP_HEADER IntRespHeader;
		public Int32 NoOfRecords;

		public VIEW_BASKET_SIP_HDR_RESP Twiddle()
		{
			if (!ConstantVariables.InteractiveTwiddle)
			{
				return this;
			}
            this.IntRespHeader.Twiddle();
			this.NoOfRecords = IPAddress.NetworkToHostOrder(NoOfRecords);
			return this;
		}
	};

	[Serializable]
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct AT_BRACKET_ORDER_REQ
	{
		public INT_REQUEST_HEADER IntReqHeader;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
		public AT_ORDER_COMMON_STRUCT[] AtCommonStruct;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
		public char[] SecurityId;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
		public char[] MktType;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
		public char[] CoverUncoverFlag;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
		public char[] OpenCLoseFlag;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
		public char[] BuyBackFlag;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
		public char[] GiveUpFlag;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
		public char[] DQFlag; /* DQ storing 'N' for non DQ */
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public char[] SquareOffType;
		public Int32 DiscQty;
		public Int32 DiscQtyRemaining;
		public Int32 TotalQtyRemaining;
		public Int32 TotalQty;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public BRACKET_LEG_DETAIL[] Bracket_Leg_Details;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
		public char[] SubChannel;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
		public char[] UserIpAddr;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
		public char[] ExtReferenceNo;
		public char FEProvider;
		public Int32 HandShakingNo;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
		public char[] Reserved;

		public AT_BRACKET_ORDER_REQ Twiddle()
		{
			if (!ConstantVariables.InteractiveTwiddle)
			{
				return this;
			}
			IntReqHeader.Twiddle();

			for (Int32 i = 0; i < AtCommonStruct.Length; i++)
			{
				AtCommonStruct[i].Twiddle();
			}

			DiscQty = IPAddress.HostToNetworkOrder(DiscQty);
			DiscQtyRemaining = IPAddress.HostToNetworkOrder(DiscQtyRemaining);
			TotalQtyRemaining = IPAddress.HostToNetworkOrder(TotalQtyRemaining);
			TotalQty = IPAddress.HostToNetworkOrder(TotalQty);

			for (Int32 i = 0; i < Bracket_Leg_Details.Length; i++)
			{
				Bracket_Leg_Details[i].Twiddle();
			}

			HandShakingNo = IPAddress.HostToNetworkOrder(HandShakingNo);

			return this;
		}
	}

	[Serializable]
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct AT_ORDER_COMMON_STRUCT
	{
		public double BasketOrderNo;
        public short CAClientType;
        public Int16 ClientSetType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] EntityId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProCli;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ParticipantCode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public char[] CBrokerCode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] AccCode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public char[] Remarks;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Settlor;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ParticipantType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] SourceFlag;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] D2C1Flag;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] RetailFIFlag;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProductId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] SecSeriesInd;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] AtOrdType;

        public double Leg2Price;
        public double TrailPrice;
        public double TrailAmt;
        public double BookProfit;
        public short ATOrderType;
        public double TrailingOrderRefID;
        public char TrlAtMktFlag;

		public AT_ORDER_COMMON_STRUCT Twiddle()
		{
			BasketOrderNo = BitConverter.Int64BitsToDouble(
					IPAddress.NetworkToHostOrder(
						BitConverter.DoubleToInt64Bits(BasketOrderNo))
					);
			CAClientType = IPAddress.HostToNetworkOrder(CAClientType);
			ClientSetType = IPAddress.HostToNetworkOrder(ClientSetType);
			Leg2Price = BitConverter.Int64BitsToDouble(
					IPAddress.NetworkToHostOrder(
						BitConverter.DoubleToInt64Bits(Leg2Price))
					);
			TrailPrice = BitConverter.Int64BitsToDouble(
					IPAddress.NetworkToHostOrder(
						BitConverter.DoubleToInt64Bits(TrailPrice))
					);
			TrailAmt = BitConverter.Int64BitsToDouble(
					IPAddress.NetworkToHostOrder(
						BitConverter.DoubleToInt64Bits(TrailAmt))
					);
			BookProfit = BitConverter.Int64BitsToDouble(
					IPAddress.NetworkToHostOrder(
						BitConverter.DoubleToInt64Bits(BookProfit))
					);
			ATOrderType = IPAddress.NetworkToHostOrder(ATOrderType);
			TrailingOrderRefID = BitConverter.Int64BitsToDouble(
					IPAddress.NetworkToHostOrder(
						BitConverter.DoubleToInt64Bits(TrailingOrderRefID))
					);

			return this;
		}
	}

	[Serializable]
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct AT_BRACKET_ORDER_REQ_OLD
	{
		public INT_REQUEST_HEADER IntReqHeader;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
		public AT_ORDER_COMMON_STRUCT_OLD[] AtCommonStruct;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
		public char[] SecurityId;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
		public char[] MktType;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
		public char[] CoverUncoverFlag;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
		public char[] OpenCLoseFlag;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
		public char[] BuyBackFlag;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
		public char[] GiveUpFlag;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
		public char[] DQFlag; /* DQ storing 'N' for non DQ */
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public char[] Reserved;
		public Int32 DiscQty;
		public Int32 DiscQtyRemaining;
		public Int32 TotalQtyRemaining;
		public Int32 TotalQty;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public BRACKET_LEG_DETAIL[] Bracket_Leg_Details;

		public AT_BRACKET_ORDER_REQ_OLD Twiddle()
		{
			if (!ConstantVariables.InteractiveTwiddle)
			{
				return this;
			}
			IntReqHeader.Twiddle();
			for (Int32 i = 0; i < AtCommonStruct.Length; i++)
			{
				AtCommonStruct[i].Twiddle();
			}
			DiscQty = IPAddress.HostToNetworkOrder(DiscQty);
			DiscQtyRemaining = IPAddress.HostToNetworkOrder(DiscQtyRemaining);
			TotalQtyRemaining = IPAddress.HostToNetworkOrder(TotalQtyRemaining);
			TotalQty = IPAddress.HostToNetworkOrder(TotalQty);
			for (Int32 i = 0; i < Bracket_Leg_Details.Length; i++)
			{
				Bracket_Leg_Details[i].Twiddle();
			}
			return this;
		}
	}
}
