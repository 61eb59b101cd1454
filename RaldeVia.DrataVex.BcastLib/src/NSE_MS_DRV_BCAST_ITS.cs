/*
 * Defines fixed-layout broadcast records for market status changes, connect status, general
 * messages, auction status and internal messages, each starting with a BCAST_HEADER_ITS. With
 * Sequential layout and Pack = 1, the field order and sizes give the exact byte offsets, so a raw
 * message buffer can be marshaled straight into one of these structs. Each Twiddle swaps the
 * numeric fields between network and host byte order when the shared
 * BroadCastConstantVariables.BCastTwiddle flag is set, header first and then the struct's own
 * fields, and returns the changed value. A byte swap is its own inverse, so calling Twiddle twice
 * on the same value restores the original order.
 */
using System;
using System.Runtime.InteropServices;
using System.Net;

namespace RaldeVia.DrataVex.BcastLib.BroadcastStructures
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DRV_MS_MARKET_STATUS_CHANGE_BCAST_ITS
    {
        /// <summary>
        /// The header must stay the first field, because every later field is read at an offset
        /// right after it and reordering fields would shift all of them.
        /// </summary>
        public BCAST_HEADER_ITS bHeader;
        /// <summary>
        /// ByValArray stores the message inline as exactly BCAST_MSG_LEN elements, not as a
        /// pointer, so the struct's size depends on that constant.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = BroadCastConstantVariables.BCAST_MSG_LEN)]
        public char[] BcastMsg;

        /// <summary>
        /// Only the header carries numeric fields; the message text is left untouched.
        /// </summary>
        public DRV_MS_MARKET_STATUS_CHANGE_BCAST_ITS Twiddle()
        {
            // When the flag is off, the record comes back unchanged, so callers can call Twiddle
            // without checking the flag themselves.
            if (!BroadCastConstantVariables.BCastTwiddle)
            {
                return this;
            }

            // bHeader is a mutable field, so its Twiddle changes it in place and its return value
            // is not needed.
            this.bHeader.Twiddle();

            return this;
        }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MS_MARKET_STATUS_CHANGE_BCAST_ITS
    {
        public BCAST_HEADER_ITS bHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = BroadCastConstantVariables.BCAST_MSG_LEN)]
        public char[] BcastMsg;

        /// <summary>
        /// Same as the derivatives status record: only the header is swapped.
        /// </summary>
        public MS_MARKET_STATUS_CHANGE_BCAST_ITS Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
            {
                return this;
            }

            this.bHeader.Twiddle();

            return this;
        }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BCAST_CONNECT_STATUS_ITS
    {
        public BCAST_HEADER_ITS bHeader;
        /// <summary>
        /// Three CONNECT_STATUS entries are laid out inline after the header, so this struct's size
        /// depends on the packed size of CONNECT_STATUS.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public CONNECT_STATUS[] CStatus;

        /// <summary>
        /// Only the header is swapped. The CONNECT_STATUS entries are not passed through any
        /// conversion here.
        /// </summary>
        public BCAST_CONNECT_STATUS_ITS Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
            {
                return this;
            }

            this.bHeader.Twiddle();

            return this;
        }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MS_GEN_MESSAGE_BCAST_ITS
    {
        public BCAST_HEADER_ITS bHeader;
        public int TimeStamp;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = BroadCastConstantVariables.BCAST_MSG_LEN)]
        public char[] BcastMsg;
        /// <summary>
        /// TimeStamp is a four-byte int and is swapped after the header. The message chars stay as
        /// they are.
        /// </summary>
        public MS_GEN_MESSAGE_BCAST_ITS Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
            {
                return this;
            }

            this.bHeader.Twiddle();

            // HostToNetworkOrder reverses the bytes on a little-endian host and does nothing on a
            // big-endian one, so the same call also converts network to host order; for example, a
            // wire value read as 0x01000000 becomes 1.
            this.TimeStamp = IPAddress.HostToNetworkOrder(this.TimeStamp);

            return this;
        }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DRV_MS_GEN_MESSAGE_BCAST_ITS
    {
        public BCAST_HEADER_ITS bHeader;
        public int TimeStamp;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = BroadCastConstantVariables.BCAST_MSG_LEN)]
        public char[] BcastMsg;


        /// <summary>
        /// Same layout and conversion as MS_GEN_MESSAGE_BCAST_ITS.
        /// </summary>
        public DRV_MS_GEN_MESSAGE_BCAST_ITS Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
            {
                return this;
            }

            this.bHeader.Twiddle();

            this.TimeStamp = IPAddress.HostToNetworkOrder(this.TimeStamp);

            return this;
        }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct INT_AUCTION_STATUS_BCAST_ITS
    {
        public BCAST_HEADER_ITS bHeader;
        public short AuctionNumber;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] AuctionStatus;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = BroadCastConstantVariables.ACTION_CODE_LEN)]
        public char[] ActionCode;
        public short BcastMsgLength;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = BroadCastConstantVariables.BCAST_MSG_LEN)]
        public char[] BcastMsg;

        /// <summary>
        /// Both shorts are swapped. BcastMsgLength is usable as a host-order number only after this
        /// runs.
        /// </summary>
        public INT_AUCTION_STATUS_BCAST_ITS Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
            {
                return this;
            }

            this.bHeader.Twiddle();

            this.AuctionNumber = IPAddress.HostToNetworkOrder(this.AuctionNumber);

            // On a little-endian host, a length sent as bytes 00 2A reads as 0x2A00 (10752) before
            // the swap and 42 after it.
            this.BcastMsgLength = IPAddress.HostToNetworkOrder(this.BcastMsgLength);

            return this;
        }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct INTERNAL_BCAST_ITS
    {
        public BCAST_HEADER_ITS bHeader;
        public int UserIdFrom;
        public short UserType;
        /// <summary>
        /// Fifty ints take 200 bytes inline after UserType, followed by the 240 message chars.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public int[] UserId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 240)]
        public char[] Message;

        /// <summary>
        /// UserId is always 50 ints, and each one is swapped. The array must not be null.
        /// </summary>
        public INTERNAL_BCAST_ITS Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
            {
                return this;
            }

            this.bHeader.Twiddle();
            this.UserIdFrom = IPAddress.HostToNetworkOrder(this.UserIdFrom);
            this.UserType = IPAddress.HostToNetworkOrder(this.UserType);
            // The loop is bounded by UserId.Length, which is 50 after marshaling from a buffer; a
            // hand-built array of another length is swapped only as far as its own length.
            for (int i = 0; i < UserId.Length; i++)
            {
                // Arrays are references, so writing back through the index changes the array
                // shared with the caller's copy of the struct, not just the returned value.
                this.UserId[i] = IPAddress.HostToNetworkOrder(this.UserId[i]);
            }

            return this;
        }
    }
}
