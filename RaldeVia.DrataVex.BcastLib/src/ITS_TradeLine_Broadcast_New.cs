/*
 * Defines nine fixed-layout variants of a trade-line broadcast record. All nine carry the same
 * fields: an indicator, a 3-byte token, buy and sell quantity, volume, and buy, sell and last
 * traded price. The variants differ only in how wide those fields are: one, two, three or four
 * bytes. Each struct is packed with no padding so its marshalled form matches a byte buffer field
 * for field. Each Twiddle swaps the byte order of the struct's 16- and 32-bit integer fields when
 * BroadCastConstantVariables.BCastTwiddle is set. Single bytes and 3-byte arrays are never
 * swapped, so they keep the order in which they were received.
 */
using System;
using System.Runtime.InteropServices;
using System.Net;

namespace RaldeVia.DrataVex.BcastLib.BroadcastStructures
{
    /// <summary>
    /// Marshalled size is 14 bytes: 1 for the indicator, 3 for the token, 1 each for the two
    /// quantities and 2 each for volume and the three prices. Pack = 1 keeps these offsets free of
    /// padding.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ITS_TL_DATA_1
    {
        public byte ITS_INDICATOR_TL;
        /// <summary>
        /// ByValArray with SizeConst 3 marshals the token as three inline bytes rather than a
        /// reference, so it takes exactly three bytes of the layout.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Token_Id;
        /// <summary>
        /// BuyQty and SellQty are single bytes in this variant, so Twiddle has nothing to swap for
        /// them.
        /// </summary>
        public byte BuyQty;
        public byte SellQty;
        public short Volume;
        public short BuyPrice;
        public short SellPrice;
        public short LTP;

        /// <summary>
        /// Works on the struct value it is called on and returns it, so callers must keep the
        /// returned copy or call it on a variable to see the swapped values. When the flag is off
        /// the values come back exactly as read.
        /// </summary>
        public ITS_TL_DATA_1 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
            {
                return this;
            }

            //network to host conversion
            this.Volume = IPAddress.HostToNetworkOrder(this.Volume);
            // HostToNetworkOrder reverses the bytes on a little-endian host and changes nothing on
            // a big-endian one; because the swap is its own inverse it also turns big-endian wire
            // values into host order. Example: wire bytes 01 02 read on a little-endian host as
            // 0x0201 = 513 become 0x0102 = 258.
            this.BuyPrice = IPAddress.HostToNetworkOrder(this.BuyPrice);
            this.SellPrice = IPAddress.HostToNetworkOrder(this.SellPrice);
            this.LTP = IPAddress.HostToNetworkOrder(this.LTP);

            return this;
        }
    }

    /// <summary>
    /// 16 bytes: every field after the token is a 16-bit short, so all six are swapped in Twiddle.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ITS_TL_DATA_2
    {
        public byte ITS_INDICATOR_TL;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Token_Id;
        public short BuyQty;
        public short SellQty;
        public short Volume;
        public short BuyPrice;
        public short SellPrice;
        public short LTP;

        public ITS_TL_DATA_2 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
            {
                return this;
            }

            //network to host conversion
            this.BuyQty = IPAddress.HostToNetworkOrder(this.BuyQty);
            this.SellQty = IPAddress.HostToNetworkOrder(this.SellQty);
            this.Volume = IPAddress.HostToNetworkOrder(this.Volume);
            this.BuyPrice = IPAddress.HostToNetworkOrder(this.BuyPrice);
            this.SellPrice = IPAddress.HostToNetworkOrder(this.SellPrice);
            this.LTP = IPAddress.HostToNetworkOrder(this.LTP);

            return this;
        }
    }

    /// <summary>
    /// 17 bytes; Volume is a 3-byte array while the quantities and prices are shorts.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ITS_TL_DATA_3
    {
        public byte ITS_INDICATOR_TL;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Token_Id;
        public short BuyQty;
        public short SellQty;
        /// <summary>
        /// The 3-byte Volume has no matching HostToNetworkOrder overload and Twiddle leaves it
        /// alone, so its three bytes stay in the order received.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Volume;
        public short BuyPrice;
        public short SellPrice;
        public short LTP;

        public ITS_TL_DATA_3 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
            {
                return this;
            }

            //network to host conversion
            this.BuyQty = IPAddress.HostToNetworkOrder(this.BuyQty);
            this.SellQty = IPAddress.HostToNetworkOrder(this.SellQty);
            this.BuyPrice = IPAddress.HostToNetworkOrder(this.BuyPrice);
            this.SellPrice = IPAddress.HostToNetworkOrder(this.SellPrice);
            this.LTP = IPAddress.HostToNetworkOrder(this.LTP);

            return this;
        }
    }

    /// <summary>
    /// 15 bytes: single-byte quantities, a 3-byte Volume and short prices, so only the three prices
    /// are swapped.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ITS_TL_DATA_4
    {
        public byte ITS_INDICATOR_TL;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Token_Id;
        public byte BuyQty;
        public byte SellQty;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Volume;
        public short BuyPrice;
        public short SellPrice;
        public short LTP;

        public ITS_TL_DATA_4 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
            {
                return this;
            }

            //network to host conversion            
            this.BuyPrice = IPAddress.HostToNetworkOrder(this.BuyPrice);
            this.SellPrice = IPAddress.HostToNetworkOrder(this.SellPrice);
            this.LTP = IPAddress.HostToNetworkOrder(this.LTP);

            return this;
        }
    }

    /// <summary>
    /// 17 bytes; here the prices are 3-byte arrays and Volume is the only short, so Twiddle swaps
    /// just Volume.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ITS_TL_DATA_5
    {
        public byte ITS_INDICATOR_TL;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Token_Id;
        public byte BuyQty;
        public byte SellQty;
        public short Volume;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] BuyPrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] SellPrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] LTP;

        public ITS_TL_DATA_5 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
            {
                return this;
            }

            //network to host conversion
            this.Volume = IPAddress.HostToNetworkOrder(this.Volume);

            return this;
        }
    }

    /// <summary>
    /// 18 bytes made only of single bytes and 3-byte arrays.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ITS_TL_DATA_6
    {
        public byte ITS_INDICATOR_TL;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Token_Id;
        public byte BuyQty;
        public byte SellQty;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Volume;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] BuyPrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] SellPrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] LTP;

        /// <summary>
        /// No field here is a 16- or 32-bit integer, so both branches return the struct unchanged
        /// whatever the flag says.
        /// </summary>
        public ITS_TL_DATA_6 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
            {
                return this;
            }

            return this;
        }
    }

    /// <summary>
    /// 19 bytes: short quantities and Volume, with the three prices as 3-byte arrays.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ITS_TL_DATA_7
    {
        public byte ITS_INDICATOR_TL;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Token_Id;
        public short BuyQty;
        public short SellQty;
        public short Volume;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] BuyPrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] SellPrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] LTP;

        public ITS_TL_DATA_7 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
            {
                return this;
            }

            //network to host conversion
            this.BuyQty = IPAddress.HostToNetworkOrder(this.BuyQty);
            this.SellQty = IPAddress.HostToNetworkOrder(this.SellQty);
            this.Volume = IPAddress.HostToNetworkOrder(this.Volume);

            return this;
        }
    }

    /// <summary>
    /// 20 bytes: short quantities, with Volume and the prices as 3-byte arrays; only the two
    /// quantities are swapped.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ITS_TL_DATA_8
    {
        public byte ITS_INDICATOR_TL;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Token_Id;
        public short BuyQty;
        public short SellQty;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Volume;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] BuyPrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] SellPrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] LTP;

        public ITS_TL_DATA_8 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
            {
                return this;
            }

            //network to host conversion
            this.BuyQty = IPAddress.HostToNetworkOrder(this.BuyQty);
            this.SellQty = IPAddress.HostToNetworkOrder(this.SellQty);

            return this;
        }
    }

    /// <summary>
    /// 28 bytes, the widest variant: six 32-bit ints after the token, all swapped by Twiddle.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ITS_TL_DATA_9
    {
        public byte ITS_INDICATOR_TL;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Token_Id;
        public int BuyQty;
        public int SellQty;
        public int Volume;
        public int BuyPrice;
        public int SellPrice;
        public int LTP;

        public ITS_TL_DATA_9 Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
            {
                return this;
            }

            //network to host conversion
            this.BuyQty = IPAddress.HostToNetworkOrder(this.BuyQty);
            // Each Int32 swap reverses all four bytes. Example: wire bytes 00 00 01 00 read on a
            // little-endian host as 65536 become 256.
            this.SellQty = IPAddress.HostToNetworkOrder(this.SellQty);
            this.Volume = IPAddress.HostToNetworkOrder(this.Volume);
            this.BuyPrice = IPAddress.HostToNetworkOrder(this.BuyPrice);
            this.SellPrice = IPAddress.HostToNetworkOrder(this.SellPrice);
            this.LTP = IPAddress.HostToNetworkOrder(this.LTP);

            return this;
        }
    }
}
