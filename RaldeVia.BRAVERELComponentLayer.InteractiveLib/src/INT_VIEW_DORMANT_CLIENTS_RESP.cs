/*
 * Wraps one dormant client entry in a reply that carries a record count and a message type.
 * Twiddle converts the header and NoOfRecords from network order, then calls the embedded entry's
 * Twiddle, which changes nothing because that entry holds only characters.
 */
using System;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System.Net;
namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_VIEW_DORMANT_CLIENTS_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        public Int32 NoOfRecords;
        public char MsgType;
        /// <summary>
        /// A single embedded struct, not an array, so each message carries exactly one client
        /// entry.
        /// </summary>
        public SUB_DORMANT_CLIENTS_DETAILS SubClientDtls;
        public INT_VIEW_DORMANT_CLIENTS_RESP Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle != true)
                return this;
            this.IntRespHeader.Twiddle();
            NoOfRecords = IPAddress.NetworkToHostOrder(NoOfRecords);
            // SubClientDtls is a field, so the call acts on it in place; the returned copy is not
            // needed.
            SubClientDtls.Twiddle();
            return this;
        }
    }
}
