/*
 * Decodes one packed market record from a byte buffer into an NSEUtilities.INT_MBP_RESP, choosing
 * among eight fixed byte layouts by four bits of the record's first byte. The record is held as a
 * boxed object, and each field is written by name through Visual Basic late binding. Because of
 * that, later steps can read back earlier fields: several layouts add the stored pricediff to
 * short price deltas before dividing by 100, and every layout ends by deriving Pchg from ltp and
 * pclose. Layout numbers outside 1 to 8 set no field at all. The number of bytes consumed is not
 * returned, so a caller stepping through a buffer must work it out from the same layout number.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data.SQLite;

namespace TorteNix
{
    partial class NSEUtilities
    {
		/// <summary>
		/// Reads the record whose header byte is Buffer[currentPointer]; the payload starts at
		/// currentPointer + 1. Counting the header, the spans are 33 bytes for layout 1, 35 for
		/// layout 2, 34 for layout 3, 37 for layout 4, 34 for layout 5, 31 for layout 6, 38 for
		/// layout 7 and 60 for layout 8. Buffer must not be null, because the first indexing
		/// throws. A buffer that ends before the last byte of the chosen layout throws
		/// IndexOutOfRangeException partway through, and no partial record is returned.
		/// </summary>
		public NSEUtilities.INT_MBP_RESP mapBsePICStructure(byte[] Buffer, int currentPointer)
		{
			// The record is boxed into an object so that NewLateBinding.LateSet can write its
			// fields by name into that one box. The field names are plain strings, so a renamed or
			// missing member of INT_MBP_RESP shows up as an exception when the call runs, not as a
			// compile error.
			object expressionValue = default(NSEUtilities.INT_MBP_RESP);

			// Bits 2 to 5 of the header pick the layout: shift right by two, then keep the low
			// four bits. For example, 0x0C gives 12 >> 2 = 3, so layout 3. 0x44 gives 68 >> 2 =
			// 17, which masks to 1, so layout 1. 0x20 gives 8. Bits 0, 1, 6 and 7 never affect the
			// choice, and the results 0 and 9 to 15 match no case.
			switch ((Buffer[currentPointer] >> 2) & 15)
			{
				// Layout 1: a three-byte token, a two-byte ltq, three bytes each for Vol, totalbuy
				// and totalSell, then a two-byte pricediff. Low, High, pclose, ltp and ATP are
				// full two-byte values scaled by 1/100. Bid and Ask are single bytes offset by
				// pricediff.
				case 1:
					{
						// The leading 0 argument means only three buffer bytes, offsets 1 to 3,
						// feed token. Every layout reads token this same way, and other three-byte
						// fields below repeat the pattern.
						NewLateBinding.LateSet(expressionValue, null, "token", new object[] { byteArrayTolong(0, Buffer[checked(currentPointer + 1)], Buffer[checked(currentPointer + 2)], Buffer[checked(currentPointer + 3)]) }, null, null);
						// ltq takes two bytes, offsets 4 and 5, in this layout. Other layouts give
						// it one, three or four bytes, and that width is what shifts every later
						// offset from layout to layout.
						NewLateBinding.LateSet(expressionValue, null, "ltq", new object[] { byteArrayToShort(Buffer[checked(currentPointer + 4)], Buffer[checked(currentPointer + 5)]) }, null, null);
						// Vol, totalbuy and totalSell are three bytes each and lie back to back,
						// ending at offset 14.
						NewLateBinding.LateSet(expressionValue, null, "Vol", new object[] { byteArrayTolong(0, Buffer[checked(currentPointer + 6)], Buffer[checked(currentPointer + 7)], Buffer[checked(currentPointer + 8)]) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "totalbuy", new object[] { byteArrayTolong(0, Buffer[checked(currentPointer + 9)], Buffer[checked(currentPointer + 10)], Buffer[checked(currentPointer + 11)]) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "totalSell", new object[] { byteArrayTolong(0, Buffer[checked(currentPointer + 12)], Buffer[checked(currentPointer + 13)], Buffer[checked(currentPointer + 14)]) }, null, null);
						// pricediff must be stored before Bid and Ask, which read it back through
						// LateGet. If this line moved after them, they would add the field's
						// default value instead of the decoded one.
						NewLateBinding.LateSet(expressionValue, null, "pricediff", new object[] { byteArrayToShort(Buffer[checked(currentPointer + 15)], Buffer[checked(currentPointer + 16)]) }, null, null);
						// Prices are carried as integers in hundredths, so a raw 12345 becomes
						// 123.45. The cast to double makes the division fractional rather than
						// integer.
						NewLateBinding.LateSet(expressionValue, null, "Low", new object[] { byteArrayToShort(Buffer[checked(currentPointer + 17)], Buffer[checked(currentPointer + 18)]) / (double)100 }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "High", new object[] { byteArrayToShort(Buffer[checked(currentPointer + 19)], Buffer[checked(currentPointer + 20)]) / (double)100 }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "pclose", new object[] { byteArrayToShort(Buffer[checked(currentPointer + 21)], Buffer[checked(currentPointer + 22)]) / (double)100 }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "ltp", new object[] { byteArrayToShort(Buffer[checked(currentPointer + 23)], Buffer[checked(currentPointer + 24)]) / (double)100 }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "ATP", new object[] { byteArrayToShort(Buffer[checked(currentPointer + 25)], Buffer[checked(currentPointer + 26)]) / (double)100 }, null, null);
						// BidSize and AskSize are stored as read, without the 1/100 scaling
						// applied to the price fields.
						NewLateBinding.LateSet(expressionValue, null, "BidSize", new object[] { byteArrayToShort(Buffer[checked(currentPointer + 27)], Buffer[checked(currentPointer + 28)]) }, null, null);
						// Bid is a one-byte offset added to pricediff before scaling. With
						// pricediff 9950 and byte value 25, (25 + 9950) / 100 = 99.75.
						// Operators.AddObject and DivideObject are needed because LateGet returns
						// the field typed as object.
						NewLateBinding.LateSet(expressionValue, null, "Bid", new object[] { Operators.DivideObject(Operators.AddObject(byteArrayToByte(Buffer[checked(currentPointer + 29)]), NewLateBinding.LateGet(expressionValue, null, "pricediff", new object[0], null, null, null)), 100) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "AskSize", new object[] { byteArrayToShort(Buffer[checked(currentPointer + 30)], Buffer[checked(currentPointer + 31)]) }, null, null);
						// Ask follows the same one-byte-plus-pricediff rule, using offset 32, the
						// last byte of layout 1.
						NewLateBinding.LateSet(expressionValue, null, "Ask", new object[] { Operators.DivideObject(Operators.AddObject(byteArrayToByte(Buffer[checked(currentPointer + 32)]), NewLateBinding.LateGet(expressionValue, null, "pricediff", new object[0], null, null, null)), 100) }, null, null);
						// Pchg is the percent change of ltp from pclose, stored as text with two
						// decimals. For example, ltp 102.5 and pclose 100 give (2.5 / 100) * 100 =
						// 2.5, formatted with two decimals. It reads both fields back, so it has
						// to stay after ltp and pclose are set. The same step closes every layout.
						NewLateBinding.LateSet(expressionValue, null, "Pchg", new object[] { Strings.Format(Operators.MultiplyObject(Operators.DivideObject(Operators.SubtractObject(NewLateBinding.LateGet(expressionValue, null, "ltp", new object[0], null, null, null), NewLateBinding.LateGet(expressionValue, null, "pclose", new object[0], null, null, null)), NewLateBinding.LateGet(expressionValue, null, "pclose", new object[0], null, null, null)), 100), "0.00") }, null, null);
						break;
					}
				// Layout 2 matches layout 1 up to ATP at offsets 25 and 26. After that, BidSize,
				// Bid, AskSize and Ask take two bytes each, and Bid and Ask are scaled by 1/100
				// directly, without pricediff added.
				case 2:
					{
						NewLateBinding.LateSet(expressionValue, null, "token", new object[] { byteArrayTolong(0, Buffer[checked(currentPointer + 1)], Buffer[checked(currentPointer + 2)], Buffer[checked(currentPointer + 3)]) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "ltq", new object[] { byteArrayToShort(Buffer[checked(currentPointer + 4)], Buffer[checked(currentPointer + 5)]) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "Vol", new object[] { byteArrayTolong(0, Buffer[checked(currentPointer + 6)], Buffer[checked(currentPointer + 7)], Buffer[checked(currentPointer + 8)]) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "totalbuy", new object[] { byteArrayTolong(0, Buffer[checked(currentPointer + 9)], Buffer[checked(currentPointer + 10)], Buffer[checked(currentPointer + 11)]) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "totalSell", new object[] { byteArrayTolong(0, Buffer[checked(currentPointer + 12)], Buffer[checked(currentPointer + 13)], Buffer[checked(currentPointer + 14)]) }, null, null);
						// pricediff is read and stored as in layout 1, but no later field in this
						// layout adds it.
						NewLateBinding.LateSet(expressionValue, null, "pricediff", new object[] { byteArrayToShort(Buffer[checked(currentPointer + 15)], Buffer[checked(currentPointer + 16)]) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "Low", new object[] { byteArrayToShort(Buffer[checked(currentPointer + 17)], Buffer[checked(currentPointer + 18)]) / (double)100 }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "High", new object[] { byteArrayToShort(Buffer[checked(currentPointer + 19)], Buffer[checked(currentPointer + 20)]) / (double)100 }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "pclose", new object[] { byteArrayToShort(Buffer[checked(currentPointer + 21)], Buffer[checked(currentPointer + 22)]) / (double)100 }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "ltp", new object[] { byteArrayToShort(Buffer[checked(currentPointer + 23)], Buffer[checked(currentPointer + 24)]) / (double)100 }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "ATP", new object[] { byteArrayToShort(Buffer[checked(currentPointer + 25)], Buffer[checked(currentPointer + 26)]) / (double)100 }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "BidSize", new object[] { byteArrayToShort(Buffer[checked(currentPointer + 27)], Buffer[checked(currentPointer + 28)]) }, null, null);
						// Unlike in layout 1, Bid takes two bytes here, which pushes AskSize and
						// Ask one byte later, to offsets 31 and 33.
						NewLateBinding.LateSet(expressionValue, null, "Bid", new object[] { byteArrayToShort(Buffer[checked(currentPointer + 29)], Buffer[checked(currentPointer + 30)]) / (double)100 }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "AskSize", new object[] { byteArrayToShort(Buffer[checked(currentPointer + 31)], Buffer[checked(currentPointer + 32)]) }, null, null);
						// Layout 2 ends with Ask at offsets 33 and 34, so its record spans 35
						// bytes.
						NewLateBinding.LateSet(expressionValue, null, "Ask", new object[] { byteArrayToShort(Buffer[checked(currentPointer + 33)], Buffer[checked(currentPointer + 34)]) / (double)100 }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "Pchg", new object[] { Strings.Format(Operators.MultiplyObject(Operators.DivideObject(Operators.SubtractObject(NewLateBinding.LateGet(expressionValue, null, "ltp", new object[0], null, null, null), NewLateBinding.LateGet(expressionValue, null, "pclose", new object[0], null, null, null)), NewLateBinding.LateGet(expressionValue, null, "pclose", new object[0], null, null, null)), 100), "0.00") }, null, null);
						break;
					}
				// Layout 3: ltq is one byte, and Vol, totalbuy and totalSell are three bytes each.
				// pricediff takes four bytes, and all six prices are two-byte deltas added to it.
				// BidSize and AskSize are one byte each.
				case 3:
					{
						NewLateBinding.LateSet(expressionValue, null, "token", new object[] { byteArrayTolong(0, Buffer[checked(currentPointer + 1)], Buffer[checked(currentPointer + 2)], Buffer[checked(currentPointer + 3)]) }, null, null);
						// Only byte 4 feeds ltq, with 0 in the first position, so Vol starts at
						// offset 5, one byte earlier than in layouts 1 and 2.
						NewLateBinding.LateSet(expressionValue, null, "ltq", new object[] { byteArrayToShort(0, Buffer[checked(currentPointer + 4)]) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "Vol", new object[] { byteArrayTolong(0, Buffer[checked(currentPointer + 5)], Buffer[checked(currentPointer + 6)], Buffer[checked(currentPointer + 7)]) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "totalbuy", new object[] { byteArrayTolong(0, Buffer[checked(currentPointer + 8)], Buffer[checked(currentPointer + 9)], Buffer[checked(currentPointer + 10)]) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "totalSell", new object[] { byteArrayTolong(0, Buffer[checked(currentPointer + 11)], Buffer[checked(currentPointer + 12)], Buffer[checked(currentPointer + 13)]) }, null, null);
						// All four arguments come from the buffer, so pricediff takes four bytes,
						// offsets 14 to 17, and serves as the base that every price below is added
						// to.
						NewLateBinding.LateSet(expressionValue, null, "pricediff", new object[] { byteArrayTolong(Buffer[checked(currentPointer + 14)], Buffer[checked(currentPointer + 15)], Buffer[checked(currentPointer + 16)], Buffer[checked(currentPointer + 17)]) }, null, null);
						// Low and the following prices are stored as two-byte deltas from
						// pricediff. A delta of 150 with pricediff 9950 gives (150 + 9950) / 100 =
						// 101.
						NewLateBinding.LateSet(expressionValue, null, "Low", new object[] { Operators.DivideObject(Operators.AddObject(byteArrayToShort(Buffer[checked(currentPointer + 18)], Buffer[checked(currentPointer + 19)]), NewLateBinding.LateGet(expressionValue, null, "pricediff", new object[0], null, null, null)), 100) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "High", new object[] { Operators.DivideObject(Operators.AddObject(byteArrayToShort(Buffer[checked(currentPointer + 20)], Buffer[checked(currentPointer + 21)]), NewLateBinding.LateGet(expressionValue, null, "pricediff", new object[0], null, null, null)), 100) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "pclose", new object[] { Operators.DivideObject(Operators.AddObject(byteArrayToShort(Buffer[checked(currentPointer + 22)], Buffer[checked(currentPointer + 23)]), NewLateBinding.LateGet(expressionValue, null, "pricediff", new object[0], null, null, null)), 100) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "ltp", new object[] { Operators.DivideObject(Operators.AddObject(byteArrayToShort(Buffer[checked(currentPointer + 24)], Buffer[checked(currentPointer + 25)]), NewLateBinding.LateGet(expressionValue, null, "pricediff", new object[0], null, null, null)), 100) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "ATP", new object[] { Operators.DivideObject(Operators.AddObject(byteArrayToShort(Buffer[checked(currentPointer + 26)], Buffer[checked(currentPointer + 27)]), NewLateBinding.LateGet(expressionValue, null, "pricediff", new object[0], null, null, null)), 100) }, null, null);
						// BidSize and AskSize take one byte each through byteArrayToByte. That
						// puts Bid at offsets 29 and 30 and Ask at 32 and 33, so the record spans
						// 34 bytes.
						NewLateBinding.LateSet(expressionValue, null, "BidSize", new object[] { byteArrayToByte(Buffer[checked(currentPointer + 28)]) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "Bid", new object[] { Operators.DivideObject(Operators.AddObject(byteArrayToShort(Buffer[checked(currentPointer + 29)], Buffer[checked(currentPointer + 30)]), NewLateBinding.LateGet(expressionValue, null, "pricediff", new object[0], null, null, null)), 100) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "AskSize", new object[] { byteArrayToByte(Buffer[checked(currentPointer + 31)]) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "Ask", new object[] { Operators.DivideObject(Operators.AddObject(byteArrayToShort(Buffer[checked(currentPointer + 32)], Buffer[checked(currentPointer + 33)]), NewLateBinding.LateGet(expressionValue, null, "pricediff", new object[0], null, null, null)), 100) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "Pchg", new object[] { Strings.Format(Operators.MultiplyObject(Operators.DivideObject(Operators.SubtractObject(NewLateBinding.LateGet(expressionValue, null, "ltp", new object[0], null, null, null), NewLateBinding.LateGet(expressionValue, null, "pclose", new object[0], null, null, null)), NewLateBinding.LateGet(expressionValue, null, "pclose", new object[0], null, null, null)), 100), "0.00") }, null, null);
						break;
					}
				// Layout 4 keeps the layout 1 widths for ltq, Vol, totalbuy and totalSell, widens
				// pricediff to four bytes, and reads every price, Bid and Ask included, as a
				// two-byte delta from it. BidSize and AskSize are two bytes each.
				case 4:
					{
						NewLateBinding.LateSet(expressionValue, null, "token", new object[] { byteArrayTolong(0, Buffer[checked(currentPointer + 1)], Buffer[checked(currentPointer + 2)], Buffer[checked(currentPointer + 3)]) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "ltq", new object[] { byteArrayToShort(Buffer[checked(currentPointer + 4)], Buffer[checked(currentPointer + 5)]) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "Vol", new object[] { byteArrayTolong(0, Buffer[checked(currentPointer + 6)], Buffer[checked(currentPointer + 7)], Buffer[checked(currentPointer + 8)]) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "totalbuy", new object[] { byteArrayTolong(0, Buffer[checked(currentPointer + 9)], Buffer[checked(currentPointer + 10)], Buffer[checked(currentPointer + 11)]) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "totalSell", new object[] { byteArrayTolong(0, Buffer[checked(currentPointer + 12)], Buffer[checked(currentPointer + 13)], Buffer[checked(currentPointer + 14)]) }, null, null);
						// This four-byte pricediff is two bytes wider than in layouts 1 and 2, so
						// each later field sits two bytes further along than its layout 2
						// counterpart. For example, Low is at 19 instead of 17.
						NewLateBinding.LateSet(expressionValue, null, "pricediff", new object[] { byteArrayTolong(Buffer[checked(currentPointer + 15)], Buffer[checked(currentPointer + 16)], Buffer[checked(currentPointer + 17)], Buffer[checked(currentPointer + 18)]) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "Low", new object[] { Operators.DivideObject(Operators.AddObject(byteArrayToShort(Buffer[checked(currentPointer + 19)], Buffer[checked(currentPointer + 20)]), NewLateBinding.LateGet(expressionValue, null, "pricediff", new object[0], null, null, null)), 100) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "High", new object[] { Operators.DivideObject(Operators.AddObject(byteArrayToShort(Buffer[checked(currentPointer + 21)], Buffer[checked(currentPointer + 22)]), NewLateBinding.LateGet(expressionValue, null, "pricediff", new object[0], null, null, null)), 100) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "pclose", new object[] { Operators.DivideObject(Operators.AddObject(byteArrayToShort(Buffer[checked(currentPointer + 23)], Buffer[checked(currentPointer + 24)]), NewLateBinding.LateGet(expressionValue, null, "pricediff", new object[0], null, null, null)), 100) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "ltp", new object[] { Operators.DivideObject(Operators.AddObject(byteArrayToShort(Buffer[checked(currentPointer + 25)], Buffer[checked(currentPointer + 26)]), NewLateBinding.LateGet(expressionValue, null, "pricediff", new object[0], null, null, null)), 100) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "ATP", new object[] { Operators.DivideObject(Operators.AddObject(byteArrayToShort(Buffer[checked(currentPointer + 27)], Buffer[checked(currentPointer + 28)]), NewLateBinding.LateGet(expressionValue, null, "pricediff", new object[0], null, null, null)), 100) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "BidSize", new object[] { byteArrayToShort(Buffer[checked(currentPointer + 29)], Buffer[checked(currentPointer + 30)]) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "Bid", new object[] { Operators.DivideObject(Operators.AddObject(byteArrayToShort(Buffer[checked(currentPointer + 31)], Buffer[checked(currentPointer + 32)]), NewLateBinding.LateGet(expressionValue, null, "pricediff", new object[0], null, null, null)), 100) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "AskSize", new object[] { byteArrayToShort(Buffer[checked(currentPointer + 33)], Buffer[checked(currentPointer + 34)]) }, null, null);
						// Ask ends at offset 36, so layout 4 is 37 bytes long with the header.
						NewLateBinding.LateSet(expressionValue, null, "Ask", new object[] { Operators.DivideObject(Operators.AddObject(byteArrayToShort(Buffer[checked(currentPointer + 35)], Buffer[checked(currentPointer + 36)]), NewLateBinding.LateGet(expressionValue, null, "pricediff", new object[0], null, null, null)), 100) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "Pchg", new object[] { Strings.Format(Operators.MultiplyObject(Operators.DivideObject(Operators.SubtractObject(NewLateBinding.LateGet(expressionValue, null, "ltp", new object[0], null, null, null), NewLateBinding.LateGet(expressionValue, null, "pclose", new object[0], null, null, null)), NewLateBinding.LateGet(expressionValue, null, "pclose", new object[0], null, null, null)), 100), "0.00") }, null, null);
						break;
					}
				// Layout 5 is layout 4 with Vol, totalbuy and totalSell narrowed to two bytes
				// each. That places pricediff at offsets 12 to 15 and ends Ask at offset 33.
				case 5:
					{
						NewLateBinding.LateSet(expressionValue, null, "token", new object[] { byteArrayTolong(0, Buffer[checked(currentPointer + 1)], Buffer[checked(currentPointer + 2)], Buffer[checked(currentPointer + 3)]) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "ltq", new object[] { byteArrayToShort(Buffer[checked(currentPointer + 4)], Buffer[checked(currentPointer + 5)]) }, null, null);
						// With two leading zeros, only bytes 6 and 7 form Vol. totalbuy and
						// totalSell below are narrowed the same way.
						NewLateBinding.LateSet(expressionValue, null, "Vol", new object[] { byteArrayTolong(0, 0, Buffer[checked(currentPointer + 6)], Buffer[checked(currentPointer + 7)]) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "totalbuy", new object[] { byteArrayTolong(0, 0, Buffer[checked(currentPointer + 8)], Buffer[checked(currentPointer + 9)]) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "totalSell", new object[] { byteArrayTolong(0, 0, Buffer[checked(currentPointer + 10)], Buffer[checked(currentPointer + 11)]) }, null, null);
						// pricediff is again four bytes, and every price delta below is added to
						// it before the 1/100 scaling.
						NewLateBinding.LateSet(expressionValue, null, "pricediff", new object[] { byteArrayTolong(Buffer[checked(currentPointer + 12)], Buffer[checked(currentPointer + 13)], Buffer[checked(currentPointer + 14)], Buffer[checked(currentPointer + 15)]) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "Low", new object[] { Operators.DivideObject(Operators.AddObject(byteArrayToShort(Buffer[checked(currentPointer + 16)], Buffer[checked(currentPointer + 17)]), NewLateBinding.LateGet(expressionValue, null, "pricediff", new object[0], null, null, null)), 100) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "High", new object[] { Operators.DivideObject(Operators.AddObject(byteArrayToShort(Buffer[checked(currentPointer + 18)], Buffer[checked(currentPointer + 19)]), NewLateBinding.LateGet(expressionValue, null, "pricediff", new object[0], null, null, null)), 100) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "pclose", new object[] { Operators.DivideObject(Operators.AddObject(byteArrayToShort(Buffer[checked(currentPointer + 20)], Buffer[checked(currentPointer + 21)]), NewLateBinding.LateGet(expressionValue, null, "pricediff", new object[0], null, null, null)), 100) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "ltp", new object[] { Operators.DivideObject(Operators.AddObject(byteArrayToShort(Buffer[checked(currentPointer + 22)], Buffer[checked(currentPointer + 23)]), NewLateBinding.LateGet(expressionValue, null, "pricediff", new object[0], null, null, null)), 100) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "ATP", new object[] { Operators.DivideObject(Operators.AddObject(byteArrayToShort(Buffer[checked(currentPointer + 24)], Buffer[checked(currentPointer + 25)]), NewLateBinding.LateGet(expressionValue, null, "pricediff", new object[0], null, null, null)), 100) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "BidSize", new object[] { byteArrayToShort(Buffer[checked(currentPointer + 26)], Buffer[checked(currentPointer + 27)]) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "Bid", new object[] { Operators.DivideObject(Operators.AddObject(byteArrayToShort(Buffer[checked(currentPointer + 28)], Buffer[checked(currentPointer + 29)]), NewLateBinding.LateGet(expressionValue, null, "pricediff", new object[0], null, null, null)), 100) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "AskSize", new object[] { byteArrayToShort(Buffer[checked(currentPointer + 30)], Buffer[checked(currentPointer + 31)]) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "Ask", new object[] { Operators.DivideObject(Operators.AddObject(byteArrayToShort(Buffer[checked(currentPointer + 32)], Buffer[checked(currentPointer + 33)]), NewLateBinding.LateGet(expressionValue, null, "pricediff", new object[0], null, null, null)), 100) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "Pchg", new object[] { Strings.Format(Operators.MultiplyObject(Operators.DivideObject(Operators.SubtractObject(NewLateBinding.LateGet(expressionValue, null, "ltp", new object[0], null, null, null), NewLateBinding.LateGet(expressionValue, null, "pclose", new object[0], null, null, null)), NewLateBinding.LateGet(expressionValue, null, "pclose", new object[0], null, null, null)), 100), "0.00") }, null, null);
						break;
					}
				// Layout 6 is the narrowest. ltq is one byte; Vol, totalbuy and totalSell are two
				// bytes each; BidSize and AskSize are one byte each. pricediff is four bytes at
				// offsets 11 to 14, and the whole record spans 31 bytes.
				case 6:
					{
						NewLateBinding.LateSet(expressionValue, null, "token", new object[] { byteArrayTolong(0, Buffer[checked(currentPointer + 1)], Buffer[checked(currentPointer + 2)], Buffer[checked(currentPointer + 3)]) }, null, null);
						// ltq is the single byte at offset 4, as in layout 3.
						NewLateBinding.LateSet(expressionValue, null, "ltq", new object[] { byteArrayToShort(0, Buffer[checked(currentPointer + 4)]) }, null, null);
						// Vol, totalbuy and totalSell take two bytes each, as in layout 5, which
						// leaves pricediff at offsets 11 to 14.
						NewLateBinding.LateSet(expressionValue, null, "Vol", new object[] { byteArrayTolong(0, 0, Buffer[checked(currentPointer + 5)], Buffer[checked(currentPointer + 6)]) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "totalbuy", new object[] { byteArrayTolong(0, 0, Buffer[checked(currentPointer + 7)], Buffer[checked(currentPointer + 8)]) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "totalSell", new object[] { byteArrayTolong(0, 0, Buffer[checked(currentPointer + 9)], Buffer[checked(currentPointer + 10)]) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "pricediff", new object[] { byteArrayTolong(Buffer[checked(currentPointer + 11)], Buffer[checked(currentPointer + 12)], Buffer[checked(currentPointer + 13)], Buffer[checked(currentPointer + 14)]) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "Low", new object[] { Operators.DivideObject(Operators.AddObject(byteArrayToShort(Buffer[checked(currentPointer + 15)], Buffer[checked(currentPointer + 16)]), NewLateBinding.LateGet(expressionValue, null, "pricediff", new object[0], null, null, null)), 100) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "High", new object[] { Operators.DivideObject(Operators.AddObject(byteArrayToShort(Buffer[checked(currentPointer + 17)], Buffer[checked(currentPointer + 18)]), NewLateBinding.LateGet(expressionValue, null, "pricediff", new object[0], null, null, null)), 100) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "pclose", new object[] { Operators.DivideObject(Operators.AddObject(byteArrayToShort(Buffer[checked(currentPointer + 19)], Buffer[checked(currentPointer + 20)]), NewLateBinding.LateGet(expressionValue, null, "pricediff", new object[0], null, null, null)), 100) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "ltp", new object[] { Operators.DivideObject(Operators.AddObject(byteArrayToShort(Buffer[checked(currentPointer + 21)], Buffer[checked(currentPointer + 22)]), NewLateBinding.LateGet(expressionValue, null, "pricediff", new object[0], null, null, null)), 100) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "ATP", new object[] { Operators.DivideObject(Operators.AddObject(byteArrayToShort(Buffer[checked(currentPointer + 23)], Buffer[checked(currentPointer + 24)]), NewLateBinding.LateGet(expressionValue, null, "pricediff", new object[0], null, null, null)), 100) }, null, null);
						// BidSize is the single byte at offset 25, read through byteArrayToShort
						// with a leading 0. Layout 3 used byteArrayToByte for the same one-byte
						// width.
						NewLateBinding.LateSet(expressionValue, null, "BidSize", new object[] { byteArrayToShort(0, Buffer[checked(currentPointer + 25)]) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "Bid", new object[] { Operators.DivideObject(Operators.AddObject(byteArrayToShort(Buffer[checked(currentPointer + 26)], Buffer[checked(currentPointer + 27)]), NewLateBinding.LateGet(expressionValue, null, "pricediff", new object[0], null, null, null)), 100) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "AskSize", new object[] { byteArrayToShort(0, Buffer[checked(currentPointer + 28)]) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "Ask", new object[] { Operators.DivideObject(Operators.AddObject(byteArrayToShort(Buffer[checked(currentPointer + 29)], Buffer[checked(currentPointer + 30)]), NewLateBinding.LateGet(expressionValue, null, "pricediff", new object[0], null, null, null)), 100) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "Pchg", new object[] { Strings.Format(Operators.MultiplyObject(Operators.DivideObject(Operators.SubtractObject(NewLateBinding.LateGet(expressionValue, null, "ltp", new object[0], null, null, null), NewLateBinding.LateGet(expressionValue, null, "pclose", new object[0], null, null, null)), NewLateBinding.LateGet(expressionValue, null, "pclose", new object[0], null, null, null)), 100), "0.00") }, null, null);
						break;
					}
				// Layout 7 widens ltq, BidSize and AskSize to three bytes each. Prices are
				// two-byte deltas from a four-byte pricediff at offsets 16 to 19, except Bid and
				// Ask, which are one-byte deltas.
				case 7:
					{
						NewLateBinding.LateSet(expressionValue, null, "token", new object[] { byteArrayTolong(0, Buffer[checked(currentPointer + 1)], Buffer[checked(currentPointer + 2)], Buffer[checked(currentPointer + 3)]) }, null, null);
						// ltq takes three bytes, offsets 4 to 6, so Vol moves to offsets 7 to 9.
						NewLateBinding.LateSet(expressionValue, null, "ltq", new object[] { byteArrayTolong(0, Buffer[checked(currentPointer + 4)], Buffer[checked(currentPointer + 5)], Buffer[checked(currentPointer + 6)]) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "Vol", new object[] { byteArrayTolong(0, Buffer[checked(currentPointer + 7)], Buffer[checked(currentPointer + 8)], Buffer[checked(currentPointer + 9)]) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "totalbuy", new object[] { byteArrayTolong(0, Buffer[checked(currentPointer + 10)], Buffer[checked(currentPointer + 11)], Buffer[checked(currentPointer + 12)]) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "totalSell", new object[] { byteArrayTolong(0, Buffer[checked(currentPointer + 13)], Buffer[checked(currentPointer + 14)], Buffer[checked(currentPointer + 15)]) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "pricediff", new object[] { byteArrayTolong(Buffer[checked(currentPointer + 16)], Buffer[checked(currentPointer + 17)], Buffer[checked(currentPointer + 18)], Buffer[checked(currentPointer + 19)]) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "Low", new object[] { Operators.DivideObject(Operators.AddObject(byteArrayToShort(Buffer[checked(currentPointer + 20)], Buffer[checked(currentPointer + 21)]), NewLateBinding.LateGet(expressionValue, null, "pricediff", new object[0], null, null, null)), 100) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "High", new object[] { Operators.DivideObject(Operators.AddObject(byteArrayToShort(Buffer[checked(currentPointer + 22)], Buffer[checked(currentPointer + 23)]), NewLateBinding.LateGet(expressionValue, null, "pricediff", new object[0], null, null, null)), 100) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "pclose", new object[] { Operators.DivideObject(Operators.AddObject(byteArrayToShort(Buffer[checked(currentPointer + 24)], Buffer[checked(currentPointer + 25)]), NewLateBinding.LateGet(expressionValue, null, "pricediff", new object[0], null, null, null)), 100) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "ltp", new object[] { Operators.DivideObject(Operators.AddObject(byteArrayToShort(Buffer[checked(currentPointer + 26)], Buffer[checked(currentPointer + 27)]), NewLateBinding.LateGet(expressionValue, null, "pricediff", new object[0], null, null, null)), 100) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "ATP", new object[] { Operators.DivideObject(Operators.AddObject(byteArrayToShort(Buffer[checked(currentPointer + 28)], Buffer[checked(currentPointer + 29)]), NewLateBinding.LateGet(expressionValue, null, "pricediff", new object[0], null, null, null)), 100) }, null, null);
						// BidSize is three bytes, offsets 30 to 32, which leaves Bid as the single
						// byte at offset 33.
						NewLateBinding.LateSet(expressionValue, null, "BidSize", new object[] { byteArrayTolong(0, Buffer[checked(currentPointer + 30)], Buffer[checked(currentPointer + 31)], Buffer[checked(currentPointer + 32)]) }, null, null);
						// Bid is that one byte plus pricediff, scaled by 1/100. This is the layout
						// 1 rule with a four-byte base. Ask at offset 37 follows the same rule and
						// ends the 38-byte record.
						NewLateBinding.LateSet(expressionValue, null, "Bid", new object[] { Operators.DivideObject(Operators.AddObject(byteArrayToShort(0, Buffer[checked(currentPointer + 33)]), NewLateBinding.LateGet(expressionValue, null, "pricediff", new object[0], null, null, null)), 100) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "AskSize", new object[] { byteArrayTolong(0, Buffer[checked(currentPointer + 34)], Buffer[checked(currentPointer + 35)], Buffer[checked(currentPointer + 36)]) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "Ask", new object[] { Operators.DivideObject(Operators.AddObject(byteArrayToShort(0, Buffer[checked(currentPointer + 37)]), NewLateBinding.LateGet(expressionValue, null, "pricediff", new object[0], null, null, null)), 100) }, null, null);
						NewLateBinding.LateSet(expressionValue, null, "Pchg", new object[] { Strings.Format(Operators.MultiplyObject(Operators.DivideObject(Operators.SubtractObject(NewLateBinding.LateGet(expressionValue, null, "ltp", new object[0], null, null, null), NewLateBinding.LateGet(expressionValue, null, "pclose", new object[0], null, null, null)), NewLateBinding.LateGet(expressionValue, null, "pclose", new object[0], null, null, null)), 100), "0.00") }, null, null);
						break;
					}
				// Layout 8 reads every field after token as four buffer bytes and treats all
				// prices as absolute values in hundredths, with no pricediff added.
				case 8:
					NewLateBinding.LateSet(expressionValue, null, "token", new object[]{byteArrayTolong(0, Buffer[currentPointer + 1], Buffer[currentPointer + 2], Buffer[currentPointer + 3])}, null, null);
					// From here on each field takes four bytes, so offsets advance by four: ltq at
					// 4 to 7, Vol at 8 to 11, and so on up to Ask at 56 to 59.
					NewLateBinding.LateSet(expressionValue, null, "ltq", new object[]{byteArrayTolong(Buffer[currentPointer+4], Buffer[currentPointer+5], Buffer[currentPointer+6], Buffer[currentPointer+7])}, null, null);
					NewLateBinding.LateSet(expressionValue, null, "Vol", new object[]{byteArrayTolong(Buffer[currentPointer+8], Buffer[currentPointer+9], Buffer[currentPointer+10], Buffer[currentPointer+11])}, null, null);
					NewLateBinding.LateSet(expressionValue, null, "totalbuy", new object[]{byteArrayTolong(Buffer[currentPointer+12], Buffer[currentPointer+13], Buffer[currentPointer+14], Buffer[currentPointer+15])}, null, null);
					NewLateBinding.LateSet(expressionValue, null, "totalSell", new object[]{byteArrayTolong(Buffer[currentPointer+16], Buffer[currentPointer+17], Buffer[currentPointer+18], Buffer[currentPointer+19])}, null, null);
					// pricediff is stored, but in this layout it does not enter Low through Ask,
					// which are read as absolute four-byte values.
					NewLateBinding.LateSet(expressionValue, null, "pricediff", new object[]{byteArrayTolong(Buffer[currentPointer+20], Buffer[currentPointer+21], Buffer[currentPointer+22], Buffer[currentPointer+23])}, null, null);
					// A four-byte raw value of 1234567 gives Low 12345.67 after the division by
					// 100.
					NewLateBinding.LateSet(expressionValue, null, "Low", new object[]{byteArrayTolong(Buffer[currentPointer+24], Buffer[currentPointer+25], Buffer[currentPointer+26], Buffer[currentPointer+27]) / (double)100}, null, null);
					NewLateBinding.LateSet(expressionValue, null, "High", new object[]{byteArrayTolong(Buffer[currentPointer+28], Buffer[currentPointer+29], Buffer[currentPointer+30], Buffer[currentPointer+31]) / (double)100}, null, null);
					NewLateBinding.LateSet(expressionValue, null, "pclose", new object[]{byteArrayTolong(Buffer[currentPointer+32], Buffer[currentPointer+33], Buffer[currentPointer+34], Buffer[currentPointer+35]) / (double)100}, null, null);
					NewLateBinding.LateSet(expressionValue, null, "ltp", new object[]{byteArrayTolong(Buffer[currentPointer+36], Buffer[currentPointer+37], Buffer[currentPointer+38], Buffer[currentPointer+39]) / (double)100}, null, null);
					NewLateBinding.LateSet(expressionValue, null, "ATP", new object[]{byteArrayTolong(Buffer[currentPointer+40], Buffer[currentPointer+41], Buffer[currentPointer+42], Buffer[currentPointer+43]) / (double)100}, null, null);
					NewLateBinding.LateSet(expressionValue, null, "BidSize", new object[]{byteArrayTolong(Buffer[currentPointer+44], Buffer[currentPointer+45], Buffer[currentPointer+46], Buffer[currentPointer+47])}, null, null);
					NewLateBinding.LateSet(expressionValue, null, "Bid", new object[]{byteArrayTolong(Buffer[currentPointer+48], Buffer[currentPointer+49], Buffer[currentPointer+50], Buffer[currentPointer+51]) / (double)100}, null, null);
					NewLateBinding.LateSet(expressionValue, null, "AskSize", new object[]{byteArrayTolong(Buffer[currentPointer+52], Buffer[currentPointer+53], Buffer[currentPointer+54], Buffer[currentPointer+55])}, null, null);
					// Ask ends at offset 59, so layout 8 spans 60 bytes, the widest of the eight.
					NewLateBinding.LateSet(expressionValue, null, "Ask", new object[]{byteArrayTolong(Buffer[currentPointer+56], Buffer[currentPointer+57], Buffer[currentPointer+58], Buffer[currentPointer+59]) / (double)100}, null, null);
					NewLateBinding.LateSet(expressionValue, null, "Pchg", new object[]{Strings.Format(Operators.MultiplyObject(Operators.DivideObject(Operators.SubtractObject(NewLateBinding.LateGet(expressionValue, null, "ltp", new object[0], null, null, null), NewLateBinding.LateGet(expressionValue, null, "pclose", new object[0], null, null, null)), NewLateBinding.LateGet(expressionValue, null, "pclose", new object[0], null, null, null)), 100), "0.00")}, null, null);
					break;
			}
			// The switch has finished writing into the box; objectValue is a second reference to
			// that same object, used for the cast below.
			object objectValue = expressionValue;
			object result;
			// The null test guards the final unbox: a null object is replaced by a freshly made
			// default record, so the cast never sees null.
			if (expressionValue == null)
			{
				NSEUtilities.INT_MBP_RESP iNT_MBP_RESP = default(NSEUtilities.INT_MBP_RESP);
				object obj = iNT_MBP_RESP;
				result = obj;
			}
			else
			{
				// Casting the box that the late-bound setters filled in is what carries the
				// decoded fields out to the caller.
				result = (NSEUtilities.INT_MBP_RESP)objectValue;
			}
			// result holds an INT_MBP_RESP on both paths. The caller therefore gets the decoded
			// record, or a default one with no fields set when the header matched no layout.
			return (NSEUtilities.INT_MBP_RESP)result;
		}
	}
}
