/*
 * Lays out a portfolio last-traded-price request that names an index in 30 fixed chars. Twiddle
 * converts only the request header, because the name is text and needs no byte swap.
 */
using System;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MS_LTP_PFOLIO_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public Char[] IndexName;
        public MS_LTP_PFOLIO_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle) return this;
            this.IntReqHeader.Twiddle();
            return this;
        }


    }

}
