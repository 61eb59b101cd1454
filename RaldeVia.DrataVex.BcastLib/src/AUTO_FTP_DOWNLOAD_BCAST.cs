/*
 * Maps a packed broadcast record (a header, a short file number and a 30-char reserved block) and
 * byte-swaps the file number when the global twiddle switch is on.
 */
using System;
using System.Runtime.InteropServices;
using System.Net;

namespace RaldeVia.DrataVex.BcastLib.BroadcastStructures
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct AUTO_FTP_DOWNLOAD_BCAST
    {

        /// BCAST_HEADER_ITS
        public BCAST_HEADER_ITS sBcastHeader;

        /// short
        public short ftpFileNo;

        /// char[30]
        [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] Reserved;


        public AUTO_FTP_DOWNLOAD_BCAST Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
                return this;        // If Input read directly no need for swapping

            // On a little-endian host this reverses the two bytes, so wire bytes 00 05, first read
            // as 1280, become 5.
            ftpFileNo = IPAddress.HostToNetworkOrder(ftpFileNo);

            return this;
        }
    }
}
