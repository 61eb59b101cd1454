/*
 * Holds a trade-allocation update reply: a header, a one-byte message type and one
 * SUB_TRADE_ALLOCATION_REQ record. Twiddle converts the header and the record in place and leaves
 * MsgType as received.
 */
using System;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
    {
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct TRADE_ALLOCATION_UPD_RESP
        {
        public INT_RESP_HEADER IntRespHeader;
        [MarshalAs(UnmanagedType.U1)]
        public char MsgType;

        public SUB_TRADE_ALLOCATION_REQ allocation;

        public TRADE_ALLOCATION_UPD_RESP Twiddle()
            {
            if (ConstantVariables.InteractiveTwiddle == false)
            {
                return this;
            }
            this.IntRespHeader.Twiddle();
            this.allocation.Twiddle();
            return this;
            }
        }
    }
