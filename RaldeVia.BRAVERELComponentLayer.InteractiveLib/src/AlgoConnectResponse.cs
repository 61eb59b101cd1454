/*
 * Represents a connect response that carries an entity id, a directory string and several 16-bit
 * port numbers, and converts the shorts to host order on receipt. Pack = 1 lays the fields out
 * with no padding, so each offset is the sum of the widths before it.
 */
using System;
using System.Net;
using System.Runtime.InteropServices; 

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct AlgoConnectResponse
    {
        public INT_RESP_HEADER IntRespHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] um_em_entity_id;
        public short rm_port_no_algo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
        public char[] FtpFiles_directory;
        public short BCast_Nse_port_no;
        public short BCast_Bse_port_no;
        public short common_port_no;
        public short BCast_Drv_Nse_port_no;
        public short BCast_Drv_Bse_port_no;
        /// <summary>
        /// A single byte under the default ANSI char set, so Twiddle leaves it unconverted.
        /// </summary>
        public char IISMulticast;
        public AlgoConnectResponse Twiddle()
        {

            var twiddle = ConstantVariable.ConstantVariables.InteractiveTwiddle;
            if (!twiddle) return this;

            IntRespHeader.Twiddle();
            // Ports arrive as 16-bit network-order values: bytes 1F 90 read raw as 0x901F and
            // become 0x1F90, which is 8080.
            rm_port_no_algo = IPAddress.NetworkToHostOrder(rm_port_no_algo);
            BCast_Nse_port_no = IPAddress.NetworkToHostOrder(BCast_Nse_port_no);
            BCast_Bse_port_no = IPAddress.NetworkToHostOrder(BCast_Bse_port_no);
            common_port_no = IPAddress.NetworkToHostOrder(common_port_no);
            BCast_Drv_Nse_port_no = IPAddress.NetworkToHostOrder(BCast_Drv_Nse_port_no);
            BCast_Drv_Bse_port_no = IPAddress.NetworkToHostOrder(BCast_Drv_Bse_port_no);

            return this;
        }


    }
}
