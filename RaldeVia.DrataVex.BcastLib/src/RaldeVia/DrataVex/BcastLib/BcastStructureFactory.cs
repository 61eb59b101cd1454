/*
 * Turns the first Marshal.SizeOf(T) bytes of a received buffer into a structure of type T by
 * copying them through unmanaged memory.
 */
using System;
using System.Runtime.InteropServices;

namespace RaldeVia.DrataVex.BcastLib
{
    public class BcastStructureFactory<T>
    {
        public static T GetStructure(byte[] buffer)
        {
            IntPtr retPointer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(T)));

            // The buffer must hold at least SizeOf(T) bytes; any bytes after that are ignored.
            Marshal.Copy(buffer, 0, retPointer, Marshal.SizeOf(typeof(T)));
            T pStruct = (T)Marshal.PtrToStructure(retPointer, typeof(T));
            Marshal.FreeHGlobal(retPointer);

            return pStruct;
        }
    }
}
