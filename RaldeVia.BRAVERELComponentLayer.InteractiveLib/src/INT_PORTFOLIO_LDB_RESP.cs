/*
 * Holds a portfolio reply: a response header, a message type, a record count and a fixed array of
 * four SUB_PORTFOLIO_LDB_RESP entries. Each entry carries three fixed-width strings and two Int32
 * values. Twiddle converts the header and the count, then calls twiddle on each of the four
 * entries in place.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
    {
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct SUB_PORTFOLIO_LDB_RESP
        {
        /// <summary>
        /// ByValTStr strings sit inline as fixed fields of 4, 40 and 30 bytes and need no byte
        /// swap.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr,
        SizeConst = 4)]
        public string exchid;

        [MarshalAs(UnmanagedType.ByValTStr,
            SizeConst = 40)]
        public string exchName;

        [MarshalAs(UnmanagedType.ByValTStr,
            SizeConst = 30)]
        public string SecurityId;

        [MarshalAs(UnmanagedType.I4)]
        public Int32 IssueSize;

        [MarshalAs(UnmanagedType.I4)]
        public Int32 LTP;

        public SUB_PORTFOLIO_LDB_RESP twiddle()
            {
            if (ConstantVariables.InteractiveTwiddle == false)
            {
                return this;
            }
            this.IssueSize = IPAddress.NetworkToHostOrder(this.IssueSize);
            this.LTP = IPAddress.NetworkToHostOrder(this.LTP);
            return this;
            }
        }

        [Serializable()]
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
        public struct INT_PORTFOLIO_LDB_RESP {
            public INT_RESP_HEADER IntRespHeader;
            [MarshalAs(UnmanagedType.U1)]
                public char MsgType;
            [MarshalAs(UnmanagedType.I2)]
                public Int16 NumOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public SUB_PORTFOLIO_LDB_RESP[] SubPortFolioRec;
            public INT_PORTFOLIO_LDB_RESP Twiddle() {
            if (ConstantVariables.InteractiveTwiddle == false) {
                return this;
                }
            IntRespHeader.Twiddle();
            NumOfRecords = IPAddress.NetworkToHostOrder(this.NumOfRecords);
            // The loop covers all four slots whatever NumOfRecords says, so unused slots are
            // swapped too. The array must be non-null with at least four entries, which marshaling
            // with SizeConst = 4 provides; otherwise indexing throws.
            for ( int i = 0; i < 4; i++) {
                // An array element is a variable, so twiddle changes the stored entry itself.
                this.SubPortFolioRec[i].twiddle();
             }
            return this;
        }
        }
    }
