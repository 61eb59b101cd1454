/*
 * Builds the fixed-layout basket creation request that is marshalled to a byte buffer, and
 * reorders its numeric fields to network order before it goes out. Twiddle first converts the
 * request header, then the scalar fields, then each security row and each deleted serial number,
 * all in place. The security rows and deleted entries rely on their arrays being allocated with
 * their declared 15 slots before Twiddle runs. When ConstantVariables.InteractiveTwiddle is not
 * true, every field keeps host order.
 */
using System;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System.Net;
namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct CLIENT_ORDER_BASKET_CREATION_REQ
    {
        public INT_REQUEST_HEADER intReqHeader;
        /// <summary>
        /// With the struct's default ANSI character set, each char here marshals as one byte, so
        /// character fields never need reordering.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] BasketName;
        public double BasketId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;
        public Int16 AccType;
        /// <summary>
        /// NoOfRecord is a separate count from the 15 fixed slots below, so unused slots still
        /// travel and are still reordered.
        /// </summary>
        public Int16 NoOfRecord;
       [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public SUB_CLIENT_ORDER_BASKET_SEC_DETAILS[] SubClientOrdBasketSecDetails;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public INT_DELETE_CLIENT_ORDER_BASKET_NO[] deletedBasketSrNo;
        public Int16 MktProtectPer;
        public Int16 SubCliType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] SourceFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] NseEquSettlor;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] NseDrvSettlor;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] NseCdxSettlor;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] BseEquSettlor;
        /// <summary>
        /// Mutates this struct in place and returns a copy of the result, so callers may use either
        /// the variable or the return value. Swapping is its own inverse: calling it twice restores
        /// host order.
        /// </summary>
        public CLIENT_ORDER_BASKET_CREATION_REQ Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle != true)
                return this;

            this.intReqHeader.Twiddle();
            // A double cannot be passed to HostToNetworkOrder, so its bits are taken as an Int64,
            // swapped and turned back into a double.
            BasketId = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(BasketId)));
            // For example, on a little-endian host AccType 1 (0x0001) becomes 0x0100, read locally
            // as 256, which is the expected network form.
            AccType = IPAddress.HostToNetworkOrder(AccType);
            NoOfRecord = IPAddress.HostToNetworkOrder(NoOfRecord);
            // Array elements are variables, so each row's Twiddle changes the row in the array
            // itself and the returned copy can be ignored.
            for (int i = 0; i < SubClientOrdBasketSecDetails.Length; ++i)
                SubClientOrdBasketSecDetails[i].Twiddle();

            // Uses a fixed count of 15, not Length, so the array must hold at least 15 entries or
            // indexing throws.
            for (int i = 0; i < 15; ++i)
            {
                deletedBasketSrNo[i].deletedBasketSrNo = IPAddress.HostToNetworkOrder(deletedBasketSrNo[i].deletedBasketSrNo);
            }
            MktProtectPer = IPAddress.HostToNetworkOrder(MktProtectPer);
            SubCliType = IPAddress.HostToNetworkOrder(SubCliType);

            return this;
        }
    }
}
