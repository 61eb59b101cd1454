/*
 * Tests that Twiddle on the interactive request and reply structures converts numbers between host
 * and network byte order, with StructureFactory marshalling each structure to and from a byte
 * array. Each test saves the global ConstantVariables.InteractiveTwiddle flag, sets it to true and
 * restores it in finally, so no test leaves that shared state changed. Outgoing checks twiddle and
 * then serialize. Incoming checks write network-order bytes at marshalled field offsets, then read
 * and twiddle. PutNetworkOrder builds those incoming bytes for top-level fields.
 */
using System.Linq;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using Xunit;

namespace TraderWorkstation.Tests
{
    public class Part009_Tests
    {
        [Fact]
        public void RequestAndResponse_AreTwiddledToNetworkOrder_SerializedAndReadBack()
        {
            // The flag is static and shared, so the old value is kept here and put back at the end
            // even when an assertion fails.
            bool twiddle = ConstantVariables.InteractiveTwiddle;
            ConstantVariables.InteractiveTwiddle = true;
            try
            {
                INT_UPDATE_FILE_WISE_REQ request = new INT_UPDATE_FILE_WISE_REQ
                {
                    IntReqHeader = new INT_REQUEST_HEADER { SeqNo = 12345, InternalTransCode = 301, ExcgId = new char[ConstantVariables.EXCH_LEN], UserTypeOrLogInfoType = new[] { 'T' }, Segment = new[] { 'E' } },
                    LastUpdTime = new INT_TIMESTAMP { Century = (char)20, Year = (char)24, month = (char)5, Day = (char)17, Hour = (char)9, Minute = (char)30, Filler = 'Z' },
                    EntityID = new char[12], Operation = 'A', OiNo = 4711.5, Exch = "NSE\0\0\0".ToCharArray(), Reserved1 = new char[30]
                };
                // Twiddle runs before serialization, so the bytes come out in network order: SeqNo
                // 12345 is 0x3039 and leads the array as 0, 0, 0x30, 0x39.
                byte[] wire = StructureFactory<INT_UPDATE_FILE_WISE_REQ>.ConvertStructureTOByte(request.Twiddle());
                Assert.Equal(new byte[] { 0, 0, 0x30, 0x39 }, wire.Take(4));
                // Offsets come from Marshal.OffsetOf, so the checks follow the marshalled layout
                // rather than fixed positions.
                int time = System.Runtime.InteropServices.Marshal.OffsetOf(typeof(INT_UPDATE_FILE_WISE_REQ), "LastUpdTime").ToInt32();
                // The timestamp's char fields go out one byte each in their set order, and Twiddle
                // leaves them as they are; the one field left unset reads 0.
                Assert.Equal(new byte[] { 20, 24, 5, 17, 9, 30, 0, (byte)'Z' }, wire.Skip(time).Take(8));

                // Twiddling the parsed structure a second time turns it back to host order, so
                // every value should match what was sent.
                INT_UPDATE_FILE_WISE_REQ readRequest = StructureFactory<INT_UPDATE_FILE_WISE_REQ>.GetStructure(wire).Twiddle();
                Assert.Equal(12345, readRequest.IntReqHeader.SeqNo);
                Assert.Equal(301, readRequest.IntReqHeader.InternalTransCode);
                Assert.Equal(4711.5, readRequest.OiNo);
                Assert.Equal((char)24, readRequest.LastUpdTime.Year);

                CONNECT_STATUS_RESP response = new CONNECT_STATUS_RESP { IntRespHeader = new INT_RESP_HEADER { MsgLength = 72, ErrorId = 0, ExcgId = new char[6] }, CStatus = new CONNECT_STATUS_T[5] };
                for (int i = 0; i < response.CStatus.Length; i++)
                    response.CStatus[i] = new CONNECT_STATUS_T { NseEqu = new[] { 'Y' }, NseDrv = new[] { i == 1 ? 'N' : 'Y' }, BseEqu = new[] { 'Y' }, BseDrv = new[] { 'Y' }, Fix = new[] { 'Y' }, Reserved1 = new[] { 'Y' }, Reserved2 = new[] { 'Y' }, Reserved3 = new[] { 'Y' } };
                wire = StructureFactory<CONNECT_STATUS_RESP>.ConvertStructureTOByte(response.Twiddle());
                // MsgLength sits four bytes into the reply, and 72 goes out as the big-endian pair
                // 0, 72.
                Assert.Equal(new byte[] { 0, 72 }, wire.Skip(4).Take(2));

                CONNECT_STATUS_RESP readResponse = StructureFactory<CONNECT_STATUS_RESP>.GetStructure(wire).Twiddle();
                Assert.Equal(72, readResponse.IntRespHeader.MsgLength);
                // Only the second status entry was given 'N', so reading it back shows the char
                // arrays in the array of records survived the round trip in place.
                Assert.Equal("N", new string(readResponse.CStatus[1].NseDrv));
                Assert.Equal("Y", new string(readResponse.CStatus[4].Reserved3));
            }
            finally
            {
                ConstantVariables.InteractiveTwiddle = twiddle;
            }
        }

        [Fact]
        public void SystemMessageUpdate_TwiddleSwapsTheNestedTranscode()
        {
            bool twiddle = ConstantVariables.InteractiveTwiddle;
            ConstantVariables.InteractiveTwiddle = true;
            try
            {
                byte[] wire = new byte[System.Runtime.InteropServices.Marshal.SizeOf(typeof(INT_SYS_MSG_UPD_RESP))];
                int transcode = System.Runtime.InteropServices.Marshal.OffsetOf(typeof(INT_SYS_MSG_UPD_RESP), "SubSystemMsg").ToInt32();
                // The nested record's bytes at offsets 2 and 3 hold 1 and 2, and in network order
                // they read as 0x0102 = 258; this only holds if Twiddle reaches into SubSystemMsg.
                wire[transcode + 2] = 1;
                wire[transcode + 3] = 2;
                Assert.Equal(258, StructureFactory<INT_SYS_MSG_UPD_RESP>.GetStructure(wire).Twiddle().SubSystemMsg.Transcode);
            }
            finally
            {
                ConstantVariables.InteractiveTwiddle = twiddle;
            }
        }

        // A class correction reply, a portfolio price reply and a client master reply as a server in network order
        // sends them: every number, the header's and the embedded record's too, is read back in host order.
        [Fact]
        public void ClassCorrectionPortfolioAndClientMasterReplies_AreTwiddledToHostOrder()
        {
            bool twiddle = ConstantVariables.InteractiveTwiddle;
            ConstantVariables.InteractiveTwiddle = true;
            try
            {
                byte[] wire = new byte[System.Runtime.InteropServices.Marshal.SizeOf(typeof(INT_CA_CLASS_RECTIFY_RESP))];
                PutNetworkOrder(wire, typeof(INT_CA_CLASS_RECTIFY_RESP), "InternalRefId", System.BitConverter.GetBytes(4711.0));
                PutNetworkOrder(wire, typeof(INT_CA_CLASS_RECTIFY_RESP), "ExchTradeNo", System.BitConverter.GetBytes(70001));
                INT_CA_CLASS_RECTIFY_RESP classReply = StructureFactory<INT_CA_CLASS_RECTIFY_RESP>.GetStructure(wire);
                // The result is not reassigned, so the assertions below depend on the call
                // changing classReply itself.
                classReply.Twiddle();
                Assert.Equal(4711.0, classReply.InternalRefId);
                Assert.Equal(70001, classReply.ExchTradeNo);

                wire = new byte[System.Runtime.InteropServices.Marshal.SizeOf(typeof(MS_LTP_PFOLIO_RESP))];
                // The header's own offset for MsgCode is used in the reply's buffer, so this step
                // depends on the header starting the reply at offset 0.
                PutNetworkOrder(wire, typeof(INT_RESP_HEADER), "MsgCode", System.BitConverter.GetBytes((short)-6612));
                PutNetworkOrder(wire, typeof(MS_LTP_PFOLIO_RESP), "NoofRecs", System.BitConverter.GetBytes((short)1));
                MS_LTP_PFOLIO_RESP portfolioReply = StructureFactory<MS_LTP_PFOLIO_RESP>.GetStructure(wire);
                portfolioReply.Twiddle();
                Assert.Equal(-6612, portfolioReply.IntRespHeader.MsgCode);
                Assert.Equal(1, portfolioReply.NoofRecs);

                wire = new byte[System.Runtime.InteropServices.Marshal.SizeOf(typeof(INT_CLIENT_MASTER_RESP))];
                PutNetworkOrder(wire, typeof(INT_CLIENT_MASTER_RESP), "NumOfRecords", System.BitConverter.GetBytes((short)1));
                // iDiscQty lies inside the embedded record, so its offset is the sum of two
                // offsets and the bytes are reversed here by hand. PutNetworkOrder only takes one
                // type.
                byte[] discQty = System.BitConverter.GetBytes(25);
                System.Array.Reverse(discQty);
                discQty.CopyTo(wire, System.Runtime.InteropServices.Marshal.OffsetOf(typeof(INT_CLIENT_MASTER_RESP), "CLientMaster").ToInt32()
                    + System.Runtime.InteropServices.Marshal.OffsetOf(typeof(SUB_CLIENT_MASTER), "iDiscQty").ToInt32());
                INT_CLIENT_MASTER_RESP clientReply = StructureFactory<INT_CLIENT_MASTER_RESP>.GetStructure(wire).twiddle();
                Assert.Equal(1, clientReply.NumOfRecords);
                Assert.Equal(25, clientReply.CLientMaster.iDiscQty);
            }
            finally
            {
                ConstantVariables.InteractiveTwiddle = twiddle;
            }
        }

        /// <summary>
        /// Reverses the host-order bytes in place and writes them at the field's marshalled offset.
        /// On a little-endian host, 70001 (0x00011171) comes from BitConverter as 71 11 01 00 and
        /// is written as 00 01 11 71. The caller's array is changed.
        /// </summary>
        private static void PutNetworkOrder(byte[] wire, System.Type type, string field, byte[] hostOrder)
        {
            System.Array.Reverse(hostOrder);
            hostOrder.CopyTo(wire, System.Runtime.InteropServices.Marshal.OffsetOf(type, field).ToInt32());
        }
    }
}
