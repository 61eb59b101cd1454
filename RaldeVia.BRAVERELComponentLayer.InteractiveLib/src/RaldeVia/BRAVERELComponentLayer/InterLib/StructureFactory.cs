using System;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InterLib
{
    /// <summary>
    /// Converts between byte buffers and sequential-layout structures through a temporary unmanaged
    /// block that is freed before returning.
    /// </summary>
    public class StructureFactory<T>
    {
        public static T GetStructure(byte[] buffer)
        {
            // The buffer must hold at least the marshaled size of T, or Marshal.Copy throws; extra
            // bytes are ignored.
            IntPtr iPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(T)));
            Marshal.Copy(buffer, 0, iPtr, Marshal.SizeOf(typeof(T)));
            T cDataMessage = (T)Marshal.PtrToStructure(iPtr, typeof(T));
            Marshal.FreeHGlobal(iPtr);
            return cDataMessage;
        }

        public static T GetStructure(byte[] buffer, bool val)
        {
            // Always copies exactly 756 bytes whatever T is, so the buffer must hold at least 756
            // bytes, and T's marshaled size must not exceed 756.
            IntPtr iPtr = Marshal.AllocHGlobal(756);
            Marshal.Copy(buffer, 0, iPtr, 756);
            T cDataMessage = (T)Marshal.PtrToStructure(iPtr, typeof(T));
            Marshal.FreeHGlobal(iPtr);
            return cDataMessage;
        }

        public static byte[] ConvertStructureTOByte(T pStruct)
        {
            // The array length equals the marshaled size, so fixed-length char arrays in the
            // structure must already match their SizeConst or StructureToPtr throws.
            byte[] arr = new byte[Marshal.SizeOf(pStruct)];
            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(pStruct));
            // Passing true for fDeleteOld releases data in a block that is freshly allocated and
            // uninitialised.
            Marshal.StructureToPtr(pStruct, ptr, true);
            Marshal.Copy(ptr, arr, 0, Marshal.SizeOf(pStruct));
            Marshal.FreeHGlobal(ptr);
            return arr;
        }
    }
}
