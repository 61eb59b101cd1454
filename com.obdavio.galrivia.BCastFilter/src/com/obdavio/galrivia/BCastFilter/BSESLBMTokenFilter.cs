/*
 * Filters BSE SLBM broadcast packets in place according to the message code in byte 3. The code
 * picks a handler from transcodeMap, and a code with no entry passes unchanged with false. All
 * blacklisted codes share one handler that answers true without reading the packet, and the Enable
 * and Disable methods add or remove those entries at run time. The MBP and market-watch handlers
 * walk a packet's records and keep only those whose token the owning filter reports as present.
 * They pack the kept records to the front of the array and rewrite the header's record count and
 * length.
 */
using System;
using System.Collections.Generic;
namespace com.obdavio.galrivia.BCastFilter
{
    /// <summary>
    /// This class performs transcode of BSE Tick-by-tick data feed.
    /// </summary>
    public class BSESLBMTokenFilter : TokenFilter
    {
        /// <summary>
        /// Used in the constructor as both the event log name and its source on the local machine
        /// ".".
        /// </summary>
        private const string LOG_FILE = "NBCast Application Log";
        /// <summary>
        /// These codes are compared with byte 3 of each packet. That byte holds only 0 to 255, so
        /// the lookup can match no other values.
        /// </summary>
        public const int TC_INT_BSE_SLBM_MBP_TO_MKT_WATCH_BCAST = 190;
        public const int TC_INT_BSE_SLBM_MBP_BCAST = 191;
        public const int TC_INT_BSE_SLBM_MULTIPLE_INDEX_BCAST = 192;
        public const int TC_INT_BSE_SLBM_GENERAL_MSG_BCAST = 193;
        public const int TC_INT_BSE_SLBM_MARKET_OPEN_MSG_BCAST = 194;
        public const int TC_INT_BSE_SLBM_MARKET_CLOSE_MSG_BCAST = 195;
        public const int TC_INT_BSE_SLBM_MARKET_PREOPEN_MSG_BCAST = 196;
        public const int TC_INT_BSE_SLBM_MARKET_PREOPEN_END_MSG_BCAST = 197;
        public const int TC_INT_BSE_SLBM_MARKET_POSTCLOSE_MSG_BCAST = 198;
        public const int TC_INT_BSE_SLBM_BROKER_TURNOVER_EXCEEDED_BCAST = 199;
        private const int MKTWATCH_NO_OF_RECS = 5;

        /// <summary>
        /// Maps a message code to the handler that answers for the whole packet; a code absent from
        /// the map is never filtered. Several codes point at the same blacklistFilter instance.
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
        public BSESLBMTokenFilter(string name, int toPort, int fromPort, string tokenList, string outputDir ,string groupID) : base(name, toPort, fromPort, tokenList, outputDir, groupID)
        {
            transcodeMap = new Dictionary<int, TranscodeHandler>();
            blacklistFilter = new BlacklistFilter();
            // The nested handlers report errors through home.eventLog, so it is assigned here
            // before any packet is filtered.
            eventLog = new System.Diagnostics.EventLog(LOG_FILE, ".", LOG_FILE);

            // Codes 192 and 194 to 199 start blacklisted. The general message code 193 gets no
            // entry, so those messages pass until DisableBSESLBMGeneralMessageBcast is called.
            // Dictionary.Add throws on a repeated key, and every code added here is distinct.
            transcodeMap.Add(TC_INT_BSE_SLBM_MULTIPLE_INDEX_BCAST, blacklistFilter);
            transcodeMap.Add(TC_INT_BSE_SLBM_MARKET_OPEN_MSG_BCAST, blacklistFilter);
            transcodeMap.Add(TC_INT_BSE_SLBM_MARKET_CLOSE_MSG_BCAST, blacklistFilter);
            transcodeMap.Add(TC_INT_BSE_SLBM_MARKET_PREOPEN_MSG_BCAST, blacklistFilter);
            transcodeMap.Add(TC_INT_BSE_SLBM_MARKET_PREOPEN_END_MSG_BCAST, blacklistFilter);
            transcodeMap.Add(TC_INT_BSE_SLBM_MARKET_POSTCLOSE_MSG_BCAST, blacklistFilter);
            transcodeMap.Add(TC_INT_BSE_SLBM_BROKER_TURNOVER_EXCEEDED_BCAST, blacklistFilter);
            // Each record handler holds this filter for token checks, logging and its event log.
            transcodeMap.Add(TC_INT_BSE_SLBM_MBP_BCAST, new BSESLBMMBPHandler(this));            
            transcodeMap.Add(TC_INT_BSE_SLBM_MBP_TO_MKT_WATCH_BCAST, new BSESLBMMKTHandler(this));
        }

        /// <summary>
        /// For example, byte 3 = 194 reaches blacklistFilter and returns true, while 193 before any
        /// Disable call returns false with the packet untouched. The array must have at least four
        /// bytes, or indexing throws here, outside every handler's catch.
        /// </summary>
        protected override Boolean isFiltered(ref byte[] data)
        {
            if (transcodeMap.ContainsKey(data[3]))
                return transcodeMap[data[3]].isFiltered(ref data);
            else
                return false;
        }

        /// <summary>
        /// Removing the entry makes the lookup in isFiltered miss, so index packets pass unchanged.
        /// Remove on an absent key returns false and changes nothing, so repeated calls are
        /// harmless.
        /// </summary>
        public void EnableBSESLBMTickerBcast()
        {
            transcodeMap.Remove(TC_INT_BSE_SLBM_MULTIPLE_INDEX_BCAST);
        }

        /// <summary>
        /// Setting the entry through the indexer leaves the broadcast disabled even if the key is
        /// already present.
        /// </summary>
        public void DisableBSESLBMTickerBcast()
        {
            transcodeMap[TC_INT_BSE_SLBM_MULTIPLE_INDEX_BCAST] = blacklistFilter;
        }

        /// <summary>
        /// Returns general messages to the constructor's default of having no map entry, so they
        /// pass unchanged.
        /// </summary>
        public void EnableBSESLBMGeneralMessageBcast()
        {
            transcodeMap.Remove(TC_INT_BSE_SLBM_GENERAL_MSG_BCAST);
        }

        /// <summary>
        /// As with the ticker toggle, a second Disable without an Enable leaves the broadcast
        /// disabled.
        /// </summary>
        public void DisableBSESLBMGeneralMessageBcast()
        {
            transcodeMap[TC_INT_BSE_SLBM_GENERAL_MSG_BCAST] = blacklistFilter;
        }

        public void EnableBSESLBMAuctionBroadcast()
        {
        }

        public void DisableBSESLBMAuctionBroadcast()
        {
        }

        /// <summary>
        /// Rewrites an MBP packet in place so it holds only records with a present token. As this
        /// code reads the layout, data[1] and data[2] hold the length value low byte first, data[4]
        /// holds the record count, and records start at offset BASE (5).
        /// </summary>
        class BSESLBMMBPHandler : TranscodeHandler
        {
            private const int BASE = 5;
            BSESLBMTokenFilter home;
            //"bcastTransId", "networkId",  "bcastMsgType", "bcastMsgID (always zero)",  "bcastMsgLen",  "bcastMsgSeqNum             (always zero)",
          //"secType1", "token1",  "bidQty",  "bidPrice",  "x1", "x2", "offerQty", "offerPrice",  "x3", "x4",  "lastTradedPrice",  "lasTradeVol",
           //   "Last Trade Time",  "change",  "netChgPercent",  "empty",  "high",  "low",  "open",  "close",  "volume",  "avg",  "bestBuyQty",
           // "bestBuyPrice",  "NoOfBuyOrders",  "bestSellQty",  "bestSellPrice",  "NoOfSellOrders",  "LTP52Week",  "tradeCnt", "mt", "BCastLTT",
         //   "BCastQuoteTime", "lotSize", "ATP", "Force Close Limit", "buyPrice1", "buyPrice2", "buyPrice3", "buyPrice4", "buyPrice5", "bidNoOfBooksArr", "buyOrders1",
         //   "buyOrders2", "buyOrders3", "buyOrders4", "buyOrders5", "buyQty1","buyQty2","buyQty3","buyQty4","buyQty5","sellPrice1","sellPrice2","sellPrice3","sellPrice4",
         //   "sellPrice5","offerNoOfBooksArr","sellOrders1("OfferNbSlrs"),"sellOrders2","sellOrders3","sellOrders4","sellOrders5","sellQty1",
       //     "sellQty2","sellQty3","sellQty4","sellQty5","key","AuctionNo","AuctionStatus","RouteID","real"
            int[] typeLengths = { 0, 71, 68, 86, 57, 72, 75, 83, 93, 60,151 };
            public BSESLBMMBPHandler(BSESLBMTokenFilter home)
            {
                this.home = home;
            }

            /// <summary>
            /// Builds a little-endian int, with a as the lowest byte and d as the highest. The
            /// bytes 0x10, 0x27, 0x00, 0x00 give 0x2710, which is 10000; a d of 0x80 or more makes
            /// the result negative.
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

            /// <summary>
            /// Returns true when no record survives and false otherwise, including after any
            /// exception. The packing happens in the caller's array itself.
            /// </summary>
            public Boolean isFiltered(ref byte[] data)
            {
                // io reads records in their original layout, while io1 marks where the next kept
                // record is written. io1 never passes io, so copying a kept record leftward cannot
                // overwrite a record that has not been read yet.
                int io = BASE;
                int io1 = BASE;
                byte count = 0;
                int len = 0;
                bool empty = true;

                try
                {
                    // Runs once per record in the count byte. data[4] is rewritten only after the
                    // loop and copies land at offset 5 or later, so the bound stays fixed
                    // throughout.
                    for (int i = 0; i < data[4]; i++)
                    {
                        // The token is the four bytes after the record's type byte. Every record
                        // is reported as input when its token is logged; only kept records are
                        // reported as output below.
                        if (home.IsLogged(byteArrayToInt(data[io + 1], data[io + 2], data[io + 3], data[io + 4])))
                            home.LogInputPacket(byteArrayToInt(data[io + 1], data[io + 2], data[io + 3], data[io + 4]));

                        if (home.isTokenPresent(byteArrayToInt(data[io + 1], data[io + 2], data[io + 3], data[io + 4])))
                        {
                            if (home.IsLogged(byteArrayToInt(data[io + 1], data[io + 2], data[io + 3], data[io + 4])))
                                home.LogOutputPacket(byteArrayToInt(data[io + 1], data[io + 2], data[io + 3], data[io + 4]));
                            // Array.Copy behaves as if the source were saved first when the ranges
                            // overlap. After the copy, data[io1] holds the same type byte as
                            // data[io], so the next three lines read the same length from the new
                            // position.
                            Array.Copy(data, io, data, io1, typeLengths[(data[io] >> 4) & 15]);
                            io += typeLengths[(data[io1] >> 4) & 15];
                            count++;
                            // len sums only the bytes of kept records; skipped records add nothing
                            // to it.
                            len += typeLengths[(data[io1] >> 4) & 15];
                            io1 += typeLengths[(data[io1] >> 4) & 15];
                        }
                        else
                        {
                            // A dropped record is stepped over without copying. Its bytes are
                            // replaced only if a later kept record is packed over them.
                            io += typeLengths[(data[io] >> 4) & 15];
                        }
                    }

                    // If io1 is still at BASE, no record was kept, so the header is left as it
                    // arrived and true is returned.
                    if (io1 == BASE)
                        empty = true;
                    else
                    {
                        // The array keeps its size. Only the count and length change, and the
                        // bytes after the last kept record stay as they were.
                        data[4] = count;
                        // The stored value is the kept record bytes plus 2, written low byte to
                        // data[1] and high byte to data[2]. For example, three kept 151-byte
                        // records give 453 + 2 = 455 (0x01C7), so data[1] = 0xC7 and data[2] =
                        // 0x01. Bits above 16 are lost.
                        len += 2;
                        data[1] = data[2] = 0;
                        data[1] |= (byte)(len & 255);
                        len >>= 8;
                        data[2] |= (byte)(len & 255);
                        empty = false;
                    }
                    return empty;
                }
                catch (Exception e)
                {
                    // Any exception, such as a nibble past the table or a record running past the
                    // end of the array, is logged with this handler's name and answered with
                    // false, the same result as an unmapped code.
                    home.eventLog.WriteEntry("BSESLBMMBPHandler»isFiltered»" + e.Message, System.Diagnostics.EventLogEntryType.Error);
                    return false;
                }

            }
        }

        /// <summary>
        /// Applies the same in-place packing as the MBP handler to market-watch packets, using its
        /// own record-length table. It also writes the header length low byte first.
        /// </summary>
        class BSESLBMMKTHandler : TranscodeHandler
        {
            private const int BASE = 5;
            BSESLBMTokenFilter home;
            //"bcastTransId", "bcastNetworkId", "bcastMktMsgType", "bcastMsgId (always ZERO)", "bcastMktMessageLen", "bcastMktBlockSeqNum (always ZERO)", 
            //"secType1", "token", "LTP", "LTT", "LTQ", "ATP", "Open", "High", "Low", "Close", "Volume", "BestBuyQty", "BestBuyPrice", "LTP52Week", "BCastTransTime"
            int[] typeLengths = { 0,  23, 19, 22, 20, 24, 23,27, 26, 36, 45};
            public BSESLBMMKTHandler( BSESLBMTokenFilter home)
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

                try
                {
                   
                    // The loop bound, the logging and the token check work exactly as in the MBP
                    // handler.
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
                        empty = true;
                    else
                    {
                        data[4] = count;
                        // For example, three kept 24-byte records (nibble 5) give 72 + 2 = 74, so
                        // data[1] = 74 and data[2] = 0.
                        len += 2;
                        data[1] = data[2] = 0;
                        data[1] |= (byte)(len & 255);
                        len >>= 8;
                        data[2] |= (byte)(len & 255);
                        empty = false;
                    }
                    return empty;
                }

                catch (Exception e)
                {
                    home.eventLog.WriteEntry("BSESLBMMKTHandler»isFiltered»" + e.Message, System.Diagnostics.EventLogEntryType.Error);
                    return false;
                }

            }
        }

        /// <summary>
        /// Answers true for every packet without reading or changing it. One instance backs all
        /// blacklisted codes and both Disable methods.
        /// </summary>
        class BlacklistFilter : TranscodeHandler
        {
            public Boolean isFiltered(ref byte[] data)
            {
                return true;
            }
        }

        /// <summary>
        /// Handles fixed 144-byte records that start at offset 10, keeping those with a present
        /// token through the same leftward packing as the other handlers. Its home is typed as the
        /// base TokenFilter.
        /// </summary>
        class BSESLBMRoundRobinHandler : TranscodeHandler
        {
            private const int BASE = 10;
            TokenFilter home;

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
            int typeLength = 144;

            public BSESLBMRoundRobinHandler(TokenFilter home)
            {
                this.home = home;
            }

            public Boolean isFiltered(ref byte[] data)
            {
                int io = BASE;
                int io1 = BASE;
                byte count = 0;
                bool empty = true;

                try
                {
                    // Visits at most five records, and stops sooner if the value built from
                    // data[8] and data[9] is lower.
                    for (int i = 0; i < 5 && i < byteArrayToInt(0, 0, data[8], data[9]); i++)
                    {
                        if (home.IsLogged(byteArrayToInt(data[io + 1], data[io + 2], data[io + 3], data[io + 4])))
                            home.LogInputPacket(byteArrayToInt(data[io + 1], data[io + 2], data[io + 3], data[io + 4]));

                        if (home.isTokenPresent(byteArrayToInt(data[io + 1], data[io + 2], data[io + 3], data[io + 4])))
                        {
                            if (home.IsLogged(byteArrayToInt(data[io + 1], data[io + 2], data[io + 3], data[io + 4])))
                                home.LogOutputPacket(byteArrayToInt(data[io + 1], data[io + 2], data[io + 3], data[io + 4]));
                            // Every record is copied as exactly typeLength bytes, so no type
                            // nibble is consulted.
                            Array.Copy(data, io, data, io1, typeLength);
                            io += typeLength;
                            count++;
                            io1 += typeLength;
                        }
                        else
                        {
                            io += typeLength;
                        }
                    }

                    if (io1 == BASE)
                        empty = true;
                    else
                    {
                        data[8] |= (byte)(count & 255);
                        count >>= 8;
                        data[9] |= (byte)(count & 255);
                        empty = false;
                    }
                }
                catch (Exception e)
                {
                    home.eventLog.WriteEntry("BSESLBMRoundRobinHandler»isFiltered»" + e.Message, System.Diagnostics.EventLogEntryType.Error);
                    return false;
                }
                // The result is returned after the try block; the catch still answers false on its
                // own.
                return empty;
            }

        }

    }
}
