using System;
using System.Collections.Generic;
using System.Linq;

namespace com.obdavio.galrivia.BCastFilter
{
    /// <summary>
    /// Filters BSE equity broadcasts by token for touch-line (106), market-picture (101) and
    /// market-watch (102) packets. Any other code passes through unchanged.
    /// </summary>
    class BSEEquityFilter : TokenFilter
    {
        private Dictionary<int, TranscodeHandler> transcodeMap;

        public const int TC_EQU_BSE_TOUCH_LINE_BROADCAST = 106;
        public const int TC_EQU_BSE_MARKET_PIC_BROADCAST = 101;
        public const int TC_EQU_BSE_MARKET_WATCH_BROADCAST = 102;

        public BSEEquityFilter(string name, int toPort, int fromPort, string tokenList, string outputDir, string groupID)
            : base(name, toPort, fromPort, tokenList, outputDir, groupID)
        {
            transcodeMap = new Dictionary<int, TranscodeHandler>();

            transcodeMap.Add(TC_EQU_BSE_MARKET_PIC_BROADCAST, new BSEEquityMPHandler(this));
            transcodeMap.Add(TC_EQU_BSE_TOUCH_LINE_BROADCAST, new BSEEquityTLHandler(this));
            transcodeMap.Add(TC_EQU_BSE_MARKET_WATCH_BROADCAST, new BSEEquityMKTHandler(this));
        }

        override protected bool isFiltered(ref byte[] data)
        {
            if (transcodeMap.ContainsKey(data[3]))
                return transcodeMap[data[3]].isFiltered(ref data);
            else
                return false;
        }

        /// <summary>
        /// Entries in code 106 use length table typeLengths106, indexed by bits 2 to 5 of the
        /// entry's first byte. Types 10 to 15 fall outside the table and throw, so the packet
        /// passes unfiltered.
        /// </summary>
        private class BSEEquityTLHandler : TranscodeHandler
        {
            private const int BASE = 5;
            private TokenFilter home;

            /// <summary>
            /// Type 0 has length 0, so the index never moves and the same entry repeats for the
            /// rest of the count.
            /// </summary>
            private int[] typeLengths106 = new int[] { 0, 14, 16, 17, 15, 17, 18, 19, 20, 28 };

            public BSEEquityTLHandler(TokenFilter home)
            {
                this.home = home;
            }

            /// <summary>
            /// Compacts subscribed entries toward offset 5. j never passes i, so in-place copying
            /// is sound. Returns true to drop the packet when no entry is kept.
            /// </summary>
            public bool isFiltered(ref byte[] data)
            {
                int i = BASE; // running index on data
                int j = BASE; // running index on modified array   

                byte n = 0; // count of tokens after filtering
                int k = 0; // total length of the kept blocks, used to adjust length.

                bool q = true; // return value

                try
                {
                    int token;
                    for (int p = 0; p < data[4]; p++)
                    {
                        // The token here is 3 bytes: the bytes after the type byte, read
                        // little-endian.
                        token = byteArrayToInt(0, data[i + 1], data[i + 2], data[i + 3]);

                        if (home.IsLogged(token))
                            home.LogInputPacket(token);

                        if (home.isTokenPresent(token))
                        {
                            if (home.IsLogged(token))
                                home.LogOutputPacket(token);

                            // if token present block copy token's data and adjust array length
                            // else remove entire block from the array.

                            Array.Copy(data, i, data, j, typeLengths106[data[i] >> 2 & 0x0F]);
                            // data[j] holds the moved type byte, so its length equals the source
                            // entry's length.
                            i += typeLengths106[data[j] >> 2 & 0x0F];

                            n += 1;
                            k += typeLengths106[data[j] >> 2 & 0x0F];
                            j += typeLengths106[data[j] >> 2 & 0x0F];
                        }
                        else
                            i += typeLengths106[data[i] >> 2 & 0x0F];
                    }

                    // filter out the packet if all tokens fail
                    if (j == BASE)
                        q = true;
                    else
                    {
                        //Update the token count
                        data[4] = n;

                        //to account for control bits
                        k += 2;

                        //clean up msg header
                        data[1] = data[2] = 0;

                        //Update msg length
                        data[1] |= (byte)(k & 0xFF);
                        // The length goes little-endian into data[1] and data[2]: kept bytes plus
                        // 2. For example, entries of 14 and 20 bytes give 36, so data[1] is 36 and
                        // data[2] is 0.
                        k = k >> 8;
                        data[2] |= (byte)(k & 0xFF);
                        q = false;
                    }

                    return q;
                }
                catch (Exception ex)
                {
                    // Logs the error and returns false, so a packet that may be partly rewritten
                    // is forwarded.
                    home.eventLog.WriteEntry("BSEEquityTLHandler»isFiltered»" + ex.Message, System.Diagnostics.EventLogEntryType.Error);
                    return false;
                }
            }

            /// <summary>
            /// Puts a in bits 24 to 31, d in bits 16 to 23, c in bits 8 to 15 and b in bits 0 to 7.
            /// With a = 0, bytes b, c, d of 01 02 03 give 0x030201, which is 197121.
            /// </summary>
            private int byteArrayToInt(byte a, byte b, byte c, byte d)
            {
                int retVal = 0;

                retVal |= a;
                retVal <<= 8;
                retVal |= d;
                retVal <<= 8;
                retVal |= c;
                retVal <<= 8;
                retVal |= b;

                return retVal;
            }
        }

        /// <summary>
        /// Same compaction as the touch-line handler, using the code 101 length table. Types 9 to
        /// 15 throw and the packet passes unfiltered.
        /// </summary>
        private class BSEEquityMPHandler : TranscodeHandler
        {
            private const int BASE = 5;
            private TokenFilter home;

            /// <summary>
            /// Lengths are by entry type. Type 0 has length 0, so the index does not advance.
            /// </summary>
            private int[] typeLengths101 = new int[] { 0, 57, 65, 58, 69, 66, 55, 70, 120 };

            public BSEEquityMPHandler(TokenFilter home)
            {
                this.home = home;
            }

            public bool isFiltered(ref byte[] data)
            {
                int i = BASE; // running index on data
                int j = BASE; // running index on modified array   

                byte n = 0; // count of tokens after filtering
                int k = 0; // total length of the kept blocks, used to adjust length.

                bool q = true; // return value

                try
                {
                    int token;
                    for (int p = 0; p < data[4]; p++)
                    {
                        token = byteArrayToInt(0, data[i + 1], data[i + 2], data[i + 3]);

                        if (home.IsLogged(token))
                            home.LogInputPacket(token);

                        if (home.isTokenPresent(token))
                        {
                            if (home.IsLogged(token))
                                home.LogOutputPacket(token);

                            // if token present block copy token's data and adjust array length
                            // else remove entire block from the array.

                            Array.Copy(data, i, data, j, typeLengths101[data[i] >> 2 & 0x0F]);
                            // Reads the type from the copied byte at j, which equals the original
                            // byte at i.
                            i += typeLengths101[data[j] >> 2 & 0x0F];

                            n += 1;
                            k += typeLengths101[data[j] >> 2 & 0x0F];
                            j += typeLengths101[data[j] >> 2 & 0x0F];
                        }
                        else
                            i += typeLengths101[data[i] >> 2 & 0x0F];
                    }

                    // filter out the packet if all tokens fail
                    if (j == BASE)
                        q = true;
                    else
                    {
                        //Update the token count
                        data[4] = n;

                        //to account for control bits
                        k += 2;

                        //clean up msg header
                        data[1] = data[2] = 0;

                        //Update msg length
                        data[1] |= (byte)(k & 0xFF);
                        // The 16-bit length is split little-endian across data[1] and data[2]. For
                        // example, two 120-byte entries give 242.
                        k = k >> 8;
                        data[2] |= (byte)(k & 0xFF);
                        q = false;
                    }

                    return q;
                }
                catch (Exception ex)
                {
                    home.eventLog.WriteEntry("BSEEquityMPHandler»isFiltered»" + ex.Message, System.Diagnostics.EventLogEntryType.Error);
                    return false;
                }
            }

            private int byteArrayToInt(byte a, byte b, byte c, byte d)
            {
                int retVal = 0;

                retVal |= a;
                retVal <<= 8;
                retVal |= d;
                retVal <<= 8;
                retVal |= c;
                retVal <<= 8;
                retVal |= b;

                return retVal;
            }
        }

        /// <summary>
        /// Same compaction using the code 102 length table. Types 8 to 15 throw and the packet
        /// passes unfiltered.
        /// </summary>
        private class BSEEquityMKTHandler : TranscodeHandler
        {
            private const int BASE = 5;
            private TokenFilter home;

            private int[] typeLengths102 = new int[] { 0, 20, 25, 31, 28, 22, 34, 44 };

            public BSEEquityMKTHandler(TokenFilter home)
            {
                this.home = home;
            }

            public bool isFiltered(ref byte[] data)
            {
                int i = BASE; // running index on data
                int j = BASE; // running index on modified array   

                byte n = 0; // count of tokens after filtering
                int k = 0; // total length of the kept blocks, used to adjust length.

                bool q = true; // return value

                try
                {
                    int token;
                    for (int p = 0; p < data[4]; p++)
                    {
                        // The token is the 3 little-endian bytes that follow the entry's type
                        // byte.
                        token = byteArrayToInt(0, data[i + 1], data[i + 2], data[i + 3]);

                        if (home.IsLogged(token))
                            home.LogInputPacket(token);

                        if (home.isTokenPresent(token))
                        {
                            if (home.IsLogged(token))
                                home.LogOutputPacket(token);

                            // if token present block copy token's data and adjust array length
                            // else remove entire block from the array.

                            Array.Copy(data, i, data, j, typeLengths102[data[i] >> 2 & 0x0F]);
                            i += typeLengths102[data[j] >> 2 & 0x0F];

                            n += 1;
                            k += typeLengths102[data[j] >> 2 & 0x0F];
                            j += typeLengths102[data[j] >> 2 & 0x0F];
                        }
                        else
                            i += typeLengths102[data[i] >> 2 & 0x0F];
                    }

                    // filter out the packet if all tokens fail
                    if (j == BASE)
                        q = true;
                    else
                    {
                        //Update the token count
                        data[4] = n;

                        //to account for control bits
                        k += 2;

                        //clean up msg header
                        data[1] = data[2] = 0;

                        //Update msg length
                        data[1] |= (byte)(k & 0xFF);
                        // The length is written low byte first. For example, entries of 44 and 34
                        // bytes plus 2 give 80, so data[1] is 80 and data[2] is 0.
                        k = k >> 8;
                        data[2] |= (byte)(k & 0xFF);
                        q = false;
                    }

                    return q;
                }
                catch (Exception ex)
                {
                    // On error the packet is logged and forwarded rather than dropped.
                    home.eventLog.WriteEntry("BSEEquityMKTHandler»isFiltered»" + ex.Message, System.Diagnostics.EventLogEntryType.Error);
                    return false;
                }
            }

            private int byteArrayToInt(byte a, byte b, byte c, byte d)
            {
                int retVal = 0;

                retVal |= a;
                retVal <<= 8;
                retVal |= d;
                retVal <<= 8;
                retVal |= c;
                retVal <<= 8;
                retVal |= b;

                return retVal;
            }
        }
    }
}
