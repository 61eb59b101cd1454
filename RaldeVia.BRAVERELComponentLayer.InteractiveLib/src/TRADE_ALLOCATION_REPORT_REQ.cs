/*
 * Holds an outgoing trade-allocation report request: a request header, a record count and two
 * fixed SUB_TRADE_ALLOCATION_REQ slots. Twiddle converts the header, the count and every slot in
 * place.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
    {
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct TRADE_ALLOCATION_REPORT_REQ
        {
        public INT_REQUEST_HEADER IntReqHeader;
        [MarshalAs(UnmanagedType.I2)]
        public Int16 noOfRec;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public SUB_TRADE_ALLOCATION_REQ[] allocation;

        public TRADE_ALLOCATION_REPORT_REQ Twiddle()
            {
            if(ConstantVariables.InteractiveTwiddle == false)
            {
                return this;
            }
            this.IntReqHeader.Twiddle();
            // For example, a count of 2 (0x0002) becomes 0x0200, or 512, on a little-endian host.
            // This reverses the same bytes that NetworkToHostOrder would.
            this.noOfRec = IPAddress.HostToNetworkOrder(this.noOfRec);
            // Bounded by the array length; a null array throws NullReferenceException.
            for (int i = 0; i < this.allocation.Length; i++)
                {
                this.allocation[i].Twiddle();
                }
            return this;
            }
        }
    }
