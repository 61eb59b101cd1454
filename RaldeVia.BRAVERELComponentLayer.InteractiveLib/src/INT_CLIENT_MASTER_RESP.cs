/*
 * Holds one client-master reply as received: a response header, a one-byte message type, a record
 * count and one embedded SUB_CLIENT_MASTER record. twiddle converts the header, the count and the
 * record's numbers from network to host byte order in place.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
    {
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct INT_CLIENT_MASTER_RESP
        {
        public INT_RESP_HEADER IntRespHeader;

        [MarshalAs(UnmanagedType.U1)]
        public char MsgType;

        [MarshalAs(UnmanagedType.I2)]
        public Int16 NumOfRecords;

        public SUB_CLIENT_MASTER CLientMaster;

        /// <summary>
        /// Swaps the header, NumOfRecords and the embedded record's numbers.
        /// </summary>
        public INT_CLIENT_MASTER_RESP twiddle()
            {
            // When the global switch is off, the reply comes back untouched and none of its nested
            // parts are converted either.
            if (ConstantVariables.InteractiveTwiddle == false)
                {
                return this;
                }
            IntRespHeader.Twiddle();
            NumOfRecords = IPAddress.NetworkToHostOrder(NumOfRecords);
            CLientMaster.twiddle();
            return this;
            }

        }
    }
