/*
 * Carries a request to archive one dormant client, identified by a 12-character client id. Only
 * the header holds multi-byte numbers, so Twiddle just converts it to network order when the flag
 * is set.
 */
using System;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System.Runtime.InteropServices;
namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_ARCHIVE_DORMANT_CLIENT_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;
        /// <summary>
        /// ClientId needs no reordering, so the header is the only part that changes.
        /// </summary>
        public INT_ARCHIVE_DORMANT_CLIENT_REQ Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle != true)
                return this;
            this.IntReqHeader.Twiddle();
            return this;
        }
    }
}
