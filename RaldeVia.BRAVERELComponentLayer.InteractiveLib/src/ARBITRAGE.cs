/*
 * Defines fixed-layout arbitrage messages: a request made of a header and two order requests, and
 * a response made of a header and a 150-character error text. Each Twiddle byte-swaps its numeric
 * parts in place when ConstantVariables.InteractiveTwiddle is set, and returns a copy.
 */
using System;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;


namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ARBITRAGE_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        public OE_REQUEST EquRequest;
        public OE_REQUEST DrvRequest;
        
        /// <summary>
        /// OE_REQUEST.Twiddle changes the field it is called on, so the copies it returns can be
        /// dropped. Calling this twice gives back the original byte order.
        /// </summary>
        public ARBITRAGE_REQ Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle == false) return this;
            
            IntReqHeader.Twiddle();
            EquRequest.Twiddle();
            DrvRequest.Twiddle();
            
            return this;
        }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ARBITRAGE_RESP
    {
        public INT_RESP_HEADER intRespHeader;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 150)]
        public char[] Error_Message;

        /// <summary>
        /// Only the header is swapped, because Error_Message is character data.
        /// </summary>
        public ARBITRAGE_RESP Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle == false) return this;
            
           intRespHeader.Twiddle();
           
            return this;
        }
    }
}
