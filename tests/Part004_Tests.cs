/*
 * Checks that NSE market-by-price broadcast bytes turn into filled structures. A hand-built packet
 * goes through mapBroadcastStructures in one of two ways: the Linux path, which returns a protocol
 * message type, or mapStructures with BCastTwiddle switched on, which returns the transcode. The
 * buffer left in data is then read with BcastStructureFactory and compared field by field. A final
 * block builds a raw MS_MBP_BCAST in network order and checks that Twiddle swaps its count, token,
 * depth quantity and double price.
 */
using System;
using System.Runtime.InteropServices;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.DrataVex.BcastLib.BroadcastStructures;
using Xunit;

namespace TraderWorkstation.Tests
{
    public class Part004_Tests
    {
        // One NSE equity market-by-price packet as the broadcast service hands it on: compression
        // header, broadcast header (transcode 2, one record) and an ITS_MBP_DATA_1 record (type 1,
        // normal market) whose prices are byte offsets in ticks from Min_Price.
        private static byte[] MbpPacket(bool networkOrder)
        {
            // The first five bytes are the compression and broadcast headers: byte 3 holds the
            // transcode and byte 4 the record count of 1. The 71-byte record follows from offset
            // 5.
            byte[] packet = new byte[5 + 71];
            packet[3] = BroadcastTranscodes.TC_MBP_BCAST;
            packet[4] = 1;
            int r = 5;
            packet[r] = 0x11;
            Put(packet, r + 1, 2885, 4, networkOrder);
            Put(packet, r + 5, 50, 2, networkOrder);
            Put(packet, r + 7, 70000, 3, networkOrder);
            Put(packet, r + 10, 1200, 3, networkOrder);
            Put(packet, r + 13, 900, 3, networkOrder);
            // The asserts expect Min_Price 245000 to read as 2450.00, with each tick byte adding
            // 0.05. For example, 30 at r+24 gives 2451.5, 40 at r+21 gives 2452.0, and the unset
            // byte at r+22 gives 2450.0.
            Put(packet, r + 16, 245000, 4, networkOrder);
            packet[r + 21] = 40;
            packet[r + 23] = 20;
            packet[r + 24] = 30;
            packet[r + 25] = 25;
            Put(packet, r + 31, 100, 2, networkOrder);
            packet[r + 33] = 28;
            packet[r + 34] = 3;
            Put(packet, r + 35, 150, 2, networkOrder);
            packet[r + 37] = 32;
            return packet;
        }

        /// <summary>
        /// Writes the low width bytes of value, least significant first, or reversed for network
        /// order. For example, 2885 = 0x0B45 with width 4 becomes 45 0B 00 00, or 00 00 0B 45 in
        /// network order. Any higher bytes of value are dropped.
        /// </summary>
        private static void Put(byte[] packet, int offset, int value, int width, bool networkOrder)
        {
            for (int i = 0; i < width; i++)
                packet[offset + (networkOrder ? width - 1 - i : i)] = (byte)(value >> (8 * i));
        }

        private static void AssertMapped(INT_MBP_BCAST mbp)
        {
            Assert.Equal(BroadcastTranscodes.TC_MBP_BCAST, mbp.bHeader.MsgCode);
            Assert.Equal("NSE", mbp.bHeader.ExchID);
            Assert.Equal(1, mbp.NoOfRecords);
            SUB_MBO_MBP_BCAST record = mbp.MboMbpData[0];
            Assert.Equal(2885, record.Token_Id);
            // The record's type byte is expected to map to the two-character market type NL.
            Assert.Equal("NL", new string(record.mktType));
            Assert.Equal(50, record.LastTradedQty);
            Assert.Equal(70000, record.VolTradedToday);
            Assert.Equal(1200, record.TotalBuyQty);
            Assert.Equal(2452.0, record.HighPrice);
            Assert.Equal(2450.0, record.LowPrice);
            Assert.Equal(2451.5, record.LastTradedPrice);
            Assert.Equal(2451.0, record.NetPriceChange);
            Assert.Equal(2451.25, record.AverageTradePrice);
            Assert.Equal(100, record.MBPRecords[0].BuyQty);
            Assert.Equal(2451.4, record.MBPRecords[0].BuyPrice);
            Assert.Equal(3, record.MBPRecords[0].BuyNoOfOrders);
            Assert.Equal(2451.6, record.MBPRecords[0].SellPrice);
        }

        [Fact]
        public void MbpPacket_IsMappedAndReadWithBcastStructureFactory()
        {
            byte[] data = MbpPacket(false);
            // Both the compression header and the record have to be mapped, since the result is
            // read as INT_MBP_BCAST straight from data.
            int messageType = new mapBroadcastStructures().mapStructuresForLinux(ref data);

            Assert.Equal((int)TYPES_PROTOCOLS.BCAST_NSE_MBP_UPDATE, messageType);
            AssertMapped(BcastStructureFactory<INT_MBP_BCAST>.GetStructure(data));
        }

        [Fact]
        public void MbpPacketInNetworkOrder_IsTwiddledToTheSameRecord()
        {
            // BCastTwiddle is a static setting, so its old value is kept and restored in finally
            // for other tests.
            bool twiddle = BroadCastConstantVariables.BCastTwiddle;
            BroadCastConstantVariables.BCastTwiddle = true;
            try
            {
                byte[] data = MbpPacket(true);
                Assert.Equal(BroadcastTranscodes.TC_MBP_BCAST, new mapBroadcastStructures().mapStructures(ref data, false));
                AssertMapped(BcastStructureFactory<INT_MBP_BCAST>.GetStructure(data));

                // The market-by-price broadcast record in network order: its records' numbers are swapped too.
                data = new byte[Marshal.SizeOf(typeof(MS_MBP_BCAST))];
                // Offsets come from Marshal.OffsetOf, so the bytes follow the struct's marshaled
                // layout rather than hard-coded positions. depth points at the first MBPRecords
                // entry of the first MbpInfo record.
                int record = Marshal.OffsetOf(typeof(MS_MBP_BCAST), "MbpInfo").ToInt32();
                int depth = record + Marshal.OffsetOf(typeof(SUB_MBO_MBP_BCAST), "MBPRecords").ToInt32();
                Put(data, Marshal.OffsetOf(typeof(MS_MBP_BCAST), "NoOfRecords").ToInt32(), 1, 4, true);
                Put(data, record, 2885, 4, true);
                Put(data, depth, 100, 4, true);
                byte[] price = BitConverter.GetBytes(2451.5);
                // BitConverter gives the double in host order; reversing it yields big-endian
                // bytes on a little-endian host, which Twiddle must turn back into 2451.5.
                Array.Reverse(price);
                price.CopyTo(data, record + Marshal.OffsetOf(typeof(SUB_MBO_MBP_BCAST), "LastTradedPrice").ToInt32());
                MS_MBP_BCAST mbp = BcastStructureFactory<MS_MBP_BCAST>.GetStructure(data).Twiddle();
                Assert.Equal(1, mbp.NoOfRecords);
                Assert.Equal(2885, mbp.MbpInfo[0].Token_Id);
                Assert.Equal(2451.5, mbp.MbpInfo[0].LastTradedPrice);
                Assert.Equal(100, mbp.MbpInfo[0].MBPRecords[0].BuyQty);
            }
            finally
            {
                BroadCastConstantVariables.BCastTwiddle = twiddle;
            }
        }
    }
}
