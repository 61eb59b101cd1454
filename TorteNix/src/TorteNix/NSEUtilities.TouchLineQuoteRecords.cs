/*
 * Decodes one touch-line record of varying layout from a raw byte buffer into an
 * INT_BSE_TOUCH_LINE_BCAST value, and declares that struct and the wider INT_MBP_RESP struct
 * inside the NSEUtilities partial class. mapBseTouchLineStructure reads bits 2 to 5 of the byte at
 * currentPointer to choose a layout. It then reads a three-byte token, followed by BidSize,
 * AskSize, Vol, Bid, Ask and ltp, whose widths of one to four bytes depend on that layout. Turning
 * bytes into numbers is left to the class's byteArrayToByte, byteArrayToShort and byteArrayTolong
 * helpers. Every price is divided by 100.0. The method keeps no state and never writes to Buffer
 * or moves currentPointer, so moving past the record is up to the caller.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace TorteNix
{
    partial class NSEUtilities
    {
        /// <summary>
        /// Returns the decoded fields but not the number of bytes the record took, so the caller
        /// must work out the record length from the same selector bits. The lengths run from 14
        /// bytes (case 1) to 28 bytes (case 9), counted from currentPointer. A null Buffer throws
        /// NullReferenceException. A buffer too short for the chosen layout throws
        /// IndexOutOfRangeException at the first out-of-range read, and the fields already set are
        /// then lost.
        /// </summary>
        public INT_BSE_TOUCH_LINE_BCAST mapBseTouchLineStructure(byte[] Buffer, int currentPointer)
        {
            // Starts from the struct default of all zeros, so a selector of 0 or 10 to 15 returns
            // an all-zero record. trancode and ltq are never assigned by this method in any case.
            INT_BSE_TOUCH_LINE_BCAST touchLine = default(INT_BSE_TOUCH_LINE_BCAST);
            // Shifting right by 2 and masking with 15 keeps bits 2 to 5, giving 0 to 15, while
            // bits 0, 1, 6 and 7 are ignored. For example, a first byte of 36 gives 36 >> 2 = 9
            // and 9 & 15 = 9, which is case 9. A first byte of 197 gives 49, and 49 & 15 = 1,
            // which is case 1.
            switch (Convert.ToInt32(((byte)(Buffer[currentPointer] >> 2)) & 15))
            {
                // Narrowest layout: one byte each for BidSize and AskSize, two bytes for Vol and
                // two bytes for each price, ending at currentPointer + 13, so 14 bytes in all.
                case 1:
                    {
                        // Every case reads the token from the three bytes after the selector,
                        // passing 0 as the first argument of byteArrayTolong.
                        touchLine.token = Conversions.ToLong(byteArrayTolong(0, Buffer[currentPointer + 1], Buffer[currentPointer + 2], Buffer[currentPointer + 3]));
                        touchLine.BidSize = Conversions.ToLong(byteArrayToByte(Buffer[currentPointer + 4]));
                        touchLine.AskSize = Conversions.ToLong(byteArrayToByte(Buffer[currentPointer + 5]));
                        touchLine.Vol = Conversions.ToLong(byteArrayToShort(Buffer[currentPointer + 6], Buffer[currentPointer + 7]));
                        // The wire value is an integer count of hundredths. A decoded 12345
                        // becomes 123.45.
                        touchLine.Bid = Conversions.ToDouble(byteArrayToShort(Buffer[currentPointer + 8], Buffer[currentPointer + 9])) / 100.0;
                        touchLine.Ask = Conversions.ToDouble(byteArrayToShort(Buffer[currentPointer + 10], Buffer[currentPointer + 11])) / 100.0;
                        touchLine.ltp = Conversions.ToDouble(byteArrayToShort(Buffer[currentPointer + 12], Buffer[currentPointer + 13])) / 100.0;
                        break;
                    }
                // Same as case 1, except that BidSize and AskSize take two bytes each, which moves
                // Vol and the prices two bytes later. The record ends at currentPointer + 15.
                case 2:
                    {
                        touchLine.token = Conversions.ToLong(byteArrayTolong(0, Buffer[currentPointer + 1], Buffer[currentPointer + 2], Buffer[currentPointer + 3]));
                        touchLine.BidSize = Conversions.ToLong(byteArrayToShort(Buffer[currentPointer + 4], Buffer[currentPointer + 5]));
                        touchLine.AskSize = Conversions.ToLong(byteArrayToShort(Buffer[currentPointer + 6], Buffer[currentPointer + 7]));
                        touchLine.Vol = Conversions.ToLong(byteArrayToShort(Buffer[currentPointer + 8], Buffer[currentPointer + 9]));
                        touchLine.Bid = Conversions.ToDouble(byteArrayToShort(Buffer[currentPointer + 10], Buffer[currentPointer + 11])) / 100.0;
                        touchLine.Ask = Conversions.ToDouble(byteArrayToShort(Buffer[currentPointer + 12], Buffer[currentPointer + 13])) / 100.0;
                        touchLine.ltp = Conversions.ToDouble(byteArrayToShort(Buffer[currentPointer + 14], Buffer[currentPointer + 15])) / 100.0;
                        break;
                    }
                // One-byte sizes, a three-byte Vol read from currentPointer + 8 to + 10, and
                // two-byte prices from + 11 to + 16, so the buffer needs 17 bytes from the
                // selector.
                case 3:
                    {
                        touchLine.token = Conversions.ToLong(byteArrayTolong(0, Buffer[currentPointer + 1], Buffer[currentPointer + 2], Buffer[currentPointer + 3]));
                        touchLine.BidSize = Conversions.ToLong(byteArrayToByte(Buffer[currentPointer + 4]));
                        touchLine.AskSize = Conversions.ToLong(byteArrayToByte(Buffer[currentPointer + 5]));
                        touchLine.Vol = Conversions.ToLong(byteArrayTolong(0, Buffer[currentPointer + 8], Buffer[currentPointer + 9], Buffer[currentPointer + 10]));
                        touchLine.Bid = Conversions.ToDouble(byteArrayToShort(Buffer[currentPointer + 11], Buffer[currentPointer + 12])) / 100.0;
                        touchLine.Ask = Conversions.ToDouble(byteArrayToShort(Buffer[currentPointer + 13], Buffer[currentPointer + 14])) / 100.0;
                        touchLine.ltp = Conversions.ToDouble(byteArrayToShort(Buffer[currentPointer + 15], Buffer[currentPointer + 16])) / 100.0;
                        break;
                    }
                // One-byte sizes, a three-byte Vol starting right after AskSize, and two-byte
                // prices, ending at currentPointer + 14.
                case 4:
                    {
                        touchLine.token = Conversions.ToLong(byteArrayTolong(0, Buffer[currentPointer + 1], Buffer[currentPointer + 2], Buffer[currentPointer + 3]));
                        touchLine.BidSize = Conversions.ToLong(byteArrayToByte(Buffer[currentPointer + 4]));
                        touchLine.AskSize = Conversions.ToLong(byteArrayToByte(Buffer[currentPointer + 5]));
                        touchLine.Vol = Conversions.ToLong(byteArrayTolong(0, Buffer[currentPointer + 6], Buffer[currentPointer + 7], Buffer[currentPointer + 8]));
                        touchLine.Bid = Conversions.ToDouble(byteArrayToShort(Buffer[currentPointer + 9], Buffer[currentPointer + 10])) / 100.0;
                        touchLine.Ask = Conversions.ToDouble(byteArrayToShort(Buffer[currentPointer + 11], Buffer[currentPointer + 12])) / 100.0;
                        touchLine.ltp = Conversions.ToDouble(byteArrayToShort(Buffer[currentPointer + 13], Buffer[currentPointer + 14])) / 100.0;
                        break;
                    }
                // One-byte sizes and a two-byte Vol like case 1, but each price takes three bytes.
                // The record ends at currentPointer + 16.
                case 5:
                    {
                        touchLine.token = Conversions.ToLong(byteArrayTolong(0, Buffer[currentPointer + 1], Buffer[currentPointer + 2], Buffer[currentPointer + 3]));
                        touchLine.BidSize = Conversions.ToLong(byteArrayToByte(Buffer[currentPointer + 4]));
                        touchLine.AskSize = Conversions.ToLong(byteArrayToByte(Buffer[currentPointer + 5]));
                        touchLine.Vol = Conversions.ToLong(byteArrayToShort(Buffer[currentPointer + 6], Buffer[currentPointer + 7]));
                        touchLine.Bid = Conversions.ToDouble(byteArrayTolong(0, Buffer[currentPointer + 8], Buffer[currentPointer + 9], Buffer[currentPointer + 10])) / 100.0;
                        touchLine.Ask = Conversions.ToDouble(byteArrayTolong(0, Buffer[currentPointer + 11], Buffer[currentPointer + 12], Buffer[currentPointer + 13])) / 100.0;
                        touchLine.ltp = Conversions.ToDouble(byteArrayTolong(0, Buffer[currentPointer + 14], Buffer[currentPointer + 15], Buffer[currentPointer + 16])) / 100.0;
                        break;
                    }
                // One-byte sizes, with three bytes for Vol and for each price, ending at
                // currentPointer + 17.
                case 6:
                    {
                        touchLine.token = Conversions.ToLong(byteArrayTolong(0, Buffer[currentPointer + 1], Buffer[currentPointer + 2], Buffer[currentPointer + 3]));
                        touchLine.BidSize = Conversions.ToLong(byteArrayToByte(Buffer[currentPointer + 4]));
                        touchLine.AskSize = Conversions.ToLong(byteArrayToByte(Buffer[currentPointer + 5]));
                        touchLine.Vol = Conversions.ToLong(byteArrayTolong(0, Buffer[currentPointer + 6], Buffer[currentPointer + 7], Buffer[currentPointer + 8]));
                        touchLine.Bid = Conversions.ToDouble(byteArrayTolong(0, Buffer[currentPointer + 9], Buffer[currentPointer + 10], Buffer[currentPointer + 11])) / 100.0;
                        touchLine.Ask = Conversions.ToDouble(byteArrayTolong(0, Buffer[currentPointer + 12], Buffer[currentPointer + 13], Buffer[currentPointer + 14])) / 100.0;
                        touchLine.ltp = Conversions.ToDouble(byteArrayTolong(0, Buffer[currentPointer + 15], Buffer[currentPointer + 16], Buffer[currentPointer + 17])) / 100.0;
                        break;
                    }
                // Two-byte sizes and a two-byte Vol like case 2, with three-byte prices, ending at
                // currentPointer + 18.
                case 7:
                    {
                        touchLine.token = Conversions.ToLong(byteArrayTolong(0, Buffer[currentPointer + 1], Buffer[currentPointer + 2], Buffer[currentPointer + 3]));
                        touchLine.BidSize = Conversions.ToLong(byteArrayToShort(Buffer[currentPointer + 4], Buffer[currentPointer + 5]));
                        touchLine.AskSize = Conversions.ToLong(byteArrayToShort(Buffer[currentPointer + 6], Buffer[currentPointer + 7]));
                        touchLine.Vol = Conversions.ToLong(byteArrayToShort(Buffer[currentPointer + 8], Buffer[currentPointer + 9]));
                        touchLine.Bid = Conversions.ToDouble(byteArrayTolong(0, Buffer[currentPointer + 10], Buffer[currentPointer + 11], Buffer[currentPointer + 12])) / 100.0;
                        touchLine.Ask = Conversions.ToDouble(byteArrayTolong(0, Buffer[currentPointer + 13], Buffer[currentPointer + 14], Buffer[currentPointer + 15])) / 100.0;
                        touchLine.ltp = Conversions.ToDouble(byteArrayTolong(0, Buffer[currentPointer + 16], Buffer[currentPointer + 17], Buffer[currentPointer + 18])) / 100.0;
                        break;
                    }
                // Two-byte sizes, with three bytes for Vol and for each price, ending at
                // currentPointer + 19.
                case 8:
                    {
                        touchLine.token = Conversions.ToLong(byteArrayTolong(0, Buffer[currentPointer + 1], Buffer[currentPointer + 2], Buffer[currentPointer + 3]));
                        touchLine.BidSize = Conversions.ToLong(byteArrayToShort(Buffer[currentPointer + 4], Buffer[currentPointer + 5]));
                        touchLine.AskSize = Conversions.ToLong(byteArrayToShort(Buffer[currentPointer + 6], Buffer[currentPointer + 7]));
                        touchLine.Vol = Conversions.ToLong(byteArrayTolong(0, Buffer[currentPointer + 8], Buffer[currentPointer + 9], Buffer[currentPointer + 10]));
                        touchLine.Bid = Conversions.ToDouble(byteArrayTolong(0, Buffer[currentPointer + 11], Buffer[currentPointer + 12], Buffer[currentPointer + 13])) / 100.0;
                        touchLine.Ask = Conversions.ToDouble(byteArrayTolong(0, Buffer[currentPointer + 14], Buffer[currentPointer + 15], Buffer[currentPointer + 16])) / 100.0;
                        touchLine.ltp = Conversions.ToDouble(byteArrayTolong(0, Buffer[currentPointer + 17], Buffer[currentPointer + 18], Buffer[currentPointer + 19])) / 100.0;
                        break;
                    }
                // Widest layout: every field after the token takes four bytes, and its first byte
                // is passed to byteArrayTolong in place of 0. The record runs through
                // currentPointer + 27, so it is 28 bytes long.
                case 9:
                    {
                        touchLine.token = Conversions.ToLong(byteArrayTolong(0, Buffer[currentPointer + 1], Buffer[currentPointer + 2], Buffer[currentPointer + 3]));
                        touchLine.BidSize = Conversions.ToLong(byteArrayTolong(Buffer[currentPointer + 4], Buffer[currentPointer + 5], Buffer[currentPointer + 6], Buffer[currentPointer + 7]));
                        touchLine.AskSize = Conversions.ToLong(byteArrayTolong(Buffer[currentPointer + 8], Buffer[currentPointer + 9], Buffer[currentPointer + 10], Buffer[currentPointer + 11]));
                        touchLine.Vol = Conversions.ToLong(byteArrayTolong(Buffer[currentPointer + 12], Buffer[currentPointer + 13], Buffer[currentPointer + 14], Buffer[currentPointer + 15]));
                        touchLine.Bid = Conversions.ToDouble(byteArrayTolong(Buffer[currentPointer + 16], Buffer[currentPointer + 17], Buffer[currentPointer + 18], Buffer[currentPointer + 19])) / 100.0;
                        touchLine.Ask = Conversions.ToDouble(byteArrayTolong(Buffer[currentPointer + 20], Buffer[currentPointer + 21], Buffer[currentPointer + 22], Buffer[currentPointer + 23])) / 100.0;
                        touchLine.ltp = Conversions.ToDouble(byteArrayTolong(Buffer[currentPointer + 24], Buffer[currentPointer + 25], Buffer[currentPointer + 26], Buffer[currentPointer + 27])) / 100.0;
                        break;
                    }
            }
            // Boxing and then unboxing returns a value with the same fields as touchLine.
            object boxedTouchLine = touchLine;
            return (INT_BSE_TOUCH_LINE_BCAST)boxedTouchLine;
        }
        /// <summary>
        /// Value type returned by mapBseTouchLineStructure. Its default has all fields zero, which
        /// is also the result when the selector matches no case.
        /// </summary>
        public struct INT_BSE_TOUCH_LINE_BCAST
        {
            /// <summary>
            /// Not assigned by mapBseTouchLineStructure, so it stays 0 in the records that method
            /// returns.
            /// </summary>
            public long trancode;

            public long token;

            /// <summary>
            /// Holds the wire integer divided by 100.0, as do Bid and Ask.
            /// </summary>
            public double ltp;

            public long AskSize;

            public double Ask;

            public double Bid;

            public long BidSize;

            /// <summary>
            /// Declared double, but mapBseTouchLineStructure stores a long from Conversions.ToLong
            /// into it, which widens implicitly and so always carries a whole number.
            /// </summary>
            public double Vol;
            public long ltq;
        }
        /// <summary>
        /// Its first seven fields, from trancode through BidSize, match INT_BSE_TOUCH_LINE_BCAST in
        /// name, type and order. It adds High, Low, ATP, pricediff, totalSell, totalbuy and pclose,
        /// while Vol and ltq keep the same types as in INT_BSE_TOUCH_LINE_BCAST.
        /// </summary>
        public struct INT_MBP_RESP
        {
            public long trancode;

            public long token;

            public double ltp;

            public long AskSize;

            public double Ask;

            public double Bid;

            public long BidSize;

            public double High;

            public double Low;

            public double ATP;

            public double Vol;

            public double pricediff;

            public long totalSell;

            public long totalbuy;
            public long ltq;
            public double pclose;
            /// <summary>
            /// The only reference-type field, so it is null in a default INT_MBP_RESP while every
            /// numeric field is 0.
            /// </summary>
            public string Pchg;
        }
    }
}
