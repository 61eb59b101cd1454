/*
 * Decodes one fixed-offset binary market-data record from a byte buffer into an INT_MBP_RESP
 * value. The low four bits of the record's first byte pick one of nine field arrangements, and the
 * fields are read at fixed offsets from there with the byteArrayTolong, byteArrayToShort and
 * byteArrayToByte helpers. Across the arrangements each quantity and price field is read from one,
 * two, three or four bytes. Each price is stored as a small raw number that is added to a
 * per-record base value (pricediff) and then scaled to a decimal price. The percentage change is
 * then computed from the decoded last and previous-close prices, so those two must be filled
 * before it.
 */
using System;
using System.Data.SQLite;
using System.Net.NetworkInformation;
using Microsoft.VisualBasic;

namespace TorteNix
{
internal partial class NSEUtilities
{
	/// <summary>
	/// Returns the decoded record for the bytes starting at currentPointer and does not move any
	/// cursor, so the caller must know the record's length to step past it. The bytes needed depend
	/// on the selector: the highest offset read is +37, +41, +34, +44, +38, +31, +41, +54 and +68
	/// for selectors 1 to 9. A buffer that ends sooner throws IndexOutOfRangeException, and the
	/// checked index sums throw OverflowException if currentPointer is near int.MaxValue.
	/// </summary>
	public INT_MBP_RESP mapNseDrvMBPStructure(byte[] Buffer, int currentPointer)
	{
		// Starts from the default value so that a selector with no matching case returns all
		// numeric fields as zero and Pchg unset, rather than throwing.
		INT_MBP_RESP empty = default(INT_MBP_RESP);
		// Only the low four bits of the first byte select the arrangement; for example a first
		// byte of 0x23 gives 3, and the upper four bits are ignored here. Selector values 0 and 10
		// to 15 match no case and fall through to the default return.
		switch (Buffer[currentPointer] & 15)
		{
			// Selector 1 reads two-byte ltq, three-byte Vol and buy/sell totals, and four-byte
			// pricediff at +16, one-byte price offsets at +21 to +25, two-byte bid and ask sizes,
			// and one-byte bid and ask offsets.
			case 1:
				empty.token = byteArrayTolong(Buffer[checked(currentPointer + 1)], Buffer[checked(currentPointer + 2)], Buffer[checked(currentPointer + 3)], Buffer[checked(currentPointer + 4)]);
				// pricediff is read before any price because every price below adds it to its raw
				// offset; moving a price line above this one would use a zero base.
				empty.pricediff = byteArrayTolong(Buffer[checked(currentPointer + 16)], Buffer[checked(currentPointer + 17)], Buffer[checked(currentPointer + 18)], Buffer[checked(currentPointer + 19)]);
				empty.BidSize = byteArrayTolong(0, 0, Buffer[checked(currentPointer + 31)], Buffer[checked(currentPointer + 32)]);
				// Each price is (raw + pricediff) * 5 / 100.0, so one raw unit equals 0.05. For
				// example a raw byte of 40 with pricediff 19960 gives (40 + 19960) * 5 = 100000,
				// and 100000 / 100.0 = 1000.0. Inside checked, any integer overflow in the sum or
				// the multiplication throws OverflowException instead of wrapping.
				empty.Bid = checked((byteArrayTolong(0, 0, 0, Buffer[currentPointer + 33]) + empty.pricediff) * 5) / 100.0;
				empty.AskSize = byteArrayTolong(0, 0, Buffer[checked(currentPointer + 35)], Buffer[checked(currentPointer + 36)]);
				empty.Ask = checked((byteArrayTolong(0, 0, 0, Buffer[currentPointer + 37]) + empty.pricediff) * 5) / 100.0;
				empty.Vol = byteArrayTolong(0, Buffer[checked(currentPointer + 7)], Buffer[checked(currentPointer + 8)], Buffer[checked(currentPointer + 9)]);
				empty.High = checked((byteArrayTolong(0, 0, 0, Buffer[currentPointer + 21]) + empty.pricediff) * 5) / 100.0;
				empty.Low = checked((byteArrayTolong(0, 0, 0, Buffer[currentPointer + 22]) + empty.pricediff) * 5) / 100.0;
				empty.ltp = checked((byteArrayTolong(0, 0, 0, Buffer[currentPointer + 24]) + empty.pricediff) * 5) / 100.0;
				// ATP reads its single byte through byteArrayToByte, while the other one-byte
				// prices in this case pass three zeros to byteArrayTolong; both follow the same
				// add-and-scale formula.
				empty.ATP = checked((byteArrayToByte(Buffer[currentPointer + 25]) + empty.pricediff) * 5) / 100.0;
				empty.ltq = byteArrayToShort(Buffer[checked(currentPointer + 5)], Buffer[checked(currentPointer + 6)]);
				empty.totalSell = byteArrayTolong(0, Buffer[checked(currentPointer + 13)], Buffer[checked(currentPointer + 14)], Buffer[checked(currentPointer + 15)]);
				empty.totalbuy = byteArrayTolong(0, Buffer[checked(currentPointer + 10)], Buffer[checked(currentPointer + 11)], Buffer[checked(currentPointer + 12)]);
				empty.pclose = checked((byteArrayTolong(0, 0, 0, Buffer[currentPointer + 23]) + empty.pricediff) * 5) / 100.0;
				// The percentage change is (ltp - pclose) / pclose * 100 with two decimals; for
				// example ltp 1010 and pclose 1000 give 10 / 1000 * 100 = 1, formatted as "1.00".
				// These are double values, so a pclose of zero does not throw but yields an
				// infinite or NaN result that is then formatted.
				empty.Pchg = Strings.Format(checked((empty.ltp - empty.pclose) / empty.pclose * 100), "0.00");
				break;
			// Selector 2 narrows Vol and the buy/sell totals to two bytes. Its four-byte pricediff
			// is at +13, and it uses two-byte offsets for all prices except pclose, which
			// byteArrayTolong reads from +22 and +23 with two leading zeros.
			case 2:
				empty.token = byteArrayTolong(Buffer[checked(currentPointer + 1)], Buffer[checked(currentPointer + 2)], Buffer[checked(currentPointer + 3)], Buffer[checked(currentPointer + 4)]);
				empty.pricediff = byteArrayTolong(Buffer[checked(currentPointer + 13)], Buffer[checked(currentPointer + 14)], Buffer[checked(currentPointer + 15)], Buffer[checked(currentPointer + 16)]);
				empty.BidSize = byteArrayToShort(Buffer[checked(currentPointer + 33)], Buffer[checked(currentPointer + 34)]);
				empty.Bid = checked((byteArrayToShort(Buffer[currentPointer + 35], Buffer[currentPointer + 36]) + empty.pricediff) * 5) / 100.0;
				empty.Ask = checked((byteArrayToShort(Buffer[currentPointer + 40], Buffer[currentPointer + 41]) + empty.pricediff) * 5) / 100.0;
				empty.AskSize = byteArrayToShort(Buffer[checked(currentPointer + 38)], Buffer[checked(currentPointer + 39)]);
				empty.Vol = byteArrayToShort(Buffer[checked(currentPointer + 7)], Buffer[checked(currentPointer + 8)]);
				empty.High = checked((byteArrayToShort(Buffer[currentPointer + 18], Buffer[currentPointer + 19]) + empty.pricediff) * 5) / 100.0;
				empty.Low = checked((byteArrayToShort(Buffer[currentPointer + 20], Buffer[currentPointer + 21]) + empty.pricediff) * 5) / 100.0;
				empty.ltp = checked((byteArrayToShort(Buffer[currentPointer + 24], Buffer[currentPointer + 25]) + empty.pricediff) * 5) / 100.0;
				empty.ATP = checked((byteArrayToShort(Buffer[currentPointer + 26], Buffer[currentPointer + 27]) + empty.pricediff) * 5) / 100.0;
				empty.ltq = byteArrayToShort(Buffer[checked(currentPointer + 5)], Buffer[checked(currentPointer + 6)]);
				empty.totalSell = byteArrayTolong(0, 0, Buffer[checked(currentPointer + 11)], Buffer[checked(currentPointer + 12)]);
				empty.totalbuy = byteArrayTolong(0, 0, Buffer[checked(currentPointer + 9)], Buffer[checked(currentPointer + 10)]);
				empty.pclose = checked((byteArrayTolong(0, 0, Buffer[currentPointer + 22], Buffer[currentPointer + 23]) + empty.pricediff) * 5) / 100.0;
				empty.Pchg = Strings.Format(checked((empty.ltp - empty.pclose) / empty.pclose * 100), "0.00");
				break;
			// Selector 3 keeps the two-byte quantities of selector 2 but reads every price offset
			// from one byte, so the record ends earliest of the first five at +34. Passing 0 as
			// the first argument of byteArrayToShort makes only the buffer byte contribute.
			case 3:
				empty.token = byteArrayTolong(Buffer[checked(currentPointer + 1)], Buffer[checked(currentPointer + 2)], Buffer[checked(currentPointer + 3)], Buffer[checked(currentPointer + 4)]);
				empty.pricediff = byteArrayTolong(Buffer[checked(currentPointer + 13)], Buffer[checked(currentPointer + 14)], Buffer[checked(currentPointer + 15)], Buffer[checked(currentPointer + 16)]);
				empty.BidSize = byteArrayToShort(Buffer[checked(currentPointer + 28)], Buffer[checked(currentPointer + 29)]);
				empty.Bid = checked((byteArrayToShort(0, Buffer[currentPointer + 30]) + empty.pricediff) * 5) / 100.0;
				empty.AskSize = byteArrayToShort(Buffer[checked(currentPointer + 32)], Buffer[checked(currentPointer + 33)]);
				empty.Ask = checked((byteArrayToShort(0, Buffer[currentPointer + 34]) + empty.pricediff) * 5) / 100.0;
				empty.Vol = byteArrayToShort(Buffer[checked(currentPointer + 7)], Buffer[checked(currentPointer + 8)]);
				empty.High = checked((byteArrayToShort(0, Buffer[currentPointer + 18]) + empty.pricediff) * 5) / 100.0;
				empty.Low = checked((byteArrayToShort(0, Buffer[currentPointer + 19]) + empty.pricediff) * 5) / 100.0;
				empty.ltp = checked((byteArrayToShort(0, Buffer[currentPointer + 21]) + empty.pricediff) * 5) / 100.0;
				empty.ATP = checked((byteArrayToShort(0, Buffer[currentPointer + 22]) + empty.pricediff) * 5) / 100.0;
				empty.ltq = byteArrayToShort(Buffer[checked(currentPointer + 5)], Buffer[checked(currentPointer + 6)]);
				empty.totalSell = byteArrayTolong(0, 0, Buffer[checked(currentPointer + 11)], Buffer[checked(currentPointer + 12)]);
				empty.totalbuy = byteArrayTolong(0, 0, Buffer[checked(currentPointer + 9)], Buffer[checked(currentPointer + 10)]);
				empty.pclose = checked((byteArrayTolong(0, 0, 0, Buffer[currentPointer + 20]) + empty.pricediff) * 5) / 100.0;
				empty.Pchg = Strings.Format(checked((empty.ltp - empty.pclose) / empty.pclose * 100), "0.00");
				break;
			// Selector 4 reads Vol and the buy/sell totals from three bytes, as in selector 1, but
			// uses two-byte price offsets, which shifts pricediff to +16 and the bid/ask block to
			// +36 through +44.
			case 4:
				empty.token = byteArrayTolong(Buffer[checked(currentPointer + 1)], Buffer[checked(currentPointer + 2)], Buffer[checked(currentPointer + 3)], Buffer[checked(currentPointer + 4)]);
				empty.pricediff = byteArrayTolong(Buffer[checked(currentPointer + 16)], Buffer[checked(currentPointer + 17)], Buffer[checked(currentPointer + 18)], Buffer[checked(currentPointer + 19)]);
				empty.BidSize = byteArrayToShort(Buffer[checked(currentPointer + 36)], Buffer[checked(currentPointer + 37)]);
				empty.Bid = checked((byteArrayToShort(Buffer[currentPointer + 38], Buffer[currentPointer + 39]) + empty.pricediff) * 5) / 100.0;
				empty.AskSize = byteArrayToShort(Buffer[checked(currentPointer + 41)], Buffer[checked(currentPointer + 42)]);
				empty.Ask = checked((byteArrayToShort(Buffer[currentPointer + 43], Buffer[currentPointer + 44]) + empty.pricediff) * 5) / 100.0;
				empty.Vol = byteArrayTolong(0, Buffer[checked(currentPointer + 7)], Buffer[checked(currentPointer + 8)], Buffer[checked(currentPointer + 9)]);
				empty.High = checked((byteArrayToShort(Buffer[currentPointer + 21], Buffer[currentPointer + 22]) + empty.pricediff) * 5) / 100.0;
				empty.Low = checked((byteArrayToShort(Buffer[currentPointer + 23], Buffer[currentPointer + 24]) + empty.pricediff) * 5) / 100.0;
				empty.ltp = checked((byteArrayToShort(Buffer[currentPointer + 27], Buffer[currentPointer + 28]) + empty.pricediff) * 5) / 100.0;
				empty.ATP = checked((byteArrayToShort(Buffer[currentPointer + 29], Buffer[currentPointer + 30]) + empty.pricediff) * 5) / 100.0;
				empty.ltq = byteArrayToShort(Buffer[checked(currentPointer + 5)], Buffer[checked(currentPointer + 6)]);
				empty.totalSell = byteArrayTolong(0, Buffer[checked(currentPointer + 13)], Buffer[checked(currentPointer + 14)], Buffer[checked(currentPointer + 15)]);
				empty.totalbuy = byteArrayTolong(0, Buffer[checked(currentPointer + 10)], Buffer[checked(currentPointer + 11)], Buffer[checked(currentPointer + 12)]);
				empty.pclose = checked((byteArrayTolong(0, 0, Buffer[currentPointer + 25], Buffer[currentPointer + 26]) + empty.pricediff) * 5) / 100.0;
				empty.Pchg = Strings.Format(checked((empty.ltp - empty.pclose) / empty.pclose * 100), "0.00");
				break;
			// Selector 5 reads ltq, BidSize and AskSize from one byte each, Vol and the totals
			// from two bytes, and pricediff from +12, with two-byte price offsets.
			case 5:
				empty.token = byteArrayTolong(Buffer[checked(currentPointer + 1)], Buffer[checked(currentPointer + 2)], Buffer[checked(currentPointer + 3)], Buffer[checked(currentPointer + 4)]);
				empty.pricediff = byteArrayTolong(Buffer[checked(currentPointer + 12)], Buffer[checked(currentPointer + 13)], Buffer[checked(currentPointer + 14)], Buffer[checked(currentPointer + 15)]);
				empty.BidSize = byteArrayToShort(0, Buffer[checked(currentPointer + 32)]);
				empty.Bid = checked((byteArrayToShort(Buffer[currentPointer + 33], Buffer[currentPointer + 34]) + empty.pricediff) * 5) / 100.0;
				empty.Ask = checked((byteArrayToShort(Buffer[currentPointer + 37], Buffer[currentPointer + 38]) + empty.pricediff) * 5) / 100.0;
				empty.AskSize = byteArrayToShort(0, Buffer[checked(currentPointer + 36)]);
				empty.Vol = byteArrayToShort(Buffer[checked(currentPointer + 6)], Buffer[checked(currentPointer + 7)]);
				empty.High = checked((byteArrayToShort(Buffer[currentPointer + 17], Buffer[currentPointer + 18]) + empty.pricediff) * 5) / 100.0;
				empty.Low = checked((byteArrayToShort(Buffer[currentPointer + 19], Buffer[currentPointer + 20]) + empty.pricediff) * 5) / 100.0;
				empty.ltp = checked((byteArrayToShort(Buffer[currentPointer + 23], Buffer[currentPointer + 24]) + empty.pricediff) * 5) / 100.0;
				empty.ATP = checked((byteArrayToShort(Buffer[currentPointer + 25], Buffer[currentPointer + 26]) + empty.pricediff) * 5) / 100.0;
				// The zero first argument leaves ltq as the value of the single byte at +5, so it
				// ranges from 0 to 255 in this arrangement.
				empty.ltq = byteArrayToShort(0, Buffer[checked(currentPointer + 5)]);
				empty.totalSell = byteArrayTolong(0, 0, Buffer[checked(currentPointer + 10)], Buffer[checked(currentPointer + 11)]);
				empty.totalbuy = byteArrayTolong(0, 0, Buffer[checked(currentPointer + 8)], Buffer[checked(currentPointer + 9)]);
				empty.pclose = checked((byteArrayTolong(0, 0, Buffer[currentPointer + 21], Buffer[currentPointer + 22]) + empty.pricediff) * 5) / 100.0;
				empty.Pchg = Strings.Format(checked((empty.ltp - empty.pclose) / empty.pclose * 100), "0.00");
				break;
			// Selector 6 is the most compact arrangement: one-byte ltq and bid/ask sizes, two-byte
			// volume and totals, and one-byte price offsets. The last byte read is at +31.
			case 6:
				empty.token = byteArrayTolong(Buffer[checked(currentPointer + 1)], Buffer[checked(currentPointer + 2)], Buffer[checked(currentPointer + 3)], Buffer[checked(currentPointer + 4)]);
				empty.pricediff = byteArrayTolong(Buffer[checked(currentPointer + 12)], Buffer[checked(currentPointer + 13)], Buffer[checked(currentPointer + 14)], Buffer[checked(currentPointer + 15)]);
				empty.BidSize = byteArrayToShort(0, Buffer[checked(currentPointer + 27)]);
				empty.Bid = checked((byteArrayToShort(0, Buffer[currentPointer + 28]) + empty.pricediff) * 5) / 100.0;
				empty.Ask = checked((byteArrayToShort(0, Buffer[currentPointer + 31]) + empty.pricediff) * 5) / 100.0;
				empty.AskSize = byteArrayToShort(0, Buffer[checked(currentPointer + 30)]);
				empty.Vol = byteArrayToShort(Buffer[checked(currentPointer + 6)], Buffer[checked(currentPointer + 7)]);
				empty.High = checked((byteArrayToShort(0, Buffer[currentPointer + 17]) + empty.pricediff) * 5) / 100.0;
				empty.Low = checked((byteArrayToShort(0, Buffer[currentPointer + 18]) + empty.pricediff) * 5) / 100.0;
				empty.ltp = checked((byteArrayToShort(0, Buffer[currentPointer + 20]) + empty.pricediff) * 5) / 100.0;
				empty.ATP = checked((byteArrayToShort(0, Buffer[currentPointer + 21]) + empty.pricediff) * 5) / 100.0;
				empty.ltq = byteArrayToShort(0, Buffer[checked(currentPointer + 5)]);
				empty.totalSell = byteArrayTolong(0, 0, Buffer[checked(currentPointer + 10)], Buffer[checked(currentPointer + 11)]);
				empty.totalbuy = byteArrayTolong(0, 0, Buffer[checked(currentPointer + 8)], Buffer[checked(currentPointer + 9)]);
				empty.pclose = checked((byteArrayTolong(0, 0, 0, Buffer[currentPointer + 19]) + empty.pricediff) * 5) / 100.0;
				empty.Pchg = Strings.Format(checked((empty.ltp - empty.pclose) / empty.pclose * 100), "0.00");
				break;
			// Selector 7 combines one-byte ltq and bid/ask sizes with three-byte Vol and totals,
			// so pricediff sits at +15 and the two-byte price offsets start at +20.
			case 7:
				empty.token = byteArrayTolong(Buffer[checked(currentPointer + 1)], Buffer[checked(currentPointer + 2)], Buffer[checked(currentPointer + 3)], Buffer[checked(currentPointer + 4)]);
				empty.pricediff = byteArrayTolong(Buffer[checked(currentPointer + 15)], Buffer[checked(currentPointer + 16)], Buffer[checked(currentPointer + 17)], Buffer[checked(currentPointer + 18)]);
				empty.BidSize = byteArrayToShort(0, Buffer[checked(currentPointer + 35)]);
				empty.Bid = checked((byteArrayToShort(Buffer[currentPointer + 36], Buffer[currentPointer + 37]) + empty.pricediff) * 5) / 100.0;
				empty.AskSize = byteArrayToShort(0, Buffer[checked(currentPointer + 39)]);
				empty.Ask = checked((byteArrayToShort(Buffer[currentPointer + 40], Buffer[currentPointer + 41]) + empty.pricediff) * 5) / 100.0;
				empty.Vol = byteArrayTolong(0, Buffer[checked(currentPointer + 6)], Buffer[checked(currentPointer + 7)], Buffer[checked(currentPointer + 8)]);
				empty.High = checked((byteArrayToShort(Buffer[currentPointer + 20], Buffer[currentPointer + 21]) + empty.pricediff) * 5) / 100.0;
				empty.Low = checked((byteArrayToShort(Buffer[currentPointer + 22], Buffer[currentPointer + 23]) + empty.pricediff) * 5) / 100.0;
				empty.ltp = checked((byteArrayToShort(Buffer[currentPointer + 26], Buffer[currentPointer + 27]) + empty.pricediff) * 5) / 100.0;
				empty.ATP = checked((byteArrayToShort(Buffer[currentPointer + 28], Buffer[currentPointer + 29]) + empty.pricediff) * 5) / 100.0;
				empty.ltq = byteArrayToShort(0, Buffer[checked(currentPointer + 5)]);
				empty.totalSell = byteArrayTolong(0, Buffer[checked(currentPointer + 12)], Buffer[checked(currentPointer + 13)], Buffer[checked(currentPointer + 14)]);
				empty.totalbuy = byteArrayTolong(0, Buffer[checked(currentPointer + 9)], Buffer[checked(currentPointer + 10)], Buffer[checked(currentPointer + 11)]);
				empty.pclose = checked((byteArrayTolong(0, 0, Buffer[currentPointer + 24], Buffer[currentPointer + 25]) + empty.pricediff) * 5) / 100.0;
				empty.Pchg = Strings.Format(checked((empty.ltp - empty.pclose) / empty.pclose * 100), "0.00");
				break;
			// Selector 8 widens ltq, Vol, the buy/sell totals and the bid/ask sizes to four bytes
			// each but keeps two-byte price offsets. pricediff is at +21, and pclose is read with
			// byteArrayToShort here rather than byteArrayTolong.
			case 8:
				empty.token = byteArrayTolong(Buffer[checked(currentPointer + 1)], Buffer[checked(currentPointer + 2)], Buffer[checked(currentPointer + 3)], Buffer[checked(currentPointer + 4)]);
				empty.pricediff = byteArrayTolong(Buffer[checked(currentPointer + 21)], Buffer[checked(currentPointer + 22)], Buffer[checked(currentPointer + 23)], Buffer[checked(currentPointer + 24)]);
				// BidSize occupies +41 to +44 and Bid follows at +45; AskSize is then at +49 to
				// +52 and Ask at +53, so bytes +47, +48 and +55 onward are not read in this
				// arrangement.
				empty.BidSize = byteArrayTolong(Buffer[checked(currentPointer + 41)], Buffer[checked(currentPointer + 42)], Buffer[checked(currentPointer + 43)], Buffer[checked(currentPointer + 44)]);
				empty.Bid = checked((byteArrayToShort(Buffer[currentPointer + 45], Buffer[currentPointer + 46]) + empty.pricediff) * 5) / 100.0;
				empty.Ask = checked((byteArrayToShort(Buffer[currentPointer + 53], Buffer[currentPointer + 54]) + empty.pricediff) * 5) / 100.0;
				empty.AskSize = byteArrayTolong(Buffer[checked(currentPointer + 49)], Buffer[checked(currentPointer + 50)], Buffer[checked(currentPointer + 51)], Buffer[checked(currentPointer + 52)]);
				empty.Vol = byteArrayTolong(Buffer[checked(currentPointer + 9)], Buffer[checked(currentPointer + 10)], Buffer[checked(currentPointer + 11)], Buffer[checked(currentPointer + 12)]);
				empty.High = checked((byteArrayToShort(Buffer[currentPointer + 26], Buffer[currentPointer + 27]) + empty.pricediff) * 5) / 100.0;
				empty.Low = checked((byteArrayToShort(Buffer[currentPointer + 28], Buffer[currentPointer + 29]) + empty.pricediff) * 5) / 100.0;
				empty.ltp = checked((byteArrayToShort(Buffer[currentPointer + 32], Buffer[currentPointer + 33]) + empty.pricediff) * 5) / 100.0;
				empty.ATP = checked((byteArrayToShort(Buffer[currentPointer + 34], Buffer[currentPointer + 35]) + empty.pricediff) * 5) / 100.0;
				empty.ltq = byteArrayTolong(Buffer[checked(currentPointer + 5)], Buffer[checked(currentPointer + 6)], Buffer[checked(currentPointer + 7)], Buffer[checked(currentPointer + 8)]);
				empty.totalSell = byteArrayTolong(Buffer[checked(currentPointer + 17)], Buffer[checked(currentPointer + 18)], Buffer[checked(currentPointer + 19)], Buffer[checked(currentPointer + 20)]);
				empty.totalbuy = byteArrayTolong(Buffer[checked(currentPointer + 13)], Buffer[checked(currentPointer + 14)], Buffer[checked(currentPointer + 15)], Buffer[checked(currentPointer + 16)]);
				empty.pclose = checked((byteArrayToShort(Buffer[currentPointer + 30], Buffer[currentPointer + 31]) + empty.pricediff) * 5) / 100.0;
				empty.Pchg = Strings.Format(checked((empty.ltp - empty.pclose) / empty.pclose * 100), "0.00");
				break;
			// Selector 9 reads every quantity and every price offset from four bytes, which makes
			// it the longest record, needing bytes up to +68.
			case 9:
				empty.token = byteArrayTolong(Buffer[checked(currentPointer + 1)], Buffer[checked(currentPointer + 2)], Buffer[checked(currentPointer + 3)], Buffer[checked(currentPointer + 4)]);
				empty.pricediff = byteArrayTolong(Buffer[checked(currentPointer + 21)], Buffer[checked(currentPointer + 22)], Buffer[checked(currentPointer + 23)], Buffer[checked(currentPointer + 24)]);
				empty.BidSize = byteArrayTolong(Buffer[checked(currentPointer + 51)], Buffer[checked(currentPointer + 52)], Buffer[checked(currentPointer + 53)], Buffer[checked(currentPointer + 54)]);
				// Four-byte raw offsets make a large integer sum possible; with checked
				// arithmetic, a raw offset plus pricediff that leaves the integer range, or the
				// following times-five step, throws OverflowException rather than producing a
				// wrapped price.
				empty.Bid = checked((byteArrayTolong(Buffer[currentPointer + 55], Buffer[currentPointer + 56], Buffer[currentPointer + 57], Buffer[currentPointer + 58]) + empty.pricediff) * 5) / 100.0;
				empty.Ask = checked((byteArrayTolong(Buffer[currentPointer + 65], Buffer[currentPointer + 66], Buffer[currentPointer + 67], Buffer[currentPointer + 68]) + empty.pricediff) * 5) / 100.0;
				empty.AskSize = byteArrayTolong(Buffer[checked(currentPointer + 61)], Buffer[checked(currentPointer + 62)], Buffer[checked(currentPointer + 63)], Buffer[checked(currentPointer + 64)]);
				empty.Vol = byteArrayTolong(Buffer[checked(currentPointer + 9)], Buffer[checked(currentPointer + 10)], Buffer[checked(currentPointer + 11)], Buffer[checked(currentPointer + 12)]);
				empty.High = checked((byteArrayTolong(Buffer[currentPointer + 26], Buffer[currentPointer + 27], Buffer[currentPointer + 28], Buffer[currentPointer + 29]) + empty.pricediff) * 5) / 100.0;
				empty.Low = checked((byteArrayTolong(Buffer[currentPointer + 30], Buffer[currentPointer + 31], Buffer[currentPointer + 32], Buffer[currentPointer + 33]) + empty.pricediff) * 5) / 100.0;
				empty.ltp = checked((byteArrayTolong(Buffer[currentPointer + 38], Buffer[currentPointer + 39], Buffer[currentPointer + 40], Buffer[currentPointer + 41]) + empty.pricediff) * 5) / 100.0;
				empty.ATP = checked((byteArrayTolong(Buffer[currentPointer + 42], Buffer[currentPointer + 43], Buffer[currentPointer + 44], Buffer[currentPointer + 45]) + empty.pricediff) * 5) / 100.0;
				empty.ltq = byteArrayTolong(Buffer[checked(currentPointer + 5)], Buffer[checked(currentPointer + 6)], Buffer[checked(currentPointer + 7)], Buffer[checked(currentPointer + 8)]);
				empty.totalSell = byteArrayTolong(Buffer[checked(currentPointer + 17)], Buffer[checked(currentPointer + 18)], Buffer[checked(currentPointer + 19)], Buffer[checked(currentPointer + 20)]);
				empty.totalbuy = byteArrayTolong(Buffer[checked(currentPointer + 13)], Buffer[checked(currentPointer + 14)], Buffer[checked(currentPointer + 15)], Buffer[checked(currentPointer + 16)]);
				empty.pclose = checked((byteArrayTolong(Buffer[currentPointer + 34], Buffer[currentPointer + 35], Buffer[currentPointer + 36], Buffer[currentPointer + 37]) + empty.pricediff) * 5) / 100.0;
				empty.Pchg = Strings.Format(checked((empty.ltp - empty.pclose) / empty.pclose * 100), "0.00");
				break;
		}
		// Returns a copy of the struct; fields not set by the chosen case, or every field when no
		// case matched, keep their default values.
		return empty;
	}
}
}
