/*
 * Describes one message of a basket details population response and converts its numeric fields
 * from network to host order after it is read. Twiddle converts the response header, then the
 * basket's own numeric fields, then every row in BasketDetails.
 */
using System;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System.Net;
namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct CLIENT_ORDER_BASKET_DETAILS_POPULATION_RESP
    {
        public INT_RESP_HEADER intRespHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] BasketName;
        public double BasketId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;
        public Int16 AccType;
        public Int16 NoOfRecord;
        /// <summary>
        /// MsgType is a single character and is not reordered.
        /// </summary>
        public char MsgType;
        /// <summary>
        /// The marshaller reads exactly one detail row per message, whatever NoOfRecord says. Under
        /// Pack 4, the double that starts the row is aligned only to 4 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public SUB_CLIENT_ORDER_BASKET_SEC_DETAILS_POPULATION[] BasketDetails;

        public CLIENT_ORDER_BASKET_DETAILS_POPULATION_RESP Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle != true)
                return this;
            intRespHeader.Twiddle();
            BasketId = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(BasketId)));
            AccType = IPAddress.NetworkToHostOrder(AccType);
            NoOfRecord = IPAddress.NetworkToHostOrder(NoOfRecord);
            // Each row is converted in place through its array slot, so the loop needs
            // BasketDetails to be allocated.
            for (int i = 0; i < BasketDetails.Length; i++)
                BasketDetails[i].Twiddle();

            return this;
        }
    }
}
