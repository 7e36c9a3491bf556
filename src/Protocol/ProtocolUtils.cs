/*
 * Converts between hexadecimal text and bytes. ToByteArray wraps TryParseHexString and turns a
 * failure into an exception, and TryParseHexString reads each digit through TryParseHexChar.
 * FromByteArray uses ToHexChar to print exactly twelve bytes as twenty-four lowercase hex digits.
 */
namespace Hope.Common.Protocol
{
    using System;
    using System.Runtime.Serialization.Json;

    public static class ProtocolUtils
    {
        /// <summary>
        /// An extension on string: null throws ArgumentNullException, and any non-hex character
        /// throws FormatException.
        /// </summary>
        public static byte[] ToByteArray(this string s)
        {
            if (s == null)
            {
                throw new ArgumentNullException("s");
            }
            byte[] bytes;
            if (!TryParseHexString(s, out bytes))
            {
                throw new FormatException("String should contain only hexadecimal digits.");
            }
            return bytes;
        }

        /// <summary>
        /// In an odd-length string the first digit forms a byte on its own, so "abc" yields 0x0A,
        /// 0xBC. The empty string yields an empty array. On failure, bytes stays null.
        /// </summary>
        public static bool TryParseHexString(string s, out byte[] bytes)
        {
            bytes = null;
            if (s == null)
            {
                return false;
            }
            // (Length + 1) / 2 rounds up, so three digits get two bytes.
            var byteArray = new byte[(s.Length + 1) / 2];
            var length = 0;
            var i = 0;
            if (s.Length % 2 == 1)
            {
                int value;
                if (!TryParseHexChar(s[i++], out value))
                {
                    return false;
                }
                byteArray[length++] = (byte) value;
            }
            while (i < s.Length)
            {
                int value;
                if (!TryParseHexChar(s[i++], out value))
                {
                    return false;
                }
                int value2;
                if (!TryParseHexChar(s[i++], out value2))
                {
                    return false;
                }
                // The first digit of each pair is the high nibble, so "3f" gives 3*16 + 15 = 63.
                byteArray[length++] = (byte) ((value << 4) | value2);
            }
            bytes = byteArray;
            return true;
        }

        /// <summary>
        /// Accepts 0 to 9 and both cases of a to f; any other character sets value to 0 and returns
        /// false.
        /// </summary>
        private static bool TryParseHexChar(char c, out int value)
        {
            if (c >= '0' && c <= '9')
            {
                value = c - '0';
                return true;
            }
            if (c >= 'a' && c <= 'f')
            {
                value = 10 + (c - 'a');
                return true;
            }
            if (c >= 'A' && c <= 'F')
            {
                value = 10 + (c - 'A');
                return true;
            }
            value = 0;
            return false;
        }

        /// <summary>
        /// Reads bytes 0 to 11 as three big-endian ints and emits one hex digit per nibble, high
        /// nibble first. The array must hold at least twelve bytes, and any bytes after them are
        /// ignored.
        /// </summary>
        public static string FromByteArray(byte[] bytes)
        {
            var offset = 0;
            int x = (bytes[offset] << 24) | (bytes[offset + 1] << 16) | (bytes[offset + 2] << 8) | bytes[offset + 3];
            int y = (bytes[offset + 4] << 24) | (bytes[offset + 5] << 16) | (bytes[offset + 6] << 8) | bytes[offset + 7];
            int z = (bytes[offset + 8] << 24) | (bytes[offset + 9] << 16) | (bytes[offset + 10] << 8) | bytes[offset + 11];

            var p = new char[24];
            // Masking with 0xF after each shift discards the sign bits that >> copies in when the
            // top bit of x is set.
            p[ 0] = ToHexChar((x >> 28) & 0xF);
            p[ 1] = ToHexChar((x >> 24) & 0xF);
            p[ 2] = ToHexChar((x >> 20) & 0xF);
            p[ 3] = ToHexChar((x >> 16) & 0xF);
            p[ 4] = ToHexChar((x >> 12) & 0xF);
            p[ 5] = ToHexChar((x >> 8) & 0xF);
            p[ 6] = ToHexChar((x >> 4) & 0xF);
            p[ 7] = ToHexChar(x & 0xF);
            p[ 8] = ToHexChar((y >> 28) & 0xF);
            p[ 9] = ToHexChar((y >> 24) & 0xF);
            p[10] = ToHexChar((y >> 20) & 0xF);
            p[11] = ToHexChar((y >> 16) & 0xF);
            p[12] = ToHexChar((y >> 12) & 0xF);
            p[13] = ToHexChar((y >> 8) & 0xF);
            p[14] = ToHexChar((y >> 4) & 0xF);
            p[15] = ToHexChar(y & 0xF);
            p[16] = ToHexChar((z >> 28) & 0xF);
            p[17] = ToHexChar((z >> 24) & 0xF);
            p[18] = ToHexChar((z >> 20) & 0xF);
            p[19] = ToHexChar((z >> 16) & 0xF);
            p[20] = ToHexChar((z >> 12) & 0xF);
            p[21] = ToHexChar((z >> 8) & 0xF);
            p[22] = ToHexChar((z >> 4) & 0xF);
            p[23] = ToHexChar(z & 0xF);

            return new string(p);
        }
        /// <summary>
        /// Values below 10 are offset from '0'. For 10 to 15 the offset is 'W', whose code is 87,
        /// so 10 becomes 'a' (97) and the output is lowercase.
        /// </summary>
        public static char ToHexChar(int value)
        {
            return (char)(value + ((value < 10) ? '0' : 'W'));
        }
    }
}
