/*
 * Mandate query response: a response header, record count, message type, error code and message,
 * then a fixed block of eight sub-records. Twiddle converts the header, both shorts and every
 * sub-record from network to host byte order, and should run once after unmarshalling.
 */
using System;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct MANDATE_QRY_RESP
    {

        public INT_RESP_HEADER IntRespHeader;
        public short NoOfRec;
        public char MsgType;
        public short ErrorCode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 150)]
        public char[] ErrorMessage;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public MANDATE_QRY_RESP_SUB[] SubResp;

        public MANDATE_QRY_RESP Twiddle()
        {
            if (!RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable.ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            IntRespHeader.Twiddle();
            NoOfRec = System.Net.IPAddress.NetworkToHostOrder(NoOfRec);
            ErrorCode = System.Net.IPAddress.NetworkToHostOrder(ErrorCode);
            // Runs over all eight slots regardless of NoOfRec; each element is changed in place in
            // the array, which the returned copy shares, so SubResp must be non-null here.
            for (int loopCnt = 0; loopCnt <= SubResp.Length - 1; loopCnt++)
            {
                SubResp[loopCnt].Twiddle();
            }

            return this;
        }

    }
}
