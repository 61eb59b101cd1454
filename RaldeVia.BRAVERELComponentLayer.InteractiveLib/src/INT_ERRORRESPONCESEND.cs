/*
 * Carries a response header followed by a fixed 150-character error text. Twiddle only has to
 * convert the header, because the text has no byte order.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    ///<summary>
    /// Struct INT_ERRORRESPONCE
    ///</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_ERRORRESPONCESEND
    {
        public INT_RESP_HEADER IntRespHeader;

        /// <summary>
        /// The text occupies 150 characters inline. A longer string is cut so that the terminator
        /// fits in the last slot.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 150)]
        public string ErrorMessage;


        public INT_ERRORRESPONCESEND Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            this.IntRespHeader.Twiddle();
            return this;
        }
    }
}
