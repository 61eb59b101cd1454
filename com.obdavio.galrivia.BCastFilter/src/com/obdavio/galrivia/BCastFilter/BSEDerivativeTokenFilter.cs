/*
 * Filters BSE derivative broadcast packets in place by security token. The message type at byte 3
 * picks a handler, and only type 125 has one, so other types pass through unchanged. The handler
 * walks the blocks counted at byte 4, keeps the blocks whose token the base filter accepts, moves
 * them toward the front, and rewrites the count and the two length bytes. Token logging on input
 * and output goes through the base filter's IsLogged, LogInputPacket and LogOutputPacket.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace com.obdavio.galrivia.BCastFilter
{
    class BSEDerivativeTokenFilter : TokenFilter
    {
        public const int TC_INT_DRV_BSE_MARKET_PIC_BROADCAST = 125;

        private Dictionary<int, TranscodeHandler> transcodeMap;

        private BlacklistFilter blacklistFilter;

        private const string LOG_FILE = "NBCast Application Log";

        public BSEDerivativeTokenFilter(string name, int toPort, int fromPort, string tokenList, string outputDir, string groupID)
            : base(name, toPort, fromPort, tokenList, outputDir, groupID)
        {
            transcodeMap = new Dictionary<int, TranscodeHandler>();

            blacklistFilter = new BlacklistFilter();

            eventLog = new System.Diagnostics.EventLog(LOG_FILE, ".", LOG_FILE);

            transcodeMap.Add(TC_INT_DRV_BSE_MARKET_PIC_BROADCAST, new BSEDerivativeMBPHandler(this));
        }

        override protected bool isFiltered(ref byte[] data)
        {
            // A message type with no entry returns false, so the packet is passed on unchanged.
            if (transcodeMap.ContainsKey(data[3]))
                return transcodeMap[data[3]].isFiltered(ref data);
            else
                return false;
        }

        private class BSEDerivativeMBPHandler : TranscodeHandler
        {
            private const int BASE = 5;
            /// <summary>
            /// Block length by type code: bits 2–5 of a block's first byte index this table, so
            /// code 1 means a 199-byte block; a code above 1 throws, and the catch then returns
            /// false.
            /// </summary>
            private int[] typeLengths = new int[] { 0, 199 };
            private BSEDerivativeTokenFilter home;

            public BSEDerivativeMBPHandler(BSEDerivativeTokenFilter home)
            {
                this.home = home;
            }

            /// <summary>
            /// Reads the four bytes as a big-endian int on a little-endian host, e.g. bytes 00 00
            /// 01 02 give 258.
            /// </summary>
            private int byteArrayToInt(byte a, byte b, byte c, byte d)
            {
                int retVal = 0;
                byte[] temp = new byte[4];
                temp[0] = d;
                temp[1] = c;
                temp[2] = b;
                temp[3] = a;
                retVal = System.BitConverter.ToInt32(temp, 0);
                return retVal;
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
                    // Each block holds its token in bytes 1–4, after its type byte; j never passes
                    // i, so copying kept blocks forward never overwrites input that has not been
                    // read yet.
                    for (int p = 0; p < data[4]; p++)
                    {
                        if (home.IsLogged(byteArrayToInt(data[i + 1], data[i + 2], data[i + 3], data[i + 4])))
                            home.LogInputPacket(byteArrayToInt(data[i + 1], data[i + 2], data[i + 3], data[i + 4]));

                        if (home.isTokenPresent(byteArrayToInt(data[i + 1], data[i + 2], data[i + 3], data[i + 4])))
                        {
                            {
                                if (home.IsLogged(byteArrayToInt(data[i + 1], data[i + 2], data[i + 3], data[i + 4])))
                                    home.LogOutputPacket(byteArrayToInt(data[i + 1], data[i + 2], data[i + 3], data[i + 4]));

                                // if token present block copy token's data and adjust array length
                                // else remove entire block from the array.

                                Array.Copy(data, i, data, j, typeLengths[data[i] >> 2 & 0x0F]);
                                // data[j] now holds the copied type byte, so this length equals
                                // the one just copied.
                                i += typeLengths[data[j] >> 2 & 0x0F];

                                n += 1;
                                k += typeLengths[data[j] >> 2 & 0x0F];
                                j += typeLengths[data[j] >> 2 & 0x0F];
                            }
                        }
                        else
                            i += typeLengths[data[i] >> 2 & 0x0F];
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
                        // The new length is k plus 2, with the low byte in data[1] and the high
                        // byte in data[2]; e.g. two kept blocks give 398 + 2 = 400 = 0x190, so
                        // data[1] = 0x90 and data[2] = 0x01. The array keeps its size, and bytes
                        // past the new length stay as they were.
                        k = k >> 8;
                        data[2] |= (byte)(k & 0xFF);
                        q = false;
                    }

                    // True means every block was dropped and the whole packet is filtered out;
                    // false means the packet goes on with its rewritten contents.
                    return q;
                }
                catch (Exception ex)
                {
                    // Any exception, such as an index past the table or past the array, is logged
                    // and the packet is reported as not filtered; by then data may already be
                    // partly rewritten.
                    home.eventLog.WriteEntry("BSEDerivativeMBPHandler»isFiltered»" + ex.Message, System.Diagnostics.EventLogEntryType.Error);
                    return false;
                }
            }
        }

        /// <summary>
        /// Reports every packet as filtered.
        /// </summary>
        private class BlacklistFilter : TranscodeHandler
        {
            public bool isFiltered(ref byte[] data)
            {
                return true;
            }
        }
    }
}
