/*
 * Describes one fixed-width entry of the UPI details reply, compares entries by content, and
 * offers a byte-order hook that the reply's own Twiddle calls on each of its eight slots. Because
 * the entry holds only character arrays, its layout needs no reordering.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

    /// <summary>
    /// One fixed entry of 20 + 10 + 12 + 1 + 45 = 88 characters. These widths must match the
    /// sender's.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_UPI_DETAILS
    {
        /// <summary>
        /// These character counts set the entry's marshalled width, so changing any SizeConst
        /// shifts every later field and every later entry in the reply.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public Char[] AccountNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public Char[] BankCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Char[] EntityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Char[] Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 45)]
        public Char[] UpiId;

        public override bool Equals(Object obj)
        {
            if (obj is SUB_UPI_DETAILS)
            {
                // Arrays are compared by content, so entries read from different buffers match
                // when their characters do; two null arrays count as equal, but a null array
                // against a filled one does not.
                SUB_UPI_DETAILS sTRUCT = (SUB_UPI_DETAILS)obj;
                if (!StructuralComparisons.StructuralEqualityComparer.Equals(this.AccountNo, sTRUCT.AccountNo))
                {
                    return false;
                }
                if (!StructuralComparisons.StructuralEqualityComparer.Equals(this.BankCode, sTRUCT.BankCode))
                {
                    return false;
                }
                if (!StructuralComparisons.StructuralEqualityComparer.Equals(this.EntityId, sTRUCT.EntityId))
                {
                    return false;
                }
                if (!StructuralComparisons.StructuralEqualityComparer.Equals(this.Status, sTRUCT.Status))
                {
                    return false;
                }
                return StructuralComparisons.StructuralEqualityComparer.Equals(this.UpiId, sTRUCT.UpiId);
            }
            // Objects of any other type, and null, fall through to here.
            return false;
        }

        /// <summary>
        /// Every field is a character array, so there is no numeric field to reorder. Both paths
        /// return the entry unchanged.
        /// </summary>
        public SUB_UPI_DETAILS Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            // Returning this from a struct method hands back a copy, so callers that ignore the
            // result lose nothing.
            return this;
        }

        /// <summary>
        /// Both operators delegate to Equals, so they always agree with it.
        /// </summary>
        public static bool operator ==(SUB_UPI_DETAILS left, SUB_UPI_DETAILS right)
        {
            return left.Equals(right);
        }
        public static bool operator !=(SUB_UPI_DETAILS left, SUB_UPI_DETAILS right)
        {
            return !(left == right);
        }
    }
}
