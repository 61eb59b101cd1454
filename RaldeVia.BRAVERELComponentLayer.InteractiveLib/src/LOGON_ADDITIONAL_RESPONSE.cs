/*
 * Describes a fixed-layout logon response that the interop marshaller can copy to and from
 * unmanaged memory: a header, two 200-character text fields and three single-character flags, laid
 * out in order with 4-byte packing and ANSI characters. Equality compares every field by value,
 * and the == and != operators route through it. Twiddle touches only the header, and only when the
 * global interactive twiddle setting is on.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct LOGON_ADDITIONAL_RESPONSE
    {
        public INT_RESP_HEADER IntRespHeader;
        /// <summary>
        /// When marshalled, each array must hold exactly 200 elements, and with ANSI characters
        /// each element takes one byte.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
        public char[] ITS_UPI_SERVLET;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
        public char[] ITS_MANDATE_REG_SERVLET;
        public char ReservedFlag;
        public char ReservedFlag2;
        public char ReservedFlag3;

        public override bool Equals(object obj)
        {
            // A boxed value of another type, or null, falls through to false.
            if (obj is LOGON_ADDITIONAL_RESPONSE)
            {
                LOGON_ADDITIONAL_RESPONSE response = (LOGON_ADDITIONAL_RESPONSE)obj;

                // The char arrays are compared by content, so two copies holding the same text
                // are equal.
                if ((EqualityComparer<INT_RESP_HEADER>.Default.Equals(IntRespHeader, response.IntRespHeader))  &&
                    (System.Collections.StructuralComparisons.StructuralEqualityComparer.Equals(ITS_UPI_SERVLET, response.ITS_UPI_SERVLET)) &&
                    (System.Collections.StructuralComparisons.StructuralEqualityComparer.Equals(ITS_MANDATE_REG_SERVLET, response.ITS_MANDATE_REG_SERVLET)) &&
                    (ReservedFlag == (response.ReservedFlag)) &&
                    (ReservedFlag2 == (response.ReservedFlag2)) &&
                    (ReservedFlag3 == (response.ReservedFlag3)))
                {
                    return true;
                }
            }

            return false;
        }

        public LOGON_ADDITIONAL_RESPONSE Twiddle()
        {
            if (!(ConstantVariables.InteractiveTwiddle))
            {
                // With twiddling off, the struct comes back unchanged.
                return this;
            }

            this.IntRespHeader.Twiddle();

            // Because this is a value type, the caller receives a copy of this struct.
            return this;
        }

        public static bool operator ==(LOGON_ADDITIONAL_RESPONSE left, LOGON_ADDITIONAL_RESPONSE right)
        {
            return (left.Equals(right));
        }

        public static bool operator !=(LOGON_ADDITIONAL_RESPONSE left, LOGON_ADDITIONAL_RESPONSE right)
        {
            return !(left == right);
        }
    }
}
