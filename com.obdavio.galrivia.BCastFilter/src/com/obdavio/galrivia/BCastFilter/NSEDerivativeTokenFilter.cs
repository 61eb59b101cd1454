/*
 * Filters derivative broadcast packets in place by transcode, which is read from byte 3 of each
 * packet. The constructor maps transcodes to handlers. Codes with no entry pass through unchanged,
 * and codes mapped to the shared BlacklistFilter are always reported filtered. Three codes get
 * handlers that keep only the records whose tokens the base filter's isTokenPresent accepts. Those
 * handlers walk the record list from byte 4 or 5, slide kept records toward the front of the same
 * array, then rewrite the record count at byte 4 and the 16-bit size at bytes 1 and 2; the Enable
 * and Disable methods add or remove blacklist entries for two codes at run time.
 */
#region

using System;
using System.Collections.Generic;
using System.Timers;

#endregion

namespace com.obdavio.galrivia.BCastFilter
{
    public class NSEDerivativeTokenFilter : TokenFilter
    {
        /// <summary>
        /// One instance is shared by every blacklisted transcode and reused by the Disable methods,
        /// which works because it holds no state.
        /// </summary>
        private readonly BlacklistFilter blacklistFilter;
            /// <summary>
            /// Keyed by the transcode byte; a missing key means the packet is not filtered. The
            /// constructor fills it with Add, so a repeated key there would throw at construction.
            /// </summary>
            private readonly Dictionary<int, TranscodeHandler> transcodeMap;
            /// <summary>
            /// Transcode values compared against byte 3 of a packet; only those placed in
            /// transcodeMap change what passes.
            /// </summary>
            private const int TC_MKT_BCAST = 1;
        private const int TC_MBP_BCAST = 2;
        private const int TC_MKTWATCH_ROUND_ROBIN_BCAST = 3;
        private const int TC_MULTIPLE_INDEX_BCAST = 4;
        private const int TC_TICKER_MARKET_INDEX_BCAST = 5;
        private const int TC_GENERAL_MSG_BCAST = 7;
        private const int TC_MARKET_CLOSE_MSG_BCAST = 9;
        private const int TC_DRV_MKT_BCAST = 51;
        private const int TC_DRV_MBP_BCAST = 52;
        private const int TC_DRV_MKTWATCH_ROUND_ROBIN_BCAST = 53;
        private const int TC_DRV_MULTIPLE_INDEX_BCAST = 54;
        private const int TC_DRV_TICKER_MARKET_INDEX_BCAST = 55;
        private const int TC_DRV_GENERAL_MSG_BCAST = 57;
        private const int TC_DRV_MARKET_CLOSE_MSG_BCAST = 59;
        private const int TC_DRV_MKT_MVMT_OPEN_INTEREST_BCAST = 65;
        private const int TC_CDX_MKT_MVMT_OPEN_INTEREST_BCAST = 80;
        private const int TC_SPREAD_MBP_BCAST = 66;

        /// <summary>
        /// Joins the two tokens of a spread record into one lookup key; for example, 513 and 1024
        /// give "513-1024".
        /// </summary>
        private const string SPREAD_TOKEN_SEP = "-";
        private const int MKTWATCH_NO_OF_RECS = 5;

        /// <summary>
        /// Registers handlers for eleven transcodes. Codes 55 and 57 are not registered, so
        /// derivative ticker and general message broadcasts pass until the matching Disable method
        /// is called.
        /// </summary>
        public NSEDerivativeTokenFilter(string name, int toPort, int fromPort, string tokenList, string outputDir,
            string groupID) :
            base(
                name, toPort, fromPort, tokenList, outputDir, groupID)
        {
            transcodeMap = new Dictionary<int, TranscodeHandler>();
            blacklistFilter = new BlacklistFilter();
            transcodeMap.Add(TC_MBP_BCAST, blacklistFilter);
            transcodeMap.Add(TC_GENERAL_MSG_BCAST, blacklistFilter);
            transcodeMap.Add(TC_MKTWATCH_ROUND_ROBIN_BCAST, blacklistFilter);
            transcodeMap.Add(17, blacklistFilter);
            transcodeMap.Add(18, blacklistFilter);
            transcodeMap.Add(TC_MKT_BCAST, blacklistFilter);
            transcodeMap.Add(TC_DRV_MBP_BCAST, new NSEDerivativeMBPHandler(this));
            transcodeMap.Add(TC_DRV_MKTWATCH_ROUND_ROBIN_BCAST, blacklistFilter);
            transcodeMap.Add(TC_SPREAD_MBP_BCAST, new NSEDerivativeSpreadMBPHandler(this));
            transcodeMap.Add(TC_DRV_MKT_BCAST, new NSEDerivativeMKTHandler(this));
            transcodeMap.Add(TC_CDX_MKT_MVMT_OPEN_INTEREST_BCAST, blacklistFilter);
        }

        /// <summary>
        /// The byte at index 3 is widened to int for the lookup. Returning false for an unknown
        /// transcode lets every packet type not in the map through untouched.
        /// </summary>
        protected override bool isFiltered(ref byte[] data)
        {
            return transcodeMap.ContainsKey(data[3]) ? transcodeMap[data[3]].isFiltered(ref data) : false;
        }

        /// <summary>
        /// Removing the entry sends code 55 down the unknown-transcode path, so its packets pass;
        /// removing an absent key does nothing.
        /// </summary>
        public void EnableNseDrvTickerBcast()
        {
            transcodeMap.Remove(TC_DRV_TICKER_MARKET_INDEX_BCAST);
        }

        public void DisableNseDrvTickerBcast()
        {
            // Setting the entry through the indexer leaves the code disabled even if it is
            // already present, so calling Disable twice is harmless.
            transcodeMap[TC_DRV_TICKER_MARKET_INDEX_BCAST] = blacklistFilter;
        }

        /// <summary>
        /// Same as EnableNseDrvTickerBcast, for code 57.
        /// </summary>
        public void EnableNseDrvGeneralMessageBcast()
        {
            transcodeMap.Remove(TC_DRV_GENERAL_MSG_BCAST);
        }

        public void DisableNseDrvGeneralMessageBcast()
        {
            // Harmless if already disabled, like DisableNseDrvTickerBcast.
            transcodeMap[TC_DRV_GENERAL_MSG_BCAST] = blacklistFilter;
        }

        /// <summary>
        /// Handles transcode 52 packets, whose records vary in size by a type nibble and carry a
        /// four-byte token right after the type byte.
        /// </summary>
        private class NSEDerivativeMBPHandler : TranscodeHandler
        {
            /// <summary>
            /// Offset of the first record; byte 4 before it holds the record count, and bytes 1 and
            /// 2 hold the size that is rewritten after filtering.
            /// </summary>
            private const int BASE = 5;
            private readonly NSEDerivativeTokenFilter home;
            /// <summary>
            /// Record size indexed by the high nibble of a record's first byte; a first byte of
            /// 0x35 gives type 3 and a 68-byte record. Types 10 to 15 have no entry and make the
            /// whole packet filtered.
            /// </summary>
            private int[] typeLengths = {0, 71, 83, 68, 86, 72, 57, 75, 121, 151};

            public NSEDerivativeMBPHandler(NSEDerivativeTokenFilter home)
            {
                this.home = home;
            }

            /// <summary>
            /// Assembles a little-endian int with a as the lowest byte: bytes 01 02 00 00 give
            /// 0x0201, which is 513.
            /// </summary>
            private int byteArrayToInt(byte a, byte b, byte c, byte d)
            {
                var res = 0;
                res |= d;
                res <<= 8;
                res |= c;
                res <<= 8;
                res |= b;
                res <<= 8;
                return res | a;
            }

            /// <summary>
            /// Returns true when no record survives or the layout is invalid, and false after
            /// compacting the kept records. rcrLength is the read cursor and outerIndex the write
            /// cursor; both start at BASE and the write cursor never passes the read cursor, so
            /// Array.Copy only moves a record toward the front or onto itself.
            /// </summary>
            public bool isFiltered(ref byte[] data)
            {
                var rcrLength = BASE;
                var outerIndex = BASE;
                byte newsOfRecs = 0;
                var outputLength = 0;
                var isFilteredPacket = true;
                try
                {
                    // Too short to hold the count byte at index 4, so the packet is reported as
                    // filtered.
                    if (data.Length <= 4)
                        return true;
                    for (var i = 0; i < data[4]; i++)
                    {
                        // Checks that the type byte and four token bytes fit before reading them;
                        // a count larger than the records present ends here with the packet
                        // filtered.
                        if (rcrLength + 5 > data.Length)
                            return true;
                        var recType = data[rcrLength] >> 4 & 0xf;
                        // Rejects the packet when the type has no size or the record would run
                        // past the end of the array.
                        if (recType >= typeLengths.Length || rcrLength + typeLengths[recType] > data.Length)
                            return true;
                        // The token is logged on input whether or not it is kept, and logged again
                        // on output only when kept.
                        if (home.IsLogged(byteArrayToInt(data[rcrLength + 1], data[rcrLength + 2],
                            data[rcrLength + 3], data[rcrLength + 4])))
                            home.LogInputPacket(byteArrayToInt(data[rcrLength + 1], data[rcrLength + 2],
                                data[rcrLength + 3], data[rcrLength + 4]));
                        if (home.isTokenPresent(byteArrayToInt(data[rcrLength + 1], data[rcrLength + 2],
                            data[rcrLength + 3], data[rcrLength + 4])))
                        {
                            if (home.IsLogged(byteArrayToInt(data[rcrLength + 1], data[rcrLength + 2],
                                data[rcrLength + 3], data[rcrLength + 4])))
                                home.LogOutputPacket(byteArrayToInt(data[rcrLength + 1], data[rcrLength + 2],
                                    data[rcrLength + 3], data[rcrLength + 4]));
                            // Moves the kept record down over records skipped earlier. After the
                            // copy, data[outerIndex] holds the same type byte that data[rcrLength]
                            // had, so the following lines read the same size from either position.
                            Array.Copy(data, rcrLength, data, outerIndex, typeLengths[data[rcrLength] >> 4 & 0xf]);
                            rcrLength += typeLengths[data[outerIndex] >> 4 & 0xf];
                            // newsOfRecs is a byte, matching the one-byte count field it is
                            // written back to.
                            newsOfRecs++;
                            outputLength += typeLengths[data[outerIndex] >> 4 & 0xf];
                            outerIndex += typeLengths[data[outerIndex] >> 4 & 0xf];
                        }
                        else
                        {
                            // Skipped records only advance the read cursor, leaving a gap that the
                            // next kept record is copied into.
                            rcrLength += typeLengths[data[rcrLength] >> 4 & 0xf];
                        }
                    }
                    // No record was kept, so the whole packet is filtered.
                    if (outerIndex == BASE)
                        isFilteredPacket = true;
                    else
                    {
                        // The array is not shortened: bytes after the last kept record stay as
                        // they were, and only the count and size fields mark where the data ends.
                        // The size is the kept bytes plus 2, stored low byte first. For example,
                        // two type-9 records give 302 + 2 = 304 = 0x130, so data[1] is 0x30 and
                        // data[2] is 0x01.
                        data[4] = newsOfRecs;
                        outputLength += 2;
                        data[2] = data[1] = 0;
                        data[1] |= (byte)(outputLength & 0xff);
                        outputLength = outputLength >> 8;
                        data[2] |= (byte)(outputLength & 0xff);
                        isFilteredPacket = false;
                    }
                    return isFilteredPacket;
                }
                catch (Exception ex)
                {
                    // The exception message is written to the event log and the packet is reported
                    // unfiltered.
                    home.eventLog.WriteEntry(
                        "NSEDerivativeMBPHandler»isFiltered»" + ex.Message,
                        System.Diagnostics.EventLogEntryType.Error);
                    return false;
                }
            }
        }


        /// <summary>
        /// Handles transcode 51 packets with the same record walk and compaction as
        /// NSEDerivativeMBPHandler; only the size table differs.
        /// </summary>
        private class NSEDerivativeMKTHandler : TranscodeHandler
        {
            private const int BASE = 5;

            private readonly NSEDerivativeTokenFilter home;
            /// <summary>
            /// Nine types here, so a high nibble of 9 or more filters the packet; a first byte of
            /// 0x82 gives type 8 and a 46-byte record.
            /// </summary>
            private int[] typeLengths = {0, 22, 27, 23, 35, 24, 36, 36, 46};

            public NSEDerivativeMKTHandler(NSEDerivativeTokenFilter home)
            {
                this.home = home;
            }

            private int byteArrayToInt(byte a, byte b, byte c, byte d)
            {
                var res = 0;
                res |= d;
                res <<= 8;
                res |= c;
                res <<= 8;
                res |= b;
                res <<= 8;
                return res | a;
            }

            /// <summary>
            /// Same contract and cursors as the MBP handler: true when nothing survives or the
            /// layout is invalid, false after compacting kept records and rewriting bytes 1, 2 and
            /// 4.
            /// </summary>
            public bool isFiltered(ref byte[] data)
            {
                var rcrLength = BASE;
                var outerIndex = BASE;
                byte newsOfRecs = 0;
                var outputLength = 0;
                var isFilteredPacket = true;
                try
                {
                    if (data.Length <= 4)
                        return true;
                    for (var i = 0; i < data[4]; i++)
                    {
                        if (rcrLength + 5 > data.Length)
                            return true;
                        var recType = data[rcrLength] >> 4 & 0xf;
                        if (recType >= typeLengths.Length || rcrLength + typeLengths[recType] > data.Length)
                            return true;
                        if (home.IsLogged(byteArrayToInt(data[rcrLength + 1], data[rcrLength + 2],
                            data[rcrLength + 3], data[rcrLength + 4])))
                            home.LogInputPacket(byteArrayToInt(data[rcrLength + 1], data[rcrLength + 2],
                                data[rcrLength + 3], data[rcrLength + 4]));
                        if (home.isTokenPresent(byteArrayToInt(data[rcrLength + 1], data[rcrLength + 2],
                            data[rcrLength + 3], data[rcrLength + 4])))
                        {
                            if (home.IsLogged(byteArrayToInt(data[rcrLength + 1], data[rcrLength + 2],
                                data[rcrLength + 3], data[rcrLength + 4])))
                                home.LogOutputPacket(byteArrayToInt(data[rcrLength + 1], data[rcrLength + 2],
                                    data[rcrLength + 3], data[rcrLength + 4]));
                            Array.Copy(data, rcrLength, data, outerIndex, typeLengths[data[rcrLength] >> 4 & 0xf]);
                            rcrLength += typeLengths[data[outerIndex] >> 4 & 0xf];
                            newsOfRecs++;
                            outputLength += typeLengths[data[outerIndex] >> 4 & 0xf];
                            outerIndex += typeLengths[data[outerIndex] >> 4 & 0xf];
                        }
                        else
                        {
                            rcrLength += typeLengths[data[rcrLength] >> 4 & 0xf];
                        }
                    }
                    if (outerIndex == BASE)
                        isFilteredPacket = true;
                    else
                    {
                        // For example, three kept type-1 records give 66 + 2 = 68, so data[1] is
                        // 68 and data[2] is 0.
                        data[4] = newsOfRecs;
                        outputLength += 2;
                        data[2] = data[1] = 0;
                        data[1] |= (byte)(outputLength & 0xff);
                        outputLength = outputLength >> 8;
                        data[2] |= (byte)(outputLength & 0xff);
                        isFilteredPacket = false;
                    }
                    return isFilteredPacket;
                }
                catch (Exception ex)
                {
                    // Logged, then the packet is passed as unfiltered.
                    home.eventLog.WriteEntry(
                        "NSEDerivativeMKTHandler»isFiltered»" + ex.Message,
                        System.Diagnostics.EventLogEntryType.Error);
                    return false;
                }
            }
        }

        /// <summary>
        /// Handles transcode 66 packets made of fixed 222-byte records, each keyed by a pair of
        /// tokens rather than one; no per-token logging is done here.
        /// </summary>
        private class NSEDerivativeSpreadMBPHandler : TranscodeHandler
        {
            /// <summary>
            /// Records are framed from offset 4, so the first record's leading byte sits on the
            /// count byte; tokens are read at record offsets 1 to 4 and 5 to 8.
            /// </summary>
            private const int BASE = 4;
            private readonly NSEDerivativeTokenFilter home;

            public NSEDerivativeSpreadMBPHandler(NSEDerivativeTokenFilter home)
            {
                this.home = home;
            }

            private int byteArrayToInt(byte a, byte b, byte c, byte d)
            {
                var res = 0;
                res |= d;
                res <<= 8;
                res |= c;
                res <<= 8;
                res |= b;
                res <<= 8;
                return res | a;
            }

            public bool isFiltered(ref byte[] data)
            {
                var rcrLength = BASE;
                var outerIndex = BASE;
                byte newsOfRecs = 0;
                var outputLength = 0;
                var isFilteredPacket = true;
                var typePairLength = 222;
                try
                {
                    if (data.Length <= 4)
                        return true;
                    // The count is captured before the loop because copying a kept record to
                    // offset 4 overwrites that byte.
                    var recCount = data[4];
                    for (var i = 0; i < recCount; i++)
                    {
                        // Each record must fit completely; a short packet is filtered as a whole.
                        if (rcrLength + typePairLength > data.Length)
                            return true;
                        // Both tokens are formatted as decimal and joined with SPREAD_TOKEN_SEP,
                        // and the string overload of isTokenPresent decides whether the pair is
                        // kept.
                        var spreadToken = byteArrayToInt(data[rcrLength + 1], data[rcrLength + 2],
                            data[rcrLength + 3], data[rcrLength + 4]) + SPREAD_TOKEN_SEP +
                                          byteArrayToInt(data[rcrLength + 5], data[rcrLength + 6],
                                              data[rcrLength + 7], data[rcrLength + 8]);
                        if (home.isTokenPresent(spreadToken))
                        {
                            Array.Copy(data, rcrLength, data, outerIndex, typePairLength);
                            rcrLength += typePairLength;
                            newsOfRecs++;
                            outputLength += typePairLength;
                            outerIndex += typePairLength;
                        }
                        else
                        {
                            rcrLength += typePairLength;
                        }
                    }
                    if (outerIndex == BASE)
                        isFilteredPacket = true;
                    else
                    {
                        // Writes the surviving count over whatever the copied record left at
                        // data[4]. The size is the kept bytes plus 2, so one kept record gives 224
                        // = 0xE0 in data[1] and 0 in data[2].
                        data[4] = newsOfRecs;
                        outputLength += 2;
                        data[2] = data[1] = 0;
                        data[1] |= (byte)(outputLength & 0xff);
                        outputLength = outputLength >> 8;
                        data[2] |= (byte)(outputLength & 0xff);
                        isFilteredPacket = false;
                    }
                    return isFilteredPacket;
                }
                catch (Exception ex)
                {
                    // Logged like the other handlers, then the packet is passed as unfiltered.
                    home.eventLog.WriteEntry(
                        "NSEDerivativeSpreadMBPHandler»isFiltered»" + ex.Message,
                        System.Diagnostics.EventLogEntryType.Error);
                    return false;
                }
            }
        }

        #region Nested type: BlacklistFilter

        /// <summary>
        /// Reports every packet it receives as filtered, regardless of its content.
        /// </summary>
        private class BlacklistFilter : TranscodeHandler
        {
            #region TranscodeHandler Members

            public bool isFiltered(ref byte[] data)
            {
                return true;
            }

            #endregion
        }

        #endregion
    }
}
