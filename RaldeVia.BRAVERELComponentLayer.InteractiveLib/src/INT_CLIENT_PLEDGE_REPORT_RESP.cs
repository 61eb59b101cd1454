/*
 * Lays out a pledge report reply as a header, a record count and ten fixed report rows, and
 * converts all numeric fields from network to host order. The outer Twiddle converts the header
 * and NoOfRec, then calls each row's Twiddle, which swaps that row's three integer fields. All ten
 * rows are converted regardless of how many NoOfRec reports.
 */
using System;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System.Net;
namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct INT_CLIENT_PLEDGE_REPORT_RESP_SUB
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
		public char[] EntityId;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
		public char[] ClientId;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
		public char[] SecurityId;
		public Int16 SettType;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
		public char[] DPID;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
		public char[] ClientDPID;
		public Int32 PledgeQty;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
		public char[] PledgeNo;
		/// <summary>
		/// PledgeDateTime is a 32-bit integer and is swapped like any other Int32; this code does
		/// not interpret it.
		/// </summary>
		public Int32 PledgeDateTime;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
		public char[] TargetDPID;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
		public char[] TargetClientDPID;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public char[] Reserve;
        public INT_CLIENT_PLEDGE_REPORT_RESP_SUB Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle != true)
                return this;
            SettType = IPAddress.NetworkToHostOrder(SettType);
            // For example, a PledgeQty of 100 arriving big-endian is read on a little-endian host
            // as 0x64000000 (1677721600), and this swap restores 100.
            PledgeQty = IPAddress.NetworkToHostOrder(PledgeQty);
            PledgeDateTime = IPAddress.NetworkToHostOrder(PledgeDateTime);
            return this;
        }
    }
	[Serializable]
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct INT_CLIENT_PLEDGE_REPORT_RESP
	{
		public INT_RESP_HEADER IntRespHeader;
		/// <summary>
		/// NoOfRec is only byte-swapped. Nothing here limits the rows that are processed to this
		/// count.
		/// </summary>
		public Int32 NoOfRec;
		public char MsgType;
		/// <summary>
		/// The marshaller always reads exactly 10 rows, so PledgeReport must have 10 elements
		/// before Twiddle is called.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
		public INT_CLIENT_PLEDGE_REPORT_RESP_SUB[] PledgeReport;

        public INT_CLIENT_PLEDGE_REPORT_RESP Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle != true)
                return this;
            this.IntRespHeader.Twiddle();
            NoOfRec = IPAddress.NetworkToHostOrder(NoOfRec);
            // Loops a fixed 10 times and converts each row in place through its array slot. Unused
            // rows are swapped too, which is harmless because each row is swapped exactly once.
            for (int i = 0; i < 10; ++i)
                PledgeReport[i].Twiddle();
            return this;
        }
    }
}
