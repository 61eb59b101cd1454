/*
 * Outgoing XSIP order request: the common order fields followed by settlement, frequency,
 * validity, start date, facilitator, depository and mandate identifiers, then reserved space.
 * Twiddle runs in the reverse direction of the reply structs, converting the header and every
 * short and double field from host into network order, and should run once just before
 * marshalling.
 */
using System;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{

    [StructLayout ( LayoutKind.Sequential, Pack = 4 )]
    [Serializable]
    public struct OE_XSIP_REQUEST
    {

        public INT_REQUEST_HEADER IntReqHeader;
        public short ExchTcode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] SecurityId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] EntityId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Acccode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
        public char[] Folio;

        public char Kyc;
        public double OrderNum;
        public short SerialNum;
        public char PurchRedeem;
        public char PurchaseType;
        public double Amount;
        public double Qty;
        public double OrigAmount;
        public double OrigQty;
        public char DpTxnMode;
        public char SourceFlag;
        public char SessionType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public char[] Remarks;

        public short Settlementtype;
        public char FreqType;
        public char SIPSWPInd;
        public short Validperiod;

        /// <summary>
        /// StartDate is 12 one-byte characters, shorter than the 20-byte dates in the mandate query
        /// response.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12, ArraySubType = UnmanagedType.U1)]
        public char[] StartDate;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public char[] FacilitatorCode;

        public char FirstChildOrdFlg;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] DPCode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] DPAccNo;

        /// <summary>
        /// xSipMandateID holds 8 characters and iSipMandateID 20; Twiddle touches neither.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public char[] xSipMandateID;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] iSipMandateID;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] Reser1;

        public OE_XSIP_REQUEST Twiddle()
        {
            if (!RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable.ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            IntReqHeader.Twiddle();
            // HostToNetworkOrder reverses bytes exactly as NetworkToHostOrder does, so calling
            // Twiddle twice on one value would return it to host order.
            ExchTcode = System.Net.IPAddress.HostToNetworkOrder(ExchTcode);
            // Example: an OrderNum of 1.0 has bits 0x3FF0000000000000; on a little-endian host
            // they become 0x000000000000F03F, so the field no longer reads as 1.0 until the
            // receiver swaps it back.
            OrderNum = BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(OrderNum)));
            SerialNum = System.Net.IPAddress.HostToNetworkOrder(SerialNum);
            Amount = BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(Amount)));
            Qty = BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(Qty)));
            OrigAmount = BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(OrigAmount)));
            OrigQty = BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(OrigQty)));

            Settlementtype = System.Net.IPAddress.HostToNetworkOrder(Settlementtype);
            // Validperiod is swapped like the other shorts; the single chars declared between them
            // need no conversion.
            Validperiod = System.Net.IPAddress.HostToNetworkOrder(Validperiod);
            return this;
        }
    }
}
