/*
 * Filters equity broadcast packets by transaction code. isFiltered reads byte 3 and looks that
 * code up in transcodeMap: a missing entry lets the packet pass, the shared BlacklistFilter drops
 * it, and the MBP and MKT handlers compact the packet in place so it keeps only records whose
 * 4-byte token the base filter reports as present. Each handler reaches back through its home
 * reference for the token lookup, per-token logging and eventLog. The Enable and Disable methods
 * change the same map at run time, either removing an entry so the code passes or pointing it at
 * the blacklist so the code is dropped.
 */
#region

using System;
using System.Collections.Generic;
using System.Timers;
using System.Diagnostics;
#endregion

namespace com.obdavio.galrivia.BCastFilter
{
    /// <summary>
    /// Equity counterpart. It blocks derivative and auction codes and trims equity MBP and MKT
    /// packets to the configured tokens. It also creates its own event log used by the handlers'
    /// error paths.
    /// </summary>
    public class NSEEquityTokenFilter : TokenFilter
    {
        /// <summary>
        /// One stateless instance is shared by every blocked code and by all the Disable methods,
        /// so it can be reused freely as a map value.
        /// </summary>
        private readonly BlacklistFilter blacklistFilter;
            /// <summary>
            /// Keyed by transaction code. An entry's presence alone decides whether a handler runs,
            /// so the toggle methods work purely by adding and removing keys.
            /// </summary>
            private readonly Dictionary<int, TranscodeHandler> transcodeMap;
            /// <summary>
            /// Passed as both the log name and the source name to the EventLog constructor, with
            /// "." meaning the local machine.
            /// </summary>
            private const String LOG_FILE = "NBCast Application Log";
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
            /// <summary>
            /// The two auction codes are named so the constructor and the auction toggles refer to
            /// the same keys.
            /// </summary>
            private const int TC_INT_AUCTION_DATA_BCAST = 17;
            private const int TC_INT_AUCTION_STATUS_CHANGE_BCAST = 18;
            /// <summary>
            /// Caps the round-robin loop at 5 records. The nested handler can read this private
            /// constant because nested types see their outer type's private members.
            /// </summary>
            private const int MKTWATCH_NO_OF_RECS = 5;

        /// <summary>
        /// The base constructor runs before eventLog is assigned below, so anything logged during
        /// base construction does not reach this log.
        /// </summary>
        public NSEEquityTokenFilter(string name, int toPort, int fromPort, string tokenList, string outputDir,
            string groupID)
            : base(name, toPort, fromPort, tokenList, outputDir, groupID)
        {

            // Each Add below uses a distinct key, which matters because Dictionary.Add throws on a
            // duplicate.
            transcodeMap = new Dictionary<int, TranscodeHandler>();
            blacklistFilter = new BlacklistFilter();
            // The handlers' catch blocks write through home.eventLog, so this assignment has to be
            // in place before they report anything.
            eventLog = new EventLog(LOG_FILE, ".", LOG_FILE);
            // The blocked codes are 57, 52, 65, 17, 18, 3, 51 and 80. Codes 5 and 7 are not added,
            // so ticker and general messages pass until their Disable method is called.
            transcodeMap.Add(TC_DRV_GENERAL_MSG_BCAST, blacklistFilter);
            transcodeMap.Add(TC_DRV_MBP_BCAST, blacklistFilter);
            transcodeMap.Add(TC_DRV_MKT_MVMT_OPEN_INTEREST_BCAST, blacklistFilter);
            transcodeMap.Add(TC_INT_AUCTION_DATA_BCAST, blacklistFilter);
            transcodeMap.Add(TC_INT_AUCTION_STATUS_CHANGE_BCAST, blacklistFilter);
            transcodeMap.Add(TC_MKTWATCH_ROUND_ROBIN_BCAST, blacklistFilter);
            transcodeMap.Add(TC_DRV_MKT_BCAST, blacklistFilter);
            transcodeMap.Add(TC_CDX_MKT_MVMT_OPEN_INTEREST_BCAST, blacklistFilter);
            // Only code 2 (MBP) and code 1 (MKT) get trimming handlers. Every other mapped code is
            // dropped whole.
            transcodeMap.Add(TC_MBP_BCAST, new NSEEquityMBPHandler(this));
            transcodeMap.Add(TC_MKT_BCAST, new NSEEquityMKTHandler(this));
        }

        /// <summary>
        /// The byte at index 3 widens to an int key, so only codes 0 to 255 can ever be matched.
        /// </summary>
        protected override bool isFiltered(ref byte[] data)
        {
            // Unmapped codes pass unchanged; a packet shorter than 4 bytes throws.
            return transcodeMap.ContainsKey(data[3]) ? transcodeMap[data[3]].isFiltered(ref data) : false;
        }

        /// <summary>
        /// Code 5 starts absent from the map, so this has a visible effect only after
        /// DisableNseEquTickerBcast has been called.
        /// </summary>
        public void EnableNseEquTickerBcast()
        {
            transcodeMap.Remove(TC_TICKER_MARKET_INDEX_BCAST);
        }

        public void DisableNseEquTickerBcast()
        {
            // Leaves ticker broadcasts disabled if they already are.
            transcodeMap[TC_TICKER_MARKET_INDEX_BCAST] = blacklistFilter;
        }

        /// <summary>
        /// Code 7 is likewise absent at construction, so this undoes only an earlier Disable call.
        /// </summary>
        public void EnableNseEquGeneralMessageBcast()
        {
            transcodeMap.Remove(TC_GENERAL_MSG_BCAST);
        }

        public void DisableNseEquGeneralMessageBcast()
        {
            transcodeMap[TC_GENERAL_MSG_BCAST] = blacklistFilter;
        }

        /// <summary>
        /// Both auction codes are toggled together, so data and status changes are always either
        /// both passed or both dropped.
        /// </summary>
        public void EnableNseEqAuctionBroadcast()
        {
            // Remove returns false for a missing key instead of throwing, so enabling twice is
            // harmless.
            transcodeMap.Remove(TC_INT_AUCTION_DATA_BCAST);
            transcodeMap.Remove(TC_INT_AUCTION_STATUS_CHANGE_BCAST);
        }

        public void DisableNseEqAuctionBroadcast()
        {
            // Both codes are set to the blacklist, whether or not they are already disabled.
            transcodeMap[TC_INT_AUCTION_DATA_BCAST] = blacklistFilter;
            transcodeMap[TC_INT_AUCTION_STATUS_CHANGE_BCAST] = blacklistFilter;
        }

        /// <summary>
        /// Trims code 2 packets in place. It keeps only records whose token is present and rewrites
        /// the count and length header bytes to match.
        /// </summary>
        private class NSEEquityMBPHandler : TranscodeHandler
        {
            /// <summary>
            /// Records start right after the count byte at index 4.
            /// </summary>
            private const int BASE = 5;
            private readonly NSEEquityTokenFilter home;
            /// <summary>
            /// Equity MBP record lengths indexed by the type nibble 0 to 10. The order differs from
            /// the derivative table, so the tables cannot be shared.
            /// </summary>
            private int[] typeLengths = {0, 71, 68, 86, 57, 72, 75, 83, 93, 60, 151};

            /// <summary>
            /// The back reference supplies token lookup, per-token logging and the event log.
            /// </summary>
            public NSEEquityMBPHandler(NSEEquityTokenFilter home)
            {
                this.home = home;
            }

            /// <summary>
            /// Because the result is a signed int, a top bit set in d makes it negative; for
            /// example, bytes 0,0,0,0x80 give int.MinValue.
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
            /// Returns true to drop the packet and false to pass it. The array is never replaced,
            /// only edited in place.
            /// </summary>
            public bool isFiltered(ref byte[] data)
            {
                // rcrLength is the read cursor and outerIndex is the write cursor. Both start at
                // BASE, and the write cursor never passes the read cursor.
                var rcrLength = BASE;
                var outerIndex = BASE;
                // Cannot overflow, because at most data[4] records are kept and data[4] is a byte.
                // No copy writes below offset 5, so the loop bound stays fixed even though data[4]
                // is re-read each pass.
                byte newsOfRecs = 0;
                var outputLength = 0;
                var isFilteredPacket = true;
                try
                {
                    // The layout rules are the same as the derivative MBP handler: count at byte
                    // 4, records from offset 5, a type nibble, then a little-endian token.
                    if (data.Length <= 4)
                        return true;
                    for (var i = 0; i < data[4]; i++)
                    {
                        // The type byte and the 4 token bytes must all lie inside the array before
                        // the token is read.
                        if (rcrLength + 5 > data.Length)
                            return true;
                        // The nibble ranges from 0 to 15 and the table has 11 entries, so types 11
                        // to 15 drop the packet on the next check.
                        var recType = data[rcrLength] >> 4 & 0xf;
                        // A type 0 record has length 0, so neither cursor moves and later passes
                        // re-read the same record. If only such records match, outerIndex stays at
                        // BASE and the packet is dropped.
                        if (recType >= typeLengths.Length || rcrLength + typeLengths[recType] > data.Length)
                            return true;
                        if (home.IsLogged(byteArrayToInt(data[rcrLength + 1], data[rcrLength + 2],
                            data[rcrLength + 3], data[rcrLength + 4])))
                            home.LogInputPacket(byteArrayToInt(data[rcrLength + 1], data[rcrLength + 2],
                                data[rcrLength + 3], data[rcrLength + 4]));
                        // The token is rebuilt on every use, so a kept, logged record converts the
                        // same 4 bytes four times.
                        if (home.isTokenPresent(byteArrayToInt(data[rcrLength + 1], data[rcrLength + 2],
                            data[rcrLength + 3], data[rcrLength + 4])))
                        {
                            if (home.IsLogged(byteArrayToInt(data[rcrLength + 1], data[rcrLength + 2],
                                data[rcrLength + 3], data[rcrLength + 4])))
                                home.LogOutputPacket(byteArrayToInt(data[rcrLength + 1], data[rcrLength + 2],
                                    data[rcrLength + 3], data[rcrLength + 4]));
                            // Array.Copy handles an overlapping source and destination in the same
                            // array as if the source were copied first. When nothing has been
                            // skipped yet, rcrLength equals outerIndex and the copy is a no-op.
                            Array.Copy(data, rcrLength, data, outerIndex, typeLengths[data[rcrLength] >> 4 & 0xf]);
                            rcrLength += typeLengths[data[outerIndex] >> 4 & 0xf];
                            newsOfRecs++;
                            outputLength += typeLengths[data[outerIndex] >> 4 & 0xf];
                            outerIndex += typeLengths[data[outerIndex] >> 4 & 0xf];
                        }
                        else
                        {
                            // Only the read cursor advances, so the next kept record is copied
                            // over this one. For example, with a dropped 71-byte type 1 record
                            // followed by a kept 68-byte type 2 record, rcrLength goes from 5 to
                            // 76, the 68 bytes move to offset 5, outerIndex becomes 73 and
                            // rcrLength becomes 144.
                            rcrLength += typeLengths[data[rcrLength] >> 4 & 0xf];
                        }
                    }
                    // outerIndex rather than newsOfRecs decides the outcome, so kept zero-length
                    // records still count as no match.
                    if (outerIndex == BASE)
                        isFilteredPacket = true;
                    else
                    {
                        // Byte 4 becomes the kept count, and bytes 1-2 become the kept record
                        // bytes plus 2, in little-endian order.
                        data[4] = newsOfRecs;
                        outputLength += 2;
                        data[2] = data[1] = 0;
                        // Continuing the 68-byte example, the length is 70, so byte 1 becomes 0x46
                        // and byte 2 becomes 0. The largest possible value is 255 × 151 + 2 =
                        // 38507, which always fits in two bytes.
                        data[1] |= (byte)(outputLength & 0xff);
                        outputLength = outputLength >> 8;
                        data[2] |= (byte)(outputLength & 0xff);
                        isFilteredPacket = false;
                    }
                    return isFilteredPacket;
                }
                catch (Exception ex)
                {
                    // The message prefix names the handler and method, so entries from the four
                    // handlers can be told apart.
                    home.eventLog.WriteEntry(
                        "NSEEquityMBPHandler»isFiltered»" + ex.Message,
                        System.Diagnostics.EventLogEntryType.Error);
                    return false;
                }
            }
        }


        /// <summary>
        /// Trims code 1 packets in place, using the same cursor and header scheme as the MBP
        /// handler but with market broadcast record lengths.
        /// </summary>
        private class NSEEquityMKTHandler : TranscodeHandler
        {
            private const int BASE = 5;
            private readonly NSEEquityTokenFilter home;
            /// <summary>
            /// Equity market broadcast record lengths for types 0 to 10.
            /// </summary>
            private int[] typeLengths = {0, 23, 19, 22, 20, 24, 23, 27, 26, 36, 45};

            public NSEEquityMKTHandler(NSEEquityTokenFilter home)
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
            /// Returns true to drop the packet and false to pass it, editing the array in place as
            /// the MBP handler does.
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
                    // For example, if a 22-byte type 3 record is skipped and a 23-byte type 1
                    // record is kept, rcrLength goes from 5 to 27, the 23 bytes move to offset 5,
                    // outerIndex becomes 28 and rcrLength becomes 50.
                    for (var i = 0; i < data[4]; i++)
                    {
                        if (rcrLength + 5 > data.Length)
                            return true;
                        var recType = data[rcrLength] >> 4 & 0xf;
                        // Types 11 to 15 fall outside the table and drop the packet.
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
                            // A skipped record is later overwritten by the next kept record, or
                            // left behind the kept data if none follows.
                            rcrLength += typeLengths[data[rcrLength] >> 4 & 0xf];
                        }
                    }
                    if (outerIndex == BASE)
                        isFilteredPacket = true;
                    else
                    {
                        // Same header rewrite as the MBP handler. For example, kept records of 23
                        // and 19 bytes give 44, stored as 0x2C,0x00.
                        data[4] = newsOfRecs;
                        // The largest value here is 255 × 45 + 2 = 11477.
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
                    home.eventLog.WriteEntry(
                        "NSEEquityMKTHandler»isFiltered»" + ex.Message,
                        System.Diagnostics.EventLogEntryType.Error);
                    return false;
                }
            }
        }

        #region Nested type: BlacklistFilter

        /// <summary>
        /// Ignores the packet's contents and never touches the array.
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


        /// <summary>
        /// Round-robin handler with fixed 144-byte records starting at offset 10, and at most
        /// MKTWATCH_NO_OF_RECS of them. The constructor never registers it in the map, so code 3 is
        /// blacklisted instead.
        /// </summary>
        private class NSEEquityRoundRobinHandler : TranscodeHandler
        {
            /// <summary>
            /// Records start at offset 10, after a longer header than the MBP and MKT layouts.
            /// </summary>
            private const int BASE = 10;

            /// <summary>
            /// Typed as the base TokenFilter, so it only uses members that the base class exposes.
            /// </summary>
            private readonly TokenFilter home;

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

            // Typed Length of each Market Data Packet
            private int typeLength = 144;

            /// <summary>
            /// Takes any TokenFilter as its home.
            /// </summary>
            public NSEEquityRoundRobinHandler(TokenFilter home)
            {
                this.home = home;
            }

            /// <summary>
            /// Returns true to drop the packet and false to pass it.
            /// </summary>
            public bool isFiltered(ref byte[] data)
            {
                var outerIndex = BASE;
                var rcrLength = BASE;
                byte newsOfRecs = 0;
                var filtered = true;
                try
                {
                    // A 10-byte packet passes this check but holds no complete 144-byte record, so
                    // it is then dropped either by the fit check or by the no-match test.
                    if (data.Length < BASE)
                        return true;
                    // The record count is the little-endian 16-bit value in bytes 8-9, capped at
                    // 5. A packet of 8 or 9 bytes passes the length check above but throws here,
                    // and ends up unfiltered.
                    for (var i = 0;
                        i < MKTWATCH_NO_OF_RECS && i < byteArrayToInt(0, 0, data[8], data[9]);
                        i++)
                    {
                        // The whole 144-byte record must fit, or the packet is dropped.
                        if (rcrLength + typeLength > data.Length)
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
                            // Fixed-size records make compaction a straight shift. For example,
                            // with two records and the first skipped, the second moves from 154 to
                            // 10, outerIndex becomes 154 and rcrLength becomes 298, which needs an
                            // array of at least 298 bytes.
                            Array.Copy(data, rcrLength, data, outerIndex, typeLength);
                            rcrLength += typeLength;
                            newsOfRecs++;
                            outerIndex += typeLength;
                        }
                        else
                        {
                            rcrLength += typeLength;
                        }
                    }
                    // No kept record means the packet is dropped.
                    if (outerIndex == BASE)
                        filtered = true;
                    else
                    {
                        // ORs the kept count into the existing count bytes instead of overwriting
                        // them. The result therefore combines the old and new bit patterns, and
                        // the length bytes 1-2 are not rewritten.
                        data[8] |= (byte)(newsOfRecs & 0xff);
                        newsOfRecs = (byte)(newsOfRecs >> 8);
                        data[9] |= (byte)(newsOfRecs & 0xff);
                        filtered = false;
                    }
                }
                catch (Exception ex)
                {
                    home.eventLog.WriteEntry(
                         "NSEEquityRoundRobinHandler»isFiltered»" + ex.Message,
                         System.Diagnostics.EventLogEntryType.Error);
                    return false;
                }
                return filtered;

              }
        }
    }
    }
