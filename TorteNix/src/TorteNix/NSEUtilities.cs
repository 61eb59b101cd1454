/*
 * Builds integers from separate bytes in big-endian order, the first argument being most
 * significant; the helpers share no state.
 */
using System.Data.SQLite;

namespace TorteNix
{
    partial class NSEUtilities
    {
        public NSEUtilities()
        {

        }
        /// <summary>
        /// Result ranges from 0 to 65535; for example, 0x12 and 0x34 give 0x1234.
        /// </summary>
        private int byteArrayToShort(byte a, byte b)
        {
            int i = 0;
            i |= a;
            i <<= 8;
            i |= b;
            return i;
        }

        private byte byteArrayToByte(byte a)
        {
            byte i = 0;
            a = byte.Parse(a.ToString());
            i |= a;
            return i;
        }

        /// <summary>
        /// A first byte of 0x80 or more lands in the sign bit, giving a negative int.
        /// </summary>
        private int byteArrayToInt8(byte a, byte b, byte c, byte d)
        {
            int i = 0;
            i |= a;
            i <<= 8;
            i |= b;
            i <<= 8;
            i |= c;
            i <<= 8;
            i |= d;
            return i;
        }
        /// <summary>
        /// Unlike the int version, results stay non-negative, up to 4294967295.
        /// </summary>
        private long byteArrayTolong(byte a, byte b, byte c, byte d)
        {
            long i = 0;
            i |= a;
            i <<= 8;
            i |= b;
            i <<= 8;
            i |= c;
            i <<= 8;
            i |= d;
            return i;
        }
    }
}
