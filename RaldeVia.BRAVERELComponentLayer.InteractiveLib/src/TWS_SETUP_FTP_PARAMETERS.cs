/*
 * Defines a fixed-layout FTP setup record for marshaling: a version character, then inline
 * character arrays for sub-version, user, password, host and directory.
 */
using System;
using System.Runtime.InteropServices;
namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct TWS_SETUP_FTP_PARAMETERS
    {
        public Char VersionMandt;
        /// <summary>
        /// Each ByValArray field is copied inline at its SizeConst length, and an array shorter
        /// than that fails to marshal, so callers must allocate exactly that many characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public Char[] SubVersion;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public Char[] ftp_user_id;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]
        public Char[] ftp_pwd;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public Char[] ftp_host;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public Char[] ftp_directory;
    }
}
