/*
 * Holds one dormant client entry made only of character fields, so Twiddle returns the struct
 * unchanged whether or not the flag is set.
 */
using System;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System.Runtime.InteropServices;
namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_DORMANT_CLIENTS_DETAILS
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public char[] ClientName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ControllerId;
        /// <summary>
        /// ArchivedIndicator is a single char and, like the arrays, needs no byte reordering.
        /// </summary>
        public char ArchivedIndicator;
        /// <summary>
        /// Both branches return this unchanged. The method exists so that parent messages can call
        /// Twiddle on every part in the same way.
        /// </summary>
        public SUB_DORMANT_CLIENTS_DETAILS Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle != true)
                return this;
            return this;
        }
    }
}
