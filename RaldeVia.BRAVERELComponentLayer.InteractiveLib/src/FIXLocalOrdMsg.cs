/*
 * Defines fixed-layout messages for a local OI request, its acknowledgement or rejection, a
 * done-for-the-day request and response, and a bulk reassignment completion. SUB_OI_DATA holds the
 * core order fields and is nested inside SUB_LOCAL_OI_REQ_DATA, which is in turn embedded in
 * FIX_LOCAL_OI_REQ and FIX_OI_REQUEST, so one Twiddle on the outer message walks down through each
 * level. Each Twiddle checks the global InteractiveTwiddle flag itself, then swaps its header and
 * its short, int and double fields and returns the changed copy; char arrays keep their byte
 * order. The nested SUB_LOCAL_OI_REQ_DATA and SUB_OI_DATA are swapped in place, because calling a
 * method on a struct field acts on the field itself, so ignoring their return values loses
 * nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{

    /// <summary>
    /// Has no header of its own, so its Twiddle swaps only its own fields and the enclosing message
    /// handles the header. Most of its bytes are fixed-width text: 68 chars each for the two order
    /// ids and 255 for Text.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_OI_DATA
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 68)]
        public char[] ClOrdId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 68)]
        public char[] OrgClOrdId;

        public double InternalOINumber;

        public short SerialNumber;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] AccountID;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] DealerId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] Side;

        public int TranscationTime;
        public int GOrsTranscationTime;
        public int OrderQuantity;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] OrderType;

        public double Price;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] TimeInForce;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 255)]
        public char[] Text;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] HandleInstruction;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ExecutionInstruction;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] Source;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public char[] Currency;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public char[] ReassignedDealerId;

        public int DisclosedQuantity;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Settlor;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] SeriesId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] Symbol;

        public double TriggerPrice;

        public short SpreadIndicator;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityID1;

       

        /// <summary>
        /// Reverses the double id, the serial number, both transaction times, both quantities,
        /// Price, TriggerPrice and SpreadIndicator. For example, OrderQuantity 100 (0x00000064)
        /// becomes 0x64000000, that is 1677721600, on a little-endian host. Reading these fields
        /// between twiddles therefore gives nonsense values.
        /// </summary>
        public SUB_OI_DATA Twiddle()
        {

            if (!RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable.ConstantVariables.InteractiveTwiddle)
                return this;

            InternalOINumber = BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(InternalOINumber)));

            SerialNumber = System.Net.IPAddress.HostToNetworkOrder(SerialNumber);
            TranscationTime = System.Net.IPAddress.HostToNetworkOrder(TranscationTime);
            GOrsTranscationTime = System.Net.IPAddress.HostToNetworkOrder(GOrsTranscationTime);
            OrderQuantity = System.Net.IPAddress.HostToNetworkOrder(OrderQuantity);
            Price = BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(Price)));

            DisclosedQuantity = System.Net.IPAddress.HostToNetworkOrder(DisclosedQuantity);
            TriggerPrice = BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(TriggerPrice)));
            SpreadIndicator = System.Net.IPAddress.HostToNetworkOrder(SpreadIndicator);


            return this;
        }

    }

    /// <summary>
    /// Places routing and trader fields before the embedded SUB_OI_DATA. Because SubOIData is
    /// declared last, its bytes follow the three ints and all the text fields in the layout.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_LOCAL_OI_REQ_DATA
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] Product;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] Vwap;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] CarryForward;

        public int SalesTraderId;
        public int OrderReceiptTime;
        public int DelegatedSalesTraderId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] AutoForwardFlag;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] ExchangeId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public char[] TargetCompId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] OnBehalf;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public char[] MatrixTrader;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] FixDealerId;
        public SUB_OI_DATA SubOIData;

        /// <summary>
        /// Swaps the three int fields, then the nested SubOIData. SubOIData is a field of this
        /// struct, so its Twiddle changes it in place and the returned copy can be ignored. If the
        /// flag is off, both this method and the nested call return early.
        /// </summary>
        public SUB_LOCAL_OI_REQ_DATA Twiddle()
        {
        

            if (!RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable.ConstantVariables.InteractiveTwiddle)
                return this;

            SalesTraderId = System.Net.IPAddress.HostToNetworkOrder(SalesTraderId);
            OrderReceiptTime = System.Net.IPAddress.HostToNetworkOrder(OrderReceiptTime);
            DelegatedSalesTraderId = System.Net.IPAddress.HostToNetworkOrder(DelegatedSalesTraderId);
         
            SubOIData.Twiddle();

            return this;
        }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_BULK_REASSGN_CMPLT_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        public int D2UserId;
   
        /// <summary>
        /// Swaps the header and D2UserId; for example, D2UserId 5 becomes 83886080 (0x05000000) on
        /// a little-endian host.
        /// </summary>
        public INT_BULK_REASSGN_CMPLT_REQ Twiddle()
        {
            if (!RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable.ConstantVariables.InteractiveTwiddle)
                return this;

            IntReqHeader.Twiddle();
            D2UserId = System.Net.IPAddress.HostToNetworkOrder(D2UserId);

            return this;
        }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_BULK_REASSGN_CMPLT_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        public int D2UserId;
    
        /// <summary>
        /// Uses HostToNetworkOrder on a response. The call performs the same reversal as
        /// NetworkToHostOrder, so received bytes still come out in host order.
        /// </summary>
        public INT_BULK_REASSGN_CMPLT_RESP Twiddle()
        {
            if (!RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable.ConstantVariables.InteractiveTwiddle)
                return this;
                             
            IntRespHeader.Twiddle();
            D2UserId = System.Net.IPAddress.HostToNetworkOrder(D2UserId); 

            return this;
        }
    }

    /// <summary>
    /// Header followed by the whole SUB_LOCAL_OI_REQ_DATA inline. Its Twiddle reaches the
    /// SUB_OI_DATA fields through two nested calls.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct FIX_LOCAL_OI_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        public SUB_LOCAL_OI_REQ_DATA subOIRequest;

        public FIX_LOCAL_OI_REQ Twiddle()
        {
            if (!RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable.ConstantVariables.InteractiveTwiddle)
                return this;

            IntReqHeader.Twiddle();
            subOIRequest.Twiddle();

            return this;
        }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct FIX_LOCAL_OI_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        public SUB_LOCAL_OI_RESP_DATA subOIRespData;

        /// <summary>
        /// Swaps the header and then the response data through their own Twiddle methods. Both
        /// returned copies are discarded, so the swap relies on those methods changing the fields
        /// in place.
        /// </summary>
        public FIX_LOCAL_OI_RESP Twiddle()
        {
            if (!RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable.ConstantVariables.InteractiveTwiddle)
                return this;

            IntRespHeader.Twiddle();
            subOIRespData.Twiddle();

            return this;
        }
    }

    /// <summary>
    /// Same body as FIX_LOCAL_OI_REQ but opens with INT_RESP_HEADER rather than INT_REQUEST_HEADER.
    /// The body's offset therefore follows the size of the response header.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct FIX_OI_REQUEST
    {
        public INT_RESP_HEADER IntRespHeader;
        public SUB_LOCAL_OI_REQ_DATA subOIRequest;

        public FIX_OI_REQUEST Twiddle()
        {
            if (!RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable.ConstantVariables.InteractiveTwiddle)
                return this;

            IntRespHeader.Twiddle();
            subOIRequest.Twiddle();

            return this;
        }
    }

    /// <summary>
    /// Under Pack = 4 each double needs only 4-byte alignment. The short SerialNumber, which starts
    /// on a 4-byte boundary after the 8-byte InternalOINumber, is followed by two padding bytes
    /// before the int CTCode.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct FIX_OI_RESP_ACK_REJ
    {
        public INT_RESP_HEADER IntRespHeader;

        public double InternalOINumber;

        public short SerialNumber;

        public int CTCode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 68)]
        public char[] ClOrdId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] AccountID;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public char[] Currency;

        public double Price;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] TimeInForce;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 255)]
        public char[] Text;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId;

        public double NSEBaseVol;

        public double NSEBaseATP;

        public double BSEBaseVol;

        public double BSEBaseATP;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] Exchange;

        public short SpreadIndicator;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId1;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] OIGrbFlg;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] DealerId;

        /// <summary>
        /// Uses HostToNetworkOrder for the doubles and NetworkToHostOrder for SerialNumber, CTCode
        /// and SpreadIndicator. Both perform the same reversal, so each listed field is swapped
        /// exactly once. For example, SerialNumber 1 becomes 256 on a little-endian host.
        /// </summary>
        public FIX_OI_RESP_ACK_REJ Twiddle()
        {

            if (!RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable.ConstantVariables.InteractiveTwiddle)
                return this;
                        
            IntRespHeader.Twiddle();
            InternalOINumber = BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(InternalOINumber)));

            SerialNumber = System.Net.IPAddress.NetworkToHostOrder(SerialNumber);
            CTCode = System.Net.IPAddress.NetworkToHostOrder(CTCode);
            Price = BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(Price)));
            NSEBaseVol = BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(NSEBaseVol)));
            NSEBaseATP = BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(NSEBaseATP)));
            BSEBaseVol = BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(BSEBaseVol)));
            BSEBaseATP = BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(BSEBaseATP)));
            SpreadIndicator = System.Net.IPAddress.NetworkToHostOrder(SpreadIndicator);


            return this;
        }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct FIX_OI_DONE_FOR_THE_DAY_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        public double OINumber;
      
        /// <summary>
        /// OINumber is a double, so it is reversed as its 64-bit pattern rather than converted. A
        /// whole number such as 12345 survives the round trip exactly, since no rounding ever
        /// touches the bits.
        /// </summary>
        public FIX_OI_DONE_FOR_THE_DAY_REQ Twiddle()
        {
            if (!RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable.ConstantVariables.InteractiveTwiddle)
                return this;

            IntReqHeader.Twiddle();
            OINumber = BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(OINumber)));
            

            return this;
        }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct FIX_OI_DONE_FOR_THE_DAY_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        
        public double OINumber;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] Status;

          /// <summary>
          /// Status is a one-char array and is left as is; only the header and OINumber are
          /// swapped.
          /// </summary>
          public FIX_OI_DONE_FOR_THE_DAY_RESP Twiddle()
        {

            if (!RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable.ConstantVariables.InteractiveTwiddle)
                return this;

            IntRespHeader.Twiddle();
            OINumber = BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(OINumber)));
            

            return this;
        }
    }


}
