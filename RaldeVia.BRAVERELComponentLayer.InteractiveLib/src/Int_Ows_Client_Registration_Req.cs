/*
 * Registration request made of a request header, a 12-character client id, a 20-character token id
 * and a one-character flag. Twiddle converts only the header, because every other field is made of
 * characters.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    ///<summary>
    /// Structure for INT_OWS_CLIENT_REGISTRATION_REQ
    ///</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_OWS_CLIENT_REGISTRATION_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] TokenId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] RDA_Flag;

        public INT_OWS_CLIENT_REGISTRATION_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            // Converts the header in place. When InteractiveTwiddle is false the caller receives
            // the struct as it was.
            this.IntReqHeader.Twiddle();
            return this;
        }
    }
}
