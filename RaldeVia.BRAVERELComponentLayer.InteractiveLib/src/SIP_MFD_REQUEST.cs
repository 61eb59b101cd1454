/*
 * Lays out a request to register a SIP order, which the caller builds and marshals into a fixed
 * byte buffer for sending. Twiddle converts each multi-byte numeric field from host to network
 * order, including the header, the doubles, the Int32 interval and period, and the Int16 fields.
 * When InteractiveTwiddle is off the struct is sent in host order.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SIP_MFD_REQUEST
    {
        public INT_REQUEST_HEADER IntReqHeader;
        public Int16 ExchTcode;
        public double OrdReference;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] EntityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] SchemeId;
        public char SIPSWPInd;
        public char SIPType;
        public double Amount;
        public double Qty;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.U1)]
        public char[] StartDate;
        public char FrequencyType;
        public Int32 FreqInertval;
        public char Sipstatus;
        public Int32 Validperiod;
        public Int16 Settlementtype;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public char[] Folio;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public char[] Holder1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public char[] Holder2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] sHolder1Type;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] sHolder2Type;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public char[] sFirstNominee;
        public Int16 iFirstHoldPer;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public char[] sSecondNominee;
        public Int16 iSecondHoldPer;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public char[] sThirdNominee;
        public Int16 iThirdHoldPer;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public char[] UserIpAddr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
        public char[] Remark;

        /// <summary>
        /// Call it once, after all fields are set and just before marshalling; a second call
        /// reverses the swap on a little-endian host, and the receiver would then get the numbers
        /// in the wrong byte order.
        /// </summary>
        public SIP_MFD_REQUEST Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            IntReqHeader.Twiddle();
            ExchTcode = IPAddress.HostToNetworkOrder(ExchTcode);
            // Doubles are swapped through their 64-bit pattern: DoubleToInt64Bits copies the raw
            // bits into a long, HostToNetworkOrder reverses the eight bytes, and Int64BitsToDouble
            // puts them back. The result may not be a meaningful double on this host until it is
            // sent.
            OrdReference = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(OrdReference)));
            Amount = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(Amount)));
            Qty = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(Qty)));
            FreqInertval = IPAddress.HostToNetworkOrder(FreqInertval);
            Validperiod = IPAddress.HostToNetworkOrder(Validperiod);
            Settlementtype = IPAddress.HostToNetworkOrder(Settlementtype);
            iFirstHoldPer = IPAddress.HostToNetworkOrder(iFirstHoldPer);
            iSecondHoldPer = IPAddress.HostToNetworkOrder(iSecondHoldPer);
            iThirdHoldPer = IPAddress.HostToNetworkOrder(iThirdHoldPer);

            return this;
        }
    }
}
