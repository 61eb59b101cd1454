using System;
using System.Data.SQLite;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;

namespace TorteNix

{
    internal partial class NSEUtilities
    {

        /// <summary>
        /// Decodes one compressed market-by-price record starting at currentPointer into a quote.
        /// The low four bits of the first byte choose one of ten fixed layouts (1 to 10); each
        /// layout stores the same fields at different offsets and widths. The caller must supply a
        /// buffer long enough for the chosen layout, up to currentPointer + 68 for layout 0xA, or
        /// indexing throws.
        /// </summary>
        public INT_MBP_RESP mapMBPStructure(byte[] Buffer, int currentPointer)
        {
            // Starting from default means a nibble outside 1 to 10 yields a record with token 0
            // and Pchg null, which callers can tell apart from a decoded record.
            INT_MBP_RESP _TemplateIntMBP = default(INT_MBP_RESP);
            // Only the low nibble picks the layout, so the high four bits of the first byte are
            // ignored here. Any nibble value of 0, or 11 to 15, matches no case and returns the
            // default record with every field zero or null.
            switch (Buffer[currentPointer] & 0xF)
            {
                case 0x1:
                    {
                        _TemplateIntMBP.token = byteArrayTolong(Buffer[currentPointer + 1], Buffer[currentPointer + 2], Buffer[currentPointer + 3], Buffer[currentPointer + 4]);


                        // pricediff is the base that every price in this layout is stored relative
                        // to. It must be read before Bid, Ask, High, Low, ltp, ATP and pclose,
                        // because each of those adds its small stored offset to it.
                        _TemplateIntMBP.pricediff = byteArrayTolong(Buffer[currentPointer + 16], Buffer[currentPointer + 17], Buffer[currentPointer + 18], Buffer[currentPointer + 19]);



                        // In this layout sizes and quantities are narrow unsigned fields padded
                        // with leading zero bytes. byteArrayTolong takes its arguments most
                        // significant first, so (0, 0, a, b) reads a two-byte value.
                        _TemplateIntMBP.BidSize = byteArrayTolong(0, 0, Buffer[currentPointer + 31], Buffer[currentPointer + 32]);
                        // Every price is (pricediff + offset) * 5 / 100.0, so one unit is 0.05 in
                        // the quoted currency. For example, pricediff 2000 with a one-byte offset
                        // of 7 gives 2007 * 5 / 100.0 = 100.35. The 100.0 literal forces
                        // floating-point division, so the 0.05 steps are not truncated.
                        _TemplateIntMBP.Bid = ((dynamic)_TemplateIntMBP.pricediff + byteArrayTolong(0, 0, 0, Buffer[currentPointer + 33])) * 5 / 100.0;
                        _TemplateIntMBP.AskSize = byteArrayTolong(0, 0, Buffer[currentPointer + 35], Buffer[currentPointer + 36]);
                        _TemplateIntMBP.Ask = ((dynamic)_TemplateIntMBP.pricediff + byteArrayTolong(0, 0, 0, Buffer[currentPointer + 37])) * 5 / 100.0;
                        // Volume here is a three-byte count, which caps it at 16,777,215 in this
                        // layout. Layout 0xA uses four bytes.
                        _TemplateIntMBP.Vol = byteArrayTolong(0, Buffer[currentPointer + 7], Buffer[currentPointer + 8], Buffer[currentPointer + 9]);

                        _TemplateIntMBP.High = ((dynamic)_TemplateIntMBP.pricediff + byteArrayTolong(0, 0, 0, Buffer[currentPointer + 21])) * 5 / 100.0;
                        _TemplateIntMBP.Low = ((dynamic)_TemplateIntMBP.pricediff + byteArrayTolong(0, 0, 0, Buffer[currentPointer + 22])) * 5 / 100.0;
                        _TemplateIntMBP.ltp = ((dynamic)_TemplateIntMBP.pricediff + byteArrayTolong(0, 0, 0, Buffer[currentPointer + 24])) * 5 / 100.0;


                        // ATP uses a one-byte offset read through byteArrayToByte, while the other
                        // prices in this layout go through byteArrayTolong. Both add a single byte
                        // to pricediff.
                        _TemplateIntMBP.ATP = ((dynamic)_TemplateIntMBP.pricediff + byteArrayToByte(Buffer[currentPointer + 25])) * 5 / 100.0;
                        _TemplateIntMBP.ltq = byteArrayToShort(Buffer[currentPointer + 5], Buffer[currentPointer + 6]);


                        _TemplateIntMBP.totalSell = byteArrayTolong(0, Buffer[currentPointer + 13], Buffer[currentPointer + 14], Buffer[currentPointer + 15]);

                        _TemplateIntMBP.totalbuy = byteArrayTolong(0, Buffer[currentPointer + 10], Buffer[currentPointer + 11], Buffer[currentPointer + 12]);


                        // Previous close uses the same pricediff base as the live prices. That
                        // keeps ltp and pclose on one scale, which the Pchg calculation relies on.
                        _TemplateIntMBP.pclose = ((dynamic)_TemplateIntMBP.pricediff + byteArrayTolong(0, 0, 0, Buffer[currentPointer + 23])) * 5 / 100.0;
                        // The percent change is (ltp - pclose) * 100 / pclose, formatted to two
                        // decimals. For example, ltp 102.00 against pclose 100.00 gives "2.00". It
                        // must follow the ltp and pclose assignments. When pclose is zero the
                        // double division yields infinity or NaN instead of throwing, and that is
                        // what gets formatted.
                        _TemplateIntMBP.Pchg = Strings.Format((_TemplateIntMBP.ltp - _TemplateIntMBP.pclose) * 100 / _TemplateIntMBP.pclose, "0.00");
                        break;
                    }
                case 0x2:
                    {
                        _TemplateIntMBP.token = byteArrayTolong(Buffer[currentPointer + 1], Buffer[currentPointer + 2], Buffer[currentPointer + 3], Buffer[currentPointer + 4]);


                        // Layout 2 is shorter than layout 1: pricediff moves to offset 13, and
                        // volume, totalbuy and totalsell shrink to two bytes each.
                        _TemplateIntMBP.pricediff = byteArrayTolong(Buffer[currentPointer + 13], Buffer[currentPointer + 14], Buffer[currentPointer + 15], Buffer[currentPointer + 16]);


                        // From here on, byteArrayToShort takes its arguments most significant
                        // first. (0, x) therefore reads the single byte x as an unsigned value
                        // from 0 to 255.
                        _TemplateIntMBP.BidSize = byteArrayToShort(Buffer[currentPointer + 28], Buffer[currentPointer + 29]);
                        _TemplateIntMBP.Bid = ((dynamic)_TemplateIntMBP.pricediff + byteArrayToShort(0, Buffer[currentPointer + 30])) * 5 / 100.0;
                        _TemplateIntMBP.AskSize = byteArrayToShort(Buffer[currentPointer + 32], Buffer[currentPointer + 33]);
                        _TemplateIntMBP.Ask = ((dynamic)_TemplateIntMBP.pricediff + byteArrayToShort(0, Buffer[currentPointer + 34])) * 5 / 100.0;
                        _TemplateIntMBP.Vol = byteArrayToShort(Buffer[currentPointer + 7], Buffer[currentPointer + 8]);

                        _TemplateIntMBP.High = ((dynamic)_TemplateIntMBP.pricediff + byteArrayToShort(0, Buffer[currentPointer + 18])) * 5 / 100.0;
                        _TemplateIntMBP.Low = ((dynamic)_TemplateIntMBP.pricediff + byteArrayToShort(0, Buffer[currentPointer + 19])) * 5 / 100.0;
                        _TemplateIntMBP.ltp = ((dynamic)_TemplateIntMBP.pricediff + byteArrayToShort(0, Buffer[currentPointer + 21])) * 5 / 100.0;



                        _TemplateIntMBP.ltq = byteArrayToShort(Buffer[currentPointer + 5], Buffer[currentPointer + 6]);
                        _TemplateIntMBP.ATP = ((dynamic)_TemplateIntMBP.pricediff + byteArrayToShort(0, Buffer[currentPointer + 22])) * 5 / 100.0;


                        _TemplateIntMBP.totalSell = byteArrayTolong(0, 0, Buffer[currentPointer + 11], Buffer[currentPointer + 12]);

                        _TemplateIntMBP.totalbuy = byteArrayTolong(0, 0, Buffer[currentPointer + 9], Buffer[currentPointer + 10]);


                        _TemplateIntMBP.pclose = ((dynamic)_TemplateIntMBP.pricediff + byteArrayTolong(0, 0, 0, Buffer[currentPointer + 20])) * 5 / 100.0;
                        _TemplateIntMBP.Pchg = Strings.Format((_TemplateIntMBP.ltp - _TemplateIntMBP.pclose) * 100 / _TemplateIntMBP.pclose, "0.00");
                        break;
                    }
                case 0x3:
                    {
                        // Layout 3 keeps layout 1's three-byte counters but widens every price
                        // offset to two bytes. Offsets of up to 65,535 units, or 3,276.75, from
                        // pricediff can then be carried.
                        _TemplateIntMBP.token = byteArrayTolong(Buffer[currentPointer + 1], Buffer[currentPointer + 2], Buffer[currentPointer + 3], Buffer[currentPointer + 4]);

                        _TemplateIntMBP.pricediff = byteArrayTolong(Buffer[currentPointer + 16], Buffer[currentPointer + 17], Buffer[currentPointer + 18], Buffer[currentPointer + 19]);


                        _TemplateIntMBP.BidSize = byteArrayToShort(Buffer[currentPointer + 36], Buffer[currentPointer + 37]);
                        _TemplateIntMBP.Bid = ((dynamic)_TemplateIntMBP.pricediff + (long)byteArrayToShort(Buffer[currentPointer + 38], Buffer[currentPointer + 39])) * 5 / 100.0;
                        _TemplateIntMBP.AskSize = byteArrayToShort(Buffer[currentPointer + 41], Buffer[currentPointer + 42]);
                        _TemplateIntMBP.Ask = ((dynamic)_TemplateIntMBP.pricediff + (long)byteArrayToShort(Buffer[currentPointer + 43], Buffer[currentPointer + 44])) * 5 / 100.0;
                        _TemplateIntMBP.Vol = byteArrayTolong(0, Buffer[currentPointer + 7], Buffer[currentPointer + 8], Buffer[currentPointer + 9]);

                        _TemplateIntMBP.High = ((dynamic)_TemplateIntMBP.pricediff + (long)byteArrayToShort(Buffer[currentPointer + 21], Buffer[currentPointer + 22])) * 5 / 100.0;
                        _TemplateIntMBP.Low = ((dynamic)_TemplateIntMBP.pricediff + (long)byteArrayToShort(Buffer[currentPointer + 23], Buffer[currentPointer + 24])) * 5 / 100.0;
                        _TemplateIntMBP.ltp = ((dynamic)_TemplateIntMBP.pricediff + (long)byteArrayToShort(Buffer[currentPointer + 27], Buffer[currentPointer + 28])) * 5 / 100.0;
                        _TemplateIntMBP.ATP = ((dynamic)_TemplateIntMBP.pricediff + (long)byteArrayToShort(Buffer[currentPointer + 29], Buffer[currentPointer + 30])) * 5 / 100.0;
                        _TemplateIntMBP.ltq = byteArrayToShort(Buffer[currentPointer + 5], Buffer[currentPointer + 6]);


                        _TemplateIntMBP.totalSell = byteArrayTolong(0, Buffer[currentPointer + 13], Buffer[currentPointer + 14], Buffer[currentPointer + 15]);

                        _TemplateIntMBP.totalbuy = byteArrayTolong(0, Buffer[currentPointer + 10], Buffer[currentPointer + 11], Buffer[currentPointer + 12]);

                        // pclose here is a two-byte offset read through byteArrayTolong with two
                        // zero high bytes, so it has the same width as the other prices in this
                        // layout.
                        _TemplateIntMBP.pclose = ((dynamic)_TemplateIntMBP.pricediff + byteArrayTolong(0, 0, Buffer[currentPointer + 25], Buffer[currentPointer + 26])) * 5 / 100.0;
                        _TemplateIntMBP.Pchg = Strings.Format((_TemplateIntMBP.ltp - _TemplateIntMBP.pclose) * 100 / _TemplateIntMBP.pclose, "0.00");
                        break;
                    }
                case 0x4:
                    {
                        // Layouts 4 to 6 store ltq in one byte at offset 5, which pushes volume
                        // down to offset 6. They also store bid and ask sizes in one byte each.
                        _TemplateIntMBP.token = byteArrayTolong(Buffer[currentPointer + 1], Buffer[currentPointer + 2], Buffer[currentPointer + 3], Buffer[currentPointer + 4]);

                        _TemplateIntMBP.pricediff = byteArrayTolong(Buffer[currentPointer + 12], Buffer[currentPointer + 13], Buffer[currentPointer + 14], Buffer[currentPointer + 15]);


                        // The one-byte BidSize caps the displayed best-bid size at 255 for this
                        // layout.
                        _TemplateIntMBP.BidSize = byteArrayToShort(0, Buffer[currentPointer + 27]);
                        _TemplateIntMBP.Bid = ((dynamic)_TemplateIntMBP.pricediff + byteArrayToShort(0, Buffer[currentPointer + 28])) * 5 / 100.0;
                        // Ask is read from offset 31 and AskSize from offset 30. The size byte
                        // comes before the price on the wire, even though the assignments are in
                        // the opposite order.
                        _TemplateIntMBP.Ask = ((dynamic)_TemplateIntMBP.pricediff + byteArrayToShort(0, Buffer[currentPointer + 31])) * 5 / 100.0;
                        _TemplateIntMBP.AskSize = byteArrayToShort(0, Buffer[currentPointer + 30]);
                        _TemplateIntMBP.Vol = byteArrayToShort(Buffer[currentPointer + 6], Buffer[currentPointer + 7]);

                        _TemplateIntMBP.High = ((dynamic)_TemplateIntMBP.pricediff + byteArrayToShort(0, Buffer[currentPointer + 17])) * 5 / 100.0;
                        _TemplateIntMBP.Low = ((dynamic)_TemplateIntMBP.pricediff + byteArrayToShort(0, Buffer[currentPointer + 18])) * 5 / 100.0;
                        _TemplateIntMBP.ltp = ((dynamic)_TemplateIntMBP.pricediff + byteArrayToShort(0, Buffer[currentPointer + 20])) * 5 / 100.0;
                        _TemplateIntMBP.ATP = ((dynamic)_TemplateIntMBP.pricediff + byteArrayToShort(0, Buffer[currentPointer + 21])) * 5 / 100.0;
                        _TemplateIntMBP.ltq = byteArrayToShort(0, Buffer[currentPointer + 5]);


                        _TemplateIntMBP.totalSell = byteArrayTolong(0, 0, Buffer[currentPointer + 10], Buffer[currentPointer + 11]);

                        _TemplateIntMBP.totalbuy = byteArrayTolong(0, 0, Buffer[currentPointer + 8], Buffer[currentPointer + 9]);




                        _TemplateIntMBP.pclose = ((dynamic)_TemplateIntMBP.pricediff + byteArrayTolong(0, 0, 0, Buffer[currentPointer + 19])) * 5 / 100.0;
                        _TemplateIntMBP.Pchg = Strings.Format((_TemplateIntMBP.ltp - _TemplateIntMBP.pclose) * 100 / _TemplateIntMBP.pclose, "0.00");
                        break;
                    }
                case 0x5:
                    {
                        _TemplateIntMBP.token = byteArrayTolong(Buffer[currentPointer + 1], Buffer[currentPointer + 2], Buffer[currentPointer + 3], Buffer[currentPointer + 4]);

                        _TemplateIntMBP.pricediff = byteArrayTolong(Buffer[currentPointer + 12], Buffer[currentPointer + 13], Buffer[currentPointer + 14], Buffer[currentPointer + 15]);

                        // In layout 5 the size stays at one byte while the bid and ask offsets
                        // take two bytes. The size byte sits directly in front of each price.
                        _TemplateIntMBP.BidSize = byteArrayToShort(0, Buffer[currentPointer + 32]);
                        _TemplateIntMBP.Bid = ((dynamic)_TemplateIntMBP.pricediff + (long)byteArrayToShort(Buffer[currentPointer + 33], Buffer[currentPointer + 34])) * 5 / 100.0;
                        _TemplateIntMBP.Ask = ((dynamic)_TemplateIntMBP.pricediff + (long)byteArrayToShort(Buffer[currentPointer + 37], Buffer[currentPointer + 38])) * 5 / 100.0;
                        _TemplateIntMBP.AskSize = byteArrayToShort(0, Buffer[currentPointer + 36]);
                        _TemplateIntMBP.Vol = byteArrayToShort(Buffer[currentPointer + 6], Buffer[currentPointer + 7]);
                        _TemplateIntMBP.High = ((dynamic)_TemplateIntMBP.pricediff + (long)byteArrayToShort(Buffer[currentPointer + 17], Buffer[currentPointer + 18])) * 5 / 100.0;
                        _TemplateIntMBP.Low = ((dynamic)_TemplateIntMBP.pricediff + (long)byteArrayToShort(Buffer[currentPointer + 19], Buffer[currentPointer + 20])) * 5 / 100.0;
                        _TemplateIntMBP.ltp = ((dynamic)_TemplateIntMBP.pricediff + (long)byteArrayToShort(Buffer[currentPointer + 23], Buffer[currentPointer + 24])) * 5 / 100.0;
                        _TemplateIntMBP.ATP = ((dynamic)_TemplateIntMBP.pricediff + (long)byteArrayToShort(Buffer[currentPointer + 25], Buffer[currentPointer + 26])) * 5 / 100.0;
                        _TemplateIntMBP.ltq = byteArrayToShort(0, Buffer[currentPointer + 5]);

                        _TemplateIntMBP.totalSell = byteArrayTolong(0, 0, Buffer[currentPointer + 10], Buffer[currentPointer + 11]);

                        _TemplateIntMBP.totalbuy = byteArrayTolong(0, 0, Buffer[currentPointer + 8], Buffer[currentPointer + 9]);

                        _TemplateIntMBP.pclose = ((dynamic)_TemplateIntMBP.pricediff + byteArrayTolong(0, 0, Buffer[currentPointer + 21], Buffer[currentPointer + 22])) * 5 / 100.0;
                        _TemplateIntMBP.Pchg = Strings.Format((_TemplateIntMBP.ltp - _TemplateIntMBP.pclose) * 100 / _TemplateIntMBP.pclose, "0.00");
                        break;
                    }
                case 0x6:
                    {
                        // Layout 6 is layout 5 with three-byte volume and totals, so every later
                        // offset shifts by three.
                        _TemplateIntMBP.token = byteArrayTolong(Buffer[currentPointer + 1], Buffer[currentPointer + 2], Buffer[currentPointer + 3], Buffer[currentPointer + 4]);

                        _TemplateIntMBP.pricediff = byteArrayTolong(Buffer[currentPointer + 15], Buffer[currentPointer + 16], Buffer[currentPointer + 17], Buffer[currentPointer + 18]);

                        _TemplateIntMBP.BidSize = byteArrayToShort(0, Buffer[currentPointer + 35]);
                        _TemplateIntMBP.Bid = ((dynamic)_TemplateIntMBP.pricediff + (long)byteArrayToShort(Buffer[currentPointer + 36], Buffer[currentPointer + 37])) * 5 / 100.0;
                        _TemplateIntMBP.Ask = ((dynamic)_TemplateIntMBP.pricediff + (long)byteArrayToShort(Buffer[currentPointer + 40], Buffer[currentPointer + 41])) * 5 / 100.0;
                        _TemplateIntMBP.AskSize = byteArrayToShort(0, Buffer[currentPointer + 39]);
                        _TemplateIntMBP.Vol = byteArrayTolong(0, Buffer[currentPointer + 6], Buffer[currentPointer + 7], Buffer[currentPointer + 8]);
                        _TemplateIntMBP.High = ((dynamic)_TemplateIntMBP.pricediff + (long)byteArrayToShort(Buffer[currentPointer + 20], Buffer[currentPointer + 21])) * 5 / 100.0;
                        _TemplateIntMBP.Low = ((dynamic)_TemplateIntMBP.pricediff + (long)byteArrayToShort(Buffer[currentPointer + 22], Buffer[currentPointer + 23])) * 5 / 100.0;
                        _TemplateIntMBP.ltp = ((dynamic)_TemplateIntMBP.pricediff + (long)byteArrayToShort(Buffer[currentPointer + 26], Buffer[currentPointer + 27])) * 5 / 100.0;
                        _TemplateIntMBP.ATP = ((dynamic)_TemplateIntMBP.pricediff + (long)byteArrayToShort(Buffer[currentPointer + 28], Buffer[currentPointer + 29])) * 5 / 100.0;
                        _TemplateIntMBP.ltq = byteArrayToShort(0, Buffer[currentPointer + 5]);
                        _TemplateIntMBP.totalSell = byteArrayTolong(0, Buffer[currentPointer + 12], Buffer[currentPointer + 13], Buffer[currentPointer + 14]);
                        _TemplateIntMBP.totalbuy = byteArrayTolong(0, Buffer[currentPointer + 9], Buffer[currentPointer + 10], Buffer[currentPointer + 11]);


                        _TemplateIntMBP.pclose = ((dynamic)_TemplateIntMBP.pricediff + byteArrayTolong(0, 0, Buffer[currentPointer + 24], Buffer[currentPointer + 25])) * 5 / 100.0;
                        _TemplateIntMBP.Pchg = Strings.Format((_TemplateIntMBP.ltp - _TemplateIntMBP.pclose) * 100 / _TemplateIntMBP.pclose, "0.00");
                        break;
                    }
                case 0x7:
                    {
                        // Layout 7 widens the sizes and ltq back to two bytes while keeping
                        // two-byte price offsets.
                        _TemplateIntMBP.token = byteArrayTolong(Buffer[currentPointer + 1], Buffer[currentPointer + 2], Buffer[currentPointer + 3], Buffer[currentPointer + 4]);

                        _TemplateIntMBP.pricediff = byteArrayTolong(Buffer[currentPointer + 13], Buffer[currentPointer + 14], Buffer[currentPointer + 15], Buffer[currentPointer + 16]);
                        _TemplateIntMBP.BidSize = byteArrayToShort(Buffer[currentPointer + 33], Buffer[currentPointer + 34]);
                        _TemplateIntMBP.Bid = ((dynamic)_TemplateIntMBP.pricediff + (long)byteArrayToShort(Buffer[currentPointer + 35], Buffer[currentPointer + 36])) * 5 / 100.0;
                        _TemplateIntMBP.Ask = ((dynamic)_TemplateIntMBP.pricediff + (long)byteArrayToShort(Buffer[currentPointer + 40], Buffer[currentPointer + 41])) * 5 / 100.0;
                        _TemplateIntMBP.AskSize = byteArrayToShort(Buffer[currentPointer + 38], Buffer[currentPointer + 39]);
                        _TemplateIntMBP.Vol = byteArrayToShort(Buffer[currentPointer + 7], Buffer[currentPointer + 8]);

                        _TemplateIntMBP.High = ((dynamic)_TemplateIntMBP.pricediff + (long)byteArrayToShort(Buffer[currentPointer + 18], Buffer[currentPointer + 19])) * 5 / 100.0;
                        _TemplateIntMBP.Low = ((dynamic)_TemplateIntMBP.pricediff + (long)byteArrayToShort(Buffer[currentPointer + 20], Buffer[currentPointer + 21])) * 5 / 100.0;
                        _TemplateIntMBP.ltp = ((dynamic)_TemplateIntMBP.pricediff + (long)byteArrayToShort(Buffer[currentPointer + 24], Buffer[currentPointer + 25])) * 5 / 100.0;
                        _TemplateIntMBP.ATP = ((dynamic)_TemplateIntMBP.pricediff + (long)byteArrayToShort(Buffer[currentPointer + 26], Buffer[currentPointer + 27])) * 5 / 100.0;
                        _TemplateIntMBP.ltq = byteArrayToShort(Buffer[currentPointer + 5], Buffer[currentPointer + 6]);

                        _TemplateIntMBP.totalSell = byteArrayTolong(0, 0, Buffer[currentPointer + 11], Buffer[currentPointer + 12]);

                        _TemplateIntMBP.totalbuy = byteArrayTolong(0, 0, Buffer[currentPointer + 9], Buffer[currentPointer + 10]);

                        _TemplateIntMBP.pclose = ((dynamic)_TemplateIntMBP.pricediff + byteArrayTolong(0, 0, Buffer[currentPointer + 22], Buffer[currentPointer + 23])) * 5 / 100.0;
                        _TemplateIntMBP.Pchg = Strings.Format((_TemplateIntMBP.ltp - _TemplateIntMBP.pclose) * 100 / _TemplateIntMBP.pclose, "0.00");
                        break;
                    }
                case 0x8:
                    {
                        // Layout 8 uses four-byte bid and ask sizes and a three-byte ltq, but
                        // keeps one-byte price offsets.
                        _TemplateIntMBP.token = byteArrayTolong(Buffer[currentPointer + 1], Buffer[currentPointer + 2], Buffer[currentPointer + 3], Buffer[currentPointer + 4]);

                        _TemplateIntMBP.pricediff = byteArrayTolong(Buffer[currentPointer + 18], Buffer[currentPointer + 19], Buffer[currentPointer + 20], Buffer[currentPointer + 21]);

                        _TemplateIntMBP.BidSize = byteArrayTolong(Buffer[currentPointer + 33], Buffer[currentPointer + 34], Buffer[currentPointer + 35], Buffer[currentPointer + 36]);
                        _TemplateIntMBP.Bid = ((dynamic)_TemplateIntMBP.pricediff + byteArrayToShort(0, Buffer[currentPointer + 37])) * 5 / 100.0;
                        _TemplateIntMBP.Ask = ((dynamic)_TemplateIntMBP.pricediff + byteArrayToShort(0, Buffer[currentPointer + 43])) * 5 / 100.0;
                        _TemplateIntMBP.AskSize = byteArrayTolong(Buffer[currentPointer + 39], Buffer[currentPointer + 40], Buffer[currentPointer + 41], Buffer[currentPointer + 42]);
                        _TemplateIntMBP.Vol = byteArrayTolong(Buffer[currentPointer + 8], Buffer[currentPointer + 9], Buffer[currentPointer + 10], Buffer[currentPointer + 11]);
                        _TemplateIntMBP.High = ((dynamic)_TemplateIntMBP.pricediff + byteArrayToShort(0, Buffer[currentPointer + 23])) * 5 / 100.0;
                        _TemplateIntMBP.Low = ((dynamic)_TemplateIntMBP.pricediff + byteArrayToShort(0, Buffer[currentPointer + 24])) * 5 / 100.0;
                        _TemplateIntMBP.ltp = ((dynamic)_TemplateIntMBP.pricediff + byteArrayToShort(0, Buffer[currentPointer + 26])) * 5 / 100.0;
                        _TemplateIntMBP.ATP = ((dynamic)_TemplateIntMBP.pricediff + byteArrayToShort(0, Buffer[currentPointer + 27])) * 5 / 100.0;
                        _TemplateIntMBP.ltq = byteArrayTolong(0, Buffer[currentPointer + 5], Buffer[currentPointer + 6], Buffer[currentPointer + 7]);
                        _TemplateIntMBP.totalSell = byteArrayTolong(0, Buffer[currentPointer + 15], Buffer[currentPointer + 16], Buffer[currentPointer + 17]);
                        _TemplateIntMBP.totalbuy = byteArrayTolong(0, Buffer[currentPointer + 12], Buffer[currentPointer + 13], Buffer[currentPointer + 14]);


                        // pclose reads offset 25, the byte between Low and ltp.
                        _TemplateIntMBP.pclose = ((dynamic)_TemplateIntMBP.pricediff + byteArrayTolong(0, 0, 0, Buffer[currentPointer + 25])) * 5 / 100.0;
                        _TemplateIntMBP.Pchg = Strings.Format((_TemplateIntMBP.ltp - _TemplateIntMBP.pclose) * 100 / _TemplateIntMBP.pclose, "0.00");
                        break;
                    }
                // Layout 9 reads pricediff from bytes 15 to 18, and the three-byte totalbuy and
                // totalSell from bytes 9 to 14, just before the base price.
                case 0x9:
                    {
                        _TemplateIntMBP.token = byteArrayTolong(Buffer[currentPointer + 1], Buffer[currentPointer + 2], Buffer[currentPointer + 3], Buffer[currentPointer + 4]);

                        _TemplateIntMBP.pricediff = byteArrayTolong(Buffer[currentPointer + 15], Buffer[currentPointer + 16], Buffer[currentPointer + 17], Buffer[currentPointer + 18]);

                        _TemplateIntMBP.BidSize = byteArrayToShort(0, Buffer[currentPointer + 27]);
                        _TemplateIntMBP.Bid = ((dynamic)_TemplateIntMBP.pricediff + byteArrayToShort(0, Buffer[currentPointer + 28])) * 5 / 100.0;
                        _TemplateIntMBP.Ask = ((dynamic)_TemplateIntMBP.pricediff + byteArrayToShort(0, Buffer[currentPointer + 31])) * 5 / 100.0;
                        _TemplateIntMBP.AskSize = byteArrayToShort(0, Buffer[currentPointer + 30]);
                        _TemplateIntMBP.Vol = byteArrayTolong(0, Buffer[currentPointer + 6], Buffer[currentPointer + 7], Buffer[currentPointer + 8]);
                        _TemplateIntMBP.High = ((dynamic)_TemplateIntMBP.pricediff + byteArrayToShort(0, Buffer[currentPointer + 20])) * 5 / 100.0;
                        _TemplateIntMBP.Low = ((dynamic)_TemplateIntMBP.pricediff + byteArrayToShort(0, Buffer[currentPointer + 21])) * 5 / 100.0;
                        _TemplateIntMBP.ltp = ((dynamic)_TemplateIntMBP.pricediff + byteArrayToShort(0, Buffer[currentPointer + 23])) * 5 / 100.0;
                        _TemplateIntMBP.ATP = ((dynamic)_TemplateIntMBP.pricediff + byteArrayToShort(0, Buffer[currentPointer + 24])) * 5 / 100.0;
                        _TemplateIntMBP.ltq = byteArrayToShort(0, Buffer[currentPointer + 5]);

                        _TemplateIntMBP.totalSell = byteArrayTolong(0, Buffer[currentPointer + 12], Buffer[currentPointer + 13], Buffer[currentPointer + 14]);

                        _TemplateIntMBP.totalbuy = byteArrayTolong(0, Buffer[currentPointer + 9], Buffer[currentPointer + 10], Buffer[currentPointer + 11]);


                        _TemplateIntMBP.pclose = ((dynamic)_TemplateIntMBP.pricediff + byteArrayTolong(0, 0, 0, Buffer[currentPointer + 22])) * 5 / 100.0;
                        _TemplateIntMBP.Pchg = Strings.Format((_TemplateIntMBP.ltp - _TemplateIntMBP.pclose) * 100 / _TemplateIntMBP.pclose, "0.00");
                        break;
                    }
                // Layout 10 is the widest form: every count and every price offset is a full four
                // bytes, and the record reaches currentPointer + 68. It is the layout for values
                // that do not fit the narrower ones.
                case 0xA:
                    {
                        _TemplateIntMBP.token = byteArrayTolong(Buffer[currentPointer + 1], Buffer[currentPointer + 2], Buffer[currentPointer + 3], Buffer[currentPointer + 4]);

                        _TemplateIntMBP.pricediff = byteArrayTolong(Buffer[currentPointer + 21], Buffer[currentPointer + 22], Buffer[currentPointer + 23], Buffer[currentPointer + 24]);

                        _TemplateIntMBP.BidSize = byteArrayTolong(Buffer[currentPointer + 51], Buffer[currentPointer + 52], Buffer[currentPointer + 53], Buffer[currentPointer + 54]);
                        // With four-byte offsets the sum pricediff + offset is formed in long
                        // arithmetic before scaling. This avoids overflow that a 32-bit add could
                        // hit near the top of the range.
                        _TemplateIntMBP.Bid = ((dynamic)_TemplateIntMBP.pricediff + byteArrayTolong(Buffer[currentPointer + 55], Buffer[currentPointer + 56], Buffer[currentPointer + 57], Buffer[currentPointer + 58])) * 5 / 100.0;
                        _TemplateIntMBP.Ask = ((dynamic)_TemplateIntMBP.pricediff + byteArrayTolong(Buffer[currentPointer + 65], Buffer[currentPointer + 66], Buffer[currentPointer + 67], Buffer[currentPointer + 68])) * 5 / 100.0;
                        _TemplateIntMBP.AskSize = byteArrayTolong(Buffer[currentPointer + 61], Buffer[currentPointer + 62], Buffer[currentPointer + 63], Buffer[currentPointer + 64]);
                        _TemplateIntMBP.Vol = byteArrayTolong(Buffer[currentPointer + 9], Buffer[currentPointer + 10], Buffer[currentPointer + 11], Buffer[currentPointer + 12]);
                        _TemplateIntMBP.High = ((dynamic)_TemplateIntMBP.pricediff + byteArrayTolong(Buffer[currentPointer + 26], Buffer[currentPointer + 27], Buffer[currentPointer + 28], Buffer[currentPointer + 29])) * 5 / 100.0;
                        _TemplateIntMBP.Low = ((dynamic)_TemplateIntMBP.pricediff + byteArrayTolong(Buffer[currentPointer + 30], Buffer[currentPointer + 31], Buffer[currentPointer + 32], Buffer[currentPointer + 33])) * 5 / 100.0;
                        _TemplateIntMBP.ltp = ((dynamic)_TemplateIntMBP.pricediff + byteArrayTolong(Buffer[currentPointer + 38], Buffer[currentPointer + 39], Buffer[currentPointer + 40], Buffer[currentPointer + 41])) * 5 / 100.0;
                        _TemplateIntMBP.ATP = ((dynamic)_TemplateIntMBP.pricediff + byteArrayTolong(Buffer[currentPointer + 42], Buffer[currentPointer + 43], Buffer[currentPointer + 44], Buffer[currentPointer + 45])) * 5 / 100.0;
                        _TemplateIntMBP.ltq = byteArrayTolong(Buffer[currentPointer + 5], Buffer[currentPointer + 6], Buffer[currentPointer + 7], Buffer[currentPointer + 8]);
                        _TemplateIntMBP.totalSell = byteArrayTolong(Buffer[currentPointer + 17], Buffer[currentPointer + 18], Buffer[currentPointer + 19], Buffer[currentPointer + 20]);
                        _TemplateIntMBP.totalbuy = byteArrayTolong(Buffer[currentPointer + 13], Buffer[currentPointer + 14], Buffer[currentPointer + 15], Buffer[currentPointer + 16]);


                        _TemplateIntMBP.pclose = ((dynamic)_TemplateIntMBP.pricediff + byteArrayTolong(Buffer[currentPointer + 34], Buffer[currentPointer + 35], Buffer[currentPointer + 36], Buffer[currentPointer + 37])) * 5 / 100.0;
                        _TemplateIntMBP.Pchg = Strings.Format((_TemplateIntMBP.ltp - _TemplateIntMBP.pclose) * 100 / _TemplateIntMBP.pclose, "0.00");
                        break;
                    }
            }
            // The method returns a value copy of the struct, and it never advances currentPointer.
            // The caller must step past the record itself, using the length that belongs to the
            // layout it sent.
            return _TemplateIntMBP;
        }
    }
}
