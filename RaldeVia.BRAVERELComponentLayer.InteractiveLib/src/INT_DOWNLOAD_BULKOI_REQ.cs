/*
 * Defines a request that carries a record count and a fixed block of 50 entries. Twiddle converts
 * the header, the count and the oinumber double of each entry between byte orders.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable, StructLayout(LayoutKind.Sequential,Pack =4)] 
    public struct INT_DOWNLOAD_BULKOI_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;   
        public short NoOfRecord;
        [MarshalAs(UnmanagedType.ByValArray,SizeConst=50)]
        public INT_DOWNLOAD_BULKOI_OI_NO[] subArray;
        public void Initialise()
        {
        }  
         public INT_DOWNLOAD_BULKOI_REQ Twiddle()
        {
            var twiddle = ConstantVariable.ConstantVariables.InteractiveTwiddle;
            if (!twiddle) return this;
            IntReqHeader.Twiddle();
            NoOfRecord = IPAddress.NetworkToHostOrder(NoOfRecord);
            // The loop covers all 50 slots, matching SizeConst rather than NoOfRecord, so subArray
            // must be non-null and hold at least 50 elements or indexing throws; indexing the
            // array changes each stored element in place.
            for (int i = 0; i < 50; i++)
            {
                subArray[i].oinumber = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(subArray[i].oinumber)));
            }
            return this;
        }

       
    }
}
