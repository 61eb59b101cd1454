/*
 * Two fixed-layout records of exchange permission values, each an exchange id string followed by
 * single-character status and flag fields. epm_values has one int field, which Twiddle swaps to
 * host order. epm_values_cmd has no multi-byte numeric field, so its Twiddle returns the struct
 * unchanged on both paths.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct epm_values
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)]
        public string epm_exm_exch_id;

        public char epm_status;

        public char epm_equ_pro_allowed;

        public char epm_drv_pro_allowed;

        public char epm_cdx_pro_allowed;

        public char epm_equ_privilege_flags;

        public char epm_drv_privilege_flags;

        public char epm_cdx_privilege_flags;

        public char epm_mf_allowed;

        /// <summary>
        /// Under Pack = 4, with one-byte chars, the 6-character id and the eight chars end at
        /// offset 14. Two padding bytes therefore place this int at offset 16.
        /// </summary>
        public int epm_reserved;

        public epm_values Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            this.epm_reserved = IPAddress.NetworkToHostOrder(this.epm_reserved);
            return this;
        }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct epm_values_cmd
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)]
        public string epm_exm_exch_id;

        public char epm_status;

        public char epm_cmd_pro_allowed;

        public char epm_cmd_privilege_flags;

        public epm_values_cmd Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            return this;
        }
    }
}
