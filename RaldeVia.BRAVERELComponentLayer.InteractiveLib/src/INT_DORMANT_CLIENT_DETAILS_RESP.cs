/*
 * Maps the fixed-layout reply that describes one dormant client's profile and defaults. Almost
 * every field is a fixed-width character array that passes through unchanged. Twiddle converts
 * from network order only the header, the single float fDP_Haircut_Pct and the two Int32 defaults,
 * iDefQty and iDefDecPts.
 */
using System;
using System.Text;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System.Runtime.InteropServices;
using System.Net;
namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_DORMANT_CLIENT_DETAILS_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] c_aEntityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public char[] c_aClientName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] c_aClientType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] c_aVerification_Code;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] c_DP_Avail_Flg;
        /// <summary>
        /// The only float in the message, which needs its own byte-level swap in Twiddle.
        /// </summary>
        public float fDP_Haircut_Pct;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] c_aControllerId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] c_aNseEquDefCust;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] c_aNseDrvDefCust;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] c_aBseEquDefCust;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] c_aBseDrvDefCust;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] c_aDefExch;
        /// <summary>
        /// iDefQty and iDefDecPts are 32-bit integers, and Twiddle converts both.
        /// </summary>
        public Int32 iDefQty;
        public Int32 iDefDecPts;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] c_RoundTrimFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] c_Rp_Limit_Strategy;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] cFamilyID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] cAccType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] cExchClientID;
        /// <summary>
        /// cRelationshipManager is 175 characters wide. It makes up a large share of the record but
        /// needs no conversion.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 175)]
        public char[] cRelationshipManager;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] CAClientType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] cEM_IntraProdPriv;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] c_ClientPrivilege;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] MF_Nse_Priv;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] MF_Bse_Priv;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] KYC;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public char[] SecondCliName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public char[] ThirdCliName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] MFD_Priv;
        public INT_DORMANT_CLIENT_DETAILS_RESP Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle != true)
                return this;
            this.IntRespHeader.Twiddle();
            // Converts the float via its bytes: GetBytes, ToInt32, swap, GetBytes, ToSingle. For
            // example, big-endian 1.0f arrives as bytes 3F 80 00 00, is read on a little-endian
            // host as bits 0x0000803F, and is swapped to 0x3F800000, which is 1.0.
            fDP_Haircut_Pct = BitConverter.ToSingle(BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(fDP_Haircut_Pct), 0))), 0);
            iDefQty = IPAddress.NetworkToHostOrder(iDefQty);
            iDefDecPts = IPAddress.NetworkToHostOrder(iDefDecPts);
            return this;
        }
    }
}
