using System;
using System.Net;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;


namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
        /// <summary>
        /// Cash projection response. It carries up to 8 inline sub-records.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
        public struct INT_CASH_PROJECTION_RESP
        {
            public INT_RESP_HEADER IntRespHeader;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public char[] MsgType;

            /// <summary>
            /// The record count is swapped like any other Int16. All 8 array slots are processed
            /// regardless of its value.
            /// </summary>
            public Int16 No_of_Records;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public INT_SUB_CASH_PROJECTION_RESP[] Cashprojection;

            /// <summary>
            /// Twiddle the current Cash Projection response object for int.<br></br>
            /// Convert Int16, Int32 and Int64 datatype from Host Byte Order to Network Byte Order.<br></br>
            /// Returns the network byte order value of current Cash Projection object.
            /// </summary>
            /// <returns>Network byte order value of current Cash Projection response object</returns>
            public INT_CASH_PROJECTION_RESP Twiddle()
            {
                // When the switch is off, nothing is swapped, including the sub-records.
                if (!ConstantVariables.InteractiveTwiddle)
                {
                    return this;
                }

                IntRespHeader.Twiddle();
                No_of_Records = IPAddress.HostToNetworkOrder(No_of_Records);
                // The loop covers the full array length, not No_of_Records. A null array throws
                // NullReferenceException.
                for (int i = 0; i < Cashprojection.Length; i++)
                    Cashprojection[i].Twiddle();
                return this;
            }
        }
    }
