using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.DrataVex.BcastLib.BroadcastStructures
{
	#region Equity Market

	#region Mark by Price: Transcode=2


	/// <summary>
	/// This is the structure that will be used by Order Matching Engine for Market By Price broadcast
	/// and market watch broadcast.
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct MS_MBP_BCAST
	{
		/// <summary>
		/// With Pack 4 the header takes 8 bytes, so NoOfRecords starts at offset 8.
		/// </summary>
		public BCAST_HEADER IntRespHeader;
		public Int32 NoOfRecords;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = BroadCastConstantVariables.MAX_INT_MBP_RECS)]
		public SUB_MBO_MBP_BCAST[] MbpInfo;

		/// <summary>
		/// Each Twiddle swaps multi-byte integers between host and network order, and only while
		/// BCastTwiddle is set. The swap is its own inverse, so the same call serves both send and
		/// receive. Use the returned copy, because a struct returned from a property or method is a
		/// copy.
		/// </summary>
		public MS_MBP_BCAST Twiddle()
		{
			if (!BroadCastConstantVariables.BCastTwiddle)
				return this;

			IntRespHeader.Twiddle();
			NoOfRecords = IPAddress.HostToNetworkOrder(NoOfRecords);
			for (int cnt = 0; cnt < MbpInfo.Length; cnt++)
				MbpInfo[cnt].Twiddle();
			return this;
		}
	}

	#endregion

	#region Bcast Header


	/// <summary>
	/// Broadcast Header Structure with 2 character Msg code
	/// For ITS - NSE
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct BCAST_HEADER_ITS
	{
		/// <summary>
		/// Single bytes have no byte order, so Twiddle leaves this header unchanged in both
		/// branches.
		/// </summary>
		public byte MsgCode;
		public byte No_Records;

		public BCAST_HEADER_ITS Twiddle()
		{
			if (!BroadCastConstantVariables.BCastTwiddle)
				return this;
			else
			   return this;
		}
	}//end of class BCAST_HEADER

	/// <summary>
	/// Broadcast Header Structure with 2 character Msg code
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct BCAST_HEADER
	{
		/// <summary>
		/// Layout is 2 bytes of MsgCode followed by 6 bytes of ExchID, 8 bytes in all. Every Pack-4
		/// record here starts its own fields at offset 8.
		/// </summary>
		public Int16 MsgCode;

		/// <summary>
		/// A ByValTStr of 6 bytes keeps at most 5 characters plus the terminator. Longer text is
		/// truncated on marshalling.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = BroadCastConstantVariables.EXCHANGE_LEN)]
		public string ExchID;

		public BCAST_HEADER Twiddle()
		{
			if (!BroadCastConstantVariables.BCastTwiddle)
				return this;

			MsgCode = IPAddress.HostToNetworkOrder(MsgCode);
			return this;
		}
	}//end of class BCAST_HEADER

	#endregion

	#region Drv Open Interest Broad Cast

	/// <summary>
	/// This is the structure for open interest broadcast of a token
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SUB_DRV_OPEN_INTERST_BCAST
	{
		public Int32 Token;
		public Int32 OpenInterst;

		public SUB_DRV_OPEN_INTERST_BCAST Twiddle()
		{
			if (!BroadCastConstantVariables.BCastTwiddle)
				return this;

			Token = IPAddress.HostToNetworkOrder(Token);
			OpenInterst = IPAddress.HostToNetworkOrder(OpenInterst);
			return this;
		}
	}

	/// <summary>
	/// This is the structure for open interest broadcast
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct INT_DRV_OPEN_INTERST_BCAST
	{
		/// <summary>
		/// Layout is 8 bytes of header, 2 of NoOfRec, 2 of padding, then 5 records of 8 bytes each,
		/// 52 bytes in all.
		/// </summary>
		public BCAST_HEADER bHeader;
		public Int16 NoOfRec;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = BroadCastConstantVariables.MKTWATCH_NO_OF_RECS)]
		public SUB_DRV_OPEN_INTERST_BCAST[] OpenInterstInInfo;

		public INT_DRV_OPEN_INTERST_BCAST Twiddle()
		{
			if (!BroadCastConstantVariables.BCastTwiddle)
				return this;

			bHeader.Twiddle();
			// NoOfRec is swapped first. The loop below runs over every array slot, not only the
			// first NoOfRec.
			NoOfRec = IPAddress.HostToNetworkOrder(NoOfRec);

			// Calling Twiddle on an array element updates that element in place. OpenInterstInInfo
			// must be non-null, which holds after marshalling from bytes.
			for (int cnt = 0; cnt < OpenInterstInInfo.Length; cnt++)
				OpenInterstInInfo[cnt].Twiddle();

			return this;
		}
	}

	#endregion

	#region MS_GEN_MESSAGE_BCAST


	/// <summary>
	/// This is the structure for General purpose message broadcast from OM
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct MS_GEN_MESSAGE_BCAST
	{
		/// <summary>
		/// With Pack 4 the layout is 8 + 4 + 239 = 251 bytes, padded to 252.
		/// </summary>
		public BCAST_HEADER bHeader;
		public int TimeStamp;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = BroadCastConstantVariables.BCAST_MSG_LEN)]
		public char[] BcastMsg;

		public MS_GEN_MESSAGE_BCAST Twiddle()
		{
			if (!BroadCastConstantVariables.BCastTwiddle)
				return this;

			bHeader.Twiddle();
			TimeStamp = IPAddress.HostToNetworkOrder(TimeStamp);
			return this;
		}
	}

	/// <summary>
	/// This is the structure for General purpose message broadcast from OM
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct DRV_MS_GEN_MESSAGE_BCAST
	{
		/// <summary>
		/// Pack 1 drops the trailing pad, so this record is 251 bytes, one byte shorter than
		/// MS_GEN_MESSAGE_BCAST.
		/// </summary>
		public BCAST_HEADER bHeader;
		public int TimeStamp;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = BroadCastConstantVariables.BCAST_MSG_LEN)]
		public char[] BcastMsg;

		public DRV_MS_GEN_MESSAGE_BCAST Twiddle()
		{
			if (!BroadCastConstantVariables.BCastTwiddle)
				return this;

			bHeader.Twiddle();
			TimeStamp = IPAddress.HostToNetworkOrder(TimeStamp);
			return this;
		}
	}

	#endregion

	#region Auction data broadcast

	/// <summary>
	/// This is the structure for the Auction Status Change Broadcast
	/// it is broadcasted when the Auction Status changes
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct INT_AUCTION_STATUS_BCAST
	{
		/// <summary>
		/// Layout is header 0–8, AuctionNumber 8–10, status 10, ActionCode 11–14, BcastMsgLength
		/// 14–16, message 16–255. The total is padded to 256.
		/// </summary>
		public BCAST_HEADER bHeader;
		public Int16 AuctionNumber;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
		public char[] AuctionStatus;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = BroadCastConstantVariables.ACTION_CODE_LEN)]
		public char[] ActionCode;
		public Int16 BcastMsgLength;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = BroadCastConstantVariables.BCAST_MSG_LEN)]
		public char[] BcastMsg;

		public INT_AUCTION_STATUS_BCAST Twiddle()
		{
			if (!BroadCastConstantVariables.BCastTwiddle)
				return this;

			bHeader.Twiddle();
			AuctionNumber = IPAddress.HostToNetworkOrder(AuctionNumber);
			BcastMsgLength = IPAddress.HostToNetworkOrder(BcastMsgLength);
			return this;
		}
	}

	/// <summary>
	/// This is the structure for the Auction Data broadcast for Client handler
	/// Broadcasts the prices during the open auction period
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct INT_AUCTION_DATA_BCAST
	{
		/// <summary>
		/// With Pack 4 an Int32 follows the three Int16 fields after 2 pad bytes, at offset 20. The
		/// doubles align to 4 only, at offsets 24, 36 and 44. The record totals 60 bytes.
		/// </summary>
		public BCAST_HEADER bHeader;
		public Int32 Token_Id;
		public Int16 AuctionNumber;
		public Int16 AuctionStatus;
		public Int16 InitiatorType;
		public Int32 TotalBuyQty;
		public double BestBuyPrice;
		public Int32 TotalSellQty;
		public double BestSellPrice;
		public double AuctionPrice;
		public Int32 AuctionQty;
		public Int16 SettlementPeriod;

		public INT_AUCTION_DATA_BCAST Twiddle()
		{
			if (!BroadCastConstantVariables.BCastTwiddle)
				return this;

			bHeader.Twiddle();
			Token_Id = IPAddress.HostToNetworkOrder(Token_Id);
			AuctionNumber = IPAddress.HostToNetworkOrder(AuctionNumber);
			AuctionStatus = IPAddress.HostToNetworkOrder(AuctionStatus);
			InitiatorType = IPAddress.HostToNetworkOrder(InitiatorType);
			TotalBuyQty = IPAddress.HostToNetworkOrder(TotalBuyQty);
			// IPAddress has no double overload, so each double is swapped through its 64-bit
			// pattern. This keeps the value bit-exact.
			BestBuyPrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(BestBuyPrice)));
			TotalSellQty = IPAddress.HostToNetworkOrder(TotalSellQty);
			BestSellPrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(BestSellPrice)));
			AuctionPrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(AuctionPrice)));
			AuctionQty = IPAddress.HostToNetworkOrder(AuctionQty);
			SettlementPeriod = IPAddress.HostToNetworkOrder(SettlementPeriod);

			return this;
		}
	}

	#endregion

	#region EQU SOD/EOD STATUS

	[Serializable()]
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct MS_EQU_SOD_EOD_STATUS_CHANGE
	{
		public BCAST_HEADER bHeader;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
		public char[] Status;

		public MS_EQU_SOD_EOD_STATUS_CHANGE Twiddle()
		{
			if (!BroadCastConstantVariables.BCastTwiddle)
				return this;

			bHeader.Twiddle();
			return this;
		}
	}

	#endregion

	/// <summary>
	/// A broadcast structure used for sending Network Connectivity Information to clients
	/// </summary>
	[Serializable()]
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct BCAST_CONNECT_STATUS
	{
		/// <summary>
		/// Holds exactly 3 CONNECT_STATUS entries. Senders must fill all 3 slots for marshalling to
		/// succeed.
		/// </summary>
		public BCAST_HEADER bHeader;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public CONNECT_STATUS[] CStatus;

		public BCAST_CONNECT_STATUS Twiddle()
		{
			if (!BroadCastConstantVariables.BCastTwiddle)
				return this;

			bHeader.Twiddle();
			return this;
		}
	}

	[Serializable()]
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct MS_MARKET_STATUS_CHANGE_BCAST
	{
		public BCAST_HEADER bHeader;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = BroadCastConstantVariables.BCAST_MSG_LEN)]
		public char[] BcastMsg;
		public MS_MARKET_STATUS_CHANGE_BCAST Twiddle()

		{
			if (!BroadCastConstantVariables.BCastTwiddle)
				return this;
			bHeader.Twiddle();
			return this;

		}
	}

	#endregion

}
