using System;
using System.Net;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// Reply to EQU_REG_IND_MSG_REQ (TC_EQU_REG_IND_MSG_RESP); returnvalue 0 means the order server
    /// refused the request.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct EQU_REG_IND_MSG_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        public Int32 returnvalue;

        /// <summary>
        /// Converts from network order; call it once per reply.
        /// </summary>
        public EQU_REG_IND_MSG_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle) return this;
            IntRespHeader.Twiddle();
            returnvalue = IPAddress.NetworkToHostOrder(returnvalue);
            return this;
        }
    }
}
