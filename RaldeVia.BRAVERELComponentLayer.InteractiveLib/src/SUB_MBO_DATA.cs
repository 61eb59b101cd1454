/*
 * Holds one quantity/price entry with no header of its own. With Pack = 4 the double sits at
 * offset 4, right after the Int32 Qty, making the struct 12 bytes instead of 16.
 */
using System;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System.Net;
namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
	[Serializable()]
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SUB_MBO_DATA
	{
		public Int32 Qty;
		public double Price;

		/// <summary>
		/// Reverses both numbers in place when the twiddle flag is set.
		/// </summary>
		public SUB_MBO_DATA twiddle()
		{
			if (!ConstantVariables.InteractiveTwiddle)
			{
				return this;
			}

			this.Qty = IPAddress.NetworkToHostOrder(Qty);
			this.Price = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Price)));

			return this;
		}
	}
}
