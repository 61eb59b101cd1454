using System;
using System.Runtime.InteropServices;
using System.Net;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_MARGIN_UTILIZATION_RESP
    {
        public INT_RESP_HEADER IntRespHeader;

        public Int16 NoOfRec;

        public char MsgType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 150)]
        public char[] ErrorMessage;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public INT_MARGIN_UTILIZATION_RESP_SUB[] SubResp;

		public INT_MARGIN_UTILIZATION_RESP Twiddle()
		{
			if (!ConstantVariables.InteractiveTwiddle)
			{
				return this;
			}
			IntRespHeader.Twiddle();
			NoOfRec=IPAddress.NetworkToHostOrder(NoOfRec);
			for(int i=0;i<SubResp.Length;i++)
			{
				SubResp[i].Twiddle();
			}
			return this;
		}

    };

	[Serializable]
	[StructLayout(LayoutKind.Sequential,Pack=4)]
    public struct INT_MARGIN_UTILIZATION_RESP_SUB
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] exchid;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] Symbol;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProductId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] AccType;

        public double TotMargin;

        public double PrimeMargin;

        public double TotExpMargin;

        public double AdditionalMargin;

		public INT_MARGIN_UTILIZATION_RESP_SUB Twiddle()
		{
			if (!ConstantVariables.InteractiveTwiddle)
			{
				return this;
			}
			TotMargin=BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TotMargin)));
			PrimeMargin=BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(PrimeMargin)));
			TotExpMargin=BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TotExpMargin)));
			AdditionalMargin=BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(AdditionalMargin)));
			return this;
		}
    };
	//struct for  View Basket SIP details
	[Serializable]
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct VIEW_BASKET_SIP_DTLS_REQ
	{
		public INT_REQUEST_HEADER IntReqHeader;

		public double BasketRefId;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
		public char[] ClientId;
        public VIEW_BASKET_SIP_DTLS_REQ Twiddle()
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
	public struct SUB_SIP_DTLS_RESP
	{
		public Int32 SeqNo;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
		public char[] ClientId;
		
		public double BasketRefId;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
		public char[] exchid;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
		public char[] SecurityId;

		public char SIPType;

		public double Amount;

		public Int32 Quantity;

		public double LTP;

        public SUB_SIP_DTLS_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            SeqNo = IPAddress.NetworkToHostOrder(SeqNo);
            BasketRefId = BitConverter.Int64BitsToDouble(
    IPAddress.NetworkToHostOrder(
        BitConverter.DoubleToInt64Bits(BasketRefId))
);
            Amount = BitConverter.Int64BitsToDouble(
   IPAddress.NetworkToHostOrder(
       BitConverter.DoubleToInt64Bits(Amount))
   );
            Quantity = IPAddress.NetworkToHostOrder(Quantity);
            LTP = BitConverter.Int64BitsToDouble(
IPAddress.NetworkToHostOrder(
BitConverter.DoubleToInt64Bits(LTP))
);
            return this;
        }
    };
	[Serializable]
	[StructLayout(LayoutKind.Sequential,Pack=4)]
	public struct VIEW_BASKET_DETAILS_SIP_RESP
	{
		public INT_RESP_HEADER IntRespHeader;
		public Int32 NoOfRecords;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=10)]
		public SUB_SIP_DTLS_RESP[] SecDetails;

        public VIEW_BASKET_DETAILS_SIP_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            IntRespHeader.Twiddle();
            NoOfRecords = IPAddress.NetworkToHostOrder(NoOfRecords);
            for (int k = 0; k < SecDetails.Length; k++)
            {
                SecDetails[k].Twiddle();
            }
            return this;
        }
    };
	[Serializable]
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct VIEW_BASKET_SIP_RESP
	{
		public INT_RESP_HEADER IntRespHeader;
		public SUB_SIP_BOOK_RESP BasketDetails;

        public VIEW_BASKET_SIP_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            IntRespHeader.Twiddle();
            BasketDetails.Twiddle();
            return this;
        }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_SIP_BOOK_RESP
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] CreatedDate;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] BasketName;

        public double BasketRefId;

        public char SIPType;

        public char Frequency;

        public Int32 Period;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] FacilitatorCode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] StartDate;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] EndDate;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] NextDate;

        public char Status;

        public double UpperCap;

        public Int32 AccType;

        public SUB_SIP_BOOK_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            BasketRefId = BitConverter.Int64BitsToDouble(
              IPAddress.NetworkToHostOrder(
                  BitConverter.DoubleToInt64Bits(BasketRefId))
          );

            Period = IPAddress.NetworkToHostOrder(Period);

            UpperCap = BitConverter.Int64BitsToDouble(
                 IPAddress.NetworkToHostOrder(
                     BitConverter.DoubleToInt64Bits(UpperCap))
             );

            AccType = IPAddress.NetworkToHostOrder(AccType);
            return this;
        }
    }
}
