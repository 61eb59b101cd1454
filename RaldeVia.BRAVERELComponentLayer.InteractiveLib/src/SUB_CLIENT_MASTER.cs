/*
 * Holds one client-master record, made mostly of fixed-width ANSI strings and one-byte flags. Only
 * four of its fields are numeric: two Int32 values, a float and an Int16. twiddle swaps just those
 * four into host byte order. INT_CLIENT_MASTER_RESP.twiddle calls it on its embedded field, so the
 * conversion happens in place there.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
    {
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct SUB_CLIENT_MASTER
        {
        /// <summary>
        /// Each ByValTStr field occupies exactly its SizeConst bytes inline. The record's size is
        /// the sum of these widths plus the padding that Pack = 4 adds before the 4-byte numbers.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr,
            SizeConst = 12)]
            public string EntityId; // user ID ( who is placing order )
        [MarshalAs(UnmanagedType.ByValTStr,
            SizeConst = 40)]
            public string EntityName;
        [MarshalAs(UnmanagedType.ByValTStr,
            SizeConst = 5)]
            public string EntityClientType;
        [MarshalAs(UnmanagedType.ByValTStr,
            SizeConst = 30)]
            public string VerificationCode;
        /// <summary>
        /// Marshaled as U1, each char takes one byte on the wire and is never swapped.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
            public char DPAvailStatFlg;
        [MarshalAs(UnmanagedType.U1)]
            public char cRoundTrimFlg;
        [MarshalAs(UnmanagedType.I4)]
            public Int32 iDiscQty;
        [MarshalAs(UnmanagedType.I4)]
            public Int32 iDecimalPoints;
        /// <summary>
        /// A 4-byte float; twiddle swaps it by reinterpreting its bits as an Int32.
        /// </summary>
        [MarshalAs(UnmanagedType.R4)]
            public float DPHairCutPCent;
        [MarshalAs(UnmanagedType.ByValTStr,
            SizeConst = 30)]
            public string cControllerId;
        [MarshalAs(UnmanagedType.ByValTStr,
            SizeConst = 30)]
            public string cNseEqCustodianId;
        [MarshalAs(UnmanagedType.ByValTStr,
            SizeConst = 30)]
            public string cNseDrvCustodianId;
        [MarshalAs(UnmanagedType.ByValTStr,
            SizeConst = 30)]
            public string cBseEqCustodianId;
        [MarshalAs(UnmanagedType.ByValTStr,
            SizeConst = 30)]
            public string cBseDrvCustodianId;
        [MarshalAs(UnmanagedType.ByValTStr,
            SizeConst = 6)]
            public string cDefaultExch;
        [MarshalAs(UnmanagedType.U1)]
            public char cRetailFIFlg;
        /// <summary>
        /// Declared as a 2-byte integer, so twiddle swaps it despite its name.
        /// </summary>
        [MarshalAs(UnmanagedType.I2)]
            public Int16 cMarginCCPrivFlg;
        [MarshalAs(UnmanagedType.ByValTStr,
            SizeConst = 50)]
            public string cInstrumentPrivelege;
        [MarshalAs(UnmanagedType.ByValTStr,
            SizeConst = 10)]
            public string cLmtStrategy;
        [MarshalAs(UnmanagedType.ByValTStr,
            SizeConst = 12)]
            public string cFamilyID;
        [MarshalAs(UnmanagedType.U1)]
            public char cAccType;
        [MarshalAs(UnmanagedType.ByValTStr,
            SizeConst = 12)]
            public string cExchClientID;  // added to identify client on exchanges
        [MarshalAs(UnmanagedType.ByValTStr,
            SizeConst = 175)]
            public string cRelationshipManager;
        [MarshalAs(UnmanagedType.ByValTStr,
            SizeConst = 6)]
            public string CAClientType;
        [MarshalAs(UnmanagedType.ByValTStr,
            SizeConst = 4)]
            public string cClientBankSetType;
        [MarshalAs(UnmanagedType.ByValTStr,
            SizeConst = 4)]
            public string cClientDPSetType;

        public SUB_CLIENT_MASTER twiddle()
            {
            if (ConstantVariables.InteractiveTwiddle == false)
                {
                return this;
                }
            this.iDiscQty = IPAddress.NetworkToHostOrder(this.iDiscQty);
            this.iDecimalPoints = IPAddress.NetworkToHostOrder(this.iDecimalPoints);
            // The float's bytes are read as an Int32, reversed, then turned back into a float. For
            // example, 1.0f arrives as 3F 80 00 00 and is read on a little-endian host as
            // 0x0000803F. The swap gives 0x3F800000, which GetBytes and ToSingle turn back into
            // 1.0f.
            this.DPHairCutPCent = BitConverter.ToSingle(BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(this.DPHairCutPCent), 0))), 0);
            this.cMarginCCPrivFlg = IPAddress.NetworkToHostOrder(this.cMarginCCPrivFlg);
            return this;
            }

        }
    }
