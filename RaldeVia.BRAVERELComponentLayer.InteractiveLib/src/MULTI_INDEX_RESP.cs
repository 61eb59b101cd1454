/*
 * Holds a reply with up to five index records, each with float index values, counts of ups and
 * downs, and a timestamp. MULTI_INDEX_RESP.Twiddle converts the header and the record count, then
 * calls SUB_MULTI_INDEX_RESP.Twiddle on every array element in place. That method swaps each float
 * through its 32-bit pattern and swaps the two ints directly. The character arrays and IndexTime
 * are not touched by this code, and both methods return the struct unchanged when
 * InteractiveTwiddle is false.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    ///<summary>
    /// Structure MULTI_INDEX_RESP
    ///</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MULTI_INDEX_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        public short noOfRecs;

        /// <summary>
        /// The array is marshalled inline as exactly five records. Datatype follows all five,
        /// whether or not they are filled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public SUB_MULTI_INDEX_RESP[] ObjMultiIndex;

        public char Datatype;

        public MULTI_INDEX_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            this.IntRespHeader.Twiddle();
            this.noOfRecs = IPAddress.NetworkToHostOrder(this.noOfRecs);
            // ObjMultiIndex must be non-null here, as it is after unmarshalling. The loop covers
            // every slot, not just the first noOfRecs, so unused slots are swapped as well.
            for (int i = 0; i < this.ObjMultiIndex.Length; i++)
            {
                ObjMultiIndex[i].Twiddle();
            }
            return this;
        }
    }

    ///<summary>
    /// Structure Sub_Multi_Index_Resp
    ///</summary> 
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_MULTI_INDEX_RESP
    {
        /// <summary>
        /// IndexName and ExchId take 21 and 6 characters inline. Under Pack = 4, IndexVal then
        /// starts at offset 28, after one padding byte.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
        public char[] IndexName;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] ExchId;
        public float IndexVal;

        public float HighIndexVal;
        public float LowIndexVal;

        public float OpeningIndex;
        public float ClosingIndex;
        public float PctChange;
        public float YearlyHigh;
        public float YearlyLow;
        public int NoUps;
        public int NoDowns;
        public INT_TIMESTAMP IndexTime;

        public SUB_MULTI_INDEX_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            // No overload takes a float, so its bits are reused as an int, swapped and turned
            // back. Example: 1.0f sent big-endian arrives as the bytes 3F 80 00 00. A
            // little-endian host reads these as the int 0x0000803F, the swap gives 0x3F800000, and
            // ToSingle yields 1.0.
            this.IndexVal = BitConverter.ToSingle(BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(this.IndexVal), 0))), 0);
            this.HighIndexVal = BitConverter.ToSingle(BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(this.HighIndexVal), 0))), 0);
            this.LowIndexVal = BitConverter.ToSingle(BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(this.LowIndexVal), 0))), 0);
            this.OpeningIndex = BitConverter.ToSingle(BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(this.OpeningIndex), 0))), 0);
            this.ClosingIndex = BitConverter.ToSingle(BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(this.ClosingIndex), 0))), 0);
            this.PctChange = BitConverter.ToSingle(BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(this.PctChange), 0))), 0);
            this.YearlyHigh = BitConverter.ToSingle(BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(this.YearlyHigh), 0))), 0);
            this.YearlyLow = BitConverter.ToSingle(BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(this.YearlyLow), 0))), 0);
            // The int counts are swapped directly, with no bit reinterpretation needed.
            this.NoUps = IPAddress.NetworkToHostOrder(this.NoUps);
            this.NoDowns = IPAddress.NetworkToHostOrder(this.NoDowns);
            return this;
        }
    }
}
