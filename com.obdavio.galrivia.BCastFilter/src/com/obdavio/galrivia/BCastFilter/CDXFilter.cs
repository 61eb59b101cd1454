/*
 * Filters CDX broadcast packets in place according to the message code in byte 3, using a map from
 * codes to handlers. Codes with no entry pass unchanged. The blacklisted codes share one handler
 * that always answers true, and only the general message code can be toggled at run time. The MBP,
 * asset-price and market-watch handlers pack records with a present token to the front of the
 * packet. The spread handler does the same, keyed on a pair of tokens joined by a hyphen. These
 * record handlers write the header length high byte in data[1] and low byte in data[2].
 */
using System;
using System.Collections.Generic;
namespace com.obdavio.galrivia.BCastFilter
{

    public class CDXFilter : TokenFilter
    {

        /// <summary>
        /// These codes are matched against byte 3, so only values 0 to 255 can ever occur.
        /// </summary>
        private const int TC_INT_CDX_MBP_TO_MKT_WATCH_BCAST = 70;
        private const int TC_INT_CDX_MBP_BCAST = 71;
        private const int TC_INT_CDX_MULTIPLE_INDEX_BCAST = 72;
        private const int TC_INT_CDX_GENERAL_MSG_BCAST = 73;
        private const int TC_INT_CDX_MARKET_OPEN_MSG_BCAST = 74;
        private const int TC_INT_CDX_MARKET_CLOSE_MSG_BCAST = 75;
        private const int TC_INT_CDX_MARKET_PREOPEN_MSG_BCAST = 76;
        private const int TC_INT_CDX_MARKET_PREOPEN_END_MSG_BCAST = 77;
        private const int TC_INT_CDX_MARKET_POSTCLOSE_MSG_BCAST = 78;
        private const int TC_INT_CDX_BROKER_TURNOVER_EXCEEDED_BCAST = 79;
        /// <summary>
        /// Code 65 is blacklisted in the constructor alongside the CDX codes.
        /// </summary>
        private const int TC_DRV_MKT_MVMT_OPEN_INTEREST_BCAST = 65;
        private const int TC_CDX_MKT_MVMT_OPEN_INTEREST_BCAST = 80;
        private const int TC_INT_CDX_SPREAD_MBP_BCAST = 81;
        /// <summary>
        /// Placed between the two decimal tokens of a spread record to form a single lookup key.
        /// </summary>
        private const string SPREAD_TOKEN_SEP = "-";
        private const int TC_INT_CDX_BCAST_ASSET_PRICE_DETAILS = 82;
        /// <summary>
        /// Maps a message code to its handler; a code absent from the map is never filtered.
        /// </summary>
        private Dictionary<int, TranscodeHandler> transcodeMap;
        private BlacklistFilter blacklistFilter;

        /// <summary>
        /// This constructor invokes base class constructor and initializes transcode hasmap with transcode id as key and respective transcoder as values.
        /// </summary>
        /// <param name="name">name of the instance</param>
        /// <param name="toPort"> multicast port on which packets transcoded by this filter is sent</param>
        /// <param name="fromPort">multicast port on which packets arrive for tokenlist filtering by this filter</param>
        /// <param name="tokenList">path of the tokenlist file</param>
        /// <param name="outputDir">path of the output directory of the tokenlist file</param>
        /// <param name="groupID">User-defined.This is a common tag, through which each team can group the services and monitor the impact of transcoding done by Bcast system.</param>
        public CDXFilter(string name, int toPort, int fromPort, string tokenList, string outputDir, string groupID) : base(name, toPort, fromPort, tokenList, outputDir, groupID)
        {
            // Codes 65, 72 and 74 to 79 start blacklisted. General messages (73) have no entry and
            // pass until DisableCDXGeneralMessageBcast is called.
            transcodeMap = new Dictionary<int, TranscodeHandler>();
            blacklistFilter = new BlacklistFilter();
            transcodeMap.Add(TC_INT_CDX_MULTIPLE_INDEX_BCAST, blacklistFilter);
            transcodeMap.Add(TC_INT_CDX_MARKET_OPEN_MSG_BCAST, blacklistFilter);
            transcodeMap.Add(TC_INT_CDX_MARKET_CLOSE_MSG_BCAST, blacklistFilter);
            transcodeMap.Add(TC_INT_CDX_MARKET_PREOPEN_MSG_BCAST, blacklistFilter);
            transcodeMap.Add(TC_INT_CDX_MARKET_PREOPEN_END_MSG_BCAST, blacklistFilter);
            transcodeMap.Add(TC_INT_CDX_MARKET_POSTCLOSE_MSG_BCAST, blacklistFilter);
            transcodeMap.Add(TC_INT_CDX_BROKER_TURNOVER_EXCEEDED_BCAST, blacklistFilter);
            transcodeMap.Add(TC_DRV_MKT_MVMT_OPEN_INTEREST_BCAST, blacklistFilter);

            // Each record handler keeps this filter for token checks, logging and its event log.
            transcodeMap.Add(TC_INT_CDX_MBP_BCAST, new CDXMBPHandler(this));
            transcodeMap.Add(TC_INT_CDX_MBP_TO_MKT_WATCH_BCAST, new CDXMKTHandler(this));
            transcodeMap.Add(TC_INT_CDX_SPREAD_MBP_BCAST, new NSECDXSpreadMBPHandler(this));
            // Asset price details (82) get their own CDXMBPHandler instance, so their records are
            // sized by the same MBP table.
            transcodeMap.Add(TC_INT_CDX_BCAST_ASSET_PRICE_DETAILS, new CDXMBPHandler(this));
        }




        /// <summary>
        /// Restores the constructor's state of having no entry, so general messages pass unchanged.
        /// Removing an absent key does nothing.
        /// </summary>
        public void EnableCDXGeneralMessageBcast()
        {
            transcodeMap.Remove(TC_INT_CDX_GENERAL_MSG_BCAST);
        }

        /// <summary>
        /// Leaves general messages disabled if they already are.
        /// </summary>
        public void DisableCDXGeneralMessageBcast()
        {
            transcodeMap[TC_INT_CDX_GENERAL_MSG_BCAST] = blacklistFilter;
        }


        /// <summary>
        /// A packet shorter than four bytes throws here, outside every handler's catch. Otherwise
        /// an unmapped code returns false and leaves the data as it was.
        /// </summary>
        protected override Boolean isFiltered(ref byte[] data)
        {
            if (transcodeMap.ContainsKey(data[3]))
                return transcodeMap[data[3]].isFiltered(ref data);
            else
                return false;
        }





        /// <summary>
        /// Keeps only the MBP records whose token is present. It packs them from offset BASE (5)
        /// and rewrites the count in data[4] and the length in data[1] and data[2].
        /// </summary>
        class CDXMBPHandler : TranscodeHandler
        {
            private const int BASE = 5;
            CDXFilter home;
            // "bcastTransId", "bcastNetworkId", "bcastMsgType", "bcastMsgID"*("always zero"), "bcastMsgLen", "bcastMsgSeqNum"*("always zero"), "secType1", "token1", "buyQty", 
            //"buyPrice", "x1", "x2", "x3", "x4", "offerQty", "offerPrice", "x5", "x6", "x7", "x8", "x9", "x10", "bestBuyQty", "bestBuyPrice", "NoOfBuyOrders",  "bestSellQty", 
            //  "bestSellPrice","NoOfSellOrders", "change", "NetChgPercent", "tradeVolume", "high", "low", "open", "close", "lastTradedPrice", "LasttradeTime", "BCastLTT", "BCastQuoteTime"
            int[] typeLengths = { 0, 71, 83, 68, 86, 72, 57, 75, 121,151 };
            public CDXMBPHandler(CDXFilter home)
            {
                this.home = home;
            }

            /// <summary>
            /// Little-endian, with a as the lowest byte: 0xE8, 0x03, 0x00, 0x00 give 1000.
            /// </summary>
            private int byteArrayToInt(byte a, byte b, byte c, byte d)
            {
                int x = 0;
                x = x | d;
                x <<= 8;
                x |= c;
                x <<= 8;
                x |= b;
                x <<= 8;
                x |= a;
                return x;
            }

            

            public Boolean isFiltered (ref byte[] data)
            {
                // io walks the original records and io1 marks the packing position. io1 never
                // passes io, so each leftward copy lands only on bytes already read.
                int io = BASE;
                int io1 = BASE;
                byte count = 0;
                int len = 0;
                bool empty = true;
                try
                {
                    // data[4] is rewritten only after the loop and copies start at offset 5, so
                    // the loop bound cannot change mid-loop.
                    for (int i = 0; i < data[4]; i++)
                    {
                        // The token is the four bytes after the type byte. Every record is
                        // reported as input when logged; only kept records are reported as output.
                        if (home.IsLogged(byteArrayToInt(data[io + 1], data[io + 2], data[io + 3], data[io + 4])))
                            home.LogInputPacket(byteArrayToInt(data[io + 1], data[io + 2], data[io + 3], data[io + 4]));

                        if (home.isTokenPresent(byteArrayToInt(data[io + 1], data[io + 2], data[io + 3], data[io + 4])))
                        {
                            if (home.IsLogged(byteArrayToInt(data[io + 1], data[io + 2], data[io + 3], data[io + 4])))
                                home.LogOutputPacket(byteArrayToInt(data[io + 1], data[io + 2], data[io + 3], data[io + 4]));
                            // After the copy, data[io1] carries the same type byte, so the lengths
                            // read from io1 below match the bytes just copied.
                            Array.Copy(data, io, data, io1, typeLengths[(data[io] >> 4) & 15]);
                            io += typeLengths[(data[io1] >> 4) & 15];
                            count++;
                            len += typeLengths[(data[io1] >> 4) & 15];
                            io1 += typeLengths[(data[io1] >> 4) & 15];
                        }
                        else
                        {
                            // Skipped records are stepped over; their bytes are replaced only if a
                            // later kept record is packed over them.
                            io += typeLengths[(data[io] >> 4) & 15];
                        }
                    }
                    
                    // No kept record leaves the header as it arrived and returns true.
                    if (io1 == BASE)
                        empty = true;
                    else
                    {
                        // The array keeps its size. Only the count and length change, and bytes
                        // after the last kept record are left in place.
                        data[4] = count;
                        // The stored value is the kept bytes plus 2, written high byte to data[1]
                        // and low byte to data[2]. For example, two kept 151-byte records give 302
                        // + 2 = 304 (0x0130), so data[1] = 0x01 and data[2] = 0x30.
                        len += 2;
                        data[1] = data[2] = 0;
                        data[2] |= (byte)(len & 255);
                        len >>= 8;
                        data[1] |= (byte)(len & 255);
                        empty = false;
                    }
                    return empty; 
                }
                catch (Exception e)
                {
                    // Any exception, such as a nibble past the table or a record running past the
                    // array, is logged and answered with false, the same result as an unmapped
                    // code.
                    home.eventLog.WriteEntry("CDXMBPHandler»isFiltered»" + e.Message, System.Diagnostics.EventLogEntryType.Error);
                    return false;
                }
                
            }
        }

        /// <summary>
        /// Applies the same in-place packing to market-watch packets, with a table of eight record
        /// types.
        /// </summary>
        class CDXMKTHandler : TranscodeHandler
        {
            private const int BASE = 5;
            CDXFilter home;
            //"bcastTransId", "bcastNetworkId", "bcastMktMsgType", "bcastMsgId (always ZERO)", "bcastMktMessageLen", "bcastMktBlockSeqNum (always ZERO)", 
            //"secType1", "token", "LTP", "LTT", "LTQ", "buyQty", "buyPrice", "sellQty", "sellPrice", "ATP", "Open", "High", "Low", "Close", "Volume", "BestBuyQty", 
            //"BestBuyPrice", "BestSellQty", "BestSellPrice", "LTP52Week", "BCastTransTime"
            int[] typeLengths = { 0, 22, 27, 23, 35, 24, 36, 36, 46};
            public CDXMKTHandler(CDXFilter home)
            {
                this.home = home;
            }

            private int byteArrayToInt(byte a, byte b, byte c, byte d)
            {
                int x = 0;
                x = x | d;
                x <<= 8;
                x |= c;
                x <<= 8;
                x |= b;
                x <<= 8;
                x |= a;
                return x;
            }
            
            public Boolean isFiltered(ref byte[] data)
            {
                int io = BASE;
                int io1 = BASE;
                byte count = 0;
                int len = 0;
                bool empty10 = true;

                try
                {
                    // Bound, logging, token check and packing follow the MBP handler step for
                    // step.
                    for (int i = 0; i < data[4]; i++)
                    {
                        if (home.IsLogged(byteArrayToInt(data[io + 1], data[io + 2], data[io + 3], data[io + 4])))
                            home.LogInputPacket(byteArrayToInt(data[io + 1], data[io + 2], data[io + 3], data[io + 4]));

                        if (home.isTokenPresent(byteArrayToInt(data[io + 1], data[io + 2], data[io + 3], data[io + 4])))
                        {
                            if (home.IsLogged(byteArrayToInt(data[io + 1], data[io + 2], data[io + 3], data[io + 4])))
                                home.LogOutputPacket(byteArrayToInt(data[io + 1], data[io + 2], data[io + 3], data[io + 4]));
                            Array.Copy(data, io, data, io1, typeLengths[(data[io] >> 4) & 15]);
                            io += typeLengths[(data[io1] >> 4) & 15];
                            count++;
                            len += typeLengths[(data[io1] >> 4) & 15];
                            io1 += typeLengths[(data[io1] >> 4) & 15];
                        }
                        else
                        {
                            io += typeLengths[(data[io] >> 4) & 15];
                        }
                    }

                    if (io1 == BASE)
                        empty10 = true;
                    else
                    {
                        data[4] = count;
                        // For example, four kept 22-byte records give 88 + 2 = 90, so data[1] = 0
                        // and data[2] = 90.
                        len += 2;
                        data[1] = data[2] = 0;
                        data[2] |= (byte)(len & 255);
                        len >>= 8;
                        data[1] |= (byte)(len & 255);
                        empty10 = false;
                    }
                    return empty10;
                }

                catch (Exception e)
                {
                    // Failures are logged with this handler's name and answered with false.
                    home.eventLog.WriteEntry("CDXMKTHandler»isFiltered»" + e.Message, System.Diagnostics.EventLogEntryType.Error);
                    return false;
                }
            }
        }

        /// <summary>
        /// Filters spread records, each carrying two tokens, and keeps a record when its combined
        /// key is present. All records share one fixed size, so no type nibble is read, and no
        /// input or output logging is done.
        /// </summary>
        class NSECDXSpreadMBPHandler : TranscodeHandler
        {
            /// <summary>
            /// The cursor starts at offset 4, so the first record's tokens are read from bytes 5 to
            /// 8 and 9 to 12.
            /// </summary>
            private const int BASE = 4;
            CDXFilter home;
            /*"bcastTransId",             "networkId",             "bcastMsgType",             "bcastMsgID (always zero)",             "bcastMsgLen",             "bcastMsgSeqNum (always             zero)",             "secType1",             "token1",             
             * "secType2",             "token2",             "buyQty",             "buyPrice",             "x1",             "x2",             "x3",             "x4",             "offerQty",             "offerPrice",
                "x5",             "x6",             "x7",             "x8",             "x9",             "x10",             "bestBuyQty",             "bestBuyPrice",             "NoOfBuyOrders",             "bestSellQty",             "bestSellPrice",             
             * "NoOfSellOrders",             "change",             "NetChgPercent",             "tradeVolume",             "high",             "low",             "open",             "close",             "lastTradedPrice",             "LasttradeTime",             "BCastLTT",             "BCastQuoteTime"*/
            public NSECDXSpreadMBPHandler(CDXFilter home)
            {
                this.home = home;
            }

            private int byteArrayToInt(byte a, byte b, byte c, byte d)
            {
                int x = 0;
                x = x | d;
                x <<= 8;
                x |= c;
                x <<= 8;
                x |= b;
                x <<= 8;
                x |= a;
                return x;
            }

            public Boolean isFiltered(ref byte[] data)
            {
                int io = BASE;
                int io1 = BASE;
                byte count = 0;
                int len = 0;
                bool empty = true;

                // 4 + 2 + 72 + 148 - 4 = 222 bytes per record.
                int typeLength = 4 + 2 + 72 + 148 - 4;
                // Read once before the loop because a kept record is copied to start at offset 4.
                // That copy can overwrite data[4] while the loop is still running.
                int records = data[4];

                try
                {
                    for (int i = 0; i < records; i++)
                    {
                        // The key is the first token, a hyphen, then the second token, all in
                        // decimal. Tokens 1234 and 5678 give "1234-5678", so the pair's order
                        // matters for the lookup.
                        if (home.isTokenPresent(byteArrayToInt(data[io + 1], data[io + 2], data[io + 3], data[io + 4]) + SPREAD_TOKEN_SEP + byteArrayToInt(data[io + 5], data[io + 6], data[io + 7], data[io + 8])))
                        {
                            Array.Copy(data, io, data, io1, typeLength);
                            io += typeLength;
                            count++;
                            len += typeLength;
                            io1 += typeLength;
                        }
                        else
                        {
                            io += typeLength;
                        }
                    }

                    // No kept record leaves the header as it arrived and returns true.
                    if (io1 == BASE)
                        empty = true;
                    else
                    {
                        // For example, two kept records give 444 + 2 = 446 (0x01BE), written as
                        // data[1] = 0x01 and data[2] = 0xBE.
                        data[4] = count;
                        len += 2;
                        data[1] = data[2] =0;
                        data[2] |= (byte)(len & 255);
                        len >>= 8;
                        data[1] |= (byte)(len & 255);
                        empty = false;
                    }
                    return empty;
                }

                catch (Exception e)
                {
                    // Any exception is logged with this handler's name and answered with false.
                    home.eventLog.WriteEntry("NSECDXSpreadMBPHandler»isFiltered»" + e.Message, System.Diagnostics.EventLogEntryType.Error);
                    return false;
                }
            }
        }
        /// <summary>
        /// Always answers true and leaves the data untouched. One instance backs every blacklisted
        /// code and the general-message toggle.
        /// </summary>
        class BlacklistFilter : TranscodeHandler
        {
            public Boolean isFiltered(ref byte[] data)
            {
                return true;
            }
        }
    }
}
