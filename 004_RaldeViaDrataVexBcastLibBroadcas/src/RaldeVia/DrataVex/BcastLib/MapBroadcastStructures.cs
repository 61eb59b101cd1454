using System;
using System.Runtime.InteropServices;


namespace RaldeVia.DrataVex.BcastLib
{
	/// <summary>
	/// This is the Base class for all the broadcast.  
	/// This has to be inheritted by all other broadcasting structures
	/// This class has the basic methods util methods for converting between 
	/// buffer to structure and also from structure to buffer.
	/// </summary>
	public class mapBroadcastStructures
	{
		#region Constants

		private const int TIKESIZE = 5;
		private const int CDXTIKESIZE = 10000;
		private const int MULTIPLIER = 10000000;

		#endregion

		#region Private Members

		/// <summary>
		/// Builds an int with data[0] as the most significant byte, followed by data[3], data[2]
		/// and data[1]. The array must hold at least 4 bytes.
		/// </summary>
		private int byteArrayToInt(byte[] data)
		{
			int value = 0;

			value |= data[0];
			value <<= 8;

			value |= data[3];
			value <<= 8;

			value |= data[2];
			value <<= 8;

			value |= data[1];


			return value;
		}

		/// <summary>
		/// Marshals a boxed structure into a new array exactly Marshal.SizeOf bytes long. Apply
		/// Twiddle before calling this when sending in network order.
		/// </summary>
		public byte[] ConvertStructureTOByte(object pStruct)
		{
			byte[] _DateNew;

			try
			{
				_DateNew = new byte[Marshal.SizeOf(pStruct)];
				IntPtr retPointer = Marshal.AllocHGlobal(Marshal.SizeOf(pStruct));

				Marshal.StructureToPtr(pStruct, retPointer, true);
				Marshal.Copy(retPointer, _DateNew, 0, Marshal.SizeOf(pStruct));
				Marshal.FreeHGlobal(retPointer);
			}
			catch (Exception ex)
			{
				throw ex;
			}

			return _DateNew;

		}

		#endregion
	}
}
