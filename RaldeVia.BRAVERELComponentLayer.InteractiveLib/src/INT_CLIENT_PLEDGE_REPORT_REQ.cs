/*
 * Defines the request for a client pledge report, filtered by entity, client and security ids with
 * a trailing 32-character reserve. Only the request header contains numbers, so Twiddle converts
 * just that header.
 */
using System;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct INT_CLIENT_PLEDGE_REPORT_REQ
	{
		public INT_REQUEST_HEADER ReqHeader;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
		public char[] EntityId;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
		public char[] ClientId;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
		public char[] SecurityId;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public char[] Reserve;

        public INT_CLIENT_PLEDGE_REPORT_REQ Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle != true)
                return this;
            this.ReqHeader.Twiddle();
            return this;
        }
    }
}
